/*
 * Holds game-wide state shared by the menu and game scenes: a single instance, the player count
 * and picks, and flags that other scripts read and set, such as IsGUIAnimate. Awake loads the
 * MenuMain scene additively and collects the scene's AudioSources. Music plays on the first source
 * and effects on the second. Update pauses time whenever the screen is exactly 320 pixels wide.
 */
using UnityEngine;

public class Main : MonoBehaviour
{
	// Singleton
	private static Main o;

	// Object variables
	private Object miniGameActive;
	private Camera cameraMain;
	private Transform[] chosenChar;

	// Integer variables
	private int playerMax;
	private int playerActive;
	private int playerTurn;

	// Boolean variables
	private bool isPlay;
	private bool isSound;
	private bool isGUIAnimate;
	private bool isLoading;
	private bool isMiniGame;
	private bool isMiniGameWin;
	private bool isChance;
	private bool isMove;
	private bool isRestart;

	public AudioClip[] clips;
	private AudioSource[] sounds;

	// Float variables
	private float screenScale;

	// Portal
	private int[] portalPos = {9, 30, 38, 47, 62, 64, 71, 89, 17, 28, 42, 52, 65, 72, 93, 96, 3, 12, 20, 23, 33, 35, 49, 54, 58, 68, 76, 79, 82, 86};
	private int[] portalTarget = {13, 31, 43, 55, 77, 83, 90, 92, 5, 24, 39, 34, 59, 69, 56, 89};

	/// <summary>
	/// Starts true; only outside code changes it.
	/// </summary>
	private bool isFirstOpened = true;

	#region Default Method

	// Use this for initialization
	void Awake ()
	{
		// A duplicate destroys itself before it can load the menu a second time.
		if (o != null && o != this) {
			Destroy (this.gameObject);
			return;
		}
		o = this;
		Application.LoadLevelAdditive ("MenuMain");

		// Indexes 0 and 1 are used below, so at least two sources must be found.
		sounds = FindObjectsOfType <AudioSource> ();
	}

	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{
		// Runs every frame, so any time scale set elsewhere is overwritten here: 0 with this
		// overlay shown at width 320, otherwise 1.
		if (Screen.width == 320) {
			guiTexture.enabled = true;
			Time.timeScale = 0;
		} else {
			guiTexture.enabled = false;
			Time.timeScale = 1;
		}
	}

	#endregion

	#region Audio

	public void PlayAudio ()
	{
		sounds [0].Play();
	}

	public void PlayAudio (int track)
	{
		// Swaps the music clip before playing; track must be a valid index into clips.
		sounds [0].clip = clips [track];
		sounds [0].Play();
	}

	public void StopAudio ()
	{
		sounds [0].Stop();
	}

	public void PlaySoundEffect (int track)
	{
		// Effects use the second source, so music keeps playing.
		sounds [1].clip = clips [track];
		sounds [1].Play();
	}

	#endregion

	#region Getter and Setter

	public static Main O
	{
		get { return o; }
	}

	public Object MiniGameActive
	{
		get { return miniGameActive; }
		set { miniGameActive = value; }
	}

	public Camera CameraMain
	{
		get { return cameraMain; }
		set { cameraMain = value; }
	}

	public Transform[] ChosenChar
	{
		get { return chosenChar; }
		set { chosenChar = value; }
	}

	public int PlayerMax
	{
		get { return playerMax; }
		set { playerMax = value; }
	}

	public int PlayerActive
	{
		get { return playerActive; }
		set { playerActive = value; }
	}

	public int PlayerTurn
	{
		get { return playerTurn; }
		set { playerTurn = value; }
	}

	public int[] PortalPos
	{
		get { return portalPos; }
	}

	public int[] PortalTarget
	{
		get { return portalTarget; }
	}


	public bool IsPlay
	{
		get { return isPlay; }
		set { isPlay = value; }
	}

	public bool IsSound
	{
		get { return isSound; }
		set { isSound = value; }
	}

	public bool IsFirstOpened {
		get { return isFirstOpened; }
		set { isFirstOpened = value; }
	}

	public bool IsGUIAnimate
	{
		get { return isGUIAnimate; }
		set { isGUIAnimate = value; }
	}

	public bool IsLoading
	{
		get { return isLoading; }
		set { isLoading = value; }
	}

	public bool IsMiniGame
	{
		get { return isMiniGame; }
		set { isMiniGame = value; }
	}

	public bool IsMiniGameWin
	{
		get { return isMiniGameWin; }
		set { isMiniGameWin = value; }
	}

	public bool IsChance
	{
		get { return isChance; }
		set { isChance = value; }
	}

	public bool IsRestart
	{
		get { return isRestart; }
		set { isRestart = value; }
	}

	#endregion
}
