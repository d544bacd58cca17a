using UnityEngine;

/// <summary>
/// Does Unity's scene loading: builds in code each scene that the game loads by name, with the
/// real scripts attached and their inspector fields set. No art: images and sounds are blank.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Each name is both the object's name and its tag, and its index sets where it sits on screen.
	/// So fire1 covers x 0 to 100 and fire2 covers 100 to 200.
	/// </summary>
	public static readonly string[] touchButtons = { "fire1", "fire2", "redboost", "backcam", "resetrot" };

	/// <summary>
	/// A level name that matches no case builds an empty scene.
	/// </summary>
	public static void Build (string level) {

		switch (level) {
		case "splash":
			// With the tests' 0.25 s frames, 2 seconds is eight frames, and the menu loads on the
			// ninth.
			new GameObject("LoadMenu").AddComponent<LoadMenu>().splashTime = 2;
			Image<SplashScreen>("splashScreen");
			break;
		case "mainMenu":
			MainCamera();
			new GameObject("GPG").AddComponent<testGPGMenu>();
			new GameObject("display").AddComponent<displayleaderachiieve>().leaderachieve = new GameObject("leaderachieve");
			new GameObject("cursor").AddComponent<CursorChange>();
			var zoom = Button("play", 0).AddComponent<MenuButtonZoomHighlight>();
			zoom.buttonSound = Clip("highlight");
			zoom.buttonClick = Clip("click");
			break;
		case "arenaSelection":
			MainCamera();
			var arenas = new GameObject("arenas").AddComponent<ArenaSelectionController>();
			arenas.arena1 = Button("arena1", ButtonX(1));
			arenas.arena2 = Button("arena2", ButtonX(2));
			arenas.arena3 = Button("arena3", ButtonX(3));
			arenas.buttonClick = Clip("click");
			Image<LoadingScreen>("loadingScreen");
			break;
		case "shipSelection":
			MainCamera();
			var ships = new GameObject("ships").AddComponent<ShipSelectionController>();
			ships.ship1 = Button("ship1", ButtonX(1));
			ships.ship2 = Button("ship2", ButtonX(2));
			ships.ship3 = Button("ship3", ButtonX(3));
			ships.buttonClick = Clip("click");
			Image<LoadingScreen>("loadingScreen");
			break;
		// The three arenas build the same scene, so only the loaded level name tells them apart.
		case "city":
		case "forest":
		case "space":
			Match();
			break;
		case "overScene":
			var board = new GameObject("stats").AddComponent<stats>();
			// Captions are prefixes: the stats script appends the stored value, as in "Score: 12".
			board.hiscore = Text("hiscore", "Hi Score: ");
			board.score = Text("score", "Score: ");
			board.maxcoyhotskilled = Text("maxcoyhotskilled", "Max Coyhots Killed: ");
			board.level = Text("level", "Rank: ");
			board.totalcoyhotskilled = Text("totalcoyhotskilled", "Total Coyhots Killed: ");
			break;
		}
	}

	// Where button n of a selection screen stands, on screen and in the world.
	public static float ButtonX (int n) {

		// For n = 1, 2, 3 this gives -3, 0 and 3. The buttons are 2 wide, so 1 unit of gap lies
		// between them.
		return (n - 2) * 3;
	}

	private static void Match () {

		MainCamera();
		var game = new GameObject("GameController").AddComponent<GameController>();
		game.coyhot = Prefab("coyhot", "Enemy");
		game.coyhot.AddComponent<Collider>();
		game.coyhot.AddComponent<Rigidbody>();
		var hit = game.coyhot.AddComponent<CoyHotHit>();
		hit.EnemyBurning = Prefab("flame", "Untagged");
		hit.EnemyBurning.AddComponent<CoyHotFireDestroyBurningFlame>();
		hit.burnSpawn = game.coyhot.transform;
		// One explosion prefab serves both the controller and the hit script.
		game.BigExplosion = hit.BigExplosion = Prefab("BigExplosion", "Untagged");
		game.BigExplosion.AddComponent<AudioSource>();
		game.BigExplosion.AddComponent<explosionSound>().anycliptoplayonstart = hit.bigexplosionclip = Clip("bigexplosion");
		game.peterling = Ship("peterling");
		game.denapes = Ship("denapes");
		game.teimo = Ship("teimo");
		game.city = new GameObject("city");
		// The city's box spans x -10 to 10, y -5 to 5 and z 25 to 35, all inside the spawn box
		// below, so some spawn spots are blocked.
		game.city.transform.position = new Vector3(0, 0, 30);
		game.city.AddComponent<Collider>().size = new Vector3(20, 10, 10);
		game.pauseGui = new GameObject("pauseGui");
		game.lights = new GameObject("lights");
		game.scoreText = Text("scoreText", "");
		game.enemiesKilledText = Text("enemiesKilledText", "");
		game.playerHealthText = Text("playerHealthText", "");
		// Enemies appear in a box ahead of the ship, which holds the city.
		game.x1 = -20;
		game.x2 = 20;
		game.y1 = -5;
		game.y2 = 5;
		game.z1 = 10;
		game.z2 = 50;
		// The tests count on at most 5 enemies in the city and 3 in the forest, and on one spawn
		// every two 0.25 s frames.
		game.spawnDelay = 0.5f;
		game.totalEnemiesAllowed = 5;
		game.spawndelayforest = 1;
		game.totalenemiesallowedinforest = 3;
		for (int i = 0; i < touchButtons.Length; i++) {
			var button = new GameObject(touchButtons[i]);
			button.tag = touchButtons[i];
			var image = button.AddComponent<GUITexture>();
			image.pixelInset = new Rect(i * 100, 0, 100, 100);
			button.AddComponent<Touchbuttons>().touchbutton = image;
		}
	}

	private static void MainCamera () {

		var camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
	}

	private static GameObject Button (string tag, float x) {

		var button = new GameObject(tag);
		button.tag = tag;
		button.transform.position = new Vector3(x, 0, 0);
		// Button n takes clicks from ButtonX(n) - 1 to ButtonX(n) + 1, so x 10 hits none.
		button.AddComponent<Collider>().size = new Vector3(2, 2, 1);
		return button;
	}

	// Inactive, so that it doesn't run; Instantiate makes active copies.
	private static GameObject Prefab (string name, string tag) {

		var prefab = new GameObject(name);
		prefab.tag = tag;
		prefab.SetActive(false);
		return prefab;
	}

	// Its engine sound plays from the start, as Play On Awake does.
	private static GameObject Ship (string name) {

		var ship = Prefab(name, "Player");
		ship.AddComponent<Collider>().size = new Vector3(2, 1, 3);
		ship.AddComponent<MeshRenderer>();
		ship.AddComponent<AudioSource>().Play();
		ship.AddComponent<PlayerController>();
		return ship;
	}

	private static GUIText Text (string name, string caption) {

		var text = new GameObject(name).AddComponent<GUIText>();
		text.text = caption;
		return text;
	}

	// A blank full-screen image.
	private static void Image<T> (string name) where T : LoadingScreen, new() {

		var image = new GameObject(name);
		image.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 1280, 720);
		image.AddComponent<T>();
	}

	private static AudioClip Clip (string name) {

		var clip = new AudioClip();
		// This name is what a played sound logs, as in "Sound: click".
		clip.name = name;
		return clip;
	}
}
