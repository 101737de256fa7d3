/*
 * Runs one character on the character screen. Each frame it loops the animation while
 * selectedPlayer matches the current player's name, and holds the first frame otherwise. A click
 * assigns this character to the current player unless some player already holds this object's
 * parent.
 */
using UnityEngine;

public class ButtonChar : MonoBehaviour
{
	public Texture charIcon;
	public Texture textured;
	public Texture nonTextured;

	public string selectedPlayer;

	private bool isSelected;

	#region Default Method

	void Update ()
	{
		if (selectedPlayer != null) {
			if (selectedPlayer != MenuMain.O.PlayerName[MenuMain.O.IndexPlayer]) {
				animation.Stop ();
				// Sampling the clip at time 0 after stopping resets the pose instead of freezing
				// it mid-motion.
				gameObject.SampleAnimation (animation.clip, 0);
			} else if (selectedPlayer == MenuMain.O.PlayerName[MenuMain.O.IndexPlayer]) {
				if (!animation.isPlaying) {
					animation.Play ();
				}
			}
		}
	}

	#endregion

	#region Mouse Action

	void OnMouseDown ()
	{
		// Cleared on press so the ownership scan on release starts fresh.
		isSelected = false;
	}

	void OnMouseUp ()
	{
		if (!Main.O.IsGUIAnimate && !Main.O.IsLoading) {
			for (int i = 0; i < Main.O.PlayerMax; i++) {
				if (transform.parent == Main.O.ChosenChar [i]) {
					isSelected = true;
				}
			}

			if (!isSelected) {
				// The current player's earlier pick is released through its second child before
				// the new one is set.
				if (Main.O.ChosenChar [MenuMain.O.IndexPlayer]) {
					MenuMain.O.UnSetPlayer (Main.O.ChosenChar [MenuMain.O.IndexPlayer].GetChild (1));
				}
				MenuMain.O.SetPlayer (transform);
				MenuMain.O.CheckPlayer ();
			}
		}
	}

	#endregion
}
