/*
 * Slides the basket sideways each frame from the A/D or arrow keys, or from the MoveLeft and
 * MoveRight flags that the on-screen buttons hold in MiniGame2.
 */
using UnityEngine;

public class BasketMovement : MonoBehaviour {
	private MiniGame2 miniGame2;
	private float speed = 10.0f;
	
	// Use this for initialization
	void Start () {
		miniGame2 = GameObject.Find("mini_game_2").GetComponent<MiniGame2>();
	}
	
	// Update is called once per frame
	void Update () {
		// Movement is only tested against the -4.5 to 4.5 limits before stepping: at speed 10 and
		// a 0.02 s frame, one step is 0.2 units, so the basket can pass a limit by up to one step.
		if(transform.position.x > -4.5f) {
			if(Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow) || miniGame2.MoveLeft) {
				transform.Translate(new Vector2(-speed * Time.deltaTime, 0));
			}
		}
		
		if(transform.position.x < 4.5f) {
			if(Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow) || miniGame2.MoveRight) {
				transform.Translate(new Vector2(speed * Time.deltaTime, 0));
			}
		}
	}
}
