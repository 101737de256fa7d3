/*
 * Drives the title menu through Play: the letterboxed camera at two screen sizes, the small-screen
 * overlay, choosing the player count and characters, the credits and quitting with Escape.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void StartShowsTheMenuWithMusicInACentredView ()
	{
		Play play = new Play (1024, 768);
		Assert.Contains ("music: menu_music playing", play.Do ("look"));
		play.Do ("wait 0.1");
		// At 1024x768 the view keeps a 16:9 shape: 1024 × 9/16 = 576 of 768 rows gives a height of
		// 0.75 and a top margin of 0.125.
		Assert.Equal (0.125f, Main.O.CameraMain.rect.y, 3);
		Assert.Equal (0.75f, Main.O.CameraMain.rect.height, 3);

		// At 2520x1080 the bars go to the sides: 1080 × 16/9 = 1920 of 2520 columns gives a width
		// of 0.762 and a left margin of 0.119.
		new Play (2520, 1080).Do ("wait 0.1");
		Assert.Equal (0.119f, Main.O.CameraMain.rect.x, 3);
		Assert.Equal (0.762f, Main.O.CameraMain.rect.width, 3);
	}

	[Fact]
	public void AtWidth320TheOverlayShowsAndTimeStandsStill ()
	{
		Play play = new Play (320, 480);
		play.Do ("click btn_start", "wait 2");
		Assert.Contains ("texture: overlay enabled", play.Do ("look main"));
		// At this size the start click leaves the window container at x 0 even after 2 s.
		Assert.Equal (0, Play.At ("container_window").x);
	}

	[Fact]
	public void ModeHighlightsTheChosenCountAndBackClearsIt ()
	{
		Play play = new Play ();
		play.Do ("click btn_mode_next", "wait 1");
		Assert.Equal (0, Play.At ("container_window").x);
		// The later count click replaces the earlier one.
		play.Do ("click btn_start", "wait 1", "click 3", "click 2");
		Assert.Equal (2, Main.O.PlayerMax);
		Assert.Equal ("buttonSelected", Play.Texture ("2"));
		Assert.Equal ("buttonNormal", Play.Texture ("3"));
		Assert.Equal ("buttonNextUp", Play.Texture ("btn_mode_next"));
		play.Do ("click btn_mode_next", "wait 1");
		Assert.Equal (-4, Play.At ("container_window").x, 3);
		// Going back through the character and mode windows returns to x 0 and clears the chosen
		// count.
		play.Do ("click btn_char_back", "wait 1", "click btn_mode_back", "wait 1");
		Assert.Equal (0, Play.At ("container_window").x, 3);
		Assert.False (MenuMain.O.IsModeSet);
		Assert.Equal ("buttonNormal", Play.Texture ("2"));
		Assert.Equal ("buttonNextDisable", Play.Texture ("btn_mode_next"));
	}

	[Fact]
	public void EachPlayerPicksAFreeCharacterBeforePlayEnables ()
	{
		Play play = new Play ();
		play.Do ("click btn_start", "wait 1", "click 3", "click btn_mode_next", "wait 1", "click model_2", "click model_4");
		// Player 1's second click replaced model 2 with model 4, so marker 2 is hidden again.
		Assert.Same (Play.Find ("char_4").transform, Main.O.ChosenChar [0]);
		Assert.False (Play.Find ("marker_2").activeInHierarchy);
		// Back from player 1 goes to player 3, whose click on model 4, held by player 1, chooses
		// nothing.
		play.Do ("click btn_prev_player", "click model_4");
		Assert.Equal ("PLAYER 3", Play.Text ("txt_player_name"));
		Assert.Null (Main.O.ChosenChar [2]);
		// With player 2 still unchosen, play stays disabled and nothing loads.
		play.Do ("click model_1", "click btn_next_player", "click btn_play", "wait 1.5");
		Assert.Equal ("PLAYER 1", Play.Text ("txt_player_name"));
		Assert.Equal ("buttonNextDisable", Play.Texture ("btn_play"));
		Assert.False (Main.O.IsLoading);
		play.Do ("click btn_next_player", "click model_3");
		Assert.Equal ("buttonNextUp", Play.Texture ("btn_play"));
		play.Do ("click btn_char_next", "wait 1", "click btn_name_back", "wait 0.3", "click btn_name_back", "wait 1");
		Assert.Equal (-4, Play.At ("container_window").x, 3);
		Assert.True (MenuMain.O.IsProceed);
		play.Do ("click btn_char_back", "wait 1");
		Assert.Equal (-2, Play.At ("container_window").x, 3);
		// Choosing the count again and clicking play starts no game.
		play.Do ("click 3", "click btn_mode_next", "wait 1", "click btn_play", "wait 1.5");
		Assert.Null (GameObject.Find ("game_main"));
	}

	[Fact]
	public void CreditsOpenWithTheirThreeTextsAndClose ()
	{
		Play play = new Play ();
		play.Do ("click btn_info", "wait 2");
		Assert.Equal (2, Play.At ("container_window").x, 3);
		Assert.Equal (1.5f, Play.Find ("pokas").transform.localPosition.y, 3);
		Assert.Equal ("Alex Doe\n@alexdoe", Play.Text ("txt_info_detail_1"));
		Assert.StartsWith ("Jane Roe", Play.Text ("txt_info_detail_2"));
		Assert.Equal ("Programmer\nand\nDesigner", Play.Text ("txt_info_detail_3"));
		play.Do ("click btn_info_back", "wait 1.1");
		Assert.Equal (0, Play.At ("container_window").x, 3);
		Assert.Equal (8, Play.Find ("pokas").transform.localPosition.y, 3);
	}

	[Fact]
	public void EscapeOnTheMenuEndsTheProgram ()
	{
		Play play = new Play ();
		Assert.Contains ("Application.Quit", play.Do ("key Escape"));
		Assert.False (play.Running);
	}
}
