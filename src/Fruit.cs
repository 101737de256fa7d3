using UnityEngine;

/// <summary>
/// Destroys a fruit that hits the floor or the basket bottom.
/// </summary>
public class Fruit : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter2D (Collision2D coll) {
		if(coll.gameObject.name == "bottom") {
			Destroy(gameObject);
		}
		if(coll.gameObject.name == "bottom_basket") {
			Destroy(gameObject);
		}
	}
}
