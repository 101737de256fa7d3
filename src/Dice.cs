/*
 * Rolls and animates the die. A press picks the roll and its face. A release, when the map and
 * tutorial are closed, starts a chain of iTween callbacks: Rotating spins and re-calls itself,
 * then eases onto the face. AutoHide slides the die away, and HideComplete moves the current
 * player by the roll and resets the die. MoveToShow and MoveToHide bring it back in or out of
 * view.
 */
using UnityEngine;

/*-----------------------------------------------------------------------------
 Dice, object that playing dice animate.
-----------------------------------------------------------------------------*/

public class Dice : MonoBehaviour
{
	void Start ()
	{
		dice = transform.GetChild(0);
		dice.transform.localEulerAngles = new Vector3(90, 0, 0);
	}

	void OnMouseDown()
	{
		if((Main.O.IsPlay == true)&&(GameMain.O.IsDiceAnimate == false)&&(GameMain.O.IsDice == true))
		{
			// The integer Random.Range excludes its upper bound, giving 1 to 6. The roll is stored
			// on press, before the release checks map and tutorial.
			GameMain.O.PlayerSteps = Random.Range(1,7);
			switch(GameMain.O.PlayerSteps)
			{
				case 1:diceFace.Set(90, 0, 0);break;
				case 2:diceFace.Set(0, 0, 0);break;
				case 3:diceFace.Set(0, 90, 0);break;
				case 4:diceFace.Set(0, 270, 0);break;
				case 5:diceFace.Set(0, 180, 0);break;
				case 6:diceFace.Set(90, 180, 0);break;
				default:diceFace.Set(90, 180, 0);break;
			}
		}
	}

	void OnMouseUp()
	{
		if((Main.O.IsPlay == true)&&(GameMain.O.IsDiceAnimate == false)&&(GameMain.O.IsDice == true)&&(GameMain.O.IsMap == false)&&(GameMain.O.IsTutorial == false))
		{
			GameMain.O.IsDiceAnimate = true;
			GameMain.O.CameraMove.CameraZoomIn();
			Rotating();
		}
	}

	void Rotating()
	{
		// Flipping the sign alternates the tilt direction on each spin pass.
		rotationZ *= -1;
		// countRotate starts at 1, so two 0.4 second spins run (counts 1 and 2), and at 3 the die
		// settles on the face picked at press.
		if(countRotate < 3)
		{
			iTween.RotateBy(dice.gameObject,iTween.Hash("y",rotationY,"z",rotationZ,"time",0.4f,"easetype",iTween.EaseType.linear,"oncomplete","Rotating","oncompletetarget",gameObject));
			countRotate++;
		}
		else
		{
			iTween.RotateTo(dice.gameObject,iTween.Hash("rotation",diceFace,"islocal",true,"time",0.7f,"easetype",iTween.EaseType.easeOutQuad,"oncomplete","AutoHide","oncompletetarget",gameObject));
		}
	}

	void AutoHide()
	{
		GameMain.O.IsDice = false;
		// Waits 0.5 seconds, then rises to local y 0.5, the same hidden height MoveToHide uses.
		iTween.MoveTo(gameObject,iTween.Hash("y",0.5f,"islocal",true,"delay",0.5f,"time",1f,"oncomplete","HideComplete","oncompletetarget",gameObject));
	}

	void HideComplete()
	{
		if(GameMain.O.IsZoomed == false)
		{
			GameMain.O.CameraMove.CameraZoomIn();
		}
		// Moves the player whose turn it is by PlayerSteps. It then clears IsDiceAnimate, and
		// resets the counter and tilt so the next roll starts the same way.
		GameMain.O.Players[Main.O.PlayerTurn].MovePlayer();
		GameMain.O.IsDiceAnimate = false;
		countRotate = 1;
		dice.transform.localEulerAngles = new Vector3(90, 0, 0);
	}

	public void MoveToShow()
	{
		// Setting IsDice is what lets the press and release handlers roll again.
		GameMain.O.IsDice = true;
		iTween.MoveTo(gameObject,iTween.Hash("y",0f,"islocal",true,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
	}

	public void MoveToHide()
	{
		GameMain.O.IsDice = false;
		iTween.MoveTo(gameObject,iTween.Hash("y",0.5f,"islocal",true,"time",1f));
	}

	private Transform dice;
	private Vector3 diceFace = new Vector3();
	private float rotationZ = 1;
	private float rotationY = 1;
	private int countRotate = 1;
}
