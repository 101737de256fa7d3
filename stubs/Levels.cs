// Stands in for the Unity editor's scenes: makes each level's objects in code, named as the scripts name them, with blank placeholder art.
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Levels
{
	public static void Make (string level)
	{
		switch (level) {
		case "Main": MakeMain (); break;
		case "MenuMain": MakeMenuMain (); break;
		case "GameMain": MakeGameMain (); break;
		case "GameUI": MakeGameUI (); break;
		case "MiniGame1": MakeMiniGame1 (); break;
		case "MiniGame2": MakeMiniGame2 (); break;
		default: Engine.Out.WriteLine ("Level '" + level + "' is not in the build"); break;
		}
	}

	static void MakeMain ()
	{
		GameObject main = Make ("main", null);
		Add<Main> (main).clips = Blanks<AudioClip> ("menu_music", "board_music", "win_music");
		main.AddComponent<GUITexture> ().texture = new Texture { name = "overlay" };
		main.AddComponent<AudioSource> ();
		main.AddComponent<AudioSource> ();
		GameObject camera = Make ("main_camera", null);
		camera.AddComponent<Camera> ().depth = -1;
		Add<WindowAspectRatio> (camera);
	}

	// The windows sit 2 apart on x: credits, title, mode, characters, and the window after them.
	static void MakeMenuMain ()
	{
		GameObject root = Make ("menu_main", null);
		Add<MenuMain> (root);
		GameObject container = Make ("container_window", root);
		GameObject title = Make ("window_title", container);
		Button<ButtonStart> ("btn_start", title);
		ButtonInfo info = Button<ButtonInfo> ("btn_info", title);
		GameObject credits = Make ("window_info", container, -2);
		ButtonInfoBack infoBack = Button<ButtonInfoBack> ("btn_info_back", credits);
		Text<TextInfoDetail1> ("txt_info_detail_1", credits);
		Text<TextInfoDetail2> ("txt_info_detail_2", credits);
		Text<TextInfoDetail3> ("txt_info_detail_3", credits);
		info.pokas = infoBack.pokas = new[] { Make ("pokas", credits, 0, 8) };
		GameObject mode = Make ("window_mode", container, 2);
		foreach (string count in new[] { "2", "3", "4" }) {
			Button<ButtonMode> (count, mode);
		}
		Button<ButtonModeBack> ("btn_mode_back", mode);
		Button<ButtonModeNext> ("btn_mode_next", mode).guiTexture.texture = root.GetComponent<MenuMain> ().buttonNextDisable;
		GameObject chars = Make ("window_char", container, 4);
		Button<ButtonCharBack> ("btn_char_back", chars);
		Button<ButtonPrevPlayer> ("btn_prev_player", chars);
		Button<ButtonNextPlayer> ("btn_next_player", chars);
		Text ("txt_player_name", chars, "PLAYER 1");
		Button<ButtonCharNext> ("btn_char_next", chars);
		Button<ButtonPlay> ("btn_play", chars).guiTexture.texture = root.GetComponent<MenuMain> ().buttonNextDisable;
		Button<ButtonNameBack> ("btn_name_back", Make ("window_name", container, 6));
		Make ("env_menu", root);
		GameObject charParent = Make ("char", root);
		for (int k = 1; k <= 4; k++) {
			GameObject slot = Make ("char_" + k, charParent, k * 2 - 5);
			Make ("stand_" + k, slot);
			GameObject model = Make ("model_" + k, slot);
			ButtonChar button = Add<ButtonChar> (model);
			button.charIcon = new Texture { name = "icon_char_" + k };
			model.AddComponent<Animation> ().clip = new AnimationClip { name = "idle_" + k };
			model.AddComponent<Renderer> ().materials = new[] { new Material { mainTexture = button.nonTextured } };
			Make ("marker_" + k, slot).SetActive (false);
		}
		Layer ("bg_fade_menu", root);
		Layer ("bg_loading_menu", root);
	}

	// The board is 10 x 10 squares 1 apart on x and z, turning at each row's end; square n is node n-1.
	static void MakeGameMain ()
	{
		GameObject root = Make ("game_main", null);
		Add<GameMain> (root);
		GameObject dice = Make ("dice_sphere", root, 0, 0.5f);
		Add<Dice> (dice);
		Make ("dice", dice);
		GameObject camera = Make ("camera_game_main", root, 4.5f, 10, -6);
		camera.AddComponent<Camera> ();
		Add<CameraMove> (camera);
		Text ("txt_active_player", root, "PLAYER 1");
		Add<Prize> (Text ("txt_prize", root, "").gameObject);
		Make ("particle_1", root).AddComponent<ParticleSystem> ();
		Make ("particle_2", root).AddComponent<ParticleSystem> ();
		Vector3[] squares = Enumerable.Range (0, 100).Select (n => new Vector3 (n / 10 % 2 == 0 ? n % 10 : 9 - n % 10, 0, n / 10)).ToArray ();
		Path ("playerPaths", root, squares);
		int[] from = Main.O.PortalPos, to = Main.O.PortalTarget;
		for (int k = 1; k <= 8; k++) {
			Path ("up_" + k, root, squares [from [k - 1] - 1], squares [to [k - 1] - 1]);
			Path ("down_" + k, root, squares [from [k + 7] - 1], squares [to [k + 7] - 1]);
		}
	}

	// Windows wait out of view above (y 1.5) and drop to y 0; the pause window drops from 0 to -1.
	static void MakeGameUI ()
	{
		GameObject root = Make ("game_ui", null);
		GameUI ui = Add<GameUI> (root);
		ui.icons = Blanks<Texture> ("twister", "shooting_star", "prize_1_step", "prize_2_steps", "prize_skip", "prize_1_back", "prize_2_back");
		GameObject hud = Make ("secondary", root);
		ui.buttonDice = Button<ButtonDice> ("btn_dice", hud);
		Button<ButtonMap> ("btn_map", hud);
		Button<ButtonPause> ("btn_pause", hud);
		Layer ("bg_fade", root);
		Layer ("bg_border", root);
		Layer ("bg_curtain", root).transform.localPosition = new Vector3 (0, 1.5f, 0);
		Layer ("bg_loading_game", root);
		GameObject tutorial = Make ("window_tutorial_game", root, 0, 1.5f);
		Text<TutorialGame1> ("txt_tutorial_1", tutorial);
		Text<TutorialGame2> ("txt_tutorial_2", tutorial).transform.localPosition = new Vector3 (1.5f, 0, 0);
		Button<ButtonTutorialBack> ("btn_tutorial_back", tutorial);
		Button<ButtonTutorialNext> ("btn_tutorial_next", tutorial);
		Button<ButtonTutorialFinish> ("btn_tutorial_finish", tutorial);
		GameObject pause = Make ("window_pause", root);
		Button<ButtonResume> ("btn_resume", pause);
		Button<ButtonRestart> ("btn_restart", pause);
		Button<ButtonYes> ("btn_yes", pause);
		Button<ButtonNo> ("btn_no", pause);
		GameObject portal = Make ("window_notif_portal", root, 0, 1.5f);
		Image ("icon_portal", portal);
		Text ("txt_portal", portal, "");
		Button<ButtonContinuePortal> ("btn_continue_portal", portal);
		GameObject prize = Make ("window_notif_prize", root, 0, 1.5f);
		Image ("icon_prize", prize);
		Button<ButtonContinuePrize> ("btn_continue_prize", prize);
		GameObject win = Make ("window_win", root, 0, 1.5f);
		for (int k = 1; k <= 4; k++) {
			GameObject slot = Make ("txt_" + k, win, 0, -0.1f * k);
			Text ("txt_win_name_" + k, slot, "");
			Image ("icon_win_" + k, slot);
		}
		Button<ButtonHome> ("btn_home", win);
	}

	static void MakeMiniGame1 ()
	{
		GameObject root = Make ("mini_game_1", null);
		MiniGame1 game = Add<MiniGame1> (root);
		game.frontCard = Blanks<Texture> (Enumerable.Range (1, 9).Select (i => "card_face_" + i).ToArray ());
		Button<ButtonStartMini1> ("btn_start_mini1", Make ("window_intro_mini1", root, 0, 1.5f));
		EndWindows<ButtonEndMini1> (root, 1, "txt_score");
		GameObject hud = Make ("minigame1HUD", root);
		Text ("txt_time", hud, "Time : 30.0");
		Text ("txt_score2", hud, "Paired : 0/5");
		Layer ("bg_fade_mini1", root);
		for (int i = 0; i < 18; i++) {
			GameObject card = Make ("card" + (i + 1), root, i % 6, i / 6);
			Add<Card> (card);
			card.AddComponent<Renderer> ().materials = new[] { new Material { mainTexture = game.backCard }, new Material () };
		}
	}

	// Fruits drop from the spawner at y 7 onto the basket's bottom at y -3.5 or the floor at y -5.
	static void MakeMiniGame2 ()
	{
		GameObject root = Make ("mini_game_2", null);
		Add<MiniGame2> (root);
		GameObject intro = Make ("window_intro_mini2", root, 0, 1.5f);
		Text ("txt_message2", intro, "");
		Button<ButtonStartMini2> ("btn_start_mini2", intro);
		EndWindows<ButtonEndMini2> (root, 2, "txt_score2");
		GameObject hud = Make ("minigame2HUD", root);
		Text ("txt_score", hud, "Score : 0/1250");
		Text ("txt_time_limit", hud, "Time : 30");
		Button<ButtonMoveLeft> ("btn_move_left", hud);
		Button<ButtonMoveRight> ("btn_move_right", hud);
		Layer ("bg_fade_mini2", root);
		GameObject basket = Make ("basket", root, 0, -3.5f);
		Add<BasketMovement> (basket);
		GameObject basketBottom = Make ("bottom_basket", basket);
		basketBottom.AddComponent<BoxCollider2D> ().size = new Vector2 (1.5f, 0.5f);
		Add<BasketCollider> (basketBottom);
		Make ("bottom", root, 0, -5).AddComponent<BoxCollider2D> ().size = new Vector2 (20, 1);
		Add<FruitSpawner> (Make ("fruit_spawner", root, 0.1f, 7)).fruits = new[] { "apple", "banana", "grape", "mango", "orange", "watermelon" }.Select (Fruit).ToArray ();
	}

	// A mini-game's time-up window (title, score and end button) and win window, waiting above.
	static void EndWindows<T> (GameObject root, int game, string score) where T : Component, new()
	{
		GameObject timeUp = Make ("window_finish_timeup_mini" + game, root, 0, 1.5f);
		Text ("txt_title2", timeUp, "");
		Text (score, timeUp, "");
		Button<T> ("btn_end_mini" + game, timeUp);
		Make ("window_finish_win_mini" + game, root, 0, 1.5f);
	}

	// A prefab: an asset outside the scene, copied by Instantiate.
	static Transform Fruit (string kind)
	{
		GameObject fruit = Make ("fruit_" + kind, null);
		Add<Fruit> (fruit);
		fruit.AddComponent<BoxCollider2D> ().size = new Vector2 (0.5f, 0.5f);
		fruit.AddComponent<Rigidbody2D> ();
		Engine.scene.Remove (fruit);
		return fruit.transform;
	}

	static void Path (string name, GameObject parent, params Vector3[] nodes)
	{
		iTweenPath path = Make (name, parent).AddComponent<iTweenPath> ();
		path.pathName = name;
		path.nodes = nodes;
	}

	static GameObject Make (string name, GameObject parent, float x = 0, float y = 0, float z = 0)
	{
		GameObject g = new GameObject (name);
		g.transform.parent = parent ? parent.transform : null;
		g.transform.localPosition = new Vector3 (x, y, z);
		return g;
	}

	// A script with each of its empty public textures filled by a blank named after the field.
	static T Add<T> (GameObject g) where T : Component, new()
	{
		T script = g.AddComponent<T> ();
		// Each public field of exactly type Texture that is still null gets a blank named after
		// the field. In Unity, a field not set in the editor stays null, so scripts here meet no
		// null in those fields at start.
		foreach (FieldInfo field in typeof(T).GetFields ().Where (f => f.FieldType == typeof(Texture) && f.GetValue (script) == null)) {
			field.SetValue (script, new Texture { name = field.Name });
		}
		return script;
	}

	static T[] Blanks<T> (params string[] names) where T : Object, new()
	{
		return names.Select (n => new T { name = n }).ToArray ();
	}

	static T Button<T> (string name, GameObject parent) where T : Component, new()
	{
		return Add<T> (Image (name, parent).gameObject);
	}

	static GUITexture Image (string name, GameObject parent)
	{
		GUITexture image = Make (name, parent).AddComponent<GUITexture> ();
		image.texture = new Texture { name = name };
		return image;
	}

	static GUIText Text (string name, GameObject parent, string text)
	{
		GUIText label = Make (name, parent).AddComponent<GUIText> ();
		label.text = text;
		return label;
	}

	static T Text<T> (string name, GameObject parent) where T : Component, new()
	{
		return Add<T> (Text (name, parent, "").gameObject);
	}

	// A full-screen image kept out of view at z -1 and clear; the scripts flip and scale it into view and fade it.
	static GameObject Layer (string name, GameObject parent)
	{
		GUITexture layer = Image (name, parent);
		layer.transform.localPosition = new Vector3 (0, 0, -1);
		layer.color.a = 0;
		return layer.gameObject;
	}
}
