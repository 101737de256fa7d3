/*
 * Starts mini game 1 on release: it fades the dim background out and lifts the intro window to y
 * 1.5, and when the lift ends it flips the background back and sets IsStart, which starts the
 * timer and allows card clicks.
 */
using UnityEngine;

public class ButtonStartMini1 : MonoBehaviour {
	public Texture buttonDown;
	public Texture buttonUp;
	
	void OnMouseDown () {
		guiTexture.texture = buttonDown;
	}
	
	void OnMouseUp () {
		guiTexture.texture = buttonUp;
		MoveToHide();
	}
	
	void MoveToHide () {
		iTween.FadeTo(MiniGame1.O.BgFadeMiniGame, 0, 0.25f);
		iTween.MoveTo(MiniGame1.O.WindowIntro, iTween.Hash("y", 1.5f, "time", 0.5f,
			"easetype", iTween.EaseType.easeInBack, "oncomplete", "AnimateComplete", "oncompletetarget", this.gameObject));
	}
	
	void AnimateComplete () {
		// Negating localPosition undoes the flip that MiniGame1 makes when it shows a window.
		MiniGame1.O.BgFadeMiniGame.transform.localPosition *= -1;
		MiniGame1.O.IsStart = true;
	}
}
