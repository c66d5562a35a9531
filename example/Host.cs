// The start: it lays out the "Menu" and "Game" scenes as the editor would, and reads typed lines.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host {
	public static void Main() {
		Engine.Layout = Layout;
		Engine.Load("Menu");
		Console.WriteLine(Show());
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			Console.WriteLine(Do(line));
		}
	}

	public static string Do(string line) {
		string[] words = line.Split(' ');
		int frames = 1;
		if (words.Length == 2) {
			GameObject.Find(words[0])?.SendMessage(words[1]);
		} else {
			int.TryParse(line, out frames);
		}
		for (int i = 0; i < frames; i++) {
			Engine.Frame();
		}
		return Show();
	}

	public static string Show() {
		// Builds a one-line screen: the scene name, then each active object with a Text or Image
		// in creation order, then the player's position when a player is active.
		string screen = Engine.scene;
		foreach (GameObject g in Engine.objects.Where(g => g.activeInHierarchy)) {
			Text text = g.GetComponent<Text>();
			Image image = g.GetComponent<Image>();
			// Object converts to bool as a null check, so objects without a Text add nothing here.
			screen += text ? " | " + g.name + ": " + text.text : "";
			// A disabled Image shows as "hidden"; an enabled one with no sprite shows empty
			// brackets, as in "Share []".
			screen += image ? " | " + g.name + " [" + (image.enabled ? image.sprite?.name : "hidden") + "]" : "";
		}
		Transform p = GameObject.Find("player")?.transform;
		return screen + (p ? $" | player {p.position.x:0.00},{p.position.y:0.00}" : "");
	}

	/// <summary>
	/// Any scene name other than "Menu" builds the game scene.
	/// </summary>
	public static void Layout(string scene) {
		if (scene == "Menu") {
			Make("StartGame").AddComponent<StartGame>().NewGame = "Game";
			Make("Loadgame").AddComponent<Loadgame>().Game = "Game";
			Ui<Text, BestScore>("Best");
			Make("Ads").AddComponent<Admana>();
		} else {
			Game();
		}
	}

	static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null) {
		GameObject g = new GameObject(name);
		// Position is set while the parent is still null, so it is stored as world coordinates;
		// setting the parent afterwards turns them into an offset from it. GroundCheck at (0,
		// -0.5) under the player therefore stays half a unit below the player's centre.
		g.transform.position = new Vector3(x, y, 0);
		g.transform.parent = parent?.transform;
		return g;
	}

	// A text or image with its script.
	static T Ui<G, T>(string name, GameObject parent = null) where G : Component, new() where T : Component, new() {
		GameObject g = Make(name, 0, 0, parent);
		g.AddComponent<G>();
		return g.AddComponent<T>();
	}

	static Sprite Art(string name) {
		return new Sprite { name = name };
	}

	static Collider2D Box(GameObject g, float width, float height) {
		Collider2D box = g.AddComponent<Collider2D>();
		box.size = new Vector2(width, height);
		return box;
	}

	// A pool of clones of a hidden prefab, which carries T.
	static ObjectPooler Pool<T>(GameObject prefab, int amount) where T : Component, new() {
		// The script goes on the prefab before it is hidden so every clone carries it, while the
		// inactive prefab itself gets no Start or Update.
		prefab.AddComponent<T>();
		prefab.SetActive(false);
		ObjectPooler pool = Make(prefab.name + "Pool").AddComponent<ObjectPooler>();
		pool.objectPooled = prefab;
		pool.PoolAmount = amount;
		return pool;
	}

	// Platforms stand on layer 8, the ground.
	static GameObject Platform(string name, float x, float width) {
		GameObject g = Make(name, x, -1);
		// Layer 8 matches the player's ground mask 1 << 8, so only these boxes count as ground.
		g.layer = 8;
		Box(g, width, 1);
		return g;
	}

	static void Game() {
		// The children below are built inside this screen and hidden with it at the end, because a
		// child is active only while its parent is.
		GameObject over = Make("GameOverScreen");
		Ui<Text, ScoreGain>("FinalScore", over);
		Ui<Text, BestScore>("BestScore", over);
		GameOver buttons = Make("GameOver", 0, 0, over).AddComponent<GameOver>();
		buttons.RePlay = "Game";
		buttons.MainMenu = "Menu";
		Share share = Ui<Image, Share>("Share", over);
		share.Buttonshare = share.GetComponent<Image>();
		share.Mes = "My score";
		over.SetActive(false);

		// A player must exist before any frame runs, since Show and several scripts find it by the
		// name "player".
		GameObject body = Make("player");
		body.AddComponent<Rigidbody2D>();
		Box(body, 1, 1);
		body.AddComponent<AudioSource>();
		body.AddComponent<Animator>();
		player p = body.AddComponent<player>();
		p.speed = 5;
		p.jump = 7;
		p.GR = 0.1f;
		p.whatisground.value = 1 << 8;
		// With a box height of 1, the check point half a unit down sits on the player's bottom
		// edge.
		p.tag = Make("GroundCheck", 0, -0.5f, body).transform;
		p.OverScreen = over;
		p.TimeCount = 5;

		// The markers below are children of the camera, so they move with it: Ahead sits 15 units
		// in front, DeletePlat 15 behind, and taggg and tagg 6 above and 6 below.
		GameObject view = Make("Main Camera", 4.1f, 1);
		view.AddComponent<camera>();
		Transform ahead = Make("Ahead", 15, 0, view).transform;
		Make("DeletePlat", -15, 0, view);
		Make("taggg", 0, 6, view);
		Make("tagg", 0, -6, view);
		GameObject background = Make("Background", 0, 0, view);
		background.AddComponent<Renderer>();
		background.AddComponent<infinitBackground>().speed = 0.1f;

		// The ground is centred at x 5 with width 20, so it spans x -5 to 15 with its top at y
		// -0.5.
		Platform("Ground", 5, 20);
		GenerPlat platforms = Make("PlatformGenerator", 12, -1).AddComponent<GenerPlat>();
		platforms.platGenerer = ahead;
		platforms.Min = 6;
		platforms.Max = 8;
		platforms.theobject = new[] { Pool<PlatformDestroy>(Platform("Platform", 0, 4), 3), Pool<PlatformDestroy>(Platform("LongPlatform", 0, 6), 3) };

		GameObject fruit = Make("Fruit");
		// Box returns the collider, so isTrigger can be set on the same line.
		Box(fruit, 0.5f, 0.5f).isTrigger = true;
		fruit.AddComponent<AudioSource>();
		fruit.AddComponent<GhiDiem>().pointAdd = 1;
		FruitGener fruits = Make("FruitGenerator", 3, 0.3f).AddComponent<FruitGener>();
		fruits.FruitGenerer = ahead;
		fruits.theobject = new[] { Pool<DesFruit>(fruit, 5) };

		GameObject hazard = Make("Hazard", 10, -0.25f);
		Box(hazard, 0.5f, 0.5f).isTrigger = true;
		hazard.AddComponent<DeathPlayer>().GameOverrScreen = over;

		Ui<Text, Score>("Score");
		PauseGame pause = Ui<Image, PauseGame>("Pause");
		pause.pause1 = Art("pause");
		pause.resume11 = Art("resume");
		VolumeOnOf sound = Ui<Image, VolumeOnOf>("Sound");
		sound.pause1 = Art("soundOn");
		sound.resume11 = Art("soundOff");
	}
}
