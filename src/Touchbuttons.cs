/*
 * Turns touches on one GUITexture into a static flag, chosen by the tag of the texture's
 * GameObject, so other scripts can poll button states. A touch that begins over the button claims
 * it by finger id, and the flag stays set until that finger ends or cancels, even after sliding
 * off the texture.
 */
using UnityEngine;

public class Touchbuttons : MonoBehaviour {

	public GUITexture touchbutton ;
	private int finger = -1;//The finger holding this button, which releases it wherever it lifts
	/// <summary>
	/// Static, so shared by every Touchbuttons instance; buttons with the same tag set and clear
	/// the same flag.
	/// </summary>
	public static bool fire1;
	public static bool fire2;
	public static bool redboost;
	public static bool backcam;
	public static bool resetrot;
	
	// Update is called once per frame
	void Update () {

		foreach (Touch touch in Input.touches) { 
			// Matching the stored finger id keeps a held touch tracked after it leaves the
			// texture, so its release is still seen.
			if( touchbutton.HitTest(touch.position) || touch.fingerId == finger ) { 
				//began
				if(touch.phase == TouchPhase.Began && touchbutton != null) {
					finger = touch.fingerId;
					if(touchbutton.gameObject.tag == "fire1") {
						fire1 = true ;
					}
					if(touchbutton.gameObject.tag == "fire2") {
						fire2 = true ;
					}
					if(touchbutton.gameObject.tag == "backcam") {
						backcam = true ;
					}
					if(touchbutton.gameObject.tag == "resetrot") {
						resetrot = true ;
					}
					if(touchbutton.gameObject.tag == "redboost") {
						redboost = true ;
					}
				}
				//ended
				if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
					if(touchbutton != null) {
						finger = -1;
						if(touchbutton.gameObject.tag == "fire1") {
							fire1 = false ;
						}
						if(touchbutton.gameObject.tag == "fire2") {
							fire2 = false ;
						}
						if(touchbutton.gameObject.tag == "backcam") {
							backcam = false ;
						}
						if(touchbutton.gameObject.tag == "resetrot") {
							resetrot = false ;
						}
						if(touchbutton.gameObject.tag == "redboost") {
							redboost = false ;
						}
					}
				}
			}
		}
	}
}
