/*
 * Starts mini game 2 on release: it fades the dim background out and lifts the intro window to y
 * 1.5, and when the lift ends it flips the background back and sets IsStart, which lets fruit
 * spawn and the basket score.
 */
using UnityEngine;

public class ButtonStartMini2 : MonoBehaviour {
	public Texture buttonDown;
	public Texture buttonUp;
	
	void OnMouseEnter () {
		
	}
	
	void OnMouseExit () {
		
	}
	
	void OnMouseDown () {
		guiTexture.texture = buttonDown;
	}
	
	void OnMouseUp () {
		guiTexture.texture = buttonUp;
		MoveToHide();
	}
	
	void MoveToHide () {
		iTween.FadeTo(MiniGame2.O.BgFadeMiniGame, 0, 0.25f);
		iTween.MoveTo(MiniGame2.O.WindowIntro, iTween.Hash("y", 1.5f, "time", 0.5f,
			"easetype", iTween.EaseType.easeInBack, "oncomplete", "AnimateComplete", "oncompletetarget", this.gameObject));
	}
	
	void AnimateComplete () {
		// Negating localPosition undoes the earlier flip of the background, restoring its starting
		// position.
		MiniGame2.O.BgFadeMiniGame.transform.localPosition *= -1;
		MiniGame2.O.IsStart = true;
	}
}
