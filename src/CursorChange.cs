/*
 * Hides the operating system's mouse cursor once, when this component starts running.
 */
using UnityEngine;

public class CursorChange : MonoBehaviour {

	public Vector2 mouse;
	public Texture2D cursor;
	private int w = 32;
	private int h = 32;
	
	void Start () {
	
		Screen.showCursor = false;
	}

	void Update () {
		
	}

	void OnGUI(){

	}
}
