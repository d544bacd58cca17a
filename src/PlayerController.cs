using UnityEngine;

/// <summary>
/// On each ship; the active ship's own audio is the shared source that pausing stops and resumes.
/// </summary>
public class PlayerController : MonoBehaviour {

	public static AudioSource source;

	// Runs when the ship first becomes active.
	void Start () {

		source = GetComponent<AudioSource>();
	}
}
