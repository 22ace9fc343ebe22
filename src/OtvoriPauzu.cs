/*
 * Opens the pause panel Dete. Escape, P, or a full click on PauzaDugme6 sets timeScale to 0, moves
 * this object to the camera's x and activates the panel. The keys work only while the tutorial and
 * the panel are hidden and timeScale is above 0.1, so pressing again while paused does nothing.
 */
using UnityEngine;

public class OtvoriPauzu : MonoBehaviour {
	string rez;

	public GameObject Dete;

	public GameObject TutorijalWebPlayer;
	public GameObject BrusCeo;
	
	bool boolzareklame;
	public static bool boolFaceGPlusTwit=false;
	
	
	void  Start (){


	}
	
	void  Update (){
		if(Input.GetKeyUp(KeyCode.Escape)&&!TutorijalWebPlayer.activeInHierarchy&&!Dete.activeInHierarchy &&Time.timeScale>0.1f ){
			Time.timeScale = 0;
			transform.position = new Vector3(Camera.main.transform.position.x,transform.position.y,transform.position.z);
			// The key paths tell BrusCeo it is out of play; the button path below does not send
			// this message.
			BrusCeo.SendMessage("NijeUIgri");
			Dete.SetActive(true);
		}
		if(Input.GetKeyUp(KeyCode.P)&&!TutorijalWebPlayer.activeInHierarchy&&!Dete.activeInHierarchy &&Time.timeScale>0.1f ){
			Time.timeScale = 0;
			transform.position = new Vector3(Camera.main.transform.position.x,transform.position.y,transform.position.z);
			BrusCeo.SendMessage("NijeUIgri");
			Dete.SetActive(true);
		}
		if(Input.GetMouseButtonDown(0)){
			rez=RaycastFunct(Input.mousePosition);
		}
		else if(Input.GetMouseButtonUp(0)&&rez!=string.Empty){
			string trenrez=RaycastFunct(Input.mousePosition);
			
			if(rez==trenrez){
				if(trenrez=="PauzaDugme6"){
					Time.timeScale = 0;
					transform.position = new Vector3(Camera.main.transform.position.x,transform.position.y,transform.position.z);
					Dete.SetActive(true);
				}
			}
		}
	}
	/// <summary>
	/// Plays DugmeScaleUp forward when Onoff is 1. Any other value plays it backward from its end.
	/// Only PauzaDugme6 is affected.
	/// </summary>
	void AnimateButton(GameObject btn,int Onoff){
		if(btn.name=="PauzaDugme6"){

			if(Onoff==1){
				btn.animation["DugmeScaleUp"].speed=1;
				btn.animation.Play("DugmeScaleUp");
			}	
			else{
				btn.animation["DugmeScaleUp"].speed=-1;
				btn.animation["DugmeScaleUp"].normalizedTime=1;
				btn.animation.Play("DugmeScaleUp");
				
			}	

		}
		
	}
	string RaycastFunct(Vector3 tach){
		RaycastHit hit;
		Ray ray=Camera.main.ScreenPointToRay(tach+Vector3.forward*4.71f);
		if(Physics.Raycast(ray,out hit,30)){
			return hit.transform.name;
		}
		return string.Empty;
	}
	
	
}
