/*
 * Closes the info panel: release slides MenuMain's window two units left, undoing ButtonInfo's
 * move right, and at the tween's start lifts each object in pokas to local height 8. IsGUIAnimate
 * stays set until the slide completes.
 */
using UnityEngine;

public class ButtonInfoBack : MonoBehaviour {
	public GameObject[] pokas;
	
	void OnMouseDown () {
		if(!Main.O.IsGUIAnimate) {
			// Textures come from the MenuMain singleton, so MenuMain.O must already be set when
			// the button is used.
			guiTexture.texture = MenuMain.O.buttonNextDown;
		}
	}
	
	void OnMouseUp () {
		if(!Main.O.IsGUIAnimate) {
			guiTexture.texture = MenuMain.O.buttonNextUp;
			Main.O.IsGUIAnimate = true;
			
			iTween.MoveTo(MenuMain.O.ContainerWindow.gameObject, iTween.Hash(
				"x", MenuMain.O.ContainerWindow.position.x - 2.0f,
				"time", 1.0f, "easetype", iTween.EaseType.easeInOutQuad,
				"onstart", "MoveToHide", "onstarttarget", this.gameObject,
				"oncomplete", "AnimateComplete", "oncompletetarget", this.gameObject));
		}
	}
	
	void MoveToHide () {
		for(int i = 0; i < pokas.Length; i++) {
			iTween.MoveTo(pokas[i], iTween.Hash("y", 8.0f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeOutExpo));
		}
	}
	
	void AnimateComplete () {
		Main.O.IsGUIAnimate = false;
	}
}
