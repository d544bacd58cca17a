/*
 * Unlocks the cursor and appends saved statistics to the text of a results screen's labels. Each
 * of four PlayerPrefs keys is shown if present; if missing and its label is assigned, it is first
 * seeded (totalcoyhotskilled 0, level 1, maxenemieskilled 0, hiscore from score). The
 * maxcoyhotskilled label reads the maxenemieskilled key, and the current score comes from
 * GameController.Score.
 */
using UnityEngine;

public class stats : MonoBehaviour {

	public GUIText hiscore;
	public GUIText score;
	public GUIText maxcoyhotskilled;
	public GUIText level;
	public GUIText totalcoyhotskilled;

	// Use this for initialization
	void Start () {

		Screen.showCursor = true ;
		Screen.lockCursor = false ;

		if (score != null) {
			// Appends to the label's existing prefix text, so "Score: " plus 120 shows "Score:
			// 120".
			score.text = score.text + GameController.Score;
		}

		//=========
		if (PlayerPrefs.HasKey ("totalcoyhotskilled")) {
			if(totalcoyhotskilled != null) {
			totalcoyhotskilled.text = totalcoyhotskilled.text + PlayerPrefs.GetInt("totalcoyhotskilled");
			}
		}
		else {
			if (totalcoyhotskilled != null ) {
				PlayerPrefs.SetInt("totalcoyhotskilled", 0);
				totalcoyhotskilled.text = totalcoyhotskilled.text + PlayerPrefs.GetInt("totalcoyhotskilled");
			}
		}


		//=========
		if (PlayerPrefs.HasKey ("level")) {
			if(level != null) {
				level.text = level.text + PlayerPrefs.GetInt("level");
			}
		}
		else {
			if ( level != null ) {
				PlayerPrefs.SetInt("level", 1);
				level.text = level.text + PlayerPrefs.GetInt("level");
			}
		}

		//=========
		if (PlayerPrefs.HasKey ("maxenemieskilled")) {
			if(maxcoyhotskilled != null) {
				maxcoyhotskilled.text = maxcoyhotskilled.text + PlayerPrefs.GetInt("maxenemieskilled");
			}
		}
		else {
			if (maxcoyhotskilled != null) {
				PlayerPrefs.SetInt("maxenemieskilled", 0);
				maxcoyhotskilled.text = maxcoyhotskilled.text + PlayerPrefs.GetInt("maxenemieskilled");
			}
		}
		//=========
		if (PlayerPrefs.HasKey ("hiscore")) {
			if(hiscore != null) {
				hiscore.text = hiscore.text + PlayerPrefs.GetInt("hiscore");
			}
		}
		else {
			if(hiscore != null) {
				// With no saved hiscore, the stored score becomes the first one; GetInt returns 0
				// when "score" is also absent.
				PlayerPrefs.SetInt("hiscore", PlayerPrefs.GetInt("score"));
				hiscore.text = hiscore.text + PlayerPrefs.GetInt("hiscore");
			}
		}
		
	}
	
	// Update is called once per frame
	void Update () {

	}
}
