/*
 * Holds the in-game UI objects and runs the scene changes between the board and the minigames.
 * Start keeps a single instance, finds each UI object by name and shows one win label per player.
 * ShowLoadingScreen must come before HideLoadingScreen, because the hide callback divides by the
 * same factors the show call multiplied by. Hiding the loading screen after the board returns
 * either shows a prize or runs ShowCurtain. The curtain then toggles the map or finishes the
 * current player's move while it covers the screen.
 */
using UnityEngine;

public class GameUI : MonoBehaviour
{
	// Singleton
	private static GameUI o;

	// Texture variables
	public Texture[] icons;
	public Texture buttonNextDown;
	public Texture buttonNextUp;
	public Texture buttonBackDown;
	public Texture buttonBackUp;
	public ButtonDice buttonDice;

	// GameObject variables
	private GameObject secondaryHUD;
	private GameObject bgFade;
	private GameObject bgBorder;
	private GameObject bgCurtain;
	private GameObject bgLoading;
	private GameObject windowTutorial;
	private GameObject windowPause;
	private GameObject windowNotifPortal;
	private GameObject windowNotifPrize;
	private GameObject windowWin;
	private Transform[] containerWins;

	// GUITexture & GUIText variables
	private GUITexture iconPortal;
	private GUITexture iconPrize;
	private GUIText txtPortal;

	// String variables
	private string eventSource;

	#region Default Method

	// Use this for initialization
	void Start ()
	{
		// A second copy destroys itself, so O always returns the first instance.
		if (o != null && o != this) {
			Destroy (gameObject);
			return;
		}
		o = this;

		secondaryHUD = GameObject.Find ("secondary");
		bgFade = GameObject.Find ("bg_fade");
		bgBorder = GameObject.Find("bg_border");
		bgCurtain = GameObject.Find("bg_curtain");
		bgLoading = GameObject.Find ("bg_loading_game");
		windowTutorial = GameObject.Find ("window_tutorial_game");
		windowPause = GameObject.Find("window_pause");
		windowNotifPortal = GameObject.Find ("window_notif_portal");
		windowNotifPrize = GameObject.Find ("window_notif_prize");
		windowWin = GameObject.Find ("window_win");
		iconPortal = GameObject.Find ("icon_portal").guiTexture;
		iconPrize = GameObject.Find ("icon_prize").guiTexture;
		txtPortal = GameObject.Find ("txt_portal").guiText;
		// Four labels, txt_1 to txt_4; all start hidden, so PlayerMax must not exceed 4.
		containerWins = new Transform[4];
		for (int i = 1; i <= containerWins.Length; i++) {
			containerWins[i-1] = GameObject.Find ("txt_"+i).transform;
			containerWins[i-1].gameObject.SetActive(false);
		}
		// With PlayerMax 2, only txt_1 and txt_2 become active again.
		for (int i = 0; i < Main.O.PlayerMax; i++) {
			containerWins[i].gameObject.SetActive(true);
		}
	}

	#endregion

	#region Change Scene

	/// <summary>
	/// Displays the loading screen.
	/// </summary>
	public void ShowLoadingScreen ()
	{
		// Set before the fade and cleared in AnimateComplete1.
		Main.O.IsLoading = true;
		// These factors, -3 and -4, are undone in AnimateComplete2.
		O.BgFade.transform.localPosition *= -3;
		O.BgLoading.transform.localPosition *= -4;
		iTween.FadeTo (bgFade, 1, 1);
		// The loading image pops in once the one-second fade-in has finished.
		iTween.FadeTo (bgLoading, iTween.Hash ("alpha", 1, "time", 0f, "delay", 1f, "oncomplete", "AnimateComplete1", "oncompletetarget", gameObject));
	}

	void AnimateComplete1 ()
	{
		Main.O.IsLoading = false;

		// Load minigame
		if (Main.O.IsMiniGame) {
			// Change scene to Minigame
			Application.LoadLevelAdditive("MiniGame"+Random.Range(1, 3));
			GameMain.O.gameObject.SetActive(false);
		} else if (!Main.O.IsMiniGame) {
			// Change scene to GameMain
			GameMain.O.gameObject.SetActive(true);
			// Returning to the board removes the stored minigame object and clears its reference.
			Destroy(Main.O.MiniGameActive);
			Main.O.MiniGameActive = null;
		}
	}

	/// <summary>
	/// Hides the loading screen.
	/// </summary>
	public void HideLoadingScreen ()
	{
		iTween.FadeTo (bgFade, 0, 0);
		iTween.FadeTo (bgLoading, iTween.Hash ("alpha", 0f, "time", 0.5f, "delay", 1f, "oncomplete", "AnimateComplete2", "oncompletetarget", gameObject));
	}

	void AnimateComplete2 ()
	{
		// Divides by the same factors that ShowLoadingScreen multiplied by, returning both covers
		// to their earlier positions.
		bgFade.transform.localPosition /= -3;
		bgLoading.transform.localPosition /= -4;

		if (!Main.O.IsMiniGame) {
			if (Main.O.IsMiniGameWin) {
				// A win gives prize 5 when NextPlayer.Curr is above 1, otherwise prize 3.
				if (GameMain.O.NextPlayer.Curr > 1) {
					GameMain.O.Prize.MoveToShow(5);
				} else if (GameMain.O.NextPlayer.Curr <= 1) {
					GameMain.O.Prize.MoveToShow(3);
				}
			} else {
				ShowCurtain ("Player");
			}
		}
	}

	#endregion

	#region Curtain

	/// <summary>
	/// Shows the curtain.
	/// </summary>
	/// <param name='eventSource'>Event source.</param>
	public void ShowCurtain (string eventSource)
	{
		this.eventSource = eventSource;
		// The curtain drops to y 0; HideCurtain runs only once it fully covers the view.
		iTween.MoveTo (bgCurtain, iTween.Hash ("y", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "HideCurtain", "oncompletetarget", gameObject));
	}

	void HideCurtain ()
	{
		buttonDice.CheckButtonDiceStatus ();
		// The curtain rises to y 1.5 after a 0.25-second delay, so the map or move change below
		// happens hidden.
		iTween.MoveTo (bgCurtain, iTween.Hash ("y", 1.5f, "delay", 0.25f, "time", 0.5f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "AnimateComplete3", "oncompletetarget", gameObject));

		// Any eventSource other than "Map" or "Player" only cycles the curtain.
		if (eventSource == "Map") {
			if (GameMain.O.IsMap) {
				GameMain.O.CameraMove.HideMap ();
			} else if (!GameMain.O.IsMap) {
				GameMain.O.CameraMove.ShowMap ();
			}
		} else if (eventSource == "Player") {
			GameMain.O.TargetPlayer.MoveComplete ();
		}
	}

	void AnimateComplete3 ()
	{
		// Nothing to do here...
	}

	#endregion

	#region Getter & Setter

	public static GameUI O
	{
		get { return o; }
	}

	public GameObject SecondaryHUD
	{
		get { return secondaryHUD; }
	}

	public GameObject BgFade
	{
		get { return bgFade; }
	}

	public GameObject BgBorder
	{
		get { return bgBorder; }
	}

	public GameObject BgCurtain
	{
		get { return bgCurtain; }
	}

	public GameObject BgLoading
	{
		get { return bgLoading; }
	}

	public GameObject WindowTutorial
	{
		get { return windowTutorial; }
	}

	public GameObject WindowPause
	{
		get { return windowPause; }
	}

	public GameObject WindowNotifPortal
	{
		get { return windowNotifPortal; }
	}

	public GameObject WindowNotifPrize
	{
		get { return windowNotifPrize; }
	}

	public GameObject WindowWin
	{
		get { return windowWin; }
	}

	public Transform[] ContainerWins
	{
		get { return containerWins; }
	}

	public GUITexture IconPortal
	{
		get { return iconPortal; }
	}

	public GUITexture IconPrize
	{
		get { return iconPrize; }
	}

	public GUIText TxtPortal
	{
		get { return txtPortal; }
	}

	#endregion
}
