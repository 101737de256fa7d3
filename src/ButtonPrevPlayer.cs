/*
 * Steps the edited player index backward with wraparound and shows that player's name.
 */
using UnityEngine;

public class ButtonPrevPlayer : MonoBehaviour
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
			MenuMain.O.IndexPlayer--;
			if (MenuMain.O.IndexPlayer < 0) {
				// With PlayerMax 3, index 0 wraps to 2.
				MenuMain.O.IndexPlayer = Main.O.PlayerMax - 1;
			}
			MenuMain.O.TxtPlayerName.text = MenuMain.O.PlayerName [MenuMain.O.IndexPlayer];
		}
	}
}
