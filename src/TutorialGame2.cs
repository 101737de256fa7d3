using UnityEngine;

public class TutorialGame2 : MonoBehaviour
{
	void Start ()
	{
		// Sets this GUIText to a fixed word when the object starts.
		guiText.text = "Mysterious";
	}
}
