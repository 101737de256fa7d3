/*
 * Moves one player token along the board path and works out what the landing square means. A dice
 * move tweens through the path squares toward square 99, adds the roll to the position when the
 * tween starts, and then checks for a win, a portal or a mini game. Portal and direct moves set
 * the position first and reuse that check. When nothing triggers, the "Player" curtain is shown.
 * MoveComplete re-ranks everyone and passes the turn on.
 */
using UnityEngine;

/*-----------------------------------------------------------------------------
 Player, object that used for use as a player.
-----------------------------------------------------------------------------*/

public class Player : MonoBehaviour
{
	public void ShowPlayer()
	{
		// The indicator is placed at local y 290 on spawn. It only slides down from above 250, so
		// a second call while it is lowered does nothing.
		if(transform.GetChild(1).localPosition.y > 250)
		{
			iTween.MoveTo(transform.GetChild(1).gameObject,iTween.Hash("y",0,"time",1f,"islocal",true,
			"easetype",iTween.EaseType.easeOutExpo));
		}
	}

	public void MovePlayer()
	{
		Main.O.PlayerActive = playerId;
		if(status == 0)
		{
			int max = 0;
			moveType = 0;
			steps = GameMain.O.PlayerSteps;
			int next = Main.O.PlayerTurn + 1;
			// Wraps past the last player to the first.
			GameMain.O.NextPlayer = GameMain.O.Players[next >= Main.O.PlayerMax?0:next];

			// Caps the end square at 99. For example, curr 95 with a roll of 6 gives max 99 and a
			// five-point path.
			if(curr + steps < 99)
			{
				max = curr + steps;
			}
			else if(curr + steps >= 99)
			{
				max = 99;
			}

			currPath = new Vector3[(max - curr) + 1];
			int a = 0;
			for(int i=curr;i<=max;i++)
			{
				currPath[a] = GameMain.O.GamePath[i];
				a++;
			}

			// Duration scales with path length at 0.25 per unit. MoveStart updates curr only when
			// the tween begins, and MoveCheck runs at the end.
			iTween.MoveTo(this.gameObject,iTween.Hash("path",currPath,"orienttopath",true,"looktime",0.5f,
			"delay",0.25f,"time",iTween.PathLength(currPath) * 0.25f,"easetype",iTween.EaseType.easeInOutQuad,
			"onstart","MoveStart","oncomplete","MoveCheck"));
		}
		else if(status == 1)
		{
			// A status of 1 makes this turn pass without moving and drops the status back to 0.
			MoveComplete(); 
            status--;
		}
	}

	public void MovePlayer(string portalName, int portalIndex)
	{
		moveType = 0;
		Main.O.PlayerActive = playerId;
		
		Vector3[] portalPath = iTweenPath.GetPath(portalName);
		// PortalTarget holds one-based squares, so subtracting 1 gives the path index. No onstart
		// handler is set here, so curr is set before the tween.
		curr = Main.O.PortalTarget[portalIndex] - 1;
		
		iTween.MoveTo(this.gameObject,iTween.Hash("path",portalPath,"orienttopath",true,"looktime",0.5f,
		"delay",0.7f,"time",iTween.PathLength(portalPath) * 0.25f,"oncomplete","MoveCheck"));
	}

	public void MovePlayer(int newPosition)
	{
		moveType = 1;
		Main.O.PlayerActive = playerId;
		curr = newPosition;
		
		// A direct move goes in a straight line after a 1 second delay, taking 0.7 time units per
		// unit of distance.
		iTween.MoveTo(this.gameObject,iTween.Hash("position",GameMain.O.GamePath[newPosition],"delay",1f,
		"time",Vector3.Distance(transform.position,GameMain.O.GamePath[newPosition]) * 0.7f,"oncomplete","MoveCheck"));
	}

	private void MoveStart()
	{
		// curr can pass 99 here, for example 95 plus 6 gives 101, and MoveCheck treats that as a
		// win.
		curr += steps;
		GameMain.O.IsPlayerMoving = true;
	}

	private void MoveCheck()
	{
		if(curr >= 99)
		{
			WinningState();
			return;
		}

		int max = 0;
		if(moveType == 0)
		{
			max = Main.O.PortalPos.Length;
		}
		else if(moveType == 1)
		{
			// A direct move checks only the entries that have a target, so landings there
			// never start the mini game.
			max = Main.O.PortalTarget.Length;
		}
		
		for(int i=0;i<max;i++)
		{
			// PortalPos is compared with curr + 1, so its entries are one-based squares. The first
			// match decides and returns.
			if((curr + 1) == Main.O.PortalPos[i])
			{
				// Entries 0 to 7 are "Shooting Star" portals, shown with icons[1].
				if(i >= 0 && i<8)
				{
					GameMain.O.PortalIndex = i;
					GameMain.O.PortalType = 1;
					GameUI.O.IconPortal.texture = GameUI.O.icons[1];
					switch(Random.Range(1,4))
					{
					case 1:GameUI.O.TxtPortal.text = "Great! You got a \"Shooting Star\"";break;
					case 2:GameUI.O.TxtPortal.text = "Awesome! Go through \"Shooting Star\"";break;
					case 3:GameUI.O.TxtPortal.text = "Cool! move forward with \"Shooting Star\"";break;
					}
					MoveToShow();
					return;
				}
				else if(i>=8 && i<Main.O.PortalTarget.Length)
				{
					GameMain.O.PortalIndex = i;
					GameMain.O.PortalType = 2;
					GameUI.O.IconPortal.texture = GameUI.O.icons[0];
					switch(Random.Range(1,4))
					{
					case 1:GameUI.O.TxtPortal.text = "Sorry.. You got a \"Twister\"";break;
					case 2:GameUI.O.TxtPortal.text = "Too bad, \"Twister\" means go further";break;
					case 3:GameUI.O.TxtPortal.text = "Aww... move backward with \"Twister\"";break;
					}
					MoveToShow();
					return;
				}
				else if(i >= Main.O.PortalTarget.Length)
				{
					Main.O.IsMiniGame = true;
					GameUI.O.ShowLoadingScreen();
					return;
				}
			}
		}
		// A landing on no listed square just shows the curtain.
		GameUI.O.ShowCurtain("Player");
	}

	public void MoveComplete()
	{
		CheckRank();
		GameMain.O.IsDice = false;
		GameMain.O.IsPlayerMoving = false;
		// Wraps the turn, for example turn 3 of 4 players goes back to 0.
		Main.O.PlayerTurn = Main.O.PlayerTurn + 1 >= Main.O.PlayerMax ? 0: Main.O.PlayerTurn + 1;
		Main.O.PlayerActive = Main.O.PlayerTurn;
		GameMain.O.TargetPlayer = GameMain.O.Players[Main.O.PlayerTurn];
		if(GameMain.O.TargetPlayer.IsFirstTime == true)
		{
			GameMain.O.TargetPlayer.ShowPlayer();
		}
		GameMain.O.TxtActivePlayer.text = GameMain.O.Players[Main.O.PlayerTurn].PlayerName;
	}

	void MoveToShow()
	{
		// Makes this player the target, for the portal window that opens.
		GameMain.O.TargetPlayer = this;
		Main.O.IsGUIAnimate = true;
		// Mirrors and triples the border offset, which AnimateComplete halves. For example, x 2
		// becomes -6 and then -3.
		GameUI.O.BgBorder.transform.localPosition *= -3f;
		GameUI.O.BgFade.transform.localPosition *= -1;
		
		iTween.FadeTo(GameUI.O.BgBorder,1f,0.25f);
		iTween.FadeTo(GameUI.O.BgFade,iTween.Hash("alpha",0.35f,"time",0.25f,"delay",0.25f));
		iTween.MoveTo(GameUI.O.WindowNotifPortal,iTween.Hash("y",0,"time",0.25f,"delay",0.25f,
		"easetype",iTween.EaseType.easeOutBack,"oncomplete","AnimateComplete","oncompletetarget",gameObject));
	}

	void AnimateComplete()
	{
		GameUI.O.BgBorder.transform.localPosition /= 2f;
		Main.O.IsGUIAnimate = false;
	}

	/// <summary>
	/// Each pair is compared once. The one further along, or on one square the one ranked higher
	/// before, is ahead of the other; a rank is 1 plus the players ahead. For example, curr 11, 31
	/// and 21 with ranks 1, 2 and 3 become ranks 3, 1 and 2.
	/// </summary>
	void CheckRank()
	{
		int[] ahead = new int[Main.O.PlayerMax];
		for(int i=0;i<Main.O.PlayerMax-1;i++)
		{
			for(int j=(i+1);j<Main.O.PlayerMax;j++)
			{
				Player a = GameMain.O.Players[i], b = GameMain.O.Players[j];
				if(a.Curr > b.Curr || (a.Curr == b.Curr && a.Rank < b.Rank))
				{
					ahead[j]++;
				}
				else
				{
					ahead[i]++;
				}
			}
		}
		for(int i=0;i<Main.O.PlayerMax;i++)
		{
			GameMain.O.Players[i].Rank = ahead[i] + 1;
		}
	}

	void WinningState()
	{
		Main.O.StopAudio();
		Main.O.PlayAudio(2);

		GameMain.O.Particles[0].Play();
		GameMain.O.Particles[1].Play();
		Main.O.IsGUIAnimate = true;
		GameUI.O.BgBorder.transform.localPosition *= -3f;
		GameUI.O.BgFade.transform.localPosition *= -1;
		
		iTween.FadeTo(GameUI.O.BgBorder,1f,0.25f);
		iTween.FadeTo(GameUI.O.BgFade,iTween.Hash("alpha",0.25f,"time",0.25f,"delay",0.25f));
		iTween.MoveTo(GameUI.O.WindowWin,iTween.Hash("y",0,"time",0.5f,"delay",0.25f,
		"easetype",iTween.EaseType.easeOutBack,"oncomplete","WinningComplete","oncompletetarget",gameObject));

		// Fills result slot rank-1 with the icon and name of the player holding each rank. Ranks
		// here come from the last CheckRank, which runs in MoveComplete and not on a win.
		for(int i=1;i<=Main.O.PlayerMax;i++)
		{
			for(int j=0;j<Main.O.PlayerMax;j++)
			{
				if(GameMain.O.Players[j].Rank == i)
				{
					GameUI.O.ContainerWins[i-1].GetChild(1).guiTexture.texture = GameMain.O.Players[j].CharIcon;
					GameUI.O.ContainerWins[i-1].GetChild(0).guiText.text = GameMain.O.Players[j].PlayerName;
				}
			}
		}
	}

	void WinningComplete()
	{
		GameUI.O.BgBorder.transform.localPosition /= 2f;
		Main.O.IsGUIAnimate = false;
	}

	public Texture CharIcon {get{return charIcon;} set{charIcon = value;}}
	public int PlayerId {get{return playerId;} set{playerId = value;}}
	public string PlayerName {get{return playerName;} set{playerName = value;}}
	public int Rank {get{return rank;} set{rank = value;}}
	public int Status {get{return status;} set{status = value;}}
	public int Curr {get{return curr;} set{curr = value;}}
	public bool IsFirstTime {get{return isFirstTime;} set{isFirstTime = value;}}

	private Texture charIcon;
	private int playerId;
	private string playerName;
	private int rank;
	private int score;
	private Vector3[] currPath;
	/// <summary>
	/// A value of 1 marks a turn to skip in MovePlayer.
	/// </summary>
	private int status;
	//moveType = 0 -> moving by dice or along a portal path
	//moveType = 1 -> moving straight to a new position
	private int moveType;
	private int steps;
	/// <summary>
	/// Zero-based index into GamePath; 99 or more means the player has won.
	/// </summary>
	private int curr;
	private bool isFirstTime;
}
