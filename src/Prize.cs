/*
 * Shows the prize notice. It draws a random prize, fills in the message and icon, raises IsChance
 * and the IsGUIAnimate lock, and animates the backdrop and window in. ButtonContinuePrize later
 * applies the prize and clears IsChance.
 */
using UnityEngine;

public class Prize : MonoBehaviour
{
    private string[] chanceMessage = {"You have got 1 more free step !",
                                      "Great! You have got 2 more free steps !",
                                      "Next player is skipped for 1 turn !",
                                      "Next player is forced to move 1 step backward !",
                                      "Next player is forced to move 2 steps backward !" };

    public void MoveToShow(int max)
    {
        Main.O.IsChance = true;

        // The int overload of Random.Range excludes max, so a max of 5 gives 0 to 4, one value for
        // each of the five messages.
        GameMain.O.ChanceResult = UnityEngine.Random.Range(0, max);
        guiText.text = chanceMessage[GameMain.O.ChanceResult];

        Main.O.IsGUIAnimate = true;

        GameUI.O.BgBorder.transform.localPosition *= -3;
        GameUI.O.BgFade.transform.localPosition *= -1;

        // Icons are offset by two, so a result of 3 uses icons[5].
        GameUI.O.IconPrize.texture = GameUI.O.icons[GameMain.O.ChanceResult + 2];

        iTween.FadeTo(GameUI.O.BgBorder, 1, 0.25f);
        iTween.FadeTo(GameUI.O.BgFade, iTween.Hash("alpha", 0.35f, "time", 0.25f, "delay", 0.25f));
        iTween.MoveTo(GameUI.O.WindowNotifPrize, iTween.Hash("y", 0, "time", 0.5f, "delay", 0.25f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "AnimateComplete", "oncompletetarget", gameObject));
    }

    private void AnimateComplete()
    {
        GameUI.O.BgBorder.transform.localPosition /= 2;
        
        Main.O.IsGUIAnimate = false;
    }
}
