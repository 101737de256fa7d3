using UnityEngine;

public class TutorialGame1 : MonoBehaviour
{
	void Start ()
	{
		// Sets this GUIText to fixed tutorial text, with line breaks at each \n, when the object
		// starts.
		guiText.text = "* Race against your opponents to the finish line.\n* During the race, you will face some obstacles\n  or helps.\n* Be sure you are the first to win !";
	}
}
