/*
 * Closes the prize notice and applies the prize that Prize.MoveToShow drew. After the window
 * slide, the callback acts on ChanceResult, clears IsChance, undoes the backdrop position changes
 * and releases the IsGUIAnimate lock.
 */
using UnityEngine;

public class ButtonContinuePrize : MonoBehaviour
{
    public Texture buttonDown, buttonUp;
    
    private void OnMouseDown()
    {
        guiTexture.texture = buttonDown;
    }

    private void OnMouseUp()
    {
        guiTexture.texture = buttonUp;

        if (!Main.O.IsGUIAnimate)
        {
            MoveToHide();
        }
    }

    private void MoveToHide()
    {
        Main.O.IsGUIAnimate = true;

        GameUI.O.BgBorder.transform.localPosition *= 2;

        iTween.FadeTo(GameUI.O.BgBorder, iTween.Hash("alpha", 0f, "time", 0.25f, "delay", 0.25f));
        iTween.FadeTo(GameUI.O.BgFade, 0f, 0.25f);
        iTween.MoveTo(GameUI.O.WindowNotifPrize, iTween.Hash("y", 1.5f, "time", 0.5f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "AnimateComplete", "oncompletetarget", gameObject));
    }

    private void AnimateComplete()
    {
        // The cases follow the order of Prize.chanceMessage. 0 and 1 move TargetPlayer 1 or 2
        // forward from Curr, 2 marks NextPlayer with Status 1, and 3 and 4 move NextPlayer back.
        // Any other value moves no player.
        switch (GameMain.O.ChanceResult)
        {
            case 0:
                GameMain.O.TargetPlayer.MovePlayer(GameMain.O.TargetPlayer.Curr + 1);
                break;
            case 1:
                GameMain.O.TargetPlayer.MovePlayer(GameMain.O.TargetPlayer.Curr + 2);
                break;
            case 2:
                GameMain.O.NextPlayer.Status = 1;

                GameUI.O.ShowCurtain("Player");
                GameMain.O.NextPlayer.MovePlayer();
                break;
            case 3:
                GameMain.O.NextPlayer.MovePlayer(GameMain.O.NextPlayer.Curr - 1);
                break;
            case 4:
                GameMain.O.NextPlayer.MovePlayer(GameMain.O.NextPlayer.Curr - 2);
                break;
        }

        Main.O.IsChance = false;

        // The border ends where it started. Opening applied *-3 then /2, and closing applies *2
        // and then this, so a start position p goes p → -3p → -1.5p → -3p → p.
        GameUI.O.BgBorder.transform.localPosition /= -3;
        GameUI.O.BgFade.transform.localPosition *= -1;

        Main.O.IsGUIAnimate = false;
    }
}
