using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

/// Setting up the Google play services for Mainmenu scene
public class testGPGMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Activate makes Play Games the Social platform, so it must precede Authenticate.
		PlayGamesPlatform.Activate();
		
		// We have to authenticate Google play services
		Social.localUser.Authenticate((bool success) => {
			// no need to do anything here for now....
			
		});
		
	}
}
