/*
 * Slides ContainerWindow 2 units left while EnvMenu turns to y 0, but only when IsProceed allows
 * it.
 */
using UnityEngine;

public class ButtonCharNext : MonoBehaviour
{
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
			if (!Main.O.IsGUIAnimate) {
				Main.O.IsGUIAnimate = true;
				// Only the move reports completion; both tweens last one second, so the rotation
				// ends together with it.
				iTween.MoveTo (MenuMain.O.ContainerWindow.gameObject, iTween.Hash ("x", MenuMain.O.ContainerWindow.position.x - 2, "time", 1f, "easetype", iTween.EaseType.easeInOutQuad, "oncomplete", "AnimateComplete", "oncompletetarget", gameObject));
				iTween.RotateTo (MenuMain.O.EnvMenu.gameObject, iTween.Hash ("y", 0, "time", 1f, "easetype", iTween.EaseType.easeOutSine));
			}
		}
	}

	void AnimateComplete ()
	{
		Main.O.IsGUIAnimate = false;
	}
}
