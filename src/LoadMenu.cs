/*
 * Hides the cursor, waits splashTime seconds in a coroutine, then calls SplashScreen.show and
 * loads the mainMenu scene.
 */
using UnityEngine;
using System.Collections;

public class LoadMenu : MonoBehaviour {

	public float splashTime;
    
    // Use this for initialization
    IEnumerator Start () {
        Screen.showCursor = false;
        yield return new WaitForSeconds(splashTime);
        SplashScreen.show();
        Application.LoadLevel("mainMenu");
    }
}
