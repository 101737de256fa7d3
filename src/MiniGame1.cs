/*
 * Runs the card pairing mini game as a singleton: Start finds its windows and labels by name,
 * gathers card1 to card18, shows the intro and deals nine pairs. Once ButtonStartMini1 sets
 * IsStart, Update counts 30 seconds and reports the pairs that Card adds to CardOpened. A round is
 * lost with fewer than five pairs at time-up, won with five or more at time-up, or won as soon as
 * all nine are found; the end shows a window, clears IsStart and sets Main.O.IsMiniGameWin.
 */
using UnityEngine;

public class MiniGame1 : MonoBehaviour {
	private static MiniGame1 o;
	public Texture backCard;
	public Texture[] frontCard;

	private GameObject windowIntro;
	private GameObject windowTimeUp;
	private GameObject windowWin;
	private GameObject hud;
	private GameObject bgFadeMiniGame;
	private GUIText txtTime;
	private GUIText txtScore2;
	private GUIText txtResultTitle;
	private GUIText txtResultScore;
	
	private Card lastCard;
	private Card[] cards;
	private int cardOpened;
	private float timeScore;
	private bool isStart;
	private bool isAnimated;
	
	// Use this for initialization
	void Start () {
		if(o != null && o != this) {
			Destroy(gameObject);
			return;
		}
		o = this;
		
		// Registers itself as the active mini game, which MenuMain destroys on restart, and hides
		// the loading screen.
		Main.O.MiniGameActive = gameObject;
		GameUI.O.SecondaryHUD.SetActive(false);
		GameUI.O.HideLoadingScreen();
		
		windowIntro = GameObject.Find("window_intro_mini1");
		windowTimeUp = GameObject.Find("window_finish_timeup_mini1");
		windowWin = GameObject.Find("window_finish_win_mini1");
		hud = GameObject.Find("minigame1HUD");
		bgFadeMiniGame = GameObject.Find("bg_fade_mini1");
		txtTime = GameObject.Find("txt_time").guiText;
		txtScore2 = GameObject.Find("txt_score2").guiText;
		txtResultTitle = GameObject.Find("txt_title2").guiText;
		txtResultScore = GameObject.Find("txt_score").guiText;
		
		cards = new Card[18];
		for(int i = 0; i < cards.Length; i++) {
			cards[i] = GameObject.Find("card" + (i + 1)).GetComponent<Card>();
		}
		
		MoveToShowIntro();
		ShuffleCards();
	}
	
	// Update is called once per frame
	void Update () {
		if(Main.O.IsPlay && isStart) {
			// The label counts down as 30 minus elapsed time, e.g. 12.34 s elapsed shows "Time :
			// 17.7".
			if(timeScore <= 30.0f) {
				timeScore += Time.deltaTime;
				txtTime.text = "Time : " + (30.0f - timeScore).ToString("F1");
				txtScore2.text = "Paired : " + cardOpened + "/" + 5;
			}
			else {
				// Every ending calls MoveToShow, which clears isStart, so Update stops after the
				// frame that ends the game.
				hud.SetActive(false);
				// Five pairs is the pass mark, matching the "x/5" in the running label.
				if(cardOpened < 5) {
					txtResultTitle.text = "Too bad, you didn't make it";
					txtResultScore.text = "You paired " + cardOpened + " card(s)";
					MoveToShow(windowTimeUp);
					Main.O.IsMiniGameWin = false;
				}
				else {
					txtResultTitle.text = "Congratulation, you made it!";
					txtResultScore.text = "You paired " + cardOpened + " card(s) in " + (int)timeScore + " second!";
					MoveToShow(windowTimeUp);
					Main.O.IsMiniGameWin = true;
				}
			}
			
			// All nine pairs of the 18 cards end the game early as a win; the time is cast to int,
			// so 14.8 s shows 14.
			if(cardOpened >= 9) {
				hud.SetActive(false);
				txtResultTitle.text = "Congratulation, you made it!";
				txtResultScore.text = "You paired all cards in " + (int)timeScore + " second!";
				MoveToShow(windowTimeUp);
				Main.O.IsMiniGameWin = true;
			}
		}
	}
	
	public void ShuffleCards () {
		for(int i = 0; i < cards.Length; i++) {
			// Id 0 marks an undealt card, so every id is cleared before dealing.
			cards[i].CardId = 0;
		}
		
		// For pair ids 1 to 9, two random cards still at id 0 are found by retrying, and both get
		// the id and texture frontCard[i - 1], so frontCard needs at least nine entries. Retries
		// grow as cards fill up: the last pair draws from 2 free cards out of 18.
		for(int i = 1; i <= cards.Length / 2; i++) {
			int rand = 0;
			do {
				rand = Random.Range(0, cards.Length);
			}
			while(cards[rand].CardId != 0);
			
			cards[rand].CardId = i;
			// The card's second material receives the face texture.
			cards[rand].renderer.materials[1].mainTexture = frontCard[i - 1];
			
			do {
				rand = Random.Range(0, cards.Length);
			}
			while(cards[rand].CardId != 0);
			
			cards[rand].CardId = i;
			cards[rand].renderer.materials[1].mainTexture = frontCard[i - 1];
		}
	}
	
	void MoveToShowIntro () {
		// Negating localPosition flips the dim background into place; the start and end buttons
		// flip it back, so calls must alternate.
		bgFadeMiniGame.transform.localPosition *= -1;
		iTween.FadeTo(bgFadeMiniGame, iTween.Hash("alpha", 0.35f, "time", 0.25f, "delay", 0.25f));
		iTween.MoveTo(windowIntro, iTween.Hash("y", 0f, "time", 0.5f,
			"delay", 0.25f, "easetype", iTween.EaseType.easeOutBack));
	}
	
	void MoveToShow (GameObject targetWindow) {
		bgFadeMiniGame.transform.localPosition *= -1;
		iTween.FadeTo(bgFadeMiniGame, iTween.Hash("alpha", 0.35f, "time", 0.25f, "delay", 0.25f));
		iTween.MoveTo(targetWindow, iTween.Hash("y", 0f, "time", 0.5f,
			"delay", 0.25f, "easetype", iTween.EaseType.easeOutBack));
		// Clearing isStart stops Update's timing and blocks Card clicks.
		isStart = false;
	}
	
	//getter, setter
	public static MiniGame1 O {
    	get { return o; }
	}
	
	public GameObject WindowIntro {
		get { return windowIntro; }
	}
	
	public GameObject WindowTimeUp {
		get { return windowTimeUp; }
	}
	
	public GameObject WindowWin {
		get { return windowWin; }
	}
	
	public GameObject BgFadeMiniGame {
		get { return bgFadeMiniGame; }
	}
	
	public Card LastCard {
		get { return lastCard; }
		set { lastCard = value; }
	}
	
	public int CardOpened {
		get { return cardOpened; }
		set { cardOpened = value; }
	}
	
	public float TimeScore {
		get { return timeScore; }
	}
	
	public bool IsStart {
		get { return isStart; }
		set { isStart = value; }
	}
	
	public bool IsAnimated {
		get { return isAnimated; }
		set { isAnimated = value; }
	}
}
