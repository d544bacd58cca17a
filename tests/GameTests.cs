/*
 * Runs the game's scripts scene by scene and checks what they leave in shared statics,
 * PlayerPrefs, scene objects and console output. Begin must come first in every test: it clears
 * the state the scripts share and starts the named level through Host. Frames then advances time
 * in steps of 0.25 seconds. Log captures console text, where the tests look for "Sound:" lines.
 * SignIn activates PlayGamesPlatform and authenticates, returning the platform whose achievements
 * and bestScores the tests read.
 */
using System;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

// One test a job, run through the scenes that the example's builder makes. The scripts share
// statics, so the tests of this one class run one at a time and each resets what it reads.
public class GameTests {

	private static void Begin (string level) {

		// Wipes stored keys so that selectedLevel, selectedShip, sound, level and the kill totals
		// start absent in each test.
		PlayerPrefs.DeleteAll();
		// Starts without a social platform, so only tests that call SignIn, or the menu's sign-in
		// script, get one.
		Social.Active = null;
		GameController.TotalcurrentEnemies = 0;
		GameController.paused = false;
		GameController.Score = 0;
		GameController.enemiesKilled = 0;
		Touchbuttons.fire1 = Touchbuttons.fire2 = Touchbuttons.redboost = Touchbuttons.backcam = Touchbuttons.resetrot = false;
		// The builder is set before Start so that Start can build the named level from it.
		Host.sceneBuilder = Scenes.Build;
		Host.Start(level);
	}

	/// <summary>
	/// Each frame is 0.25 seconds, so 8 frames make exactly 2 seconds; the splash and flame tests
	/// expect a change only on the ninth frame.
	/// </summary>
	private static void Frames (int count) {

		for (int i = 0; i < count; i++)
			Host.Frame(0.25f);
	}

	private static T Get<T> (string name) where T : Component {

		return GameObject.Find(name).GetComponent<T>();
	}

	/// <summary>
	/// Call after Begin, because Begin clears Social.Active. The empty callback ignores the result,
	/// and the tests read authentication state directly.
	/// </summary>
	private static PlayGamesPlatform SignIn () {

		var games = PlayGamesPlatform.Activate();
		Social.localUser.Authenticate(success => { });
		return games;
	}

	/// <summary>
	/// Console.Out is restored in finally, so an exception thrown by act cannot leave later tests
	/// writing into this test's writer.
	/// </summary>
	private static string Log (Action act) {

		var log = new StringWriter();
		var console = Console.Out;
		Console.SetOut(log);
		try {
			act();
		} finally {
			Console.SetOut(console);
		}
		return log.ToString();
	}

	/// <summary>
	/// Only x is set and y is zero. The return value is all console output from the single frame
	/// after the release, so callers can check for a click sound or for no output at all.
	/// </summary>
	private static string Click (float x) {

		Input.mousePosition = new Vector3(x, 0, 0);
		Input.Release(0);
		return Log(() => Frames(1));
	}

	private static GameObject[] Enemies () {

		return GameObject.FindGameObjectsWithTag("Enemy");
	}

	// Runs frames until count enemies live: a spawn attempt on a blocked spot makes none.
	private static GameObject[] Spawned (int count) {

		while (Enemies().Length < count)
			Frames(1);
		return Enemies();
	}

	[Fact]
	public void SplashWaitsThenShowsItsImageAndLoadsTheMenu () {

		Begin("splash");
		// The image is fetched before any frame runs, while the splash scene is still loaded.
		var image = Get<GUITexture>("splashScreen");
		Frames(8);
		Assert.False(Screen.showCursor);
		Assert.False(image.enabled);
		Assert.Equal("splash", Application.loadedLevelName);
		Frames(1);
		Assert.True(image.enabled);
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void MainMenuShowsLeaderboardsOnceSignedIn () {

		Begin("mainMenu");
		var leaderachieve = GameObject.Find("leaderachieve");
		var signIn = Get<testGPGMenu>("GPG");
		// With sign-in disabled for one frame, the leaderboard panel is expected to stay hidden;
		// re-enabling it should activate the platform and show the panel on the next frame.
		signIn.enabled = false;
		Frames(1);
		Assert.False(leaderachieve.activeSelf);
		signIn.enabled = true;
		Frames(1);
		Assert.IsType<PlayGamesPlatform>(Social.Active);
		Assert.True(Social.localUser.authenticated);
		Assert.True(leaderachieve.activeSelf);
	}

	[Fact]
	public void MenuButtonZoomsOnHover () {

		Begin("mainMenu");
		Frames(1);
		var button = GameObject.Find("play");
		// Entering should play the highlight sound and move the button to z -1; exiting should
		// move it back to z 0.
		Assert.Contains("Sound: highlight", Log(() => button.SendMessage("OnMouseEnter", null)));
		Assert.Equal(-1, button.transform.position.z);
		button.SendMessage("OnMouseExit", null);
		Assert.Equal(0, button.transform.position.z);
	}

	[Fact]
	public void ArenaClickStoresTheArenaAndLoadsShipSelection () {

		Begin("arenaSelection");
		var image = Get<GUITexture>("loadingScreen");
		// The first frame is expected to store "city" as the default arena.
		Frames(1);
		Assert.Equal("city", PlayerPrefs.GetString("selectedLevel"));
		// x 10 is expected to hit no button: there is no output and the scene does not change.
		Assert.Equal("", Click(10));
		Assert.Equal("arenaSelection", Application.loadedLevelName);
		Assert.Contains("Sound: click", Click(Scenes.ButtonX(2)));
		Assert.Equal("forest", PlayerPrefs.GetString("selectedLevel"));
		Assert.True(image.enabled);
		Assert.Equal("shipSelection", Application.loadedLevelName);
	}

	[Fact]
	public void ShipClickStoresTheShipAndLoadsTheArena () {

		Begin("shipSelection");
		// The arena is stored before the first frame so that the click on ship 3 should load
		// forest.
		PlayerPrefs.SetString("selectedLevel", "forest");
		Frames(1);
		Click(Scenes.ButtonX(3));
		Assert.Equal(3, PlayerPrefs.GetInt("selectedShip"));
		Assert.Equal("forest", Application.loadedLevelName);
		var game = Get<GameController>("GameController");
		Frames(1);
		Assert.True(game.teimo.activeSelf);
		Assert.False(game.peterling.activeSelf);

		PlayerPrefs.SetInt("selectedShip", 7);
		// Host.Start is called here instead of Begin, so the stored prefs survive. Ship 7 is
		// expected to show peterling.
		Host.Start("city");
		game = Get<GameController>("GameController");
		Frames(1);
		Assert.True(game.peterling.activeSelf);
	}

	[Fact]
	public void SpawningKeepsToTheLimitsAndAvoidsBlockedSpots () {

		Begin("city");
		Get<GameController>("GameController").z1 = Get<GameController>("GameController").z2 = 45;	// clear of the city
		Frames(1);
		// One enemy should appear on the first frame and no second one on the next frame; after
		// 100 more frames the count should be 5.
		Assert.Single(Enemies());
		Frames(1);
		Assert.Single(Enemies());
		Frames(100);
		Assert.Equal(5, Enemies().Length);

		foreach (var level in new[] { "city", "forest" }) {
			Begin(level);
			var game = Get<GameController>("GameController");
			// This collapses the spawn area to one point at the city's z. City is expected to
			// spawn nothing there and forest to spawn 3.
			game.x1 = game.x2 = game.y1 = game.y2 = 0;
			game.z1 = game.z2 = game.city.transform.position.z;
			Frames(100);
			Assert.Equal(level == "forest" ? 3 : 0, Enemies().Length);
		}
	}

	[Fact]
	public void HitsScoreCountAndBurn () {

		Begin("city");
		// Four enemies are waited for so that each kind of hit has its own target.
		var enemies = Spawned(4).Take(4).ToArray();
		// Expected scoring: Shots gives 10 and Shots2 gives 20, EnemyShots gives no points but
		// leaves a flame, and the peterling collision gives 1 point and costs 1 hull. The match
		// kill count ends at 3, while the stored lifetime total ends at 2.
		Program.Hit(enemies[0], Program.Tagged("Shots"));
		Assert.Equal(10, GameController.Score);
		Assert.Equal(1, GameController.enemiesKilled);
		Program.Hit(enemies[1], Program.Tagged("Shots2"));
		Assert.Equal(30, GameController.Score);
		Program.Hit(enemies[2], Program.Tagged("EnemyShots"));
		Assert.Equal(30, GameController.Score);
		Assert.Equal(2, GameController.enemiesKilled);
		Assert.NotNull(GameObject.Find("flame(Clone)"));
		Program.Hit(enemies[3], Get<GameController>("GameController").peterling);
		Assert.Equal(31, GameController.Score);
		Assert.Equal(99, GameController.playerHealth);
		Assert.Equal(3, GameController.enemiesKilled);
		Assert.Equal(2, PlayerPrefs.GetInt("totalcoyhotskilled"));
		// After one frame, none of the four hit enemies should remain.
		Frames(1);
		Assert.Empty(Enemies().Intersect(enemies));
	}

	[Fact]
	public void FlameBurnsForTwoSeconds () {

		Begin("city");
		Program.Hit(Spawned(1)[0], Program.Tagged("Enemy"));
		Frames(8);
		Assert.NotNull(GameObject.Find("flame(Clone)"));
		Frames(1);
		Assert.Null(GameObject.Find("flame(Clone)"));
	}

	[Fact]
	public void ExplosionSoundFollowsTheSetting () {

		Begin("city");
		// Two enemies are spawned so that one is still left for the second hit after the sound
		// setting changes.
		Program.Hit(Spawned(2)[0], Program.Tagged("Shots"));
		Assert.Contains("Sound: bigexplosion", Log(() => Frames(1)));
		// With sound set to 1, no "Sound" line at all is expected.
		PlayerPrefs.SetInt("sound", 1);
		Program.Hit(Enemies()[0], Program.Tagged("Shots"));
		Assert.DoesNotContain("Sound", Log(() => Frames(1)));
	}

	[Theory]
	[InlineData(99, 1)]
	[InlineData(100, 2)]
	[InlineData(200, 3)]
	[InlineData(500, 4)]
	[InlineData(1000, 5)]
	[InlineData(1500, 6)]
	[InlineData(2999, 7)]
	[InlineData(3000, 7)]
	public void RankFollowsLifetimeKills (int kills, int rank) {

		// Expected ranks: 99 kills give rank 1, 100 give 2, 200 give 3, 500 give 4, 1000 give 5,
		// 1500 give 6, and both 2999 and 3000 give 7. Each rank's achievement should be at 100.
		Begin("city");
		var games = SignIn();
		PlayerPrefs.SetInt("totalcoyhotskilled", kills);
		Frames(2);
		Assert.Equal(rank, PlayerPrefs.GetInt("level"));
		Assert.Equal(100.0, games.achievements["ACHIEVEMENT_ID_" + rank]);
	}

	[Fact]
	public void HudShowsTheMatchAndKeepsTheHighScore () {

		Begin("city");
		// One frame runs first so that the values set below are the ones the next frame shows.
		Frames(1);
		GameController.Score = 30;
		GameController.enemiesKilled = 3;
		GameController.playerHealth = 11;
		Frames(1);
		Assert.Equal("Score: 30", Get<GUIText>("scoreText").text);
		Assert.Equal("Coyhots Killed: 3", Get<GUIText>("enemiesKilledText").text);
		Assert.Equal("Ship Hull: 11", Get<GUIText>("playerHealthText").text);
		Assert.NotEqual(Color.red, Get<GUIText>("playerHealthText").color);
		// The lower values check that the hi score and max kills keep 30 and 3, and that a hull of
		// 10 turns the text red where 11 did not.
		GameController.Score = 5;
		GameController.enemiesKilled = 1;
		GameController.playerHealth = 10;
		Frames(1);
		Assert.Equal(30, PlayerPrefs.GetInt("hiscore"));
		Assert.Equal(3, PlayerPrefs.GetInt("maxenemieskilled"));
		Assert.Equal(Color.red, Get<GUIText>("playerHealthText").color);
	}

	[Fact]
	public void EscapePausesAndResumes () {

		Begin("city");
		var game = Get<GameController>("GameController");
		Frames(2);
		var sound = game.peterling.GetComponent<AudioSource>();
		// The first Escape should pause: time scale 0, pause panel shown, lights off and ship
		// sound stopped. The second Escape should undo all four.
		for (int i = 0; i < 2; i++) {
			bool pausing = i == 0;
			Input.Release(KeyCode.Escape);
			Frames(1);
			Assert.Equal(pausing ? 0 : 1, Time.timeScale);
			Assert.Equal(pausing, game.pauseGui.activeSelf);
			Assert.Equal(!pausing, game.lights.activeSelf);
			Assert.Equal(!pausing, sound.isPlaying);
		}
	}

	[Fact]
	public void GameOverExplodesReportsAndLoadsTheStats () {

		Begin("city");
		var games = SignIn();
		var game = Get<GameController>("GameController");
		Frames(2);
		GameController.Score = 25;
		Frames(1);
		GameController.playerHealth = 0;
		// Update is sent directly so that the explosion and leaderboard reports can be checked
		// before the next frame loads the stats scene.
		game.gameObject.SendMessage("Update", null);
		Assert.False(game.peterling.GetComponent<MeshRenderer>().enabled);
		Assert.NotNull(GameObject.Find("BigExplosion(Clone)"));
		// Leaderboard 1 is expected to get 1 and leaderboard 2 the score of 25.
		Assert.Equal(1, games.bestScores["LEADERBOARD_ID_1"]);
		Assert.Equal(25, games.bestScores["LEADERBOARD_ID_2"]);
		Frames(1);
		Assert.Equal("overScene", Application.loadedLevelName);
	}

	[Fact]
	public void StatsAppendStoredValuesToCaptions () {

		Begin("overScene");
		// The static score is 12 and the stored score is 40. The test expects the caption to show
		// 12, and the hi score to show and store 40.
		GameController.Score = 12;
		PlayerPrefs.SetInt("score", 40);
		PlayerPrefs.SetInt("level", 3);
		Frames(1);
		Assert.Equal("Score: 12", Get<GUIText>("score").text);
		Assert.Equal("Hi Score: 40", Get<GUIText>("hiscore").text);
		Assert.Equal("Rank: 3", Get<GUIText>("level").text);
		Assert.Equal("Max Coyhots Killed: 0", Get<GUIText>("maxcoyhotskilled").text);
		Assert.Equal(40, PlayerPrefs.GetInt("hiscore"));
		// The max kills key should be created even though it was never set, with a caption of 0.
		Assert.True(PlayerPrefs.HasKey("maxenemieskilled"));
		Assert.True(Screen.showCursor);
	}

	[Fact]
	public void TouchButtonsFollowTouches () {

		Begin("city");
		var touch = new Touch();
		// A touch at y 300 is expected to press no button; at (50, 50) it should press only fire1.
		touch.position = new Vector2(50, 300);
		touch.phase = TouchPhase.Began;
		Input.touches = new[] { touch };
		Frames(1);
		Assert.False(Touchbuttons.fire1 || Touchbuttons.fire2 || Touchbuttons.redboost || Touchbuttons.backcam || Touchbuttons.resetrot);
		touch.position = new Vector2(50, 50);
		Input.touches = new[] { touch };
		Frames(1);
		Assert.True(Touchbuttons.fire1);
		Assert.False(Touchbuttons.fire2);
		touch.position = new Vector2(50, 300);	// the finger slid off the button
		// Ending the touch should clear fire1 even though it ends off the button.
		touch.phase = TouchPhase.Ended;
		Input.touches = new[] { touch };
		Frames(1);
		Assert.False(Touchbuttons.fire1);
	}
}
