using UnityEngine;

public class MiniGame2 : MonoBehaviour {

	//declare variables

	private static MiniGame2 o;

	//window	
	private GameObject windowIntro;
	private GameObject windowTimeUp;
	private GameObject windowWin;
	private GameObject hud;
	private GameObject bgFadeMiniGame;

	//texts
	private GUIText txtScore;
	private GUIText txtTimeLimit;

	//texts in window result
	private GUIText txtResultScore;
	private GUIText txtMessage;
	private GUIText txtResultTitle;

	//variable game
	private float timeLimit = 30.0f;
	private int score = 0;
	private int minScore = 1250;

	//paddle
	private bool isStart = false;
	private bool moveLeft = false;
	private bool moveRight = false;

	//initialization
	private void Start()
	{
		//making static variable
		if (o != null && o != this){
			// A second copy destroys itself so O keeps pointing at the first one. The
			// return skips the rest of Start for that copy.
			Destroy(gameObject);
			return;
		}
		o = this;

		//initialization variables
		Main.O.MiniGameActive = gameObject; //store gameObject minigame

		GameUI.O.SecondaryHUD.SetActive(false);
		GameUI.O.HideLoadingScreen();

		//window result
		windowIntro = GameObject.Find ("window_intro_mini2");
		windowTimeUp = GameObject.Find ("window_finish_timeup_mini2");
		windowWin = GameObject.Find ("window_finish_win_mini2");

		//hud
		hud = GameObject.Find ("minigame2HUD");

		//bg
		bgFadeMiniGame = GameObject.Find ("bg_fade_mini2");

		//gui texts
		txtScore = GameObject.Find ("txt_score").guiText;
		txtTimeLimit = GameObject.Find ("txt_time_limit").guiText;

		//gui texts result
		txtResultScore = GameObject.Find ("txt_score2").guiText;
		txtMessage = GameObject.Find ("txt_message2").guiText;
		txtResultTitle = GameObject.Find ("txt_title2").guiText;

		//show intro window
		MoveToShowIntro ();
	}

	//general game logic
	private void Update()
	{
		//run only while the main game is playing
		if (Main.O.IsPlay) {
			// Nothing counts down until IsStart is set to true. MoveLeft and MoveRight are only
			// stored here.
			if (this.isStart) { //run the game logic once the mini game has started
				//perform countdown
				if (timeLimit > 0) {
					// timeLimit can drop below zero on the last frame. The next frame then takes
					// the time-up branch.
					timeLimit -= Time.deltaTime;
					// RoundToInt shows 29.6 seconds as 30.
					txtTimeLimit.text = "Time : " + Mathf.RoundToInt (timeLimit);
				}
				//time is up: store the result and show the result window
				else {
					// Reaching minScore exactly counts as a win.
					if (score >= minScore) {
						Main.O.IsMiniGameWin = true;
					} else {
						Main.O.IsMiniGameWin = false;
					}
					MoveToShow (windowTimeUp);
				}
			}
		}
	}

	//show intro
	private void MoveToShowIntro()
	{
		// Each call mirrors the fade background's local position. The intro and the result window
		// each flip it once.
		bgFadeMiniGame.transform.localPosition *= -1;

		// This reads timeLimit before the countdown starts, so it shows the full limit, e.g. "Get
		// 1250 points under 30 seconds!".
		txtMessage.text = "Get " + minScore + " points under " + timeLimit + " seconds!";

		//show background fade
		iTween.FadeTo(bgFadeMiniGame, iTween.Hash ("alpha", 0.35f, "time", 0.25f, "delay", 0.25f));

		//show intro window
		iTween.MoveTo(windowIntro, iTween.Hash ("y", 0f, "time", 0.5f, "delay", 0.25f, "easetype", iTween.EaseType.easeOutBack));
	}

	//show window when time out
	private void MoveToShow(GameObject targetWindow)
	{
		bgFadeMiniGame.transform.localPosition *= -1;

		hud.SetActive (false);
		
		if (score >= minScore) {
			txtResultTitle.text = "Times Up!\nCongratulation, you success!";
		}
		else {
			txtResultTitle.text = "Times Up!\nSorry, you fail!";
		}

		txtResultScore.text = "Your score is : " + score;
		
		//show background fade
		iTween.FadeTo (bgFadeMiniGame, iTween.Hash ("alpha", 0.35f, "time", 0.25f, "delay", 0.25f));

		//show window result
		iTween.MoveTo (targetWindow, iTween.Hash ("y", 0f, "time", 0.5f, "delay", 0.25f, "easetype", iTween.EaseType.easeOutBack));

		// Clearing isStart stops Update from taking the time-up branch again and restarting the
		// window tween every frame.
		isStart = false;
	}

	//by using static variable, we can access the variable from other class without making instance
	public static MiniGame2 O
	{
		get { return o; }
	}
	public GameObject WindowIntro
	{
		get { return windowIntro; }
	}
	public GameObject WindowTimeUp
	{
		get { return windowTimeUp; }
	}
	public GameObject WindowWin
	{
		get { return windowWin; }
	}
	public GameObject BgFadeMiniGame
	{
		get { return bgFadeMiniGame; }
	}
	public GUIText TxtScore
	{
		get { return txtScore; }
	}
	public int Score
	{
		get { return score; }
		set { score = value; }
	}
	public bool IsStart
	{
		get { return isStart; }
		set { isStart = value; }
	}
	public bool MoveLeft
	{
		get { return moveLeft; }
		set { moveLeft = value; }
	}
	public bool MoveRight
	{
		get { return moveRight; }
		set { moveRight = value; }
	}
	public int MinScore
	{
		get { return minScore; }
		set { minScore = value; }
	}
	public float TimeLimit
	{
		get { return timeLimit; } 
		set { timeLimit = value;}
	}
}
