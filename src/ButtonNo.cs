/*
 * Moves WindowPause to y -1 in half a second and locks GUI input until the move ends.
 */
using UnityEngine;

public class ButtonNo : MonoBehaviour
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
			MoveToHide ();
		}
	}

	void MoveToHide ()
	{
		Main.O.IsGUIAnimate = true;
		// BgBorder's local position is doubled only for the move and halved back in
		// AnimateComplete.
		GameUI.O.BgBorder.transform.localPosition *= 2;
		iTween.MoveTo (GameUI.O.WindowPause, iTween.Hash ("y", -1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "AnimateComplete", "oncompletetarget", gameObject));
	}

	void AnimateComplete ()
	{
		GameUI.O.BgBorder.transform.localPosition /= 2;
		Main.O.IsGUIAnimate = false;
	}
}
