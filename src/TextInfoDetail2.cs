using UnityEngine;

/// <summary>
/// Fills the second credits text when the panel starts.
/// </summary>
public class TextInfoDetail2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		guiText.text = "Jane Roe\nAlex Doe\nChris Poe\nKim Moe\nSpecial Thanks to :\nPat Loe";
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
