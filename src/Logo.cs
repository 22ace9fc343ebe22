/*
 * Runs the splash sequence. On a launch with no VecPaljeno key, Kontrola steps stanje on a timer
 * while Update animates the star or line for each step. Kontrola then records the launch and shows
 * the logo screen before loading a scene. On later launches, Start skips straight to the logo
 * screen and scene 2. A click counts only when the press and the release land on the same named
 * object.
 */
using UnityEngine;
using System.Collections;

public class Logo : MonoBehaviour {
	string rez=string.Empty;
	public AudioSource Klip1;
	public AudioSource Klip2;
	public GameObject Y8Logo;
	public GameObject Finalna;
	public GameObject NarandzastaPoz;
	public GameObject BelaPozadina;
	public GameObject Kockica;
	public GameObject Prekriveno;
	public GameObject zvezdica1;
	public GameObject zvezdica2;
	public GameObject Linije;
	public GameObject Linija1;
	public GameObject Linija2;	
	public GameObject Linija3;
	public GameObject Linija4;	
	public GameObject Linija5;
	public GameObject Linija6;
	public GameObject Linija7;
	/// <summary>
	/// -1 means no step has started. Kontrola raises it from 0 to 9, and Update reads it every
	/// frame to decide which piece to animate.
	/// </summary>
	int stanje=-1;
	bool y8logo=true;
	/// <summary>
	/// Adds a two-second pause before the logo, and only when Kontrola sets it on the first run.
	/// </summary>
	bool prvoPaljenje;
	
	
	/// <summary>
	/// When y8logo is set, this shows the white background and the logo for three seconds (five
	/// when prvoPaljenje is set), then loads the scene. Otherwise it waits one frame and loads at
	/// once.
	/// </summary>
	IEnumerator PrikaziY8Logo(int scena){
		if(y8logo){
			BelaPozadina.SetActive(true);
			NarandzastaPoz.SetActive(false);
			if(prvoPaljenje){
				yield return new WaitForSeconds(2);
			}
			Y8Logo.SetActive(true);
			yield return new WaitForSeconds(3);
			Application.LoadLevel(scena);
		}
		else{
			yield return null;
			Application.LoadLevel(scena);
		}
		
	}
	void Start (){
		// Kontrola writes VecPaljeno at its end, so finding the key skips the intro.
		if(PlayerPrefs.HasKey("VecPaljeno")){
			PlayerPrefs.SetInt("UpaliReklame",1);
			StartCoroutine(PrikaziY8Logo(2));
		}
		else{
			StartCoroutine(Kontrola());
		}
	}
	/// <summary>
	/// Each stanje++ passes the next piece to Update. It reaches 0 at 2 s, 2 at 4 s, then adds one
	/// line every 0.166 s up to 8 at about 5 s, and reaches 9 at about 6.16 s.
	/// </summary>
	IEnumerator Kontrola (){
		yield return new WaitForSeconds(2);
		stanje++;
		Linije.SetActive(true);
		Prekriveno.SetActive(true);
		yield return new WaitForSeconds(1f);
		stanje++;
		yield return new WaitForSeconds(0.5f);
		Klip1.Play();
		yield return new WaitForSeconds(0.5f);
		BelaPozadina.SetActive(true);
		Finalna.SetActive(true);
		stanje++;
		Kockica.animation.Play("Kockica");
		yield return new WaitForSeconds(0.166f);
		stanje++;
		yield return new WaitForSeconds(0.166f);
		stanje++;
		yield return new WaitForSeconds(0.166f);
		stanje++;
		yield return new WaitForSeconds(0.166f);
		stanje++;
		yield return new WaitForSeconds(0.166f);
		stanje++;
		yield return new WaitForSeconds(0.166f);
		stanje++;
		yield return new WaitForSeconds(0.166f);
		NarandzastaPoz.animation.Play("narHide");
		Prekriveno.animation.Play("sakrij");
		yield return new WaitForSeconds(0.25f);
		Klip2.Play();
	    yield return new WaitForSeconds(0.75f);
		stanje++;
		Debug.Log("sledeca scena");
		PlayerPrefs.SetInt("UpaliReklame",1);
		// The else path writes the key, so later launches skip the intro. It also loads scene 1
		// instead of 2.
		if(PlayerPrefs.HasKey("VecPaljeno")){
			prvoPaljenje=false;
			StartCoroutine(PrikaziY8Logo(2));
		}
		else{
			PlayerPrefs.SetString("VecPaljeno","nesto");
			prvoPaljenje=true;
			StartCoroutine(PrikaziY8Logo(1));
		}
		
	}
	/// <summary>
	/// Each line's y scale shrinks toward 0 at its own rate per second. A line starting at 1 and
	/// moving at 7.53 per second collapses in about 0.13 s, which fits inside its 0.166 s step.
	/// </summary>
	void Update (){
		 if(stanje==0){
		 	zvezdica1.SetActive(true);
		 }
		 
		else if(stanje==1){
		 	zvezdica2.SetActive(true);
		 }
		 else if(stanje==2){
		 	Linija1.transform.localScale=Vector3.MoveTowards(Linija1.transform.localScale,new Vector3(1,0,1),Time.deltaTime*7.53f);
		 }
		 else if(stanje==3){
		 	Linija2.transform.localScale=Vector3.MoveTowards(Linija2.transform.localScale,new Vector3(1,0,1),Time.deltaTime*6);
		 }
		 else if(stanje==4){
		 	Linija3.transform.localScale=Vector3.MoveTowards(Linija3.transform.localScale,new Vector3(1,0,1),Time.deltaTime*6.77f);
		 }
		 else if(stanje==5){
		 	Linija4.transform.localScale=Vector3.MoveTowards(Linija4.transform.localScale,new Vector3(1,0,1),Time.deltaTime*7.53f);
		 }
		 else if(stanje==6){
		 	Linija5.transform.localScale=Vector3.MoveTowards(Linija5.transform.localScale,new Vector3(1,0,1),Time.deltaTime*6);
		 }
		 else if(stanje==7){
		 	Linija6.transform.localScale=Vector3.MoveTowards(Linija6.transform.localScale,new Vector3(1,0,1),Time.deltaTime*7.53f);
		 }
		 else if(stanje==8){
		 	Linija7.transform.localScale=Vector3.MoveTowards(Linija7.transform.localScale,new Vector3(1,0,1),Time.deltaTime*7);
		 }
		 else if(stanje==9){
		 }
		if(Input.GetKeyUp(KeyCode.Return)&&Y8Logo.activeInHierarchy){
		}
		else if(Input.GetKeyUp(KeyCode.Space)&&Y8Logo.activeInHierarchy){
		}
		// The name hit on press is kept, so release can compare against it; dragging off the
		// object cancels the click.
		if(Input.GetMouseButtonDown(0)){
			rez=RaycastFunct(Input.mousePosition);
			
		}
		else if(Input.GetMouseButtonUp(0)&&rez!=string.Empty){
			string trenrez=RaycastFunct(Input.mousePosition);
			
			if(rez==trenrez){
				
			
				if(trenrez=="Y8Logo"){
					Application.OpenURL("http://www.y8.com");
				}
			
		}
	}
		
		
		 
	}
	/// <summary>
	/// Casts from the main camera through the screen point for up to 30 units. Returns the hit
	/// object's name, or empty when nothing is hit.
	/// </summary>
	string RaycastFunct(Vector3 tach){
		RaycastHit hit;
		Ray ray=Camera.main.ScreenPointToRay(tach+Vector3.forward*4.71f);
		if(Physics.Raycast(ray,out hit,30)){
			return hit.transform.name;
		}
		return string.Empty;
	}
	
}
