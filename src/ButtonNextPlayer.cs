/*
 * Steps the edited player index forward with wraparound and shows that player's name.
 */
using UnityEngine;

public class ButtonNextPlayer : MonoBehaviour
{
	public Texture buttonUp;
	public Texture buttonDown;

	void OnEnable ()
	{
		guiTexture.texture = buttonUp;
	}

	void OnMouseDown ()
	{
		guiTexture.texture = buttonDown;
	}

	void OnMouseUp ()
	{
		guiTexture.texture = buttonUp;
		if (!Main.O.IsGUIAnimate) {
			MenuMain.O.IndexPlayer++;
			// With PlayerMax 3, index 2 wraps to 0.
			if (MenuMain.O.IndexPlayer >= Main.O.PlayerMax) {
				MenuMain.O.IndexPlayer = 0;
			}
			MenuMain.O.TxtPlayerName.text = MenuMain.O.PlayerName [MenuMain.O.IndexPlayer];
		}
	}
}
