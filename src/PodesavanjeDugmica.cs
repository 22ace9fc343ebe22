/*
 * Lets the player drag on-screen controls to new places. A press on any named collider other than
 * OK or Pauza picks that object up. Each frame it moves toward the pointer's world position by at
 * most 0.5 units. On release, its local x and y are stored under Sirina and Visina plus its name.
 * Pressing OK writes PlayerPrefs to disk.
 */
using UnityEngine;

public class PodesavanjeDugmica : MonoBehaviour {
	string rez;
    bool Pomeraj;
    public Transform Deo;
    Vector3 StartnaPozicija;
    Vector3 StartnaMish;
    Vector3 TrenutnaPozicija;
    Vector3 NovaTrenutnaPozicija;
    string pomerajSta=string.Empty;

    void  Start (){
        
    
    }
    
    void  Update (){
    	if(Input.GetMouseButtonDown(0)){
			rez=RaycastFunct(Input.mousePosition);
			if(rez!=string.Empty&&rez!="OK"&&rez!="Pauza"){
				pomerajSta=rez;
				Deo=GameObject.Find(rez).transform;
				StartnaPozicija=Deo.position;
				StartnaMish=Input.mousePosition;
				
				
				
				Debug.Log(rez);
				Pomeraj=true;
				
				Debug.Log(Camera.main.ScreenToWorldPoint(Input.mousePosition));
			}
			else if(rez=="OK"){
				PlayerPrefs.Save();
				
			}
			
		}
		if(Pomeraj){
			TrenutnaPozicija=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// y is clamped to the range -9 to 8 and z is fixed at -49; x is not limited.
			NovaTrenutnaPozicija=new Vector3(TrenutnaPozicija.x,Mathf.Clamp(TrenutnaPozicija.y,-9.0f,8),-49);
			Deo.position=Vector3.MoveTowards(Deo.position,NovaTrenutnaPozicija,0.5f);
		}
		// Only the end of a drag saves; a release after OK or an empty spot saves nothing.
		if(Input.GetMouseButtonUp(0) && Pomeraj){
			Debug.Log(NovaTrenutnaPozicija);
			Pomeraj=false;
			PlayerPrefs.SetFloat("Sirina"+pomerajSta,Deo.localPosition.x);
			PlayerPrefs.SetFloat("Visina"+pomerajSta,Deo.localPosition.y);
		}
    }
	
	string RaycastFunct(Vector3 tach){
		RaycastHit hit;
		Ray ray=Camera.main.ScreenPointToRay(tach+Vector3.forward*4.71f);
		// Reaches 70 units, farther than the 30 used by the menus.
		if(Physics.Raycast(ray,out hit,70)){
			return hit.transform.name;
		}
		return string.Empty;
	}
	void AnimateButton(GameObject btn,int Onoff){
		if(Onoff==1){

		}	
		else{

		}	
		
	}
}
