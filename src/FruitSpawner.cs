using UnityEngine;

/// <summary>
/// Sweeps left and right and drops a random fruit from above.
/// </summary>
public class FruitSpawner : MonoBehaviour {
	public Transform[] fruits;
	
	private int totalFruits;
	private float lastSpawn;
	private int direction = 1;
	
	// Use this for initialization
	void Start () {
		lastSpawn = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		if(MiniGame2.O.IsStart && Main.O.IsPlay) {
			// Past plus or minus 4 it heads back toward the middle, however far a frame carried it.
			if(transform.position.x < -4.0f || transform.position.x > 4.0f) {
				direction = transform.position.x > 4.0f ? -1 : 1;
			}
			
			transform.Translate(new Vector2(direction * 10 * Time.deltaTime, 0));
			
			if(Time.time > lastSpawn) {
				
				Vector3 newPosition = transform.position;
				newPosition.y = 7.0f;
				
				Instantiate(fruits[Random.Range(0, fruits.Length)], newPosition, Quaternion.identity);
				totalFruits++;
				
				// The next fruit drops 0.3 to 0.7 seconds from now.
				lastSpawn = Time.time + Random.Range(0.3f, 0.7f);
			}
		}
	}
}
