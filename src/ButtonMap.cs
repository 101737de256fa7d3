/*
 * Gives feedback and toggles the map on click: pressing shrinks the button, and releasing restores
 * it and, only while play is on and neither a player nor the dice is moving, calls the "Map"
 * curtain and swaps the icon by IsMap.
 */
using UnityEngine;

/*-----------------------------------------------------------------------------
 ButtonMap, object that use for show map and button that show/hide the map.
-----------------------------------------------------------------------------*/

public class ButtonMap : MonoBehaviour
{
	public Texture buttonShow;
	public Texture buttonHide;

	void OnMouseDown()
	{
		transform.localScale = new Vector3(-0.02f,-0.02f,1f);
	}

	void OnMouseUp()
	{
		transform.localScale = new Vector3(0,0,1f);
		if((Main.O.IsPlay == true)&&(GameMain.O.IsPlayerMoving == false)&&(GameMain.O.IsDiceAnimate == false))
		{
			GameUI.O.ShowCurtain("Map");
			if(GameMain.O.IsMap == true)
			{
				guiTexture.texture = buttonShow;
			}
			else if(GameMain.O.IsMap == false)
			{
				guiTexture.texture = buttonHide;
			}
		}
	}
}
