/*
 * Awards points when a fruit clone hits the basket while mini game 2 is running, then rewrites the
 * score label as the current score over the minimum score read from the mini_game_2 object found
 * at start.
 */
using UnityEngine;

public class BasketCollider : MonoBehaviour {
	private MiniGame2 miniGame2;
	
	// Use this for initialization
	void Start () {
		miniGame2 = GameObject.Find("mini_game_2").GetComponent<MiniGame2>();
	}
	
	void OnCollisionEnter2D (Collision2D coll) {
		if(MiniGame2.O.IsStart) {
			switch(coll.gameObject.name) {
				// Points depend on the spawned object's name: banana and mango give 100, the other
				// four give 50, and any other name adds nothing but still refreshes the label.
				case "fruit_apple(Clone)": MiniGame2.O.Score += 50; break;
				case "fruit_banana(Clone)": MiniGame2.O.Score += 100; break;
				case "fruit_grape(Clone)": MiniGame2.O.Score += 50; break;
				case "fruit_mango(Clone)": MiniGame2.O.Score += 100; break;
				case "fruit_orange(Clone)": MiniGame2.O.Score += 50; break;
				case "fruit_watermelon(Clone)": MiniGame2.O.Score += 50; break;
			}
			
			MiniGame2.O.TxtScore.text = "Score : " + MiniGame2.O.Score + "/" + miniGame2.MinScore;
		}
	}
}
