/*
 * Slides ContainerWindow 2 units left and keeps GUI input locked until the move ends.
 */
using UnityEngine;

public class ButtonStart : MonoBehaviour
{
	public Texture buttonUp;
	public Texture buttonDown;

	/// <summary>
	/// Resets the texture each time the button is re-enabled, so a stale pressed look is cleared.
	/// </summary>
	void OnEnable ()
	{
		// Initialization
		guiTexture.texture = buttonUp;
	}

	void OnMouseDown ()
	{
		if (!Main.O.IsGUIAnimate) {
			guiTexture.texture = buttonDown;
		}
	}

	void OnMouseUp ()
	{
		if (!Main.O.IsGUIAnimate) {
			guiTexture.texture = buttonUp;
			Main.O.IsGUIAnimate = true;
			iTween.MoveTo (MenuMain.O.ContainerWindow.gameObject, iTween.Hash ("x", MenuMain.O.ContainerWindow.position.x - 2, "time", 1f, "easetype", iTween.EaseType.easeInOutQuad, "oncomplete", "AnimateComplete", "oncompletetarget", gameObject));
		}
	}

	void AnimateComplete ()
	{
		Main.O.IsGUIAnimate = false;
	}
}
