using UnityEngine;
using UnityEngine.SocialPlatforms;

public class displayleaderachiieve : MonoBehaviour {
	
	public GameObject leaderachieve;
	// Use this for initialization
	void Start () {
			
	}
	
	// Update is called once per frame
	void Update () {
		// Rechecked every frame so the controls appear as soon as sign-in completes.
		if (!Social.localUser.authenticated) { 
			leaderachieve.SetActive(false);

		} else {
			leaderachieve.SetActive(true);
		}
	}
}
