using UnityEngine;

public class ShipSelectionController : MonoBehaviour {

	public GameObject ship1;
	public GameObject ship2;
	public GameObject ship3;
	private AudioSource source;
	public AudioClip buttonClick;
	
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
				
				source.PlayOneShot(buttonClick); //Confirmation that a button was clicked
				
				for(int ship = 1; ship <= 3; ship++){
					
					if(hit.collider != null && hit.collider.gameObject.tag == "ship" + ship){	// We are checking which ship button was clicked
						
						// Read by GameController in the arena chosen before this scene.
						PlayerPrefs.SetInt("selectedShip",ship);
						LoadingScreen.show();
						Application.LoadLevel(PlayerPrefs.GetString("selectedLevel"));	//Loading the chosen arena
					}
				}
			}
		}
	}
}
