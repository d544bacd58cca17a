using UnityEngine;

public class CoyHotFireDestroyBurningFlame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Delayed destroy leaves the flame burning for two seconds before removal.
		Destroy(gameObject, 2);//Ensures this flame is destroyed after 2 seconds of burning time
	}
}
