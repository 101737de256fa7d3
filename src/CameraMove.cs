using UnityEngine;

/*-----------------------------------------------------------------------------
 CameraMove, object that moving the game camera between board, piece and map.
-----------------------------------------------------------------------------*/

public class CameraMove : MonoBehaviour
{
	void Start()
	{
		boardView = transform.localPosition;
	}

	/// <summary>
	/// Brings the camera close to the piece whose turn it is.
	/// </summary>
	public void CameraZoomIn()
	{
		GameMain.O.IsZoomed = true;
		iTween.MoveTo(gameObject,iTween.Hash("position",GameMain.O.Players[Main.O.PlayerTurn].transform.localPosition + zoomOffset,
		"islocal",true,"time",0.5f,"easetype",iTween.EaseType.easeInOutQuad));
	}

	/// <summary>
	/// Runs under the curtain, so the camera jumps out over the whole board.
	/// </summary>
	public void ShowMap()
	{
		GameMain.O.IsMap = true;
		GameMain.O.IsZoomed = false;
		transform.localPosition = mapView;
	}

	public void HideMap()
	{
		GameMain.O.IsMap = false;
		transform.localPosition = boardView;
	}

	private Vector3 boardView;
	private Vector3 zoomOffset = new Vector3(0, 3, -3);
	private Vector3 mapView = new Vector3(4.5f, 15, 4.5f);
}
