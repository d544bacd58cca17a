/*
 * Picks an AudioSource and plays the start clip once when the saved "sound" setting is 0. With
 * bigexplosiononly assigned it prefers the main camera's source and falls back to the object's
 * own.
 */
using UnityEngine;

public class explosionSound : MonoBehaviour {

	public AudioSource source;
	public AudioClip anycliptoplayonstart ;
	public AudioClip bigexplosiononly;

	void Awake () {

		if(bigexplosiononly != null) {
			if(Camera.main != null) {
				source = Camera.main.GetComponent<AudioSource> ();
			}
			else {
				source = gameObject.GetComponent<AudioSource> ();
			}
		}
		else {
			source = gameObject.GetComponent<AudioSource> ();
		}
	}
	// Use this for initialization
	void Start () {
	
		// Repeats Awake's choice so the source reflects Camera.main as of Start.
		if(bigexplosiononly != null) {
			if(Camera.main != null) {
				source = Camera.main.GetComponent<AudioSource> ();
			}
			else {
				source = gameObject.GetComponent<AudioSource> ();
			}
		}
		else {
			source = gameObject.GetComponent<AudioSource> ();
		}

		if (PlayerPrefs.GetInt ("sound") == 0) {
			source.PlayOneShot (anycliptoplayonstart);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
