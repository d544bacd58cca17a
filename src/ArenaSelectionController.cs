using UnityEngine;

public class ArenaSelectionController : MonoBehaviour {

	private static string selectedLevel;
	public GameObject arena1;
	public GameObject arena2;
	public GameObject arena3;
	private AudioSource source;
	public AudioClip buttonClick;
	
	void Start () {

		// Defaults to city so a saved choice exists even if no arena is clicked.
		selectedLevel = "city";
		PlayerPrefs.SetString("selectedLevel",selectedLevel);
	}
	
	void Awake(){
		
		source = Camera.main.gameObject.GetComponent<AudioSource>(); //Retrieving game object with attached audio component
	}

	void Update () {

		// Checks release rather than press, so a click fires once per button.
		if(Input.GetMouseButtonUp(0) || Input.GetMouseButtonUp(1)){		//Left or right button click on the mouse
			
			RaycastHit hit;
			Vector3 mousePosition = Input.mousePosition;//We are getting the mouse position
			Ray ray = Camera.main.ScreenPointToRay(mousePosition);//We convert the position into a ray from the camera
			
			if(Physics.Raycast(ray,out hit)){	//Checking if ray hits collider
				
				// Click sound plays for any collider hit, not only arena buttons.
				source.PlayOneShot(buttonClick); //Confirmation that a button was clicked
				
				if(hit.collider != null && hit.collider.gameObject.tag == "arena1"){	// We are checking if an arena1 button was clicked
					
					// Saved before the load so the ship selection scene and later scenes can read
					// it.
					PlayerPrefs.SetString("selectedLevel","city");
					LoadingScreen.show();
					Application.LoadLevel("shipSelection");	//Loading player's ship selector
				}

				if(hit.collider != null && hit.collider.gameObject.tag == "arena2"){	// We are checking if an arena2 button was clicked

					PlayerPrefs.SetString("selectedLevel","forest");
					LoadingScreen.show();
					Application.LoadLevel("shipSelection");	//Loading player's ship selector
				}

				if(hit.collider != null && hit.collider.gameObject.tag == "arena3"){	// We are checking if an arena3 button was clicked
					
					PlayerPrefs.SetString("selectedLevel","space");
					LoadingScreen.show();
					Application.LoadLevel("shipSelection");	//Loading player's ship selector
				}



			}
		}
	}
}
