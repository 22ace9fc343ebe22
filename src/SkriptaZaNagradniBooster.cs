/*
 * Picks one of three boosters at random on each enable, shows its picture and adds one to its
 * stored count, then waits for the player to close the screen. Random.Range(0,300) returns 0 to
 * 299, so booster2, booster3 and booster1 each get a third of the range; a missing count reads as
 * 0 and becomes 1. Escape, or a press and release on the same close or OK button, sends
 * IzNagradnogEkrana to Ekran4 and deactivates this object.
 */
using UnityEngine;

public class SkriptaZaNagradniBooster : MonoBehaviour {
	public GameObject SlicicaBoosterStit;
	public GameObject SlicicaBoosterMacevi;
	public GameObject SlicicaBoosterHealth;
	
	public GameObject Ekran4;
	
	public GameObject ZvukGame;
	#region NoMoreEkran
	public GameObject NoMoreEkran;
	#endregion
	
	void OnEnable () {
		int temp=Random.Range(0,300);
		if(temp<100){
			SlicicaBoosterStit.SetActive(true);
			SlicicaBoosterMacevi.SetActive(false);
			SlicicaBoosterHealth.SetActive(false);
			int pom=PlayerPrefs.GetInt("booster2");
			pom++;
			PlayerPrefs.SetInt("booster2", pom);				
		}
		else if(temp<200){
			SlicicaBoosterMacevi.SetActive(true);
			SlicicaBoosterStit.SetActive(false);
			SlicicaBoosterHealth.SetActive(false);
			int pom=PlayerPrefs.GetInt("booster3");
			pom++;
			PlayerPrefs.SetInt("booster3", pom);		
		}
		else if(temp<300){
			SlicicaBoosterHealth.SetActive(true);
			SlicicaBoosterMacevi.SetActive(false);
			SlicicaBoosterStit.SetActive(false);
			int pom=PlayerPrefs.GetInt("booster1");
			pom++;
			PlayerPrefs.SetInt("booster1", pom);		
		}
	}
	private string rez=string.Empty;
	// Update is called once per frame
	void Update () {
		#region NoMoreEkran
		// Escape is ignored while NoMoreEkran is showing.
		if(Input.GetKeyUp(KeyCode.Escape) && !NoMoreEkran.activeInHierarchy){
			Ekran4.SendMessage("IzNagradnogEkrana");
			this.gameObject.SetActive(false);
		}
		if(Input.GetMouseButtonDown(0)){
				
				rez=RaycastFunct(Input.mousePosition);
				if(rez!=string.Empty){
				AnimateButton(GameObject.Find(rez) ,1);
				}
		}
		else if(Input.GetMouseButtonUp(0)) {
			if(rez!=string.Empty){
			
				AnimateButton(GameObject.Find(rez) ,2);
				string rez2=RaycastFunct(Input.mousePosition);
		        // The release acts only when it lands on the object that was pressed.
		        if(rez==rez2){
		        	if(rez2=="xDugmeNagradniBooster"){
								Ekran4.SendMessage("IzNagradnogEkrana");
								this.gameObject.SetActive(false);
					}
					 if(rez2=="OKEkranNagradniBooster"){
							Ekran4.SendMessage("IzNagradnogEkrana");
							this.gameObject.SetActive(false);
				
					}
				}
		    }
			// The name is cleared, so a later release with no press here acts on no button.
			rez=string.Empty;
		 }
	}
	/// <summary>
	/// A press sends PustiZvuk with 1 to ZvukGame and plays DugmeScaleUp forward; a release plays
	/// it backward from its end.
	/// </summary>
	private void AnimateButton(GameObject btn,int Onoff){
	
		if(Onoff ==1){
			ZvukGame.SendMessage("PustiZvuk" , 1);						
			btn.animation["DugmeScaleUp"].speed = 1f;
			btn.animation.Play("DugmeScaleUp");
			
	
			
			}
			else{
			
					btn.animation["DugmeScaleUp"].speed = -1f;
					btn.animation["DugmeScaleUp"].normalizedTime = 1f;
				
					 btn.animation.Play("DugmeScaleUp");
			
			}
	}
	/// <summary>
	/// Name of the nearest object hit within 30 units, or an empty string on a miss.
	/// </summary>
	private string RaycastFunct(Vector3 tach) {
	RaycastHit hit;
	 Ray koZrak= Camera.main.ScreenPointToRay(tach+Vector3.forward*4.71f);
		 
		  if(Physics.Raycast(koZrak ,out hit, 30.0f)) {
			
		return hit.transform.name;
		}
		else {
		
		return string.Empty;
		}
	}
	#endregion
}
