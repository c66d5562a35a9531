/*
 * Drives the game's scenes the way the host does and checks each behaviour against the state the
 * stubbed engine records. Begin resets the engine's static state, time and saved preferences, then
 * loads a scene. Host.Do then presses buttons by message and runs frames of 1/60 s. The assertions
 * read its screen text or the components directly. Play instead runs the host as a separate
 * process, so the tests can check what survives a restart.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// The jobs of shared/jobs.md, through the start's scenes.
public class JobTests {
	/// <summary>
	/// The engine, time and preferences are static and shared by every test, so each test starts
	/// here; the pause test leaves timeScale changed, and a quit test leaves quit set. The return
	/// value is null in the menu.
	/// </summary>
	static player Begin(string scene) {
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Engine.quit = false;
		Engine.Layout = Host.Layout;
		Engine.Load(scene);
		return Object.FindObjectOfType<player>();
	}

	/// <summary>
	/// This throws if no active object has the name.
	/// </summary>
	static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

	[Fact]
	public void MenuWithItsBannerStartsAndQuits() {
		Begin("Menu");
		PlayerPrefs.SetInt("ScoreBegin", 7);
		// One frame runs each script's Start.
		Host.Do("1");
		Assert.Equal(0, PlayerPrefs.GetInt("ScoreBegin"));
		Assert.True(BannerView.loaded.adUnitId == "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX" && BannerView.loaded.position == AdPosition.Top);
		foreach (string press in new[] { "StartGame NewScene", "Loadgame NewGame", "StartGame QuitGame", "Loadgame Quit" }) {
			Begin("Menu");
			// Do returns the screen, whose first word is the scene name. A scene change is applied
			// at the end of the frame, so a start press already shows "Game".
			Assert.Equal(press.Contains("Quit") ? "Menu True" : "Game False", Host.Do(press).Split(' ')[0] + " " + Engine.quit);
		}
		// The menu was loaded five times, so each earlier banner must have been destroyed when
		// Load sent OnDestroy to its scripts.
		Assert.Equal(1, BannerView.live);
	}

	[Fact]
	public void RunAndJumpOnlyFromGroundWithTheCamera() {
		player p = Begin("Game");
		Rigidbody2D body = p.GetComponent<Rigidbody2D>();
		Host.Do("30");
		// 30 frames of 1/60 s at speed 5 gives 30 / 60 * 5 = 2.5 units.
		Assert.Equal(2.5f, p.transform.position.x, 2);
		Assert.True(p.GetComponent<Animator>().bools["ground"]);
		Host.Do("player Jump");
		// One frame of gravity, 9.81 / 60 ≈ 0.16, is taken off the jump of 7, leaving about 6.84.
		Assert.True(body.velocity.y > 6.8f);
		Host.Do("10");
		Assert.False(p.GetComponent<Animator>().bools["ground"]);
		float up = body.velocity.y;
		Host.Do("player Jump");
		// A press in the air must not add speed again, so gravity keeps lowering the velocity.
		Assert.True(body.velocity.y < up);
		Vector3 view = GameObject.Find("Main Camera").transform.position - p.transform.position;
		Assert.True(view.x > 4 && view.x <= 4.1f && view.y > 0.9f && view.y < 1.1f);
	}

	[Fact]
	public void FiveSecondsInTheAirEndTheRun() {
		player p = Begin("Game");
		p.transform.position = new Vector3(0, 1000, 0);
		// 60 frames is one second off the ground, so the timer drops from 5 to 4.
		Host.Do("60");
		Assert.Equal(4, p.TimeCount, 2);
		// At x 5 the player stands over the ground's top, which resets the timer to 5.
		p.transform.position = new Vector3(5, 0, 0);
		Host.Do("1");
		Assert.Equal(5, p.TimeCount);
		p.transform.position = new Vector3(0, 1000, 0);
		Assert.Contains("FinalScore", Host.Do("301"));
		Assert.False(p.gameObject.activeSelf || p.speed > 0);
	}

	[Fact]
	public void HazardAndItemsAnswerThePlayerOnlyAndScoreFromScoreBegin() {
		player p = Begin("Game");
		PlayerPrefs.SetInt("ScoreBegin", 4);
		Host.Do("1");
		GameObject hazard = GameObject.Find("Hazard");
		GhiDiem fruit = Get<GhiDiem>("Fruit");
		fruit.pointAdd = 3;
		// A collider that is not the player must neither end the run nor give points.
		hazard.SendMessage("OnTriggerEnter2D", Get<Collider2D>("Ground"));
		fruit.gameObject.SendMessage("OnTriggerEnter2D", Get<Collider2D>("Ground"));
		Assert.True(Score.score == 4 && hazard.activeSelf);
		while (p.transform.position.x < fruit.transform.position.x) {
			Host.Do("1");
		}
		// The fruit adds its 3 points to the starting score of 4, which gives 7, and this also
		// becomes the saved high score.
		Assert.True(Score.score == 7 && PlayerPrefs.GetInt("High") == 7 && fruit.GetComponent<AudioSource>().isPlaying);
		Score.score = 0;
		// Adding -2 to 0 must leave the shown score at 0 and the saved high score unchanged.
		Score.AddPoint(-2);
		Assert.Contains("Score: 0", Host.Do("1"));
		Assert.Equal(7, PlayerPrefs.GetInt("High"));
		Assert.Contains("FinalScore", Host.Do("120"));
		Assert.False(hazard.activeSelf || p.gameObject.activeSelf);
	}

	[Fact]
	public void PlatformsAreGeneratedAndRecycled() {
		player p = Begin("Game");
		Host.Do("1");
		Transform generator = GameObject.Find("PlatformGenerator").transform;
		// The generator starts at x 12 and steps by Min 6 to Max 8, so after one frame it stands
		// between 18 and 20 with one platform at its position.
		Assert.True(generator.position.x >= 18 && generator.position.x <= 20 && Engine.Active<PlatformDestroy>().Single().transform.position.x == generator.position.x);
		p.transform.position = new Vector3(100, 50, 0);
		Host.Do("30");
		// Platforms left behind the camera's DeletePlat marker are hidden, so every one that is
		// still active lies near the player's new place.
		Assert.True(generator.position.x > 121 && Engine.Active<PlatformDestroy>().All(d => d.transform.position.x >= 91));
		ObjectPooler pool = Get<ObjectPooler>("PlatformPool");
		GameObject hidden = pool.GetObjectpool();
		// A hidden clone is returned again until it is activated.
		Assert.Same(hidden, pool.GetObjectpool());
		int count = Engine.objects.Count;
		// Clones are activated until the pool has to create a new object, and by then the first
		// hidden one must have been handed out and activated.
		while (Engine.objects.Count == count) {
			pool.GetObjectpool().SetActive(true);
		}
		Assert.True(hidden.activeSelf && Engine.objects.Count == count + 1);
	}

	[Fact]
	public void ItemsArePlacedAheadAndHiddenOutOfView() {
		Begin("Game");
		Host.Do("10");
		float[] xs = Engine.Active<DesFruit>().Select(f => f.transform.position.x).ToArray();
		// Each pair of neighbouring fruits must be 2 to 3 units apart, with a little tolerance.
		Assert.All(xs.Skip(1).Zip(xs), gap => Assert.InRange(gap.First - gap.Second, 1.99f, 3.01f));
		foreach (string edge in new[] { "taggg", "tagg" }) {
			DesFruit fruit = Engine.Active<DesFruit>()[0];
			fruit.transform.position = GameObject.Find(edge).transform.position;
			Host.Do("1");
			Assert.False(fruit.gameObject.activeSelf);
		}
	}

	/// <summary>
	/// Each run is a fresh process, so static state starts over while the preferences file in the
	/// data folder carries over. Only the screen lines, which start with a scene name, are kept.
	/// </summary>
	static string[] Play(params string[] lines) {
		Process game = Process.Start(new ProcessStartInfo("dotnet", typeof(Host).Assembly.Location) { RedirectStandardInput = true, RedirectStandardOutput = true });
		game.StandardInput.Write(string.Join("\n", lines) + "\n");
		game.StandardInput.Close();
		return game.StandardOutput.ReadToEnd().Split('\n').Where(l => l.StartsWith("Game") || l.StartsWith("Menu")).ToArray();
	}

	[Fact]
	public void GameOverScreenAndBestScoreKeptOverARestart() {
		PlayerPrefs.DeleteAll();
		string[] s = Play("StartGame NewScene", "200", "GameOver RePlaayerr", "200", "GameOver QuitMain", "StartGame QuitGame");
		Assert.Matches(@"^Game \| FinalScore: ([1-9]\d*) \| BestScore: \1 ", s[2]);
		// After the replay press, the player starts again at x 0.
		Assert.Matches("^Game.*player 0", s[3]);
		Assert.Matches("^Menu", s[5]);
		// A new process must show the kept best score on the menu.
		Assert.Equal("Menu | Best: " + Regex.Match(s[4], @"BestScore: (\d+)").Groups[1].Value, Play("1")[1]);
	}

	[Fact]
	public void PauseAndSoundToggleAndTheBackgroundScrolls() {
		player p = Begin("Game");
		p.transform.position = new Vector3(0, 1000, 0);
		Material background = Get<Renderer>("Background").material;
		Assert.Contains("Pause [resume]", Host.Do("Pause Pause"));
		// The background offset is the game time times its speed of 0.1.
		Assert.Equal(Time.time * 0.1f, background.mainTextureOffset.x);
		float timer = p.TimeCount, offset = background.mainTextureOffset.x;
		// While paused, timeScale is 0, so 30 frames change neither the screen, the timer nor the
		// offset.
		Assert.Equal(Host.Show(), Host.Do("30"));
		Assert.True(timer == p.TimeCount && offset == background.mainTextureOffset.x);
		Assert.Contains("Pause [pause]", Host.Do("Pause Pause"));
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("Sound [soundOff]", Host.Do("Sound Pause"));
		Assert.True(p.GetComponent<AudioSource>().mute);
		Assert.Contains("Sound [soundOn]", Host.Do("Sound Pause"));
		Assert.False(p.GetComponent<AudioSource>().mute);
	}

	[Fact]
	public void ShareSavesAScreenshotAndSendsItOnce() {
		Begin("Game");
		Host.Do("120");
		AndroidJavaObject.started.Clear();
		GameObject share = GameObject.Find("Share");
		// A second press while the first is pending must not send a second share.
		share.SendMessage("ButtonSharre");
		share.SendMessage("ButtonSharre");
		Assert.Contains("Share [hidden]", Host.Show());
		// The capture resumes at the end of this frame and starts the share activity.
		Engine.Frame();
		AndroidJavaObject intent = Assert.Single(AndroidJavaObject.started);
		string uri = (string)((AndroidJavaObject)intent.values["EXTRA_STREAM"]).values["android.net.Uri"];
		Assert.StartsWith("file://" + Application.persistentDataPath, uri);
		// Bytes 16 to 23 of a PNG hold its width and height, so this checks that the saved image
		// has the screen's size.
		Assert.Equal(new byte[] { 0, 0, 2, 128, 0, 0, 1, 104 }, File.ReadAllBytes(uri.Substring(7)).Skip(16).Take(8));
		Assert.Equal("image/png", intent.values["setType"]);
		Assert.Contains("Share []", Host.Show());
	}
}
