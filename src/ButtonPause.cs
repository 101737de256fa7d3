/*
 * Opens the pause window from either an Escape key release or a button release, under the same
 * conditions: play is running and no prize notice, GUI animation, tutorial or loading is active.
 * Opening clears IsPlay, pauses GameMain's tweens and animates the backdrop and window in.
 */
using UnityEngine;

public class ButtonPause : MonoBehaviour
{
    public Texture buttonDown, buttonUp;

    private void Start()
    {

    }

    private void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape) && !Main.O.IsChance && !Main.O.IsGUIAnimate && Main.O.IsPlay && !GameMain.O.IsTutorial && !Main.O.IsLoading)
        {
            // IsPlay is cleared first, so a later key or click fails the check and cannot open the
            // window a second time.
            Main.O.IsPlay = false;

            iTween.Pause(GameMain.O.gameObject, true);
            MoveToShow();
        }
    }

    private void OnMouseDown()
    {
        guiTexture.texture = buttonDown;
    }

    private void OnMouseUp()
    {
        guiTexture.texture = buttonUp;

        if (!Main.O.IsChance && !Main.O.IsGUIAnimate && !Main.O.IsLoading && Main.O.IsPlay && !GameMain.O.IsTutorial)
        {
            Main.O.IsPlay = false;
            
            iTween.Pause(GameMain.O.gameObject, true);
            MoveToShow();
        }
    }

    private void MoveToShow()
    {
        Main.O.IsGUIAnimate = true;

        GameUI.O.BgBorder.transform.localPosition *= -3;
        GameUI.O.BgFade.transform.localPosition *= -1;

        iTween.FadeTo(GameUI.O.BgBorder, 1, 0.25f);
        iTween.FadeTo(GameUI.O.BgFade, iTween.Hash("alpha", 0.35f, "time", 0.25f, "delay", 0.25f));
        iTween.MoveTo(GameUI.O.WindowPause, iTween.Hash("y", -1f, "time", 0.5f, "delay", 0.25f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "AnimateComplete", "oncompletetarget", gameObject));
    }

    private void AnimateComplete()
    {
        // The border is left at -1.5 times its start position, the same state that
        // Prize.MoveToShow leaves.
        GameUI.O.BgBorder.transform.localPosition /= 2;
        Main.O.IsGUIAnimate = false;
    }
}
