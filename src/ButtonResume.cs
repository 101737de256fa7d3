/*
 * Closes the pause window, by click or by Escape, and then restarts play and resumes the paused
 * iTween animations.
 */
using UnityEngine;

public class ButtonResume : MonoBehaviour
{
	public Texture buttonDown;
	public Texture buttonUp;

	void Update ()
	{
		// Escape works only while paused and when no chance event, GUI animation or tutorial is
		// active.
		if (Input.GetKeyUp (KeyCode.Escape) && !Main.O.IsChance && !Main.O.IsGUIAnimate && !Main.O.IsPlay && !GameMain.O.IsTutorial) {
			MoveToHide ();
		}
	}

	void OnMouseDown ()
	{
		guiTexture.texture = buttonDown;
	}

	void OnMouseUp ()
	{
		guiTexture.texture = buttonUp;
		if (!Main.O.IsGUIAnimate) {
			MoveToHide ();
		}
	}

	void MoveToHide ()
	{
		Main.O.IsGUIAnimate = true;
		GameUI.O.BgBorder.transform.localPosition *= 2;
		// This fade ends last, at 0.5 seconds, so it alone carries the completion callback.
		iTween.FadeTo (GameUI.O.BgBorder, iTween.Hash ("alpha", 0f, "time", 0.25f, "delay", 0.25f, "oncomplete", "AnimateComplete", "oncompletetarget", gameObject));
		iTween.FadeTo (GameUI.O.BgFade, 0, 0.25f);
		iTween.MoveTo (GameUI.O.WindowPause, iTween.Hash ("y", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInBack));
	}

	void AnimateComplete ()
	{
		Main.O.IsPlay = true;
		// Resumes every iTween paused elsewhere.
		iTween.Resume ();
		// After the earlier doubling, dividing by -3 leaves BgBorder at -2/3 of its starting local
		// position.
		GameUI.O.BgBorder.transform.localPosition /= -3;
		GameUI.O.BgFade.transform.localPosition *= -1;
		Main.O.IsGUIAnimate = false;
	}
}
