using UnityEngine;

/*-----------------------------------------------------------------------------
 GameMain, operationing gameplay.
-----------------------------------------------------------------------------*/

public class GameMain : MonoBehaviour
{
	/// <summary>
	/// GameUI loads additively, so GameUI.O may not exist yet when OnEnable first runs.
	/// </summary>
	void Awake()
	{
		// add additive game level to game main page
		Application.LoadLevelAdditive("GameUI");
	}

	void OnEnable()
	{
		// This is null on the first enable, before the additive GameUI level has loaded.
		if(GameUI.O != null)
		{
			GameUI.O.SecondaryHUD.SetActive(true);
			GameUI.O.HideLoadingScreen();
		}
	}

	void Start ()
	{
		// destroy existing main menu control and main page
		Destroy(GameObject.Find("menu_main"));

		// variable o will be filled as reference by method Start
		// if the existing reference is not me than destroy me
		if ((o != null) && (o != this))
		{ 
			// A second GameMain removes itself, so only the first one stays in o.
			Destroy(this.gameObject);
			return; 
		}
		// O is used below (particles, TargetPlayer), so this assignment must come first.
		o = this;

		// variable that used for main gameplay
		isPlayerMoving = false;
		isZoomed = false;
		
		// to notify that game is not loading anymore
		Main.O.IsLoading = false;

		// to notify that game is start
		Main.O.IsPlay = true;

		// fill in object and component to variable
		containerDice = GameObject.Find("dice_sphere");
		// Each Find needs an object with that exact name in the scene. Otherwise the member access
		// throws.
		txtActivePlayer = GameObject.Find("txt_active_player").guiText;
		cameraMove = GameObject.Find("camera_game_main").GetComponent<CameraMove>();
		dice = GameObject.Find("dice_sphere").GetComponent<Dice>();
		prize = GameObject.Find("txt_prize").GetComponent<Prize>();
		particles[0] = GameObject.Find("particle_1").GetComponent<ParticleSystem>();
		particles[1] = GameObject.Find("particle_2").GetComponent<ParticleSystem>();

		// turning on playing background musik if sound is true
		Main.O.PlayAudio(1);
		// Music is always started and then stopped at once when sound is off.
		if(Main.O.IsSound == false)
		{
			Main.O.StopAudio();
		}

		// deactivate all particles system
		O.Particles[0].Stop();
		O.Particles[1].Stop();

		// filling in player from main menu to array player
		players = new Player[Main.O.PlayerMax];

		// get all path point built in game
		gamePath = iTweenPath.GetPath("playerPaths");
		
		// cloning all player selected from main menu to game path for player position
		for(int i=0; i<Main.O.PlayerMax; i++)
		{
			// variable that stored player
			Transform character = (Transform)Instantiate(Main.O.ChosenChar[i]);
			
			// add component Player to each player
			players[i] = character.gameObject.AddComponent<Player>();

			// fill player component that used for player gameplay
			players[i].PlayerName = character.GetChild(1).GetComponent<ButtonChar>().selectedPlayer;
			players[i].CharIcon = character.GetChild(1).GetComponent<ButtonChar>().charIcon;
			players[i].PlayerId = i;
			// Ranks start at 1..PlayerMax in selection order. CheckRank adjusts them after each
			// turn.
			players[i].Rank = i + 1;
			players[i].IsFirstTime = true;

			// destroy clone indicator in game
			Destroy(character.GetChild(1).GetComponent<ButtonChar>());
			Destroy(character.GetChild(2).gameObject);

			// set parent and start position
			character.parent = this.transform;
			// A new Player has Curr 0, so every piece starts on GamePath[0].
			character.localPosition = gamePath[players[i].Curr];
			character.localEulerAngles = new Vector3(0, -90, 0);
			
			// set indicator position to looking at player
			character.GetChild(1).localPosition = new Vector3(0, 290, 0);
			character.GetChild(1).localScale = new Vector3(0.5f, 0.5f, 0.5f);
			
			// play the text animation in top
			character.GetChild(1).animation.Play();
		}

		// initialize player that have a role first
		TargetPlayer = players[Main.O.PlayerTurn];
		
		// change boolean IsPlay to true to start game
		Main.O.IsPlay = true;

		// check if IsFirstTime on Target Player is true, means that player have role for the fist time
		if(O.TargetPlayer.IsFirstTime == true)
		{
			// if true than show the player indicator
			O.TargetPlayer.ShowPlayer();
		}

		// activate game rolling dice help tutorial
		isTutorial = true;

		// starting animation for help
		Invoke("MoveToShow",0.5f);
	}

	void MoveToShow()
	{
		Main.O.IsGUIAnimate = true;
		// Paired with the divide by 2 in AnimateComplete, for a net factor of -1.5. For example, z
		// 2 becomes -6, then -3.
		GameUI.O.BgBorder.transform.localPosition *= -3f;
		GameUI.O.BgFade.transform.localPosition *= -1;
		
		iTween.FadeTo(GameUI.O.BgBorder,1f,0.25f);
		iTween.FadeTo(GameUI.O.BgFade,iTween.Hash("alpha",0.35f,"time",0.25f,"delay",0.25f));
		iTween.MoveTo(GameUI.O.WindowTutorial,iTween.Hash("y",0,"time",0.5f,"delay",0.25f,
		"easetype",iTween.EaseType.easeOutBack,"oncomplete","AnimateComplete","oncompletetarget",gameObject));
	}

	void AnimateComplete()
	{
		GameUI.O.BgBorder.transform.localPosition /= 2f;
		Main.O.IsGUIAnimate = false;
	}

	public static GameMain O {get{return o;}}
	public GameObject ContainerDice {get{return containerDice;}}
	public GUIText TxtActivePlayer {get{return txtActivePlayer;} set{txtActivePlayer = value;}}
	public CameraMove CameraMove {get{return cameraMove;} set{cameraMove = value;}}
	public Dice Dice {get{return dice;}}
	public Prize Prize {get{return prize;}}
	public ParticleSystem[] Particles {get{return particles;}}
	public Vector3[] GamePath {get{return gamePath;} set{gamePath = value;}}
	public Player[] Players {get{return players;} set{players = value;}}
	public Player TargetPlayer {get{return targetPlayer;} set{targetPlayer = value;}}
	public Player NextPlayer {get{return nextPlayer;} set{nextPlayer = value;}}
	public int ChanceResult {get{return chanceResult;} set{chanceResult = value;}}
	public int PortalIndex {get{return portalIndex;} set{portalIndex = value;}}
	public int PortalType {get{return portalType;} set{portalType = value;}}
	public int PlayerSteps {get{return playerSteps;} set{playerSteps = value;}}
	public bool IsTutorial {get{return isTutorial;} set{isTutorial = value;}}
	public bool IsDice {get{return isDice;} set{isDice = value;}}
	public bool IsDiceAnimate {get{return isDiceAnimate;} set{isDiceAnimate = value;}}
	public bool IsMap {get{return isMap;} set{isMap = value;}}
	public bool IsPlayerMoving {get{return isPlayerMoving;} set{isPlayerMoving = value;}}
	public bool IsCharGesture {get{return isCharGesture;} set{isCharGesture = value;}}
	public bool IsZoomed {get{return isZoomed;} set{isZoomed = value;}}
	
	/// <summary>
	/// Static, so it outlives a single GameMain and lets a later copy detect the first.
	/// </summary>
	private static GameMain o;
	private GameObject containerDice;
	private GUIText txtActivePlayer;
	private CameraMove cameraMove;
	private Dice dice;
	private Prize prize;
	private ParticleSystem[] particles = new ParticleSystem[2];
	private Vector3[] gamePath;
	private Player[] players;
	private Player targetPlayer;
	private Player nextPlayer;
	private int chanceResult;
	private int portalIndex;
	private int portalType;
	private int playerSteps;
	private bool isTutorial;
	private bool isDice;
	private bool isDiceAnimate;
	private bool isMap;
	private bool isPlayerMoving;
	private bool isCharGesture;
	private bool isZoomed;
}
