/*
 * Slides WindowTutorial 1.5 units right, using the shared back textures from GameUI.
 */
using UnityEngine;

public class ButtonTutorialBack : MonoBehaviour
{
	void OnMouseDown ()
	{
		// The pressed texture shows even while a GUI animation is running; only the move is gated.
		guiTexture.texture = GameUI.O.buttonBackDown;
	}

	void OnMouseUp ()
	{
		guiTexture.texture = GameUI.O.buttonBackUp;
		if (!Main.O.IsGUIAnimate) {
			Main.O.IsGUIAnimate = true;
			GameUI.O.BgBorder.transform.localPosition *= 2;
			iTween.MoveTo (GameUI.O.WindowTutorial, iTween.Hash ("x", GameUI.O.WindowTutorial.transform.position.x + 1.5f, "time", 1f, "easetype", iTween.EaseType.easeInOutQuad, "oncomplete", "AnimateComplete", "oncompletetarget", gameObject));
		}
	}

	void AnimateComplete ()
	{
		GameUI.O.BgBorder.transform.localPosition /= 2;
		Main.O.IsGUIAnimate = false;
	}
}
