/*
 * Slides ContainerWindow 2 units right, back to the start screen. When the move ends, it resets
 * the mode and character choices.
 */
using UnityEngine;

public class ButtonModeBack : MonoBehaviour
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
			iTween.MoveTo (MenuMain.O.ContainerWindow.gameObject, iTween.Hash ("x", MenuMain.O.ContainerWindow.position.x + 2, "time", 1f, "easetype", iTween.EaseType.easeInOutQuad, "oncomplete", "MoveComplete", "oncompletetarget", gameObject));
		}
	}

	void MoveComplete ()
	{
		Main.O.IsGUIAnimate = false;
		// All three flags drop together, so Next stays blocked until a mode is chosen again.
		MenuMain.O.IsModeSet = false;
		MenuMain.O.IsCharSet = false;
		MenuMain.O.IsProceed = false;
		MenuMain.O.ButtonModeNext.guiTexture.texture = MenuMain.O.buttonNextDisable;
		
		// Unity's bool conversion of the object is false when no mode button was recorded.
		if (MenuMain.O.LastButtonMode) {
			MenuMain.O.LastButtonMode.guiTexture.texture = MenuMain.O.LastButtonMode.buttonNormal;
			MenuMain.O.LastButtonMode = null;
		}
	}
}
