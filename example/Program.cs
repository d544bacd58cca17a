using System;
using GooglePlayGames;
using UnityEngine;

/// <summary>
/// The start: does Unity's part for one game, played as a player would, on the Unity stand-in.
/// Usage: dotnet run --project example -- ARENA SHIP (each 1 to 3).
/// </summary>
public static class Program {

	public static int Main (string[] args) {

		int arena, ship;
		if (args.Length != 2 || !int.TryParse(args[0], out arena) || !int.TryParse(args[1], out ship)) {
			Console.WriteLine("usage: dotnet run --project example -- ARENA SHIP   (each 1 to 3)");
			return 2;
		}
		Host.sceneBuilder = level => {
			Console.WriteLine("== scene " + level);
			Scenes.Build(level);
		};
		Host.Start("splash");
		while (Application.loadedLevelName == "splash")
			Frame();
		Frame();
		var play = GameObject.Find("play");
		play.SendMessage("OnMouseEnter", null);
		Frame();
		play.SendMessage("OnMouseExit", null);
		Frame();
		// The main menu's play button is not among the sources, so the arena screen is opened here.
		Application.LoadLevel("arenaSelection");
		Frame();
		if (!Click(arena) || !Click(ship))
			return 1;

		while (GameObject.FindGameObjectsWithTag("Enemy").Length < 3)
			Frame();
		var player = GameObject.FindGameObjectsWithTag("Player")[0];
		Console.WriteLine("Flying " + player.name);
		Hud();
		var enemies = GameObject.FindGameObjectsWithTag("Enemy");
		Hit(enemies[0], Tagged("Shots"));
		Hit(enemies[1], Tagged("Shots"));
		Hit(enemies[2], Tagged("Shots2"));
		Frame();
		Hud();

		Touch("fire1", TouchPhase.Began);
		Touch("fire1", TouchPhase.Ended);
		for (int i = 0; i < 2; i++) {
			Input.Release(KeyCode.Escape);
			Frame();
			Console.WriteLine("Escape: paused " + GameController.paused + ", time scale " + Time.timeScale
				+ ", ship sound playing " + player.GetComponent<AudioSource>().isPlaying);
		}

		for (int i = 1; Application.loadedLevelName != "overScene"; i++) {
			foreach (var enemy in GameObject.FindGameObjectsWithTag("Enemy"))
				Hit(enemy, player);
			if (i % 40 == 0)
				Hud();
			Frame();
		}
		Frame();
		foreach (var name in new[] { "hiscore", "score", "maxcoyhotskilled", "level", "totalcoyhotskilled" })
			Console.WriteLine(GameObject.Find(name).GetComponent<GUIText>().text);
		var games = (PlayGamesPlatform)Social.Active;
		foreach (var achievement in games.achievements)
			Console.WriteLine("Play Games achievement " + achievement.Key + ": " + achievement.Value + "%");
		foreach (var best in games.bestScores)
			Console.WriteLine("Play Games best on " + best.Key + ": " + best.Value);
		return 0;
	}

	private static void Frame () {

		Host.Frame(0.1f);
	}

	// Clicks button n of a selection screen; any other n clicks beside the buttons.
	private static bool Click (int n) {

		string screen = Application.loadedLevelName;
		Input.mousePosition = new Vector3(n >= 1 && n <= 3 ? Scenes.ButtonX(n) : 10, 0, 0);
		Input.Release(0);
		Frame();
		if (Application.loadedLevelName != screen)
			return true;
		Console.WriteLine("A click beside the buttons does nothing: the game stays on " + screen + ".");
		return false;
	}

	// The host delivers a collision of the enemy with the other object (the tests use it too).
	public static void Hit (GameObject enemy, GameObject other) {

		var collision = new Collision();
		collision.gameObject = other;
		collision.contacts = new[] { new ContactPoint() };
		collision.contacts[0].point = enemy.transform.position;
		collision.contacts[0].normal = Vector3.up;
		enemy.SendMessage("OnCollisionEnter", collision);
	}

	// A shot or another object that hits an enemy, known by its tag.
	public static GameObject Tagged (string tag) {

		var other = new GameObject(tag);
		other.tag = tag;
		return other;
	}

	private static void Touch (string button, TouchPhase phase) {

		var touch = new Touch();
		touch.position = new Vector2(Array.IndexOf(Scenes.touchButtons, button) * 100 + 50, 50);
		touch.phase = phase;
		Input.touches = new[] { touch };
		Frame();
		Console.WriteLine("Touch " + phase + " on " + button + ": fire1 " + Touchbuttons.fire1);
	}

	private static void Hud () {

		foreach (var name in new[] { "scoreText", "enemiesKilledText", "playerHealthText" })
			Console.Write(GameObject.Find(name).GetComponent<GUIText>().text + "   ");
		Console.WriteLine();
	}
}
