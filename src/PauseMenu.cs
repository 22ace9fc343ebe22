/*
 * Runs the pause menu. One highlighted entry in mogaDugmici is chosen with the arrow keys or mouse
 * presses, and Enter, Space or a completed click acts on it. Enabling the menu stops random sounds
 * and tells BrusCeo play has stopped; NastaviIgru reverses both and hides the menu. Going to the
 * main menu costs one BrojZivota life, and hitting zero saves a time ten minutes ahead. Before
 * each load of scene 2, GlavnaPrviMeni.UcitajSta is set to 2 or 3.
 */
using UnityEngine;
using System.Collections;
using System;

public class PauseMenu : MonoBehaviour {
	string rez=string.Empty;

	public GameObject SoundHolder;
	public GameObject Settings;
	
	public GameObject KomunikacijaGame;
	/// <summary>
	/// With the keyboard, 0 and 4 resume, 1 opens settings, 2 goes to the main menu and 3 restarts.
	/// Every enable resets it to 4.
	/// </summary>
	int indeksaktivnogdugmeta=4;
	public GameObject[] mogaDugmici;
	
	/// <summary>
	/// timeScale is restored before the object deactivates itself, since deactivation stops this
	/// script's Update.
	/// </summary>
	void  NastaviIgru (){
		if( GameObject.Find("BrusCeo")!=null){
			GameObject.Find("BrusCeo").SendMessage("UIgriJe");
		}
			KomunikacijaGame.SendMessage("ObustaviReklame");
		
		SoundHolder.SendMessage("StartRandom");
        Time.timeScale = 1;
        gameObject.SetActive(false);
    }
	
	void Start (){
	}
	void OnEnable(){
		SoundHolder.SendMessage("PustiZvuk",1);
		SoundHolder.SendMessage("CancelRandom");
		if( GameObject.Find("BrusCeo")!=null){
			GameObject.Find("BrusCeo").SendMessage("NijeUIgri");
		}
		indeksaktivnogdugmeta=4;
		AktivirajMogaDugme();
	}
	
	void  Update (){
	
	 
		if(Input.GetKeyUp(KeyCode.Escape)&&!Settings.activeInHierarchy  ){
			
			NastaviIgru();
       }
		if(Input.GetKeyUp(KeyCode.Return)||Input.GetKeyUp(KeyCode.Space)){
			
			if(!Settings.activeInHierarchy){
				if(indeksaktivnogdugmeta==0||indeksaktivnogdugmeta==4){
					NastaviIgru();
				}
				else if(indeksaktivnogdugmeta==1){
					Settings.SetActive(true);
				}
				else if(indeksaktivnogdugmeta==2){
					// The decremented count is written first and then reread. The retry time is
					// saved only when the count lands exactly on 0.
					PlayerPrefs.SetInt("BrojZivota",PlayerPrefs.GetInt("BrojZivota")-1);
					if(PlayerPrefs.GetInt("BrojZivota")==0){SacuvajSledeceVreme();}
					Time.timeScale=1;
					GlavnaPrviMeni.UcitajSta=2;
					Application.LoadLevel(2);
				}
				else if(indeksaktivnogdugmeta==3){
					Time.timeScale=1;
					GlavnaPrviMeni.UcitajSta=3;
					Application.LoadLevel(2);
				}
			}
		}
		
		if(Input.GetKeyUp(KeyCode.RightArrow)&&!Settings.activeInHierarchy){
			// With five entries, index 4 stays at 4 on Right and index 0 stays at 0 on Left.
			if(indeksaktivnogdugmeta<mogaDugmici.Length-1){
				indeksaktivnogdugmeta++;
			}
			AktivirajMogaDugme();
			
		}
		
		if(Input.GetKeyUp(KeyCode.LeftArrow)&&!Settings.activeInHierarchy){
			if(indeksaktivnogdugmeta>0){
				indeksaktivnogdugmeta--;
			}
			AktivirajMogaDugme();
		}
		// Indices between the ends jump to 0, and the last index jumps to 2; index 0 stays where
		// it is.
		if(Input.GetKeyUp(KeyCode.UpArrow)&&!Settings.activeInHierarchy){
			if(indeksaktivnogdugmeta>0&&indeksaktivnogdugmeta<mogaDugmici.Length-1){
				indeksaktivnogdugmeta=0;
			}
			else if(indeksaktivnogdugmeta==mogaDugmici.Length-1){
				indeksaktivnogdugmeta=2;
			}
			AktivirajMogaDugme();
		}
		// 0 goes to 2, indices below the last go to the last-but-one rule value 4, and the last
		// index stays.
		if(Input.GetKeyUp(KeyCode.DownArrow)&&!Settings.activeInHierarchy){
			if(indeksaktivnogdugmeta==0){
				indeksaktivnogdugmeta=2;
			}
			else if(indeksaktivnogdugmeta<mogaDugmici.Length-1){
				indeksaktivnogdugmeta=4;
			}
			AktivirajMogaDugme();
		}
		
		
		// Pressing moves the highlight at once, so the keyboard and the mouse share one selection.
		if(Input.GetMouseButtonDown(0)){
			rez=RaycastFunct(Input.mousePosition);
			if(rez!=string.Empty){
				AnimateButton(GameObject.Find(rez),1);
				
			}
			if(rez=="xDugme5"){
					indeksaktivnogdugmeta=0;
					AktivirajMogaDugme();
			}
			else if(rez=="SettingsDugme"){
					indeksaktivnogdugmeta=1;
					AktivirajMogaDugme();
			}
			else if(rez=="MainMenuDugme"){
					indeksaktivnogdugmeta=2;
					AktivirajMogaDugme();
			}
			else if(rez=="RestartDugme"){
					indeksaktivnogdugmeta=3;
					AktivirajMogaDugme();
			}
			else if(rez=="ResumeDugme"){
					indeksaktivnogdugmeta=4;
					AktivirajMogaDugme();
			}
			
		}
		else if(Input.GetMouseButtonUp(0)&&rez!=string.Empty){
			// The release reverses the press animation even if the pointer has moved off the
			// button.
			AnimateButton(GameObject.Find(rez),2);
			string trenrez=RaycastFunct(Input.mousePosition);
			
			if(rez==trenrez){
				if(trenrez=="MainMenuDugme"){
					// This costs a life like the keyboard path, but it counts down a local copy
					// and saves it once.
					int BrojZivota=PlayerPrefs.GetInt("BrojZivota");
					BrojZivota--;
					if(BrojZivota==0){
						SacuvajSledeceVreme();
					}
					PlayerPrefs.SetInt("BrojZivota",BrojZivota);
					
					Time.timeScale=1;
					
					GlavnaPrviMeni.UcitajSta=2;
					Application.LoadLevel(2);
				}
				else if(trenrez=="ResumeDugme"){
					NastaviIgru();
				}
				else if(trenrez=="xDugme5"){
					NastaviIgru();
				}
				else if(trenrez=="SettingsDugme"){
					Settings.SetActive(true);
				}
				else if(trenrez=="RestartDugme"){
					Time.timeScale=1;
					GlavnaPrviMeni.UcitajSta=3;
					Application.LoadLevel(2);
				}
				else if(trenrez=="ZPodesavanjaDugme"){
					// This opens whatever is the fifth child of the main camera, so reordering the
					// camera's children changes what appears.
					Camera.main.transform.GetChild(4).gameObject.SetActive(true);
					gameObject.SetActive(false);
				}
				
				
			}
			
		}
	}
	/// <summary>
	/// The menu runs at timeScale 0, so this sets 0.001 and plays the clip 1000 times faster, which
	/// gives about normal speed. On release, CekajAnimaciju waits 0.00034 scaled seconds, about
	/// 0.34 real seconds, before time stops again.
	/// </summary>
	void AnimateButton(GameObject btn,int Onoff){
		if(btn.name!="Slider"&&btn.name!="Zatamni"){
			Time.timeScale=0.001f;
			if(Onoff==1){
				SoundHolder.SendMessage("PustiZvuk",1);
				btn.animation["DugmeScaleUp"].speed=1000;
				btn.animation.Play("DugmeScaleUp");
			}	
			else{
				btn.animation["DugmeScaleUp"].speed=-1000;
				btn.animation["DugmeScaleUp"].normalizedTime=1;
				btn.animation.Play("DugmeScaleUp");
				StartCoroutine(CekajAnimaciju());
			}	
		}
		
	}
	IEnumerator CekajAnimaciju(){
		yield return new WaitForSeconds(0.00034f);
		Time.timeScale=0;
	}
	string RaycastFunct(Vector3 tach){
		RaycastHit hit;
		Ray ray=Camera.main.ScreenPointToRay(tach+Vector3.forward*4.71f);
		if(Physics.Raycast(ray,out hit,30)){
			return hit.transform.name;
		}
		return string.Empty;
	}
	void SacuvajSledeceVreme(){
		// Stores the moment ten minutes from now as separate PlayerPrefs fields.
		DateTime sadavreme=DateTime.Now;
		DateTime sledecavreme=sadavreme.AddMinutes(10);
	
		// The time is split into six int keys because PlayerPrefs holds only ints, floats and
		// strings.
		PlayerPrefs.SetInt("godina",sledecavreme.Year);
		PlayerPrefs.SetInt("mesec",sledecavreme.Month);
		PlayerPrefs.SetInt("dan",sledecavreme.Day);
		PlayerPrefs.SetInt("sat",sledecavreme.Hour);
		PlayerPrefs.SetInt("minut",sledecavreme.Minute);
		PlayerPrefs.SetInt("sekunda",sledecavreme.Second);
	}
	/// <summary>
	/// Hides every entry, then shows only the one at the current index, which must stay inside
	/// mogaDugmici.
	/// </summary>
	void AktivirajMogaDugme(){
		for(int i=0;i<mogaDugmici.Length;i++){
			mogaDugmici[i].SetActive(false);
		}
		mogaDugmici[indeksaktivnogdugmeta].SetActive(true);
	}
}
