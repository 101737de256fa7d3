/*
 * Closes the tutorial: it fades out the border and the dim layer and lifts WindowTutorial to y
 * 1.5. Then it clears the tutorial flag.
 */
using UnityEngine;

public class ButtonTutorialFinish : MonoBehaviour
{
	public Texture buttonDown;
	public Texture buttonUp;

	void OnMouseDown ()
	{
		if (!Main.O.IsGUIAnimate) {
			guiTexture.texture = buttonDown;
		}
	}

	void OnMouseUp ()
	{
		if (!Main.O.IsGUIAnimate) {
			guiTexture.texture = buttonUp;
			Main.O.IsGUIAnimate = true;
			GameUI.O.BgBorder.transform.localPosition *= 2;
			// The delayed border fade ends last, so it carries the completion callback.
			iTween.FadeTo (GameUI.O.BgBorder, iTween.Hash ("alpha", 0f, "time", 0.25f, "delay", 0.25f, "oncomplete", "AnimateComplete", "oncompletetarget", gameObject));
			iTween.FadeTo (GameUI.O.BgFade, 0, 0.25f);
			iTween.MoveTo (GameUI.O.WindowTutorial, iTween.Hash ("y", 1.5f, "time", 0.5f, "easetype", iTween.EaseType.easeInBack));
		}
	}

	void AnimateComplete ()
	{
		GameMain.O.IsTutorial = false;
		// With the earlier doubling, BgBorder ends at -2/3 of its starting local position.
		GameUI.O.BgBorder.transform.localPosition /= -3;
		GameUI.O.BgFade.transform.localPosition *= -1;
		Main.O.IsGUIAnimate = false;
	}
}
