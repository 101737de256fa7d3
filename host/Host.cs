// The host example: plays the Unity player's part for the scripts. It opens the first scene, "Main", and runs frames, clicks and keys as typed commands ask.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public class Host
{
	private readonly TextWriter output;

	/// <summary>
	/// Engine is static, so a new Host reopens the one shared game on level "Main" and destroys
	/// what an earlier Host had loaded. Engine.Out is set before Open, so anything printed while
	/// Main loads goes to this writer.
	/// </summary>
	public Host (TextWriter output, int width = 1280, int height = 720)
	{
		this.output = output;
		Engine.Out = output;
		Engine.Open ("Main", width, height);
	}

	// Runs one command; false once the game has ended.
	public bool Do (string line)
	{
		// Splitting into at most two parts keeps spaces inside the argument, so an object name may
		// contain them.
		string[] words = line.Trim ().Split (' ', 2);
		string argument = words.Length > 1 ? words [1].Trim () : "";
		KeyCode key;
		GameObject target = Engine.Any (argument);
		// The implicit bool conversion treats a destroyed object as missing.
		bool known = target && target.activeInHierarchy;
		switch (words [0]) {
		case "click":
		case "press":
		case "release":
			if (!known) {
				output.WriteLine ("no active object " + argument);
				break;
			}
			// click sends OnMouseDown and then OnMouseUp, each in its own frame; press sends only
			// the down, and release only the up.
			if (words [0] != "release") {
				Engine.Mouse (target, "OnMouseDown");
			}
			if (words [0] != "press") {
				Engine.Mouse (target, "OnMouseUp");
			}
			break;
		case "key":
		case "keydown":
		case "keyup":
			if (!Enum.TryParse (argument, out key)) {
				output.WriteLine ("no key " + argument);
				break;
			}
			// key holds and then releases over two frames, so a script sees GetKey in the first
			// frame and GetKeyUp in the second.
			if (words [0] != "keyup") {
				Engine.Press (key);
			}
			if (words [0] != "keydown") {
				Engine.Release (key);
			}
			break;
		case "wait":
			// The seconds become whole frames, e.g. "wait 0.5" gives Math.Round(0.5 / 0.02) = 25
			// frames, cut short once a script asks to quit.
			for (int i = (int)Math.Round (float.Parse (argument) / Engine.FrameTime); i > 0 && !Engine.QuitRequested; i--) {
				Engine.Frame ();
			}
			break;
		case "seed":
			UnityEngine.Random.seed = int.Parse (argument);
			break;
		case "look":
			Look (target, argument);
			break;
		case "quit":
			return false;
		default:
			// Blank lines and lines starting with # are skipped without a message, so a command
			// script can carry comments.
			if (words [0] != "" && !words [0].StartsWith ("#")) {
				output.WriteLine ("unknown command: " + line);
			}
			break;
		}
		// A quit raised in any frame this command ran is reported here and makes Do return false.
		if (Engine.QuitRequested) {
			output.WriteLine ("Application.Quit: the game ends");
		}
		return !Engine.QuitRequested;
	}

	private void Look (GameObject target, string name)
	{
		// With no name, this lists every active GUIText, the first active AudioSource as the
		// music, and the active objects with a script that defines OnMouseUp or OnMouseDown.
		if (name == "") {
			foreach (GUIText text in UnityEngine.Object.FindObjectsOfType<GUIText> ()) {
				output.WriteLine (text.name + ": " + Escape (text.text));
			}
			AudioSource music = UnityEngine.Object.FindObjectsOfType<AudioSource> ().First ();
			output.WriteLine ("music: " + (music.clip ? music.clip.name : "none") + (music.isPlaying ? " playing" : " stopped"));
			output.WriteLine ("clickable: " + string.Join (" ", Engine.Live ().Where (g => g.components.OfType<MonoBehaviour> ().Any (m => Engine.Handles (m, "OnMouseUp") || Engine.Handles (m, "OnMouseDown"))).Select (g => g.name)));
		} else if (!target) {
			output.WriteLine ("no object " + name);
		} else {
			output.WriteLine (name + ": " + (target.activeInHierarchy ? "active" : "inactive") + " at " + target.transform.position);
			if (target.guiTexture) {
				output.WriteLine ("  texture: " + (target.guiTexture.texture ? target.guiTexture.texture.name : "none") + (target.guiTexture.enabled ? " enabled" : " disabled"));
			}
			if (target.guiText) {
				output.WriteLine ("  text: " + Escape (target.guiText.text));
			}
			if (target.GetComponent<Renderer> ()) {
				output.WriteLine ("  textures: " + string.Join (" ", target.GetComponent<Renderer> ().materials.Select (m => m.mainTexture ? m.mainTexture.name : "none")));
			}
			if (target.GetComponent<Camera> ()) {
				output.WriteLine ("  camera rect: " + target.GetComponent<Camera> ().rect);
			}
			output.WriteLine ("  children: " + string.Join (" ", Enumerable.Range (0, target.transform.childCount).Select (i => target.transform.GetChild (i).name)));
		}
	}

	/// <summary>
	/// Newlines are shown as \n so each text stays on one output line; null gives an empty string.
	/// </summary>
	private static string Escape (string text) { return text == null ? "" : text.Replace ("\n", "\\n"); }

	public static void Main (string[] args)
	{
		int width = 1280, height = 720;
		// Each flag takes the argument after it. A flag in the last position has no value and is
		// skipped, and a later flag wins over an earlier one.
		for (int i = 0; i + 1 < args.Length; i++) {
			width = args [i] == "-screen-width" ? int.Parse (args [i + 1]) : width;
			height = args [i] == "-screen-height" ? int.Parse (args [i + 1]) : height;
		}
		Host host = new Host (Console.Out, width, height);
		string line;
		while ((line = Console.ReadLine ()) != null && host.Do (line)) {
		}
	}
}
