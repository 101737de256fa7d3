/*
 * Slides WindowTutorial 1.5 units left, using the shared next textures from GameUI.
 */
using UnityEngine;

public class ButtonTutorialNext : MonoBehaviour
{
	void OnMouseDown ()
	{
		guiTexture.texture = GameUI.O.buttonNextDown;
	}

	void OnMouseUp ()
	{
		guiTexture.texture = GameUI.O.buttonNextUp;
		if (!Main.O.IsGUIAnimate) {
			Main.O.IsGUIAnimate = true;
			GameUI.O.BgBorder.transform.localPosition *= 2;
			// BgBorder is doubled only for the move and halved back in AnimateComplete.
			iTween.MoveTo (GameUI.O.WindowTutorial, iTween.Hash ("x", GameUI.O.WindowTutorial.transform.position.x - 1.5f, "time", 1f, "easetype", iTween.EaseType.easeInOutQuad, "oncomplete", "AnimateComplete", "oncompletetarget", gameObject));
		}
	}

	void AnimateComplete ()
	{
		GameUI.O.BgBorder.transform.localPosition /= 2;
		Main.O.IsGUIAnimate = false;
	}
}
