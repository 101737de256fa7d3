using UnityEngine;

/// <summary>
/// Fills the first credits text when the panel starts.
/// </summary>
public class TextInfoDetail1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		guiText.text = "Alex Doe\n@alexdoe";
	}
	
	// Update is called once per frame
	void Update () {
	}
}
