/*
 * On-screen right control for mini game 2: holding it sets MoveRight, which BasketMovement reads
 * each frame, and releasing it clears the flag.
 */
using UnityEngine;

public class ButtonMoveRight : MonoBehaviour {
	private MiniGame2 miniGame2;
	
	public Texture buttonDown;
	public Texture buttonUp;
	
	// Use this for initialization
	void Start () {
		miniGame2 = GameObject.Find("mini_game_2").GetComponent<MiniGame2>();
	}
	
	void OnMouseDown () {
		// While pressed, the x and y scale go to -0.02 and the texture to the down image; release
		// puts both back.
		transform.localScale = new Vector3(-0.02f, -0.02f, 1.0f);
		guiTexture.texture = buttonDown;
		miniGame2.MoveRight = true;
	}
	
	void OnMouseUp () {
		transform.localScale = new Vector3(0.00f, 0.00f, 1.0f);
		guiTexture.texture = buttonUp;
		miniGame2.MoveRight = false;
	}
}
