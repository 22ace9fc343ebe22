/*
 * Drives a settings panel that toggles music, sound effects, vibration and a notification slider,
 * keeps each choice in PlayerPrefs, and lets the player move a highlight among the rows with the
 * arrow keys or click them through raycasts. OnEnable lays the panel out for one of two scene
 * variants chosen by prvaScena, highlights the Music row and picks the language flag. Start runs
 * once after the first OnEnable; it loads the stored toggles and calls PromeniSettings so the
 * buttons and effect volumes match them. Update then routes keyboard and mouse input through the
 * shared indeksaktivnogdugmeta and the Notification, SliderKrenuo, kliknuto and pushteno flags.
 * Closing the panel writes the notification choice, sends a message to the Komunikacija object and
 * deactivates this GameObject.
 */
using UnityEngine;
using System.Collections;
using ArabicSupport;
public class Settings : MonoBehaviour {
	private bool Music=true;
	private bool Sounds=true;
	private bool Vibration=true;
	public GameObject FacebookDugme;
	
	public TextMesh googleTekst, facebookTekst;
	
	public GameObject KomunikacijaGame;
	public GameObject JezikEkran;
	/// <summary>
	/// Matched against the stored language strings; a match at index i selects the texture "flags/"
	/// + (i+1), so "engleski" maps to flags/1 and "kineski" to flags/17.
	/// </summary>
	private string[] Jezici=new string[]{"engleski","francuski","ruski","nemacki","spanski","portugalski","arapski","tajlandski","grcki","turski","italijanski","indonezanski","srpski","hrvatski","vijetnamski","malezijski","kineski"};
	/// <summary>
	/// One-based flag number; starts at 1 and keeps its last value when no stored language matches.
	/// </summary>
	private int pom=1;
	public GameObject Crveno;
	public GameObject Zeleno;
	public GameObject Slider;
	
	public AudioSource Muzika;
	public AudioSource[] Zvuci;
	public GameObject MusicOnDugme;
	public GameObject MusicOffDugme;
	public GameObject SoundOnDugme;
	public GameObject SoundOffDugme;
	public GameObject VibrationOnDugme;
	public GameObject VibrationOffDugme;
	private string rez;
	/// <summary>
	/// True from a press on the slider until the next mouse release.
	/// </summary>
	private bool SliderKrenuo=false;
	/// <summary>
	/// Drag origin captured on press, together with PocetnaSlider, so the slider follows the mouse
	/// by its offset instead of jumping to the cursor.
	/// </summary>
	private float PocetnaMisX=0;
	private float PocetnaSlider=0;
	/// <summary>
	/// Set on a release that is not a quick slider tap, so that later frames ease the slider to the
	/// end on its side.
	/// </summary>
	private bool pushteno=false;
	
	
	/// <summary>
	/// True when notifications are on; the slider rests at -0.84 for on and at 0.84 for off.
	/// </summary>
	private bool Notification;
	private bool GoogleLoged=false;
	public GameObject ZvuciHolder;
	public bool prvaScena;
	
	public GameObject JeziciDugme;
	public GameObject GoogleDugme;
	public GameObject RestoreDugme;
	public GameObject SliderParent;
	public GameObject TekstFullLifeNotif;
	public GameObject VeciDijalog;
	public GameObject ManjiDijalog;
	public Transform BackDugme;
	public GameObject[] mogaDugmici;
	/// <summary>
	/// Real time of the last slider press, compared on release to tell a tap (under 0.2 s) from a
	/// drag.
	/// </summary>
	private float vremezaklik=0;
	/// <summary>
	/// Highlighted row and index into mogaDugmici: 0 back, 1 music, 2 sounds, 3 language.
	/// </summary>
	private int indeksaktivnogdugmeta;
	/// <summary>
	/// Set after a tap so that later frames move the slider to the end matching the flipped
	/// Notification.
	/// </summary>
	private bool kliknuto;
	void OnEnable(){
		// First-scene layout hides the vibration row and puts music, sounds and language at x -5,
		// 0 and 5, which is the order the left/right keys in Update follow.
		if(prvaScena==true){
			 VibrationOffDugme.transform.parent.gameObject.SetActive(false);
			 SoundOffDugme.transform.parent.localPosition=new Vector3(0f ,SoundOffDugme.transform.parent.localPosition.y ,SoundOffDugme.transform.parent.localPosition.z);
			 MusicOffDugme.transform.parent.localPosition=new Vector3(-5f ,MusicOffDugme.transform.parent.localPosition.y ,MusicOffDugme.transform.parent.localPosition.z);
			JeziciDugme.transform.parent.localPosition=new Vector3(5f ,JeziciDugme.transform.parent.localPosition.y ,JeziciDugme.transform.parent.localPosition.z);
			GoogleDugme.SetActive(false);
			FacebookDugme.SetActive(false);
			RestoreDugme.SetActive(false);
			SliderParent.SetActive(false);
			TekstFullLifeNotif.SetActive(false);
			VeciDijalog.SetActive(false);
			ManjiDijalog.SetActive(true);
			BackDugme.localPosition=new Vector3(7.529084f ,4.827426f ,0);
			Kupljeno();
		}
		else{
			// Other scenes show only music and sounds, at x -2.8 and 2.8, so keyboard navigation
			// there only switches between indices 1 and 2.
			VibrationOffDugme.transform.parent.gameObject.SetActive(false);
			FacebookDugme.SetActive(false);
			GoogleDugme.SetActive(false);
			RestoreDugme.SetActive(false);
			SliderParent.SetActive(false);
			TekstFullLifeNotif.SetActive(false);
			VeciDijalog.SetActive(false);
			ManjiDijalog.SetActive(true);
			BackDugme.localPosition=new Vector3(7.529084f ,4.827426f ,0);
			SoundOffDugme.transform.parent.localPosition=new Vector3(2.8f ,0.5f ,SoundOffDugme.transform.parent.localPosition.z);
			MusicOffDugme.transform.parent.localPosition=new Vector3(-2.8f ,0.5f ,MusicOffDugme.transform.parent.localPosition.z);
			
		}
		
		// Every enable starts with the Music row highlighted.
		indeksaktivnogdugmeta=1;
		AktivirajMogaDugme();	
	
	// Login labels are refreshed on every enable; Start repeats this once.
	if(PlayerPrefs.HasKey("GoogleLogovan")){
		LogovaoSeNaGoogle();
		GoogleLoged=true;
	}
	else{
		IzlogovaoSeNaGoogle();
	}
	
	if(PlayerPrefs.HasKey("FacebookLoged")){
		LogovaoSeNaFacebook();
	}
	else{
		IzlogovaoSeNaFacebook();
	}
		// A language the player chose (SetovanJezik) overrides the system one; the flag texture
		// only changes in the scene named PrvaScena.
		if(PlayerPrefs.HasKey("JezikIzSistemaJe")&&!PlayerPrefs.HasKey("SetovanJezik")){
		
			for(int i=0;i<Jezici.Length;i++){
				if(Jezici[i]== PlayerPrefs.GetString("JezikIzSistemaJe")){
					
					// For "srpski" at index 12, pom becomes 13 and flags/13 is loaded.
					pom=i+1;
				}
			}
			if(Application.loadedLevelName =="PrvaScena"){
				JeziciDugme.renderer.material.mainTexture=	Resources.Load("flags/"+pom) as Texture;
			}
			
			
			}
			else if(PlayerPrefs.HasKey("SetovanJezik")){
		
			for(int i=0;i<Jezici.Length;i++){
				if(Jezici[i]== PlayerPrefs.GetString("SetovanJezik")){
				
					pom=i+1;
				}
				
			}
				if(Application.loadedLevelName =="PrvaScena"){
					JeziciDugme.renderer.material.mainTexture=	Resources.Load("flags/"+pom) as Texture;
				}
			}
	}
	void Start () {
	// Found by name once; the three coroutines send their messages to this object.
	KomunikacijaGame=GameObject.Find("Komunikacija");
		
		
	if(PlayerPrefs.HasKey("FacebookLoged")){
		LogovaoSeNaFacebook();
	}
	else{
		IzlogovaoSeNaFacebook();
	}
	
	if(PlayerPrefs.HasKey("GoogleLogovan")){
		LogovaoSeNaGoogle();
		GoogleLoged=true;
	}
	else{
		IzlogovaoSeNaGoogle();
	}
		
		// A missing key counts as on; any stored value other than "on" counts as off.
		if(PlayerPrefs.HasKey("notification")){
			if(PlayerPrefs.GetString("notification")=="on"){
			
				

				Notification=true;

				}
				else{
					

				Notification=false;
				
				}
			}
			else{
			
			Notification=true;
			}
			
			// Only the off state is drawn here: the slider goes to the right end at 0.84 and the
			// red indicator shows. The on state keeps the scene's layout.
			if(Notification==false){
			
				Slider.transform.localPosition=new Vector3(0.84f ,Slider.transform.localPosition.y ,Slider.transform.localPosition.z);
				Zeleno.SetActive(false);
				Crveno.SetActive(true);
				}
		
			// Each toggle keeps its default of true when its key is missing; a stored 1 means on
			// and any other number means off.
			if(PlayerPrefs.HasKey("Music")){
				if(PlayerPrefs.GetInt("Music")==1){
					Music=true;
					
					}
					else{
					Music=false;
					}
				}
			
		
			if(PlayerPrefs.HasKey("Sounds")){
				if(PlayerPrefs.GetInt("Sounds")==1){
					Sounds=true;
					
					}
					else{
					Sounds=false;
					
					}
				}
			
			if(PlayerPrefs.HasKey("Vibration")){
				if(PlayerPrefs.GetInt("Vibration")==1){
					Vibration=true;
					
					}
					else{
					Vibration=false;
					
					}
				}
				
			PromeniSettings();
	
		
		
	
	}
	
	/// <summary>
	/// Matches the on/off buttons to the three flags and sets every effect source in Zvuci to
	/// volume 1 or 0; music volume is left to PromeniMuziku.
	/// </summary>
	public void PromeniSettings() {
		if(Music==true){
			MusicOnDugme.SetActive(true);
			MusicOffDugme.SetActive(false);
			}
			else{
			MusicOffDugme.SetActive(true);
			MusicOnDugme.SetActive(false);
			
			}
			
		if(Sounds==true){
			
			SoundOnDugme.SetActive(true);
			SoundOffDugme.SetActive(false);
			for(int i=0; i<Zvuci.Length;i++){
				Zvuci[i].volume=1;
				}
			}
			else{
			SoundOffDugme.SetActive(true);
			SoundOnDugme.SetActive(false);
			for(int i=0; i<Zvuci.Length;i++){
				Zvuci[i].volume=0;
				}
			}
		
		if(Vibration==true){	
			VibrationOnDugme.SetActive(true);
			VibrationOffDugme.SetActive(false);
			}
			else{
			VibrationOffDugme.SetActive(true);
			VibrationOnDugme.SetActive(false);
			}
	}
	
	
	// Update is called once per frame
	void Update () {
	
	
		// Confirm with Return or Space; in the first scene all keyboard handling pauses while the
		// language screen is open.
		if((prvaScena==true && (Input.GetKeyUp(KeyCode.Return)||Input.GetKeyUp (KeyCode.Space)) && !JezikEkran.activeInHierarchy)||(prvaScena==false &&(Input.GetKeyUp(KeyCode.Return)||Input.GetKeyUp (KeyCode.Space)))){
			
	
		// On the back row, confirm closes the panel as Escape does. StartCoroutine runs the body
		// up to its first yield at once, so the message goes out before SetActive(false) stops the
		// coroutine.
		if(indeksaktivnogdugmeta==0){
			if(Notification==true){
			
			PlayerPrefs.SetString("notification","on");
			}
			else{
				PlayerPrefs.SetString("notification","off");
			}
			StartCoroutine(Notifikacije());
				this.gameObject.SetActive(false);
		
		}
		else if(indeksaktivnogdugmeta==1){
		PromeniMuziku();
		}
		else if(indeksaktivnogdugmeta==2){
		PromeniZvuke();
		}
		else if(indeksaktivnogdugmeta==3 && prvaScena==true){
		JezikEkran.SetActive(true);
		}
			AktivirajMogaDugme();
		}
		if((prvaScena== true && Input.GetKeyUp (KeyCode.LeftArrow)&& !JezikEkran.activeInHierarchy)||(prvaScena==false && Input.GetKeyUp (KeyCode.LeftArrow))){
	
			// First-scene left moves 3→2→1 and wraps 1→3, and right moves the other way; from back
			// (0), left lands on music and right on language.
			if(prvaScena==true){
			if(indeksaktivnogdugmeta==0){
			indeksaktivnogdugmeta=1;
			}
			else if(indeksaktivnogdugmeta==1){
			indeksaktivnogdugmeta=3;
			}
			else if(indeksaktivnogdugmeta==2){
			indeksaktivnogdugmeta=1;
			}else if(indeksaktivnogdugmeta==3){
			indeksaktivnogdugmeta=2;
			}
			}
			else if (prvaScena==false){
			if(indeksaktivnogdugmeta==0){
			indeksaktivnogdugmeta=1;
			}
			else if(indeksaktivnogdugmeta==1){
			indeksaktivnogdugmeta=2;
			}
			else if(indeksaktivnogdugmeta==2){
			indeksaktivnogdugmeta=1;
			}
			
			}
			AktivirajMogaDugme();
		}
		if((prvaScena==true && Input.GetKeyUp (KeyCode.RightArrow)&& !JezikEkran.activeInHierarchy)||(prvaScena==false && Input.GetKeyUp (KeyCode.RightArrow))){
			if(prvaScena==true){
			if(indeksaktivnogdugmeta==0){
			indeksaktivnogdugmeta=3;
			}
			else if(indeksaktivnogdugmeta==1){
			indeksaktivnogdugmeta=2;
			}
			else if(indeksaktivnogdugmeta==2){
			indeksaktivnogdugmeta=3;
			}
			else if(indeksaktivnogdugmeta==3){
			indeksaktivnogdugmeta=1;
			}
			}
			else if(prvaScena==false){
			if(indeksaktivnogdugmeta==0){
			indeksaktivnogdugmeta=2;
			}
			else if(indeksaktivnogdugmeta==1){
			indeksaktivnogdugmeta=2;
			}
			else if(indeksaktivnogdugmeta==2){
			indeksaktivnogdugmeta=1;
			}
			}
			AktivirajMogaDugme();
		}
		
		if((prvaScena==true && Input.GetKeyUp (KeyCode.DownArrow)&& !JezikEkran.activeInHierarchy)||(prvaScena==false && Input.GetKeyUp (KeyCode.DownArrow))){
		// Down only leaves the back row; Up from any other row returns to it.
		if(indeksaktivnogdugmeta==0){
		indeksaktivnogdugmeta=1;
		}
			AktivirajMogaDugme();
		}
		
		if((prvaScena==true && Input.GetKeyUp (KeyCode.UpArrow)&& !JezikEkran.activeInHierarchy)||(prvaScena==false &&Input.GetKeyUp (KeyCode.UpArrow))){
		if(indeksaktivnogdugmeta >0){
		indeksaktivnogdugmeta=0;
		}
			AktivirajMogaDugme();
		}
		
		
		
		
		// Escape saves the notification choice as "on" or "off", tells Komunikacija and hides the
		// panel.
		if((prvaScena==true && Input.GetKeyUp(KeyCode.Escape)&& !JezikEkran.activeInHierarchy)||(prvaScena==false &&Input.GetKeyUp(KeyCode.Escape))){
		
			
			
			if(Notification==true){
			
			PlayerPrefs.SetString("notification","on");
			}
			else{
				PlayerPrefs.SetString("notification","off");
			}
			StartCoroutine(Notifikacije());
			this.gameObject.SetActive(false);
		
		}
	
	
	
		// The press records which named object was hit, so the release can require the same
		// object, and starts a drag if it was the slider.
		if(Input.GetMouseButtonDown(0)){
				
				rez=RaycastFunct(Input.mousePosition);
				if(rez!=string.Empty && rez!="Slider"){
				AnimateButton(GameObject.Find(rez) ,1);
				}
				if (rez=="Slider"){
				PocetnaSlider=Slider.transform.localPosition.x;
				PocetnaMisX=Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
				
				SliderKrenuo=true;
				vremezaklik=Time.realtimeSinceStartup;
				}
				// Pressing a row also moves the keyboard highlight to it.
				if(rez=="Music"){
					indeksaktivnogdugmeta=1;
					AktivirajMogaDugme();		
										
				}else if(rez=="Sounds"){
					indeksaktivnogdugmeta=2;
					AktivirajMogaDugme();
				}
				else if(rez=="Language"){
					indeksaktivnogdugmeta=3;
				
					AktivirajMogaDugme();
				}
				else if(rez=="BackDugme"){
					indeksaktivnogdugmeta=0;
					AktivirajMogaDugme();
				
				}
			
			}else if(Input.GetMouseButton(0)){
				
				if(SliderKrenuo==true){
				 // temp is the start x plus the mouse travel. If the slider started at 0.84 and
				 // the mouse moved -1.0, temp is -0.16; it is clamped to ±0.84 and the slider
				 // moves at most 0.2 per frame toward it.
				 float temp=PocetnaSlider-(PocetnaMisX-Camera.main.ScreenToWorldPoint(Input.mousePosition).x);
				 Slider.transform.localPosition=Vector3.MoveTowards(Slider.transform.localPosition,new Vector3(Mathf.Clamp(temp,-0.84f,0.84f),Slider.transform.localPosition.y,Slider.transform.localPosition.z),0.2f);
				
				}
			
			}else if(Input.GetMouseButtonUp(0)){
			
				// A release acts only when it lands on the object that was pressed, so sliding off
				// a button cancels it.
				if(rez!=string.Empty && rez!="Slider"){
				AnimateButton(GameObject.Find(rez) ,2);
				string rez2=RaycastFunct(Input.mousePosition);
		        if(rez==rez2){
		        
		        	if(rez2=="BackDugme"){
		        		if(Notification==true){
			
						PlayerPrefs.SetString("notification","on");
						}
						else{
							PlayerPrefs.SetString("notification","off");
						}
						StartCoroutine(Notifikacije());
						this.gameObject.SetActive(false);
					}
					else if(rez2=="FacebookSet"){
						
						StartCoroutine(Facebook());
					
					}
					else if(rez2=="Google+Set"){
						
						StartCoroutine(GooglePlus());
					
					}
					else if(rez2=="Language"){

					JezikEkran.SetActive(true);
				
					}
					else if(rez2=="Music"){
					
						PromeniMuziku();
					}
					else if(rez2=="Sounds"){
					
						PromeniZvuke();
					}
					else if(rez2=="Vibration"){
						
						// Vibration is copied into the static PomerajBrusa.vibracija and saved at
						// once.
						if(Vibration==true){
						PomerajBrusa.vibracija=false;
							Vibration=false;
							PlayerPrefs.SetInt("Vibration" ,0);
							PlayerPrefs.Save();
							
							
						}
						else{
							PomerajBrusa.vibracija=true;
							Vibration=true;
							PlayerPrefs.SetInt("Vibration" ,1);
							PlayerPrefs.Save();
						}
						PromeniSettings();
			
					}
		        
		        }
		    	
		    	}
		    	
		    	// A slider release within 0.2 s of its press counts as a tap and flips
		    	// Notification; kliknuto then animates the slider to the matching end.
		    	if(Time.realtimeSinceStartup-vremezaklik<0.2f && SliderKrenuo==true){
		    		if(Notification==true){
		    		Zeleno.SetActive(false);
					Crveno.SetActive(true);
					Notification=false;
		    		}
		    		else{
		    		Zeleno.SetActive(true);
					Crveno.SetActive(false);
					Notification=true;
		    		}
		    	SliderKrenuo=false;
		    	kliknuto=true;
		    	pushteno=false;
		    	}else{ 
		    		// Every other release, including releases after pressing a button, sets
		    		// Notification from the slider's side: x below 0 is on, otherwise off.
		    		// pushteno then eases the slider to that end.
		    		pushteno=true;
		    		kliknuto=false;
					SliderKrenuo=false;
					if(Slider.transform.localPosition.x <0){
			    		Zeleno.SetActive(true);
						Crveno.SetActive(false);
						Notification=true;
					}else{
						Zeleno.SetActive(false);
						Crveno.SetActive(true);
						Notification=false;
					}		    		
		    	}
			}
			if(kliknuto==true){
				if(Notification){
		    		Slider.transform.localPosition=Vector3.MoveTowards(Slider.transform.localPosition ,new Vector3(-0.84f ,Slider.transform.localPosition.y ,Slider.transform.localPosition.z) ,0.2f);
		    		
		    	}
		    	else{
		    		Slider.transform.localPosition=Vector3.MoveTowards(Slider.transform.localPosition ,new Vector3(0.84f , Slider.transform.localPosition.y ,Slider.transform.localPosition.z) ,0.2f);
		    		
		    	}
			// MoveTowards returns the target exactly once it is within 0.2, so this exact
			// comparison ends the animation.
			if(Mathf.Abs(Slider.transform.localPosition.x)==0.84f){
				kliknuto=false;
				}
			}
			if(pushteno==true){
					// An x of exactly 0 goes to the off end at 0.84.
					if(Slider.transform.localPosition.x <0){
			    		Slider.transform.localPosition=Vector3.MoveTowards(Slider.transform.localPosition ,new Vector3(-0.84f ,Slider.transform.localPosition.y ,Slider.transform.localPosition.z) ,0.2f);
					}else{
						
			    		Slider.transform.localPosition=Vector3.MoveTowards(Slider.transform.localPosition ,new Vector3(0.84f , Slider.transform.localPosition.y ,Slider.transform.localPosition.z) ,0.2f);
					}
					if(Mathf.Abs(Slider.transform.localPosition.x)==0.84f){
					pushteno=false;
					}
		}
	}
	
	private void AnimateButton(GameObject btn,int Onoff){
	
	}
	
	/// <summary>
	/// Returns the name of the nearest collider hit within 30 units along the main camera's ray
	/// through the screen point, or an empty string on a miss. Update dispatches on these object
	/// names.
	/// </summary>
	private string RaycastFunct(Vector3 tach) {
	RaycastHit hit;
	 Ray koZrak= Camera.main.ScreenPointToRay(tach+Vector3.forward*4.71f);
				
		 if(Physics.Raycast(koZrak,out hit, 30.0f)) {
			 
		return hit.transform.name;
		}
		else {
		return string.Empty;
		}
	}
	
	/// <summary>
	/// Label text is read from PlayerPrefs; a missing key gives an empty label.
	/// </summary>
	public void LogovaoSeNaGoogle(){
	
	googleTekst.text=PlayerPrefs.GetString("GoogleTekstSignOut");
	
	
	}
	
	public void LogovaoSeNaFacebook(){
	
	facebookTekst.text=PlayerPrefs.GetString("FacebookTekstSignOut");
	}
	
	public void IzlogovaoSeNaGoogle(){
	
	googleTekst.text=PlayerPrefs.GetString("GoogleTekstSignIn");
	}
	public void IzlogovaoSeNaFacebook(){
	
	facebookTekst.text=PlayerPrefs.GetString("FacebookTekstSignIn");
	}
	IEnumerator Facebook(){
		
		// SendMessage with default options logs an error if no component on the target has the
		// method.
		KomunikacijaGame.SendMessage("UlogujSeNaFace");
		yield return null;
		
	
	}
	
	IEnumerator Notifikacije(){
		
		KomunikacijaGame.SendMessage("UkljuciNotifikacije");
		yield return null;
		
	
	}
	
	IEnumerator GooglePlus(){
		KomunikacijaGame.SendMessage("UlogujSeNaGoogle");
		yield return null;
		
	}
	
	
	/// <summary>
	/// Hides RestoreDugme if GameObject.Find returns it, which it does only for an active object.
	/// Then it moves the Facebook button and lifts the rows to y 1.23. In the scene Glavna2 the
	/// language button itself is moved; elsewhere its parent is.
	/// </summary>
	public void Kupljeno(){
		Debug.Log("f-ja Kupljeno settings");
		if(GameObject.Find("RestoreDugme")!=null){
		GameObject.Find("RestoreDugme").SetActive(false);
		}
		
		 FacebookDugme.transform.localPosition=new Vector3(0.21f ,-3.52f ,0);
		 SoundOnDugme.transform.parent.localPosition=new Vector3(SoundOnDugme.transform.parent.localPosition.x ,1.23f ,0);
		 MusicOnDugme.transform.parent.localPosition=new Vector3(MusicOnDugme.transform.parent.localPosition.x ,1.23f ,0);
		 VibrationOnDugme.transform.parent.localPosition=new Vector3(VibrationOnDugme.transform.parent.localPosition.x ,1.23f ,0);
		 if(Application.loadedLevelName =="Glavna2"){
		 JeziciDugme.transform.localPosition=new Vector3(JeziciDugme.transform.localPosition.x ,1.23f ,0);
		 }
		 else{
		 JeziciDugme.transform.parent.localPosition=new Vector3(JeziciDugme.transform.parent.localPosition.x ,1.23f ,0);	
		 }
	}
	public void PromeniMuziku(){
	
		if(Music){
			
			// In the first scene, music is muted or unmuted through the Muzika source directly;
			// elsewhere ZvuciHolder is told by message to stop or start the background music.
			if(prvaScena){
			
			Muzika.volume=0;
			}
			else{
			ZvuciHolder.SendMessage("IskljuciPozadinsku");
			}
			Music=false;
			
			// Stored as 0 or 1 and saved at once, matching what Start reads back.
			PlayerPrefs.SetInt("Music", 0);
			PlayerPrefs.Save();
			}
		else{
		
			if(prvaScena){
			Muzika.volume=1;
			}
			else{
			ZvuciHolder.SendMessage("UkljuciPozadinsku");
			}
			Music=true;
			PlayerPrefs.SetInt("Music",1);
			PlayerPrefs.Save();
			}
			PromeniSettings();
	}
	public void PromeniZvuke(){
		// Also copied into the static ZvuciPrviMeni.Zvuci; PromeniSettings then sets each Zvuci
		// volume to 0 or 1.
		if(Sounds){
			Sounds=false;
			ZvuciPrviMeni.Zvuci=false;
			PlayerPrefs.SetInt("Sounds" ,0);
			PlayerPrefs.Save();
			}
		else{
			Sounds=true;
			ZvuciPrviMeni.Zvuci=true;
		PlayerPrefs.SetInt("Sounds" ,1);
		PlayerPrefs.Save();
			}
			PromeniSettings();
	
	}
	
	/// <summary>
	/// Shows only the highlight for indeksaktivnogdugmeta. mogaDugmici needs entries for indices 0
	/// to 3, because clicking Language sets 3 in either scene.
	/// </summary>
	private void AktivirajMogaDugme(){
	
	for(int i=0; i<mogaDugmici.Length;i++){
	
	mogaDugmici[i].SetActive(false);
	}
	
	mogaDugmici[indeksaktivnogdugmeta].SetActive(true);
	
	}
}
