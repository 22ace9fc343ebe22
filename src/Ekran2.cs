/*
 * Drives a level-select screen of twelve levels laid out on two pages of six, moved as one strip
 * (Levels) that the player drags, swipes or steps through with the arrow keys. OnEnable loads the
 * highest unlocked level index from PlayerPrefs, then picks the starting page and the keyboard
 * focus. Start, which Unity runs after that first OnEnable, uses the same index to grey locked
 * level images and show completion marks. Update turns clicks, drags and keys into either a return
 * to PrviEkran or a chosen level. A chosen level number is written to PlayerPrefs under "nivo"
 * before TreciEkran takes over. CloudRezultat lets another component replace the unlocked index at
 * run time and redraws the images, page and pulse to match.
 */
using UnityEngine;


public class Ekran2 : MonoBehaviour {

	/// <summary>
	/// Level objects indexed 0 to 11; the one at the highest unlocked index plays the "playpulse"
	/// animation.
	/// </summary>
	public GameObject[] Nivoi;
	public GameObject[] ZvezdiceHolderi;
	/// <summary>
	/// Completion marks indexed by 0-based level; SrediZvezdice turns them on.
	/// </summary>
	public GameObject[] CheckCmarCi;

	public GameObject KomunikacijaGame;
	public GameObject ZvukGame;

	/// <summary>
	/// 0-based index of the highest unlocked level, capped at 11; the 1-based levels 1 to
	/// OtkljucanoDo + 1, the numbering stored in "nivo", are playable.
	/// </summary>
	private int OtkljucanoDo;

	/// <summary>
	/// Level images; those past OtkljucanoDo are tinted dark grey (0.2 per channel) to show they
	/// are locked.
	/// </summary>
	public GameObject[] SliciceNivoi;

	/// <summary>
	/// Static so that other screens read it too; when true, OnEnable stores 11, unlocking every
	/// level, and Ekran3 also stores its purchase key.
	/// </summary>
	public static bool sveotkljucano = false;

	public GameObject PrviEkran;
	public GameObject TreciEkran;

	public Transform TackicaLevo;
	public Transform TackicaDesno;
	/// <summary>
	/// Page indicator dot scales: the dot for the page on screen gets VecaTackica, the other gets
	/// ManjaTackica.
	/// </summary>
	private Vector3 ManjaTackica = new Vector3(0.5f,0.5f,1f);
	private Vector3 VecaTackica = new Vector3(1f,1f,1f);

	public float pozXSlider;

	public GameObject Levels;
	
	/// <summary>
	/// Name of the object hit when the mouse was pressed, or empty if nothing was hit; it is held
	/// until release so the release can be matched against it.
	/// </summary>
	private string rez=string.Empty;
	private int brojLevela;

	/// <summary>
	/// Time of a press on a level; only a release within 0.2 s of it counts as a tap.
	/// </summary>
	private float VremeKlika;
	private float PozicijaKlik;

	private bool pomeriLevo;
	private bool pomeriDesno;
	/// <summary>
	/// MisPozicija and PocetnaLeveli hold the world-space pointer and the strip position at the
	/// moment of the press; the drag offset is measured from them.
	/// </summary>
	private Vector3 MisPozicija;
	private Vector3 MisPozicijaKraj;
	private Vector3 PocetnaLeveli;
	/// <summary>
	/// Target position the strip glides toward while PomeriAuto is set.
	/// </summary>
	private Vector3 KrajnjaLeveli;
	private bool PomeriAuto;
	
	
	public float LevoGranica;
	public float DesnoGranica;
	
	/// <summary>
	/// World units per second that the strip moves toward KrajnjaLeveli.
	/// </summary>
	public float BrzinaSlide = 10f;
	
	/// <summary>
	/// Minimum horizontal drag, in world units, that counts as a swipe to the other page.
	/// </summary>
	public float MinRazlika = 5f;
	
	private bool EndlessOtkljucan;
	
	
	
	
	
	
	private int BrojZivota;
	public TextMesh ZivotiSrce;
	public GameObject DugmeSrce;
	
	/// <summary>
	/// Keyboard focus: 0 is the back button and 1 to 12 are the levels; it also indexes
	/// mogaDugmici.
	/// </summary>
	private int indeksaktivnogdugmeta;
	/// <summary>
	/// Highlight objects, one per focus index, so at least 13 entries are needed.
	/// </summary>
	public GameObject[] mogaDugmici;
	
	public GameObject EkranGledajVideoDaDobijesZivot;
	public GameObject EkranNemaVideoOglasa;
	public GameObject EkranNijeOnline;
	
	
	
	
	



    void OnEnable()
    {
		
		if (sveotkljucano)
		{
			PlayerPrefs.SetInt("OtkljucanoDo",11);
		}
		
		
		
		// When the key is absent it is created as 0, and OtkljucanoDo keeps its current value,
		// which on the first enable is the default 0.
		if (PlayerPrefs.HasKey("OtkljucanoDo"))
        {
            OtkljucanoDo = PlayerPrefs.GetInt("OtkljucanoDo");
        }
        else
        {
            PlayerPrefs.SetInt("OtkljucanoDo", 0);
        }

        // The cap keeps Nivoi[OtkljucanoDo] and focus OtkljucanoDo + 1 within twelve levels.
        if (OtkljucanoDo > 11)
        {
            OtkljucanoDo = 11;
        }

        // Levels 7 to 12 sit on the second page, at strip x of -24; an index of 6 or more means
        // the newest level is 7 or later, so that page is shown first.
        if (OtkljucanoDo > 5)            //5
        {
            
			Levels.transform.position = new Vector3(-24f, Levels.transform.position.y, Levels.transform.position.z);
			
			
			// The dot sizes are set where they are declared, because this first OnEnable runs before
			// Start.
			TackicaLevo.localScale = ManjaTackica;
			TackicaDesno.localScale = VecaTackica;
			

		}
		else
		{
			// Otherwise the strip starts on the first page, also when it was left on the second.
			Levels.transform.position = new Vector3(0f, Levels.transform.position.y, Levels.transform.position.z);
			TackicaLevo.localScale = VecaTackica;
			TackicaDesno.localScale = ManjaTackica;
		}
		Nivoi[OtkljucanoDo].animation.Play("playpulse");
		DugmeSrce.SetActive(false);
		
		// Focus goes to the newest unlocked level: for OtkljucanoDo 3 the focus index is 4, the
		// fourth level button.
		indeksaktivnogdugmeta = OtkljucanoDo +1;
		AktivirajMogaDugme();
		
	}

	// Use this for initialization
	void Start () {

        KomunikacijaGame = GameObject.Find("Komunikacija");
		
		// GetInt returns 0 when the key has never been written.
		BrojZivota = PlayerPrefs.GetInt("BrojZivota");
		ZivotiSrce.text = BrojZivota.ToString();
		
		// Only the key's presence matters, not its value.
		if (PlayerPrefs.HasKey("EndlessOtkljucan"))
        {
            EndlessOtkljucan = true;     
        }

        // OtkljucanoDo is already loaded by OnEnable here: with OtkljucanoDo 3, images 4 to 11
        // (levels 5 to 12) are darkened.
        for (int i = 0; i < 12; i++)      //12
        {
            if (i > OtkljucanoDo)
            {
                 SliciceNivoi[i].renderer.material.color = new Color(0.2f, 0.2f, 0.2f, 1f);
            }
        }
        
		
		
			
		
	SrediZvezdice();


}
	
	/// <summary>
	/// Restores full colour to images 0 to 10; the twelfth image keeps its tint.
	/// </summary>
	void OtkljucaoNivoe()
    {
        for (int i = 0; i < 11; i++)      //11
        {
            SliciceNivoi[i].renderer.material.color = new Color(1f, 1f, 1f, 1f);
        }
    }
	
	
	
	 private int[] GranicaZaJednuZvezdicu = new int[11];       //11

    /// <summary>
    /// One threshold per level index 0 to 10.
    /// </summary>
    public int[] GranicaZaDveZvezdice = new int[11] { 500, 500, 500, 500, 500, 500, 500, 500, 500, 500, 500 };       //11

    public int[] GranicaZaTriZvezdice = new int[11] { 100, 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000 };       //11
	
	/// <summary>
	/// Visits only indices below OtkljucanoDo, so the newest, pulsing level gets no mark; with
	/// OtkljucanoDo 3 it checks "highscoreNivo1" to "highscoreNivo3". A level is marked whenever
	/// any high score is stored for it, whatever the value.
	/// </summary>
	void SrediZvezdice()
    {
      
        for (int i = 0; i < OtkljucanoDo && i < 11; i++)
        {
            if (PlayerPrefs.HasKey("highscoreNivo" + (i + 1)))
            {
                   
              
                    UkljuciZvezdice(i);
            }
        }
    }
	
	
	  void UkljuciZvezdice(int Nivo)
    {
		
		CheckCmarCi[Nivo].SetActive(true);
    }
	
	
	/// <summary>
	/// Entry point for progress from another component, given as a decimal string; Int32.Parse
	/// throws on anything else, and a value above 11 is capped as in OnEnable.
	/// </summary>
	public void CloudRezultat(string pom)
	{
		OtkljucanoDo = System.Int32.Parse(pom);
		if (OtkljucanoDo > 11) OtkljucanoDo = 11;
		// Unlike Start, this also brightens images at or below the new index, so a changed value
		// recolours every level.
		for (int i = 0; i < 12; i++)      //12
		{
			if (i > OtkljucanoDo)
				SliciceNivoi[i].renderer.material.color = new Color(0.2f, 0.2f, 0.2f, 1f);
			else
				SliciceNivoi[i].renderer.material.color = new Color(1f, 1f, 1f, 1f);
		}
		
		// As in OnEnable, the strip goes to the second page once the highest level is past the
		// first six.
		if (OtkljucanoDo > 5)
        {
            
			Levels.transform.position = new Vector3(-24f, Levels.transform.position.y, Levels.transform.position.z);
			TackicaLevo.localScale = ManjaTackica;
			TackicaDesno.localScale = VecaTackica;

		}
		
		
		// Stops the pulse on all twelve levels before starting it on the new newest one, so only
		// one level pulses.
		for (int i = 0; i < 12; i++)      //12
            {
               Nivoi[i].animation.Stop("playpulse");
            }
			
		// Only this screen's state changes; nothing here writes the value to PlayerPrefs.
		Nivoi[OtkljucanoDo].animation.Play("playpulse");
	}

	// Update is called once per frame
	void Update()
	{
		
		// Escape leaves for PrviEkran only while none of EkranGledajVideoDaDobijesZivot,
		// EkranNemaVideoOglasa or EkranNijeOnline is showing.
		if (Input.GetKeyUp(KeyCode.Escape) && !EkranGledajVideoDaDobijesZivot.activeInHierarchy && !EkranNemaVideoOglasa.activeInHierarchy && !EkranNijeOnline.activeInHierarchy)
		{
			
			PrviEkran.SetActive(true);
			gameObject.SetActive(false);
		}
		
		
		if (Input.GetKeyUp (KeyCode.Return) || Input.GetKeyUp (KeyCode.Space))
			{
				
				
				if (!EkranGledajVideoDaDobijesZivot.activeInHierarchy && !EkranNemaVideoOglasa.activeInHierarchy && !EkranNijeOnline.activeInHierarchy)
				{
				
			
			
			// Focus 0 is the back button; any other focus starts that level only if it is
			// unlocked, so for OtkljucanoDo 3 only levels 1 to 4 start.
			if (indeksaktivnogdugmeta != 0)
			{
				if (indeksaktivnogdugmeta <= (OtkljucanoDo + 1))
				{
					// Save writes the chosen level to disk before the switch to TreciEkran.
					PlayerPrefs.SetInt("nivo", indeksaktivnogdugmeta);
					PlayerPrefs.Save();
					TreciEkran.SetActive(true);
					
					ZvukGame.SendMessage("PustiZvuk", 1);
					gameObject.SetActive(false);
				}
			}
			else
			{
				PrviEkran.SetActive(true);
					gameObject.SetActive(false);
				
			}
			
			// Runs even when the screen was deactivated earlier in this frame; it only refreshes
			// the highlight.
			AktivirajMogaDugme();
			}
				
			}
		
		if (Input.GetKeyUp(KeyCode.RightArrow))
		{
			
			if (indeksaktivnogdugmeta < 12)
			{
				indeksaktivnogdugmeta ++;
			}
				
			// Stepping from 6 to 7 crosses to the second page, so the dots swap and the strip
			// glides to x -24; the Left key going from 7 to 6 does the reverse.
			if (indeksaktivnogdugmeta == 7)
			{
				TackicaLevo.localScale = ManjaTackica;
				TackicaDesno.localScale = VecaTackica;
				KrajnjaLeveli = new Vector3(-24f,-0.73f,0f);
				PomeriAuto = true;
			}
			
			AktivirajMogaDugme();
		}

		if (Input.GetKeyUp(KeyCode.LeftArrow))
		{
			if (indeksaktivnogdugmeta > 0)
			{
				indeksaktivnogdugmeta --;
			}
				
			if (indeksaktivnogdugmeta == 6)
			{
				TackicaLevo.localScale = VecaTackica;
				TackicaDesno.localScale = ManjaTackica;
				KrajnjaLeveli = new Vector3(0f,-0.73f,0f);
				PomeriAuto = true;
			}
			
			AktivirajMogaDugme();
		}
		
		if (Input.GetKeyUp(KeyCode.UpArrow))
		{
			// Each page has two rows of three: 1-3 and 4-6 on the first page, 7-9 and 10-12 on the
			// second. Because && binds tighter than ||, Up moves only from 1..6 or 10..12; 7..9
			// stay put, and 1..3 go below 0 and are clamped to the back button (2 becomes 0).
			if (indeksaktivnogdugmeta > 0 && indeksaktivnogdugmeta < 7 || indeksaktivnogdugmeta > 9)
			{
				indeksaktivnogdugmeta -= 3;
			}

			if (indeksaktivnogdugmeta <= 0)
			{
				indeksaktivnogdugmeta = 0;
			}
			AktivirajMogaDugme();
		}	
		
		if (Input.GetKeyUp(KeyCode.DownArrow))
		{
			if (indeksaktivnogdugmeta == 0 )
			{
				indeksaktivnogdugmeta = 1;
			}
			else
			if (indeksaktivnogdugmeta < 4 || indeksaktivnogdugmeta > 6 && indeksaktivnogdugmeta < 10)
			{
				indeksaktivnogdugmeta += 3;
			}

			if (indeksaktivnogdugmeta >= 12)
			{
				indeksaktivnogdugmeta = 12;
			}
			AktivirajMogaDugme();
		}	
		
		
		
		
		
		
		
		
		
		
		
		
		if (Input.GetMouseButtonDown (0))
		{
			MisPozicija = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			// Start and target both take the current strip position, so a release without a swipe
			// glides the strip back to where the drag began.
			PocetnaLeveli = Levels.transform.position;
			KrajnjaLeveli = Levels.transform.position;
			
			rez = RaycastFunct(Input.mousePosition);
			
			if (rez != string.Empty)
			{
				// AnimateButton skips level objects, which are shown as selected through focus
				// only.
				AnimateButton(GameObject.Find(rez),1);
			}


			if (rez.Contains("Level"))
			{
                VremeKlika = Time.time;
				// The name is expected to be "Level" followed by the number: "Level7" gives 7,
				// which is also the focus index.
				brojLevela = System.Int32.Parse(rez.Substring(5));
				
				indeksaktivnogdugmeta = brojLevela;
				AktivirajMogaDugme();
				
			}
		}
		else 
		if (Input.GetMouseButton (0))
		{
			

				
			// A press that began on BackDugme or Srce does not drag. Otherwise the strip follows
			// the pointer: with PocetnaLeveli.x 0 and a move of -3 world units it sits at -3,
			// clamped to LevoGranica..DesnoGranica.
			if (rez != "BackDugme" && rez != "Srce")
			{
				
				Levels.transform.position = new Vector3(Mathf.Clamp(PocetnaLeveli.x + (Camera.main.ScreenToWorldPoint(Input.mousePosition).x - MisPozicija.x),LevoGranica,DesnoGranica),
				                                        Levels.transform.position.y,Levels.transform.position.z);
			}
		}
		else 
		if (Input.GetMouseButtonUp (0))
		{
			

			if (rez != string.Empty)
			{
				AnimateButton(GameObject.Find(rez),2);
				
				string pomRez = RaycastFunct(Input.mousePosition);
				
				// A click counts only when press and release hit the same object.
				if (rez == pomRez)
				{
					// A level tap must also end within 0.2 s of the press, so a drag that starts
					// and ends on one level does not open it.
					if (pomRez.Contains("Level") && Time.time < (VremeKlika + 0.2f))
				{
						
						// Same rule as the keyboard path: the level number must be at most
						// OtkljucanoDo + 1.
						if (brojLevela < (OtkljucanoDo+2))
						{
							
						PlayerPrefs.SetInt("nivo", brojLevela);
						PlayerPrefs.Save();
						TreciEkran.SetActive(true);
						
						ZvukGame.SendMessage("PustiZvuk", 1);
						gameObject.SetActive(false);
							
						
						}
                        else if (brojLevela == 12 && EndlessOtkljucan)
                        {
                            // Level 12 also opens when EndlessOtkljucan is set, even if the level
                            // has not been reached.
                            PlayerPrefs.SetInt("nivo", brojLevela);
                            PlayerPrefs.Save();
                            TreciEkran.SetActive(true);

                            ZvukGame.SendMessage("PustiZvuk", 1);
                            gameObject.SetActive(false);
                        }
						else
						{
						// For a locked level, sound 2 plays instead.
						ZvukGame.SendMessage("PustiZvuk", 2);
						}
						
					
				}
					
					
					
					
					
					
					
				if (pomRez == "BackDugme")
					{
							PrviEkran.SetActive(true);
							gameObject.SetActive(false);
					}
				// The arrows set a page target; the swipe check below keeps that target when the
				// drag was short.
				if (pomRez == "StrelicaLevo")
					{
						TackicaLevo.localScale = VecaTackica;
						TackicaDesno.localScale = ManjaTackica;
						KrajnjaLeveli = new Vector3(0f,-0.73f,0f);
						PomeriAuto = true;
					}
				if (pomRez == "StrelicaDesno")
					{
						TackicaLevo.localScale = ManjaTackica;
						TackicaDesno.localScale = VecaTackica;
						KrajnjaLeveli = new Vector3(-24f,-0.73f,0f);
						PomeriAuto = true;
					}
				if (pomRez == "Srce")
					{
					}
						
				if (pomRez == "OKEkranGledajVideoDaDobijesZivot")
					{
						// Both this button and SlicicaSrculencaDugme send "GetMore" with 1 to
						// Komunikacija and close the video dialog.
						KomunikacijaGame.SendMessage("GetMore", 1);
						
						EkranGledajVideoDaDobijesZivot.SetActive(false);
					}
					
				if (pomRez == "SlicicaSrculencaDugme")
					{
						KomunikacijaGame.SendMessage("GetMore", 1);
						
						EkranGledajVideoDaDobijesZivot.SetActive(false);
					}	
					
				if (pomRez == "UgasiDijalogEkranGledajVideoDaDobijesZivot")
					{
						
						EkranGledajVideoDaDobijesZivot.SetActive(false);
					}
				
				if (pomRez == "OKEkranNemaVideoOglasa")
					{
						
						EkranNemaVideoOglasa.SetActive(false);
					}
					
				if (pomRez == "UgasiDijalogEkranNemaVideoOglasa")
					{
						
						EkranNemaVideoOglasa.SetActive(false);
					}
					
				if (pomRez == "OKEkranNijeOnline")
					{
						
						EkranNijeOnline.SetActive(false);
					}
					
				if (pomRez == "UgasiDijalogEkranNijeOnline")
					{
						
						EkranNijeOnline.SetActive(false);
					}
					

				}
			}
			
				// Runs on every release, hit or not. A razlika above MinRazlika goes to page one
				// (x 0) and one below -MinRazlika goes to page two (x -24). With MinRazlika 5, a
				// +6 drag goes to page one, while a +3 drag keeps the current target, so the strip
				// returns.
				MisPozicijaKraj = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				float razlika = MisPozicijaKraj.x - MisPozicija.x;
				if (razlika > MinRazlika)
				{
					TackicaLevo.localScale = VecaTackica;
					TackicaDesno.localScale = ManjaTackica;
					KrajnjaLeveli = new Vector3(0f,-0.73f,0f);
					PomeriAuto = true;
				}
				else if (razlika < -MinRazlika)
				{
					TackicaLevo.localScale = ManjaTackica;
					TackicaDesno.localScale = VecaTackica;
					KrajnjaLeveli = new Vector3(-24f,-0.73f,0f);
					PomeriAuto = true;
				}
				else
				{
					PomeriAuto = true;
				}
			
			
			// Cleared so that the next press starts from no hit.
			rez = string.Empty;
		}
		
		
		
		if (PomeriAuto)
		{
			Levels.transform.position = Vector3.MoveTowards(Levels.transform.position,	
				                                            KrajnjaLeveli,Time.deltaTime * BrzinaSlide);
			
			// MoveTowards lands exactly on the target once it is within one step, so the exact
			// float comparison ends the glide.
			if (Levels.transform.position.x == KrajnjaLeveli.x)
			{
				PomeriAuto = false;
			}
		}
		
	}

	/// <summary>
	/// Onoff 1 plays the click sound and runs DugmeScaleUp forward; any other value runs it
	/// backward from its end. Level objects are left out, so they need no such clip.
	/// </summary>
	void AnimateButton(GameObject btn, int Onoff)
	{
		if (!btn.name.Contains("Level"))
		{
		if (Onoff == 1)
		{
		ZvukGame.SendMessage("PustiZvuk", 1);
		btn.animation["DugmeScaleUp"].speed = 1;
		btn.animation.Play("DugmeScaleUp");	
		}
		else
		{
		btn.animation["DugmeScaleUp"].speed = -1;
		btn.animation["DugmeScaleUp"].normalizedTime = 1;
		btn.animation.Play("DugmeScaleUp");
		}
		}
	}

	/// <summary>
	/// Returns the name of the first collider hit within 30 units along the camera ray through the
	/// screen point, or an empty string, which callers treat as nothing under the pointer.
	/// </summary>
	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach + new Vector3(0,0,4.71f)); 
		if (Physics.Raycast(ray, out hit, 30f))
		{
			return hit.transform.name;
		}
		
		return string.Empty;
	}
	
	/// <summary>
	/// Turns off every highlight, then turns on the one at the focus index; there must be an entry
	/// for every index the focus can take.
	/// </summary>
	void AktivirajMogaDugme()
	{
		for (int i = 0; i < mogaDugmici.Length; i++)
		{
			mogaDugmici[i].SetActive(false);
		}
		
		mogaDugmici[indeksaktivnogdugmeta].SetActive(true);
		
	}
	
	
	
}
