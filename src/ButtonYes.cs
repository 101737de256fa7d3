/*
 * Fades in the loading cover, then removes every player, stops the music and loads MenuMain again
 * with IsRestart set.
 */
using UnityEngine;

public class ButtonYes : MonoBehaviour
{
	public Texture buttonDown;
	public Texture buttonUp;

	void OnMouseDown ()
	{
		guiTexture.texture = buttonDown;
	}

	void OnMouseUp ()
	{
		guiTexture.texture = buttonUp;
		if (!Main.O.IsGUIAnimate) {
			Main.O.IsGUIAnimate = true;
			GameUI.O.BgLoading.transform.localPosition *= -3;
			iTween.ColorTo (GameUI.O.BgLoading, iTween.Hash ("a", 1, "time", 1, "oncomplete", "AnimateComplete", "oncompletetarget", gameObject));
		}
	}

	void AnimateComplete ()
	{
		// GameMain.O.Players must hold at least PlayerMax entries for this loop.
		for (int i = 0; i < Main.O.PlayerMax; i++) {
			Main.O.ChosenChar[i] = null;
			Destroy(GameMain.O.Players[i]);
		}
		Main.O.StopAudio ();
		Main.O.IsGUIAnimate = false;
		Main.O.IsRestart = true;
		Application.LoadLevelAdditive ("MenuMain");
	}
}
