using UnityEngine;

/// <summary>
/// Full-screen image in each scene that loads another: hidden when the scene starts and shown by
/// show() so the player sees it while the next scene loads.
/// </summary>
public class LoadingScreen : MonoBehaviour {

	private static LoadingScreen current;//The screen of the scene now running

	void Awake () {

		current = this;
		GetComponent<GUITexture>().enabled = false;//Hidden until the next scene is loaded
	}

	public static void show () {

		current.GetComponent<GUITexture>().enabled = true;//Image stays up while the next scene loads
	}
}
