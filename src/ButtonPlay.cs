/*
 * Starts the game from the menu. It fades in a cover, shows a loading image, stops the music and
 * then loads the GameMain scene additively.
 */
using UnityEngine;

public class ButtonPlay : MonoBehaviour
{
	private GameObject bgLoading;
	private GameObject bgFade;

	void Start ()
	{
		bgLoading = GameObject.Find("bg_loading_menu");
		bgFade = GameObject.Find("bg_fade_menu");
	}

	void OnMouseDown ()
	{
		if (MenuMain.O.IsProceed) {
			guiTexture.texture = MenuMain.O.buttonNextDown;
		}
	}

	void OnMouseUp ()
	{
		if (MenuMain.O.IsProceed) {
			guiTexture.texture = MenuMain.O.buttonNextUp;
			if (!Main.O.IsGUIAnimate && !Main.O.IsLoading) {
				// IsLoading blocks repeat clicks while the fade runs.
				Main.O.IsLoading = true;
				// The cover objects are moved into view by flipping or scaling their positions.
				bgFade.transform.position *= -1;
				bgLoading.transform.position *= -2;
				iTween.FadeTo (bgFade, 1, 1);
				// Zero time after a one-second delay makes the loading image appear at once, just
				// as the fade-in ends.
				iTween.FadeTo (bgLoading, iTween.Hash ("alpha", 1f, "time", 0f, "delay", 1f, "oncomplete", "AnimateComplete", "oncompletetarget", gameObject));
			}
		}
	}

	void AnimateComplete ()
	{
		Main.O.StopAudio ();
		Application.LoadLevelAdditive ("GameMain");
	}
}
