using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Drives the game as the host does: the real levels, frames, typed clicks and keys.
public class Play
{
	private readonly StringWriter output = new StringWriter ();
	private readonly Host host;

	public Play (int width = 1280, int height = 720)
	{
		host = new Host (output, width, height);
	}

	public bool Running { get; private set; } = true;

	// Runs the commands and returns what they printed.
	public string Do (params string[] lines)
	{
		int start = output.GetStringBuilder ().Length;
		foreach (string line in lines) {
			Running = host.Do (line);
		}
		return output.ToString ().Substring (start);
	}

	public static GameObject Find (string name) { return Engine.Any (name); }
	public static string Text (string name) { return Find (name).guiText.text; }
	public static string Texture (string name) { return Find (name).guiTexture.texture.name; }
	public static Vector3 At (string name) { return Find (name).transform.position; }
	public static Player Piece (int index) { return GameMain.O.Players [index]; }

	// From the title: mode, a character for each player in turn (models given, else 1, 2 ...) and play.
	public Play Setup (int players, params int[] models)
	{
		Do ("click btn_start", "wait 1", "click " + players, "click btn_mode_next", "wait 1");
		for (int k = 1; k <= players; k++) {
			Do ("click model_" + (models.Length > 0 ? models [k - 1] : k), "click btn_next_player");
		}
		Do ("click btn_play", "wait 3");
		return this;
	}

	public static Play Match (int players)
	{
		Play play = new Play ().Setup (players);
		play.Do ("click btn_tutorial_finish", "wait 1");
		return play;
	}

	// Shows the dice and rolls it; with a square, the piece whose turn it is is placed so that the roll ends there.
	public void Roll (int square = 0, float wait = 8)
	{
		Do ("click btn_dice", "wait 1", "press dice_sphere");
		if (square > 0) {
			Place (Main.O.PlayerTurn, square - GameMain.O.PlayerSteps);
		}
		Do ("release dice_sphere", "wait " + wait);
	}

	public static void Place (int player, int square)
	{
		Piece (player).Curr = square - 1;
		Piece (player).transform.localPosition = GameMain.O.GamePath [square - 1];
	}

	// Player 1 walks onto square 3 and the seed picks the mini-game: 1 for the memory cards, 0 for the fruit catch.
	public static Play MiniGame (int seed, int players = 2)
	{
		Play play = Match (players);
		play.Do ("seed 1");
		play.Roll (3, 4);
		play.Do ("seed " + seed, "wait 3");
		return play;
	}

	// Wins the memory cards by turning up all nine pairs.
	public void PairAll ()
	{
		Do ("click btn_start_mini1", "wait 1");
		foreach (var pair in Object.FindObjectsOfType<Card> ().GroupBy (c => c.CardId)) {
			Do ("click " + pair.First ().name, "wait 0.6", "click " + pair.Last ().name, "wait 0.6");
		}
		Do ("wait 1");
	}
}
