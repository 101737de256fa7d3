/*
 * Closes the portal notice when its button is released. It takes the shared IsGUIAnimate lock,
 * fades the backdrop out and slides the notice window to y 1.5. When the border fade finishes, it
 * restores the backdrop positions, releases the lock and moves the target player along a portal
 * path built from PortalIndex and PortalType.
 */
using UnityEngine;

public class ButtonContinuePortal : MonoBehaviour
{
    public Texture buttonDown, buttonUp;
    
    private void OnMouseDown()
    {
        if (!Main.O.IsGUIAnimate)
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

        // With its 0.25 s delay, the border fade ends at 0.5 s, the same moment as the window
        // slide, so its callback runs once both are done.
        iTween.FadeTo(GameUI.O.BgBorder, iTween.Hash("alpha", 0f, "time", 0.25f, "delay", 0.25f, "oncomplete", "AnimateComplete", "oncompletetarget", gameObject));
        iTween.FadeTo(GameUI.O.BgFade, 0f, 0.25f);
        iTween.MoveTo(GameUI.O.WindowNotifPortal, iTween.Hash("y", 1.5f, "time", 0.5f, "easetype", iTween.EaseType.easeInBack));
    }

    private void AnimateComplete()
    {
        GameUI.O.BgBorder.transform.localPosition /= -3;
        GameUI.O.BgFade.transform.localPosition *= -1;

        Main.O.IsGUIAnimate = false;
        
        int idx = GameMain.O.PortalIndex;
        // The path name comes from PortalIndex: type 1 with idx 3 gives "up_4", any other type
        // with idx 9 gives "down_2".
        string portalName = (GameMain.O.PortalType == 1) ? "up_" + (idx+1) : "down_" + (idx-7);
        
        GameMain.O.TargetPlayer.MovePlayer(portalName, idx);
    }
}
