/*
 * Starts a new game setup from a mode button whose GameObject name is the player count. It also
 * keeps one mode button highlighted at a time.
 */
using UnityEngine;

public class ButtonMode : MonoBehaviour
{
	public Texture buttonNormal;
	public Texture buttonSelected;

	void OnMouseUp ()
	{
		if (!Main.O.IsGUIAnimate) {

			// Initialization
			Main.O.PlayerMax = System.Convert.ToInt32(name);
			// A fresh array drops every earlier character pick.
			Main.O.ChosenChar = new Transform[Main.O.PlayerMax];
			
			MenuMain.O.CharReset ();
			
			MenuMain.O.IsModeSet = true;
			MenuMain.O.IsProceed = true;
			MenuMain.O.ButtonModeNext.guiTexture.texture = MenuMain.O.buttonNextUp;
			MenuMain.O.ButtonPlay.guiTexture.texture = MenuMain.O.buttonNextDisable;

			// The earlier highlighted button, if any, goes back to its normal texture before this
			// one takes over.
			if (!MenuMain.O.LastButtonMode) {
				MenuMain.O.LastButtonMode = this;
			} else {
				MenuMain.O.LastButtonMode.guiTexture.texture = MenuMain.O.LastButtonMode.buttonNormal;
				MenuMain.O.LastButtonMode = this;
			}
			guiTexture.texture = buttonSelected;
		}
	}
}
