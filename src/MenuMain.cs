/*
 * Holds the main menu's state as a singleton: scene objects found by name, button textures that
 * other buttons read, the index of the player now choosing, and flags for mode, character and play
 * readiness. Characters picked through SetPlayer go into Main.O.ChosenChar, which Start resets to
 * two empty slots, and CheckPlayer unlocks the play button once every slot is filled.
 */
using UnityEngine;

public class MenuMain : MonoBehaviour {
	private static MenuMain o;
	public Texture buttonNextDisable;
	public Texture buttonNextUp;
	public Texture buttonNextDown;
	public Texture buttonBackUp;
	public Texture buttonBackDown;
	
	private Transform containerWindow;
	private Transform envMenu;
	private Transform buttonPlay;
	private Transform buttonModeNext;
	private Transform charParent;
	private GUIText txtPlayerName;
	
	private ButtonMode lastButtonMode;
	private int indexPlayer;
	/// <summary>
	/// Labels handed out per pick; indexPlayer selects one, and CharReset shows the first.
	/// </summary>
	private string[] playerName = new string[] {"PLAYER 1", "PLAYER 2", "PLAYER 3", "PLAYER 4"};
	
	// Changed State
	private bool isModeSet;
	private bool isCharSet;
	private bool isPlayable;
	private bool isProceed;
	
	// Use this for initialization
	void Awake () {
		// Audio clip 0 plays and sound turns on only on the first menu load.
		if(Main.O.IsFirstOpened) {
			Main.O.PlayAudio(0);
			Main.O.IsSound = true;
			Main.O.IsFirstOpened = false;
		}
	}
	
	void Start () {
		// Restart cleanup runs before the singleton check, so even a duplicate menu that then
		// destroys itself still removes the game, UI and mini game objects from the last round.
		if(Main.O.IsRestart) {
			Destroy(GameMain.O.gameObject);
			Destroy(GameUI.O.gameObject);
			Destroy(Main.O.MiniGameActive);
			Main.O.PlayerTurn = 0;
			Main.O.IsRestart = false;
		}
		
		// A second MenuMain destroys its own object and stops, leaving the first instance as
		// MenuMain.O.
		if(o != null && o != this) {
			Destroy(gameObject);
			return;
		}
		o = this;
		
		containerWindow = GameObject.Find("container_window").transform;
		envMenu = GameObject.Find("env_menu").transform;
		buttonPlay = GameObject.Find("btn_play").transform;
		buttonModeNext = GameObject.Find("btn_mode_next").transform;
		charParent = GameObject.Find("char").transform;
		txtPlayerName = GameObject.Find("txt_player_name").guiText;
		// Two slots, so CheckPlayer needs two characters before play unlocks, even though four
		// player labels exist.
		Main.O.ChosenChar = new Transform[2];
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape)) {
			Application.Quit();
		}
	}
	
	public void CharReset () {
		// Clears the first four children of char; in each, the second child is the selectable
		// model passed to UnSetPlayer.
		for(int i = 0; i < 4; i++) {
			UnSetPlayer(charParent.GetChild(i).GetChild(1));
		}
		
		indexPlayer = 0;
		isCharSet = false;
		txtPlayerName.text = playerName[0];
	}
	
	public void SetPlayer (Transform target) {
		// The model's parent is stored, not the model; indexPlayer must stay below ChosenChar's
		// length of 2 or this throws.
		Main.O.ChosenChar[indexPlayer] = target.parent;
		target.animation.Play();
		// sharedMaterial changes the material asset used by every renderer that shares it, not
		// just this model.
		target.renderer.sharedMaterial.mainTexture = target.GetComponent<ButtonChar>().textured;
		target.parent.GetChild(2).gameObject.SetActive(true);
		target.GetComponent<ButtonChar>().selectedPlayer = playerName[indexPlayer];
	}
	
	public void UnSetPlayer (Transform target) {
		target.animation.Stop();
		// Sampling frame 0 after stopping puts the model back in its rest pose.
		target.gameObject.SampleAnimation(target.animation.clip, 0);
		target.renderer.sharedMaterial.mainTexture = target.GetComponent<ButtonChar>().nonTextured;
		target.parent.GetChild(2).gameObject.SetActive(false);
		target.GetComponent<ButtonChar>().selectedPlayer = null;
	}
	
	public void CheckPlayer () {
		isProceed = true;
		// Any one empty slot keeps isProceed false; only this method sets isCharSet to true, and
		// CharReset clears it.
		for(int i = 0; i < Main.O.ChosenChar.Length; i++) {
			if(!Main.O.ChosenChar[i]) {
				isProceed = false;
			}
		}
		
		if(isProceed) {
			isCharSet = true;
			buttonPlay.guiTexture.texture = buttonNextUp;
		}
	}
	
	//getter, setter
	public static MenuMain O {
    	get { return o; }
	}
	
	public Transform ContainerWindow {
		get { return containerWindow; }
		set { containerWindow = value; }
	}
	
	public Transform EnvMenu {
		get { return envMenu; }
		set { envMenu = value; }
	}
	
	public Transform ButtonPlay {
		get { return buttonPlay; }
	}
	
	public Transform ButtonModeNext {
		get { return buttonModeNext; }
	}
	
	public GUIText TxtPlayerName {
		get { return txtPlayerName; }
	}
	
	public ButtonMode LastButtonMode {
		get { return lastButtonMode; }
		set { lastButtonMode = value; }
	}
	
	public string[] PlayerName {
		get { return playerName; }
		set { playerName = value; }
	}
	
	public int IndexPlayer {
		get { return indexPlayer; }
		set { indexPlayer = value; }
	}
	
	public bool IsModeSet {
		get { return isModeSet; }
		set { isModeSet = value; }
	}
	
	public bool IsCharSet {
		get { return isCharSet; }
		set { isCharSet = value; }
	}
	
	public bool IsPlayable {
		get { return isPlayable; }
		set { isPlayable = value; }
	}
	
	public bool IsProceed {
		get { return isProceed; }
		set { isProceed = value; }
	}
}
