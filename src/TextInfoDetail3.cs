using UnityEngine;

/// <summary>
/// Fills the third credits text when the panel starts.
/// </summary>
public class TextInfoDetail3 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		guiText.text = "Programmer\nand\nDesigner";
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
