/*
 * Back button on the name step: release slides the menu window two units right, turns the menu
 * scene to y 180 and copies IsCharSet into IsProceed, holding IsGUIAnimate until the slide ends.
 */
using UnityEngine;

public class ButtonNameBack : MonoBehaviour {
	private MenuMain menuMain;
	
	// Use this for initialization
	void Start () {
		menuMain = GameObject.Find("menu_main").GetComponent<MenuMain>();
	}
	
	void OnMouseDown () {
		// The down texture is shown even while a GUI animation runs; only the release is blocked
		// by the flag.
		guiTexture.texture = menuMain.buttonBackDown;
	}
	
	void OnMouseUp () {
		if(!Main.O.IsGUIAnimate) {
			guiTexture.texture = menuMain.buttonBackUp;
			Main.O.IsGUIAnimate = true;
			iTween.MoveTo(menuMain.ContainerWindow.gameObject, iTween.Hash(
				"x", menuMain.ContainerWindow.position.x + 2.0f,
				"time", 1.0f, "easetype", iTween.EaseType.easeInOutQuad,
				"oncomplete", "AnimateComplete", "oncompletetarget", this.gameObject));
			
			iTween.RotateTo(menuMain.EnvMenu.gameObject, iTween.Hash(
				"y", 180, "time", 1.0f, "easetype", iTween.EaseType.easeInOutSine));
				
			// IsProceed becomes true only if CheckPlayer had already found every character slot
			// filled.
			menuMain.IsProceed = menuMain.IsCharSet;
		}
	}
	
	void AnimateComplete () {
		Main.O.IsGUIAnimate = false;
	}
}
