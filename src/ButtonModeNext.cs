/*
 * Moves from the mode screen to the character screen by sliding ContainerWindow 2 units left and
 * turning EnvMenu to y 180.
 */
using UnityEngine;

public class ButtonModeNext : MonoBehaviour
{
	void OnMouseDown ()
	{
		if (!Main.O.IsGUIAnimate && MenuMain.O.IsProceed) {
			guiTexture.texture = MenuMain.O.buttonNextDown;
		}
	}

	void OnMouseUp ()
	{
		if (!Main.O.IsGUIAnimate && MenuMain.O.IsProceed) {
			guiTexture.texture = MenuMain.O.buttonNextUp;
			Main.O.IsGUIAnimate = true;
			iTween.MoveTo (MenuMain.O.ContainerWindow.gameObject, iTween.Hash ("x", MenuMain.O.ContainerWindow.position.x - 2, "time", 1f, "easetype", iTween.EaseType.easeInOutQuad, "oncomplete", "AnimateComplete", "oncompletetarget", gameObject));
			iTween.RotateTo (MenuMain.O.EnvMenu.gameObject, iTween.Hash ("y", 180, "time", 1f, "easetype", iTween.EaseType.easeOutSine));
		}
	}

	void AnimateComplete ()
	{
		Main.O.IsGUIAnimate = false;
		// Proceeding from the character screen stays blocked until the characters are set.
		MenuMain.O.IsProceed = MenuMain.O.IsCharSet;
	}
}
