/*
 * Returns to the main menu from the win window. Release takes the IsGUIAnimate lock, slides the
 * win window away and fades in the loading screen. Once that fade ends, it clears each chosen
 * character, destroys the players, stops audio and loads the menu scene additively.
 */
using UnityEngine;

public class ButtonHome : MonoBehaviour
{
    public Texture buttonDown, buttonUp;
    private GameObject bgLoading;
    
    private void Start()
    {

    }

    private void OnMouseDown()
    {
        guiTexture.texture = buttonDown;
    }

    private void OnMouseUp()
    {
        if (!Main.O.IsGUIAnimate)
        {
            Main.O.IsGUIAnimate = true;

            guiTexture.texture = buttonUp;

            iTween.MoveTo(GameUI.O.WindowWin, iTween.Hash("y", -1.5f, "time", 0.5f, "delay", 0.25f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "AnimationComplete", "oncompletetarget", gameObject));

            GameUI.O.BgLoading.transform.localPosition *= -3;
            // The window slide ends at 0.75 s and releases the lock before this 1 s fade reaches
            // FadeIn.
            iTween.ColorTo(GameUI.O.BgLoading, iTween.Hash("a", 1, "time", 1, "oncomplete", "FadeIn", "oncompletetarget", gameObject));
        }
    }

    private void AnimationComplete()
    {
        Main.O.IsGUIAnimate = false;
    }

    private void FadeIn()
    {
        for (int i = 0; i < Main.O.PlayerMax; i++)
        {
            Main.O.ChosenChar[i] = null;
            Destroy(GameMain.O.Players[i]);
        }

        Main.O.StopAudio();

        Main.O.IsRestart = true;

        Application.LoadLevelAdditive("MenuMain");
    }
}
