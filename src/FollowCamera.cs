using UnityEngine;

/// <summary>
/// Camera component with empty Start and Update, so it does nothing each frame.
/// </summary>
public class  FollowCamera : MonoBehaviour{

	// Use this for initialization
	void  Start (){
	
	}
	
	// Update is called once per frame
	void  Update (){
	
	}
  
}
