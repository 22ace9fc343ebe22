/*
 * Every frame, sets this object's x and y scale to the camera's orthographic size.
 */
using UnityEngine;

public class PomerajSeKaoKamera : MonoBehaviour {
	public Camera Kamera;
		
	void  Start (){
	}
	
	void  Update (){
		transform.localScale=new Vector3(Kamera.orthographicSize,Kamera.orthographicSize,1);
	}
	
	void  FixedUpdate (){
	}
}
