using UnityEngine;

public class MenuButtonZoomHighlight : MonoBehaviour {

	public AudioSource source;
	public AudioClip buttonSound;//Declaring button highlight audio file
	public AudioClip buttonClick;//Declaring button click audio file
	
	void Awake(){
		
		// Requires an AudioSource on the main camera.
		source = Camera.main.gameObject.GetComponent<AudioSource>();
	}

	void OnMouseEnter(){

		transform.position = new Vector3(transform.position.x, transform.position.y,
		                                   transform.position.z - 1);	//Button moved one unit closer to highlight it
		source.PlayOneShot(buttonSound);//This is the audio when a user target a button
		
	}
	
	void OnMouseExit(){
		
		// Mirrors the one-unit move in OnMouseEnter so the button returns to its start depth.
		transform.position = new Vector3(transform.position.x, transform.position.y,
		                                 transform.position.z + 1); // Back to the original position
	}
}
