/*
 * Plays whole board matches through Play and checks them through the global Main.O and GameMain.O
 * and through scene objects found by name: setup into loading, the tutorial, dice rolls and turn
 * order, portal squares, the map camera, pause, restart and the podium. Each test builds its own
 * Play, and the waits between clicks decide which stage a check sees, so changing an animation
 * time can move a check onto a window in mid-slide. Squares given to Play.Roll and Play.Place
 * count from one, while Curr and GamePath indices count from zero, so square 9 is Curr 8.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BoardTests
{
	[Fact]
	public void PlayLoadsTheBoardWithTheChosenCharactersOnSquareOne ()
	{
		Play play = new Play ();
		play.Do ("click btn_start", "wait 1", "click 3", "click btn_mode_next", "wait 1");
		// Characters go to players in turn, model 4, then 1, then 2, so player 1's icon below is
		// icon_char_4.
		play.Do ("click model_4", "click btn_next_player", "click model_1", "click btn_next_player", "click model_2", "click btn_play", "wait 0.3", "click btn_play", "wait 0.2");
		Assert.True (Main.O.IsLoading);
		Assert.Equal (0.5f, Play.Find ("bg_fade_menu").guiTexture.color.a, 1);
		Assert.Equal (2, Play.At ("bg_loading_menu").z);
		play.Do ("wait 0.6");
		// Another 0.6 s finishes the load: the menu is destroyed and exactly one GameUI exists.
		Assert.Null (GameObject.Find ("menu_main"));
		Assert.Single (Object.FindObjectsOfType<GameUI> ());
		Assert.Contains ("music: board_music playing", play.Do ("look"));
		Assert.Equal (new[] { "PLAYER 1", "PLAYER 2", "PLAYER 3" }, GameMain.O.Players.Select (p => p.PlayerName));
		Assert.Equal ("icon_char_4", Play.Piece (0).CharIcon.name);
		Assert.All (GameMain.O.Players, p => Assert.Equal (GameMain.O.GamePath [0], p.transform.position));
		Assert.All (GameMain.O.Players, p => Assert.Same (GameMain.O.transform, p.transform.parent));
		Assert.Equal ("PLAYER 1", Play.Text ("txt_active_player"));
		Assert.True (Play.Find ("txt_3").activeInHierarchy);
		Assert.False (Play.Find ("txt_4").activeInHierarchy);
		play.Do ("wait 1.5");
		Assert.Equal (0, Play.Piece (0).transform.GetChild (1).localPosition.y, 3);
		Assert.Equal (290, Play.Piece (1).transform.GetChild (1).localPosition.y, 3);
		Assert.Equal (0, Play.At ("window_tutorial_game").y, 3);
	}

	[Fact]
	public void TutorialPagesSlideAndItsEndUnlocksTheDice ()
	{
		Play play = new Play ().Setup (2);
		// While the tutorial is open, a click on the dice and Escape change nothing visible: the
		// piece stays on Curr 0 and the game stays in play.
		play.Do ("click btn_dice", "wait 1", "click dice_sphere", "wait 4", "key Escape");
		Assert.Equal (0, Play.Piece (0).Curr);
		Assert.True (Main.O.IsPlay);
		play.Do ("click btn_tutorial_next", "wait 1.1");
		Assert.Equal (-1.5f, Play.At ("window_tutorial_game").x, 3);
		play.Do ("click btn_tutorial_back", "wait 1.1");
		Assert.Equal (0, Play.At ("window_tutorial_game").x, 3);
		// Finishing raises the window to y 1.5 and ends the tutorial, after which a roll seeded
		// with 6 takes the piece from Curr 0 to 6.
		play.Do ("click btn_tutorial_finish", "wait 1");
		Assert.Equal (1.5f, Play.At ("window_tutorial_game").y, 3);
		Assert.False (GameMain.O.IsTutorial);
		play.Do ("seed 6", "click dice_sphere", "wait 8");
		Assert.Equal (6, Play.Piece (0).Curr);
	}

	[Fact]
	public void ARollWalksThePieceAndPassesTheTurn ()
	{
		Play play = Play.Match (2);
		// The dice is not shown yet, so this click starts no roll.
		play.Do ("click dice_sphere", "wait 4");
		Assert.False (GameMain.O.IsDiceAnimate);
		play.Do ("click btn_dice", "wait 1");
		Assert.Equal ("buttonHide", Play.Texture ("btn_dice"));
		Assert.Equal (0, Play.Find ("dice_sphere").transform.localPosition.y, 3);
		// Once a roll has started, btn_dice no longer hides the dice, and btn_map clicked during
		// it opens no map.
		play.Do ("seed 6", "click dice_sphere", "click btn_dice");
		Assert.Equal ("buttonHide", Play.Texture ("btn_dice"));
		play.Do ("click btn_map", "wait 1.5");
		Assert.Equal (6, GameMain.O.PlayerSteps);
		Assert.Equal (new Vector3 (90, 180, 0), Play.Find ("dice").transform.localEulerAngles);
		Assert.False (GameMain.O.IsMap);
		Assert.Equal (Play.Piece (0).transform.position + new Vector3 (0, 3, -3), Play.At ("camera_game_main"));
		// Five more seconds finish the walk on index 6, after which the turn and the dice pass to
		// player 2, with dice_sphere back at local y 0.5.
		play.Do ("wait 5");
		Assert.Equal (6, Play.Piece (0).Curr);
		Assert.Equal (GameMain.O.GamePath [6], Play.Piece (0).transform.position);
		Assert.Equal (new[] { 1, 2 }, GameMain.O.Players.Select (p => p.Rank));
		Assert.Equal ("PLAYER 2", Play.Text ("txt_active_player"));
		Assert.Equal ("buttonShow", Play.Texture ("btn_dice"));
		Assert.Equal (0.5f, Play.Find ("dice_sphere").transform.localPosition.y, 3);
		// A 6 gives no extra turn: after player 2 rolls one, the turn comes back to player 1.
		play.Do ("seed 6");
		play.Roll ();
		Assert.Equal ("PLAYER 1", Play.Text ("txt_active_player"));
	}

	[Fact]
	public void ShootingStarCarriesThePieceForwardAndTwisterBack ()
	{
		Play play = Play.Match (2);
		// Player 1 is placed so the roll ends on square 9, and the turn stays with player 1 until
		// btn_continue_portal is clicked.
		play.Roll (9);
		Assert.Equal (0, Play.At ("window_notif_portal").y, 3);
		Assert.Equal ("shooting_star", Play.Texture ("icon_portal"));
		Assert.Contains ("\"Shooting Star\"", Play.Text ("txt_portal"));
		Assert.Equal ("PLAYER 1", Play.Text ("txt_active_player"));
		play.Do ("click btn_continue_portal", "wait 5");
		Assert.Equal (12, Play.Piece (0).Curr);
		Assert.Equal (GameMain.O.GamePath [12], Play.Piece (0).transform.position);
		Assert.Equal (1.5f, Play.At ("window_notif_portal").y, 3);
		Assert.Equal ("PLAYER 2", Play.Text ("txt_active_player"));
		// Player 2 ends on square 17, Curr 16, and the twister sends it back to Curr 4.
		play.Roll (17);
		Assert.Equal ("twister", Play.Texture ("icon_portal"));
		Assert.Contains ("\"Twister\"", Play.Text ("txt_portal"));
		play.Do ("click btn_continue_portal", "wait 6");
		Assert.Equal (4, Play.Piece (1).Curr);
		Assert.Equal (GameMain.O.GamePath [4], Play.Piece (1).transform.position);
		Assert.Equal ("PLAYER 1", Play.Text ("txt_active_player"));
	}

	[Fact]
	public void TheMapTakesTheCameraOutOverTheBoardAndBack ()
	{
		Play play = Play.Match (2);
		Vector3 board = Play.At ("camera_game_main");
		play.Do ("click btn_dice", "wait 1", "click btn_map", "wait 0.6");
		Assert.Equal (0, Play.At ("bg_curtain").y, 3);
		play.Do ("wait 1");
		Assert.True (GameMain.O.IsMap);
		Assert.Equal (new Vector3 (4.5f, 15, 4.5f), Play.At ("camera_game_main"));
		Assert.Equal ("buttonHide", Play.Texture ("btn_map"));
		play.Do ("click dice_sphere", "wait 4");
		Assert.False (GameMain.O.IsDiceAnimate);
		play.Do ("click btn_map", "wait 1.6");
		Assert.False (GameMain.O.IsMap);
		Assert.Equal (board, Play.At ("camera_game_main"));
		Assert.Equal ("buttonShow", Play.Texture ("btn_map"));
		Assert.Equal (1.5f, Play.At ("bg_curtain").y, 3);
		play.Do ("seed 6", "click dice_sphere", "wait 3.5", "click btn_map", "wait 1.5");
		Assert.False (GameMain.O.IsMap);
	}

	[Fact]
	public void PauseStopsTheBoardUntilResume ()
	{
		Play play = Play.Match (2);
		Vector3 border = Play.Find ("bg_border").transform.localPosition, fade = Play.Find ("bg_fade").transform.localPosition;
		// At 3.6 s after the roll click the piece is still walking, so the pause stops it mid-way
		// and its position holds through 2 s.
		play.Do ("seed 6", "click btn_dice", "wait 1", "click dice_sphere", "wait 3.6", "click btn_pause", "wait 1");
		Assert.False (Main.O.IsPlay);
		Assert.Equal (-1, Play.At ("window_pause").y, 3);
		Vector3 walking = Play.Piece (0).transform.position;
		play.Do ("wait 2");
		Assert.Equal (walking, Play.Piece (0).transform.position);
		play.Do ("key Escape", "wait 1");
		Assert.True (Main.O.IsPlay);
		Assert.Equal (0, Play.At ("window_pause").y, 3);
		Assert.Equal (border, Play.Find ("bg_border").transform.localPosition);
		Assert.Equal (fade, Play.Find ("bg_fade").transform.localPosition);
		play.Do ("wait 4", "key Escape", "wait 1");
		Assert.Equal (GameMain.O.GamePath [6], Play.Piece (0).transform.position);
		Assert.Equal ("PLAYER 2", Play.Text ("txt_active_player"));
		Assert.False (Main.O.IsPlay);
		play.Do ("click btn_resume", "wait 1");
		Assert.True (Main.O.IsPlay);
		Assert.Equal (border, Play.Find ("bg_border").transform.localPosition);
	}

	[Fact]
	public void RestartOnPlayer3sTurnReturnsToAMenuForANewMatch ()
	{
		Play play = Play.Match (3);
		play.Roll (7);
		play.Roll (7);
		play.Do ("click btn_pause", "wait 1", "click btn_restart", "wait 1");
		Assert.Equal (-2.5f, Play.At ("window_pause").y, 3);
		play.Do ("click btn_no", "wait 1");
		Assert.Equal (-1, Play.At ("window_pause").y, 3);
		// After yes, the loading background stands at z 3, and 0.7 s later the menu is back, the
		// board and its UI are gone and every chosen character is cleared.
		play.Do ("click btn_restart", "wait 1", "click btn_yes", "wait 0.3", "click btn_yes", "wait 0.2");
		Assert.Equal (3, Play.At ("bg_loading_game").z, 3);
		play.Do ("wait 0.7");
		Assert.NotNull (GameObject.Find ("menu_main"));
		Assert.Null (GameObject.Find ("game_main"));
		Assert.Null (GameObject.Find ("game_ui"));
		Assert.All (Main.O.ChosenChar, c => Assert.Null (c));
		// A new two-player match prints no exception and starts on player 1 with piece 0 as the
		// target, without carrying over player 3's turn.
		string said = play.Setup (2).Do ("click btn_tutorial_finish", "wait 1");
		Assert.DoesNotContain ("Exception", said);
		Assert.Equal ("PLAYER 1", Play.Text ("txt_active_player"));
		Assert.Same (Play.Piece (0), GameMain.O.TargetPlayer);
		play.Roll (7);
		Assert.Equal ("PLAYER 2", Play.Text ("txt_active_player"));
	}

	[Fact]
	public void TheLastSquareShowsThePodiumInRankOrderAndHomeReturnsToTheMenu ()
	{
		Play play = Play.Match (3);
		// Player 2 stands on square 31 and player 3 on 21, so with player 1 rolled to 11 the ranks
		// come out as 3, 1 and 2.
		Play.Place (1, 31);
		Play.Place (2, 21);
		play.Roll (11);
		Assert.Equal (new[] { 3, 1, 2 }, GameMain.O.Players.Select (p => p.Rank));
		// A roll seeded with 6 from index 96 would run past index 99, yet player 2 ends on index
		// 99 and the win screen follows.
		Play.Place (1, 97);
		play.Do ("seed 6");
		play.Roll ();
		Assert.Equal (GameMain.O.GamePath [99], Play.Piece (1).transform.position);
		Assert.Contains ("music: win_music playing", play.Do ("look"));
		Assert.True (GameMain.O.Particles.All (p => p.isPlaying));
		Assert.Equal (0, Play.At ("window_win").y, 3);
		Assert.Equal (new[] { "PLAYER 2", "PLAYER 3", "PLAYER 1" }, new[] { 1, 2, 3 }.Select (k => Play.Text ("txt_win_name_" + k)));
		Assert.Equal ("icon_char_2", Play.Texture ("icon_win_1"));
		play.Do ("click btn_home", "wait 1.2");
		Assert.NotNull (GameObject.Find ("menu_main"));
		Assert.Null (GameObject.Find ("game_main"));
		Assert.All (Main.O.ChosenChar, c => Assert.Null (c));
	}

	[Fact]
	public void PlayersOnOneSquareKeepTheirEarlierOrder ()
	{
		Play.Match (3).Roll (5);
		Assert.Equal (new[] { 1, 2, 3 }, GameMain.O.Players.Select (p => p.Rank));
		Play play = Play.Match (3);
		Play.Place (1, 8);
		play.Do ("seed 5");
		play.Roll (5);
		Assert.Equal (new[] { 2, 1, 3 }, GameMain.O.Players.Select (p => p.Rank));
		// Player 2 is now rolled onto square 5 beside player 1 and keeps rank 1, so the earlier
		// order wins the tie. Each Roll (5) needs fewer than five steps, since Place indexes
		// GamePath at 5 minus the steps minus 1.
		play.Do ("seed 5");
		play.Roll (5);
		Assert.Equal (new[] { 2, 1, 3 }, GameMain.O.Players.Select (p => p.Rank));
	}
}
