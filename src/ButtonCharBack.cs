/*
 * Slides ContainerWindow 2 units right and turns EnvMenu back to y 0 over one second. IsGUIAnimate
 * blocks other menu input until the move's callback runs.
 */
using UnityEngine;

public class ButtonCharBack : MonoBehaviour
{
	void OnMouseDown ()
	{
		if (!Main.O.IsGUIAnimate) {
			guiTexture.texture = MenuMain.O.buttonBackDown;
		}
	}

	void OnMouseUp ()
	{
		if (!Main.O.IsGUIAnimate) {
			guiTexture.texture = MenuMain.O.buttonBackUp;
			Main.O.IsGUIAnimate = true;
			iTween.MoveTo (MenuMain.O.ContainerWindow.gameObject, iTween.Hash ("x", MenuMain.O.ContainerWindow.position.x + 2, "time", 1f, "easetype", iTween.EaseType.easeInOutQuad, "oncomplete", "AnimateComplete", "oncompletetarget", gameObject));
			iTween.RotateTo (MenuMain.O.EnvMenu.gameObject, iTween.Hash ("y", 0, "time", 1f, "easetype", iTween.EaseType.easeInOutSine));
		}
	}

	void AnimateComplete ()
	{
		Main.O.IsGUIAnimate = false;
		// The Next button on the mode screen becomes usable again only if a mode was already
		// picked.
		MenuMain.O.IsProceed = MenuMain.O.IsModeSet;
	}
}
