/*
 * Reaches the two mini-games through Play: a board roll onto square 3 that loads one over the
 * hidden board, the memory cards and the fruit catch with their win and loss texts, and the chance
 * prize a won game draws. Seed commands fix the dice, which game loads and which prize comes, and
 * each is given just before the step it steers.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MiniGameTests
{
	[Fact]
	public void AMiniGameSquareLoadsAMiniGameOverTheHiddenBoardAndALossPassesTheTurn ()
	{
		Play play = Play.Match (2);
		play.Do ("seed 1");
		// Player 1 ends on square 3, and the seed given just after the roll picks the fruit catch
		// during the 2 s of loading.
		play.Roll (3, 4.5f);
		Assert.True (Main.O.IsLoading);
		Assert.Null (GameObject.Find ("mini_game_2"));
		play.Do ("seed 0", "wait 2");
		Assert.NotNull (GameObject.Find ("mini_game_2"));
		Assert.False (Play.Find ("game_main").activeInHierarchy);
		Assert.False (Play.Find ("secondary").activeInHierarchy);
		Assert.Equal (0, Play.At ("window_intro_mini2").y, 3);
		play.Do ("click btn_start_mini2", "wait 31");
		Assert.Equal ("Times Up!\nSorry, you fail!", Play.Text ("txt_title2"));
		Assert.Equal ("Your score is : " + MiniGame2.O.Score, Play.Text ("txt_score2"));
		// After a loss the piece stays on Curr 2, the turn passes and the prize window stays
		// raised.
		play.Do ("click btn_end_mini2", "wait 3");
		Assert.Null (GameObject.Find ("mini_game_2"));
		Assert.True (Play.Find ("secondary").activeInHierarchy);
		Assert.Equal (2, Play.Piece (0).Curr);
		Assert.Equal ("PLAYER 2", Play.Text ("txt_active_player"));
		Assert.Equal (1.5f, Play.At ("window_notif_prize").y, 3);
	}

	[Fact]
	public void MemoryCardsTurnUpPairsAndFivePairsWinAtTimeUp ()
	{
		Play play = Play.MiniGame (1);
		Card[] cards = Object.FindObjectsOfType<Card> ();
		// The deck holds eighteen cards, each id from 1 to 9 twice, and each card's second
		// material carries its face texture.
		Assert.Equal (Enumerable.Range (1, 9).SelectMany (i => new[] { i, i }), cards.Select (c => c.CardId).OrderBy (i => i));
		Assert.All (cards, c => Assert.Equal ("card_face_" + c.CardId, c.renderer.materials [1].mainTexture.name));
		Card a = cards [0], b = cards.Last (c => c.CardId == a.CardId), other = cards.First (c => c.CardId != a.CardId);
		play.Do ("click " + a.name, "wait 0.6");
		Assert.False (a.IsFaceUp);
		play.Do ("click btn_start_mini1", "wait 1.5");
		Assert.StartsWith ("Time : 29.", Play.Text ("txt_time"));
		// b is clicked right after other with no wait, and 1 s later all three lie face down
		// again.
		play.Do ("click " + a.name, "wait 0.6", "click " + other.name, "click " + b.name, "wait 1");
		Assert.False (a.IsFaceUp || b.IsFaceUp || other.IsFaceUp);
		Assert.Equal (new Vector3 (0, 0, 0), a.transform.localEulerAngles);
		play.Do ("click " + a.name, "wait 0.6", "click " + b.name, "wait 0.6");
		Assert.True (a.IsFaceUp && b.IsFaceUp);
		// A matched pair stays up and counts toward the five pairs needed.
		Assert.Equal (new Vector3 (0, 180, 0), b.transform.localEulerAngles);
		Assert.Equal ("Paired : 1/5", Play.Text ("txt_score2"));
		foreach (var pair in cards.Where (c => c.CardId != a.CardId).GroupBy (c => c.CardId).Take (4)) {
			play.Do ("click " + pair.First ().name, "wait 0.6", "click " + pair.Last ().name, "wait 0.6");
		}
		play.Do ("wait 30");
		Assert.Equal ("Congratulation, you made it!", Play.Text ("txt_title2"));
		Assert.Equal ("You paired 5 card(s) in 30 second!", Play.Text ("txt_score"));
		Assert.Equal (0, Play.At ("window_finish_timeup_mini1").y, 3);
		Assert.True (Main.O.IsMiniGameWin);
	}

	[Fact]
	public void MemoryCardsLoseUnderFivePairsAndEndBackOnTheBoard ()
	{
		Play play = Play.MiniGame (1);
		play.Do ("click btn_start_mini1", "wait 31");
		Assert.Equal ("Too bad, you didn't make it", Play.Text ("txt_title2"));
		Assert.Equal ("You paired 0 card(s)", Play.Text ("txt_score"));
		Assert.False (Main.O.IsMiniGameWin);
		play.Do ("click btn_end_mini1", "wait 1.1");
		Assert.Null (GameObject.Find ("mini_game_1"));
		Assert.True (Play.Find ("game_main").activeInHierarchy);
	}

	[Fact]
	public void AllNinePairsWinAtOnce ()
	{
		Play play = Play.MiniGame (1);
		play.PairAll ();
		// Turning up all nine pairs ends the game early, so the reported time is in the teens.
		Assert.Matches ("^You paired all cards in 1[0-9] second!$", Play.Text ("txt_score"));
		Assert.Equal (0, Play.At ("window_finish_timeup_mini1").y, 3);
		Assert.True (Main.O.IsMiniGameWin);
	}

	[Fact]
	public void FruitCatchScoresWhatLandsInTheBasket ()
	{
		Play play = Play.MiniGame (0);
		Assert.Equal ("Get 1250 points under 30 seconds!", Play.Text ("txt_message2"));
		Transform basket = Play.Find ("basket").transform;
		play.Do ("click btn_start_mini2", "wait 0.6", "keydown D", "wait 1", "keyup D");
		Assert.InRange (basket.position.x, 4.5f, 4.8f);
		Assert.Equal ("Time : 29", Play.Text ("txt_time_limit"));
		play.Do ("press btn_move_left", "wait 2", "release btn_move_left");
		Assert.InRange (basket.position.x, -4.8f, -4.5f);
		float left = basket.position.x;
		play.Do ("keydown RightArrow", "wait 0.2", "keyup RightArrow", "keydown A", "wait 0.1", "keyup A", "key LeftArrow");
		// The expected x adds the three moves: 2.2 right, then 1.2 and 0.2 left.
		Assert.Equal (left + 2.2f - 1.2f - 0.2f, basket.position.x, 2);
		// As a long frame would, carry the spawner far past the right edge; it must come back.
		Transform spawner = Play.Find ("fruit_spawner").transform;
		spawner.position = new Vector3 (10, 7, 0);
		Dictionary<string, int> points = new Dictionary<string, int> { { "apple", 50 }, { "banana", 100 }, { "grape", 50 }, { "mango", 100 }, { "orange", 50 }, { "watermelon", 50 } };
		Dictionary<Fruit, Vector3> falling = new Dictionary<Fruit, Vector3> ();
		int caught = 0;
		string held = "D";
		play.Do ("keydown D");
		while (MiniGame2.O.IsStart) {
			Fruit[] fruits = Object.FindObjectsOfType<Fruit> ();
			foreach (Fruit gone in falling.Keys.Except (fruits).ToList ()) {
				// A fruit that vanished since the last pass counts as caught if it was last seen
				// above y -3.85, and its points key is its name without the first six and last
				// seven characters.
				caught += falling [gone].y > -3.85f ? points [gone.name.Substring (6, gone.name.Length - 13)] : 0;
				falling.Remove (gone);
			}
			foreach (Fruit fruit in fruits) {
				falling [fruit] = fruit.transform.position;
			}
			// The basket chases the lowest fruit still above y -3, or x 0 when there is none, with
			// a dead zone of 0.2 on either side.
			Fruit next = fruits.Where (f => f.transform.position.y > -3).OrderBy (f => f.transform.position.y).FirstOrDefault ();
			float x = next ? next.transform.position.x : 0;
			string want = basket.position.x < x - 0.2f ? "D" : basket.position.x > x + 0.2f ? "A" : null;
			// Only one key is held at a time: switching from D to A takes a keyup D on one pass,
			// which leaves held null, and a keydown A on the next.
			play.Do (want == held ? "wait 0.02" : held == null ? "keydown " + want : "keyup " + held);
			held = want == held || held == null ? want : null;
		}
		Assert.InRange (spawner.position.x, -4.2f, 4.2f);
		Assert.Equal (caught, MiniGame2.O.Score);
		Assert.Equal ("Score : " + caught + "/1250", Play.Text ("txt_score"));
		Assert.DoesNotContain (Object.FindObjectsOfType<Fruit> (), f => f.transform.position.y < -5.5f);
		Assert.True (caught >= 1250);
		Assert.Equal ("Times Up!\nCongratulation, you success!", Play.Text ("txt_title2"));
		Assert.True (Main.O.IsMiniGameWin);
	}

	/// <summary>
	/// Each row gives the seed for the prize draw, player 2's square, the message index, both
	/// pieces' Curr afterwards and whose turn follows, with player 1 starting from Curr 2.
	/// </summary>
	[Theory]
	[InlineData (14, 15, 0, 3, 14, "PLAYER 2")]
	[InlineData (1, 15, 1, 4, 14, "PLAYER 2")]
	[InlineData (9, 15, 2, 2, 14, "PLAYER 1")]
	[InlineData (0, 15, 3, 2, 13, "PLAYER 2")]
	[InlineData (4, 15, 4, 2, 12, "PLAYER 2")]
	[InlineData (4, 1, 2, 2, 0, "PLAYER 1")]
	public void AWonMiniGameDrawsAChancePrize (int seed, int nextSquare, int result, int winner, int next, string turn)
	{
		string[] messages = { "You have got 1 more free step !", "Great! You have got 2 more free steps !", "Next player is skipped for 1 turn !",
			"Next player is forced to move 1 step backward !", "Next player is forced to move 2 steps backward !" };
		Play play = Play.MiniGame (1);
		Play.Place (1, nextSquare);
		play.PairAll ();
		// The seed is given after the win, before the 4 s in which the prize is drawn.
		play.Do ("click btn_end_mini1", "seed " + seed, "wait 4");
		Assert.Equal (0, Play.At ("window_notif_prize").y, 3);
		Assert.Equal (messages [result], Play.Text ("txt_prize"));
		Assert.Equal (GameUI.O.icons [result + 2].name, Play.Texture ("icon_prize"));
		play.Do ("click btn_pause", "key Escape", "wait 1");
		Assert.True (Main.O.IsPlay);
		play.Do ("click btn_continue_prize", "wait 5");
		Assert.Equal (1.5f, Play.At ("window_notif_prize").y, 3);
		// In row one, a free step takes player 1 from Curr 2 to 3. A skip leaves player 2 on 14
		// and gives the turn back to player 1. With player 2 on square 1, seed 4 draws the skip
		// rather than two steps back.
		Assert.Equal (new[] { winner, next }, GameMain.O.Players.Select (p => p.Curr));
		Assert.Equal (GameMain.O.GamePath [next], Play.Piece (1).transform.position);
		Assert.Equal (turn, Play.Text ("txt_active_player"));
	}
}
