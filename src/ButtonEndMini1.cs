/*
 * Closes mini game 1: press and release swap the button texture, and release clears Main's mini
 * game flag and shows the loading screen.
 */
using UnityEngine;

public class ButtonEndMini1 : MonoBehaviour {
	public Texture buttonDown;
	public Texture buttonUp;
	
	void OnMouseDown () {
		guiTexture.texture = buttonDown;
	}
	
	void OnMouseUp () {
		guiTexture.texture = buttonUp;
		Main.O.IsMiniGame = false;
		GameUI.O.ShowLoadingScreen();
	}
}
