/*
 * Opens the info panel: release slides the window two units right, and when that tween ends each
 * object in pokas drops to local height 1.5. Main.O.IsGUIAnimate blocks presses and releases until
 * the slide finishes.
 */
using UnityEngine;

public class ButtonInfo : MonoBehaviour {
	public Texture buttonUp;
	public Texture buttonDown;
	public GameObject[] pokas;
	
	private Transform containerWindow;
	
	// Use this for initialization
	void Start () {
		// The window that moves is this button's grandparent, so the button has to sit two levels
		// below it.
		containerWindow = transform.parent.parent;
	}
	
	void OnEnable () {
		// A button disabled while pressed comes back showing the up texture.
		guiTexture.texture = buttonUp;
	}
	
	void OnMouseDown () {
		if(!Main.O.IsGUIAnimate) {
			guiTexture.texture = buttonDown;
		}
	}
	
	void OnMouseUp () {
		if(!Main.O.IsGUIAnimate) {
			Main.O.IsGUIAnimate = true;
			guiTexture.texture = buttonUp;
			
			iTween.MoveTo(containerWindow.gameObject, iTween.Hash("x", containerWindow.position.x + 2f, "time", 1.0f,
				"easetype", iTween.EaseType.easeInOutQuad, "oncomplete", "MoveToShow", "oncompletetarget", this.gameObject));
		}
	}
	
	void MoveToShow () {
		// The flag clears as soon as the slide ends, so the panel drops that follow do not block
		// input.
		Main.O.IsGUIAnimate = false;
		for(int i = 0; i < pokas.Length; i++) {
			iTween.MoveTo(pokas[i], iTween.Hash("y", 1.5f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeOutExpo));
		}
	}
}
