/*
 * Runs a character-select screen with a back button and two characters, BrusDugme and StivenDugme,
 * chosen by keyboard focus or by mouse clicks. OnEnable reads the purchase key and the lives count
 * from PlayerPrefs and sets the starting focus. It then shows or hides two hat objects, Kapa1 and
 * Kapa2, from the current local date. A chosen character is stored as "Karakter" (1 or 2) before
 * CetvrtiEkran takes over. Choosing the second character while StivenUnlocked is false opens
 * EkranZaStivena instead. Escape and Enter are ignored while EkranZaStivena or any of the three
 * dialogs is showing, and mouse input is ignored while EkranZaStivena is active.
 */
using UnityEngine;

public class Ekran3 : MonoBehaviour {

	
	
	public GameObject KomunikacijaGame;
	public GameObject ZvukGame;
	
	public GameObject DrugiEkran;
	public GameObject CetvrtiEkran;
	
	public GameObject OtkljucanoTekst;
	public GameObject ZakljucanoTekst;
	
	
	
	
	private string rez=string.Empty;
	
	
	public GameObject Kljuc;
	
	
	/// <summary>
	/// Once true it stays true for this component; nothing here sets it back to false.
	/// </summary>
	private bool StivenUnlocked;
	
	
	public GameObject Kapa1;
	public GameObject Kapa2;
	
	private int BrojZivota;
	public TextMesh ZivotiSrce;
	public GameObject DugmeSrce;
	
	public GameObject EkranZaStivena;
	
	
	/// <summary>
	/// 0 is the back button, 1 is BrusDugme and 2 is StivenDugme, matching the mogaDugmici indices.
	/// </summary>
	private int indeksaktivnogdugmeta;
	/// <summary>
	/// Highlight objects; at least three entries are needed.
	/// </summary>
	public GameObject[] mogaDugmici;
	
	public GameObject EkranGledajVideoDaDobijesZivot;
	public GameObject EkranNemaVideoOglasa;
	public GameObject EkranNijeOnline;
	
	
	
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable()
	{
		DugmeSrce.SetActive(false);
		
		// A bought character ("StivenKupljen") counts as unlocked, also after a restart, and then
		// focus starts on it.
		if (PlayerPrefs.HasKey("StivenKupljen")) StivenUnlocked = true;
		if (StivenUnlocked)
		{
			indeksaktivnogdugmeta = 2;
		}
		else
		{
			indeksaktivnogdugmeta = 1;
		}
		AktivirajMogaDugme();
		
		
		// GetInt gives 0 if the count was never saved.
		BrojZivota = PlayerPrefs.GetInt("BrojZivota");
		ZivotiSrce.text = BrojZivota.ToString();
		
		// Uses the device's local date. The else-if chain is checked top to bottom and only the
		// first match runs. Some entries need an exact year, month and day, others only a month
		// and day in any year, and some cover a span of days.
		System.DateTime mDateTime = System.DateTime.Now;
		int godina = mDateTime.Year;
		int mesec = mDateTime.Month;
		int den = mDateTime.Day;
		
		if (godina == 2020 && mesec == 11 && den == 26)
		{
			Kapa1.SetActive(true);
			Kapa2.SetActive(true);
			
		}
		else 
		if (godina == 2019 && mesec == 11 && den == 28)
		{
			Kapa1.SetActive(true);
			Kapa2.SetActive(true);
			
		}
		else 
		if (godina == 2018 && mesec == 11 && den == 22)
		{
			Kapa1.SetActive(true);
			Kapa2.SetActive(true);
			
		}
		else 
		if (godina == 2017 && mesec == 11 && den == 23)
		{
			Kapa1.SetActive(true);
			Kapa2.SetActive(true);
			
		}
		else 
		if (godina == 2016 && mesec == 11 && den == 24)
		{
			Kapa1.SetActive(true);
			Kapa2.SetActive(true);
			
		}
		else 
		if (godina == 2015 && mesec == 11 && den == 26)
		{
			Kapa1.SetActive(true);
			Kapa2.SetActive(true);
			
		}
		else 
		if (godina == 2014 && mesec == 11 && den == 27)
		{
			Kapa1.SetActive(true);
			Kapa2.SetActive(true);
			
		}
		else
		if (mesec == 3 && den == 15)
		{
			Kapa1.SetActive(true);
			Kapa2.SetActive(true);
		}
		else 
		if (mesec == 3 && den == 16)
		{
			Kapa1.SetActive(true);
			Kapa2.SetActive(true);
		}
		else 
		if (mesec == 3 && den == 17)
		{
			Kapa1.SetActive(true);
			Kapa2.SetActive(true);
		}
		else 
		if (mesec == 3 && den == 18)
		{
			Kapa1.SetActive(true);
			Kapa2.SetActive(true);
		}
		else 
		if (mesec == 3 && den == 19)
		{
			Kapa1.SetActive(true);
			Kapa2.SetActive(true);
		}
		else  
		if (mesec == 2 && den == 13)
		{
			Kapa1.SetActive(true);
			// These branches also move and resize both hats, with Kapa2 placed slightly right of
			// and above Kapa1.
			Kapa1.transform.localPosition = new Vector3(0.03f,1.78f,0.2f);
			Kapa1.transform.localScale = new Vector3(3.5f,3f,0.75f);
			Kapa2.SetActive(true);
			Kapa2.transform.localPosition = new Vector3(0.2f,1.82f,0.2f);
			Kapa2.transform.localScale = new Vector3(3.5f,3f,0.75f);
		}
		else 
		if (mesec == 2 && den == 14)
		{
			Kapa1.SetActive(true);
			Kapa1.transform.localPosition = new Vector3(0.03f,1.78f,0.2f);
			Kapa1.transform.localScale = new Vector3(3.5f,3f,0.75f);
			Kapa2.SetActive(true);
			Kapa2.transform.localPosition = new Vector3(0.2f,1.82f,0.2f);
			Kapa2.transform.localScale = new Vector3(3.5f,3f,0.75f);
		}
		else 
		if (mesec == 2 && den == 15)
		{
			Kapa1.SetActive(true);
			Kapa1.transform.localPosition = new Vector3(0.03f,1.78f,0.2f);
			Kapa1.transform.localScale = new Vector3(3.5f,3f,0.75f);
			Kapa2.SetActive(true);
			Kapa2.transform.localPosition = new Vector3(0.2f,1.82f,0.2f);
			Kapa2.transform.localScale = new Vector3(3.5f,3f,0.75f);
		}
		else   //halovin
		if (mesec == 10 && den > 27)
		{
			// Range comparisons are strict, so the bounding day itself is excluded.
			Kapa1.SetActive(true);
			Kapa2.SetActive(true);
		}
		else 
		if (mesec == 11 && den == 01)
		{
			Kapa1.SetActive(true);
			Kapa2.SetActive(true);
		}
		else 
		if (mesec == 7 && den == 04)
		{
			Kapa1.SetActive(true);
			Kapa2.SetActive(true);
		}
		else
		if (mesec == 12 && den > 23)
		{
			Kapa1.SetActive(true);
			// This span uses wider hats (x scale 4.8) shifted right.
			Kapa1.transform.localPosition = new Vector3(0.85f,1.54f,0.5f);
			Kapa1.transform.localScale = new Vector3(4.8f,3f,0.75f);
			Kapa2.SetActive(true);
			Kapa2.transform.localPosition = new Vector3(0.94f,1.6f,0.5f);
			Kapa2.transform.localScale = new Vector3(4.8f,3f,0.75f);
		}
		else 
		if (mesec == 1 && den < 3)
		{
			Kapa1.SetActive(true);
			Kapa1.transform.localPosition = new Vector3(0.85f,1.54f,0.5f);
			Kapa1.transform.localScale = new Vector3(4.8f,3f,0.75f);
			Kapa2.SetActive(true);
			Kapa2.transform.localPosition = new Vector3(0.94f,1.6f,0.5f);
			Kapa2.transform.localScale = new Vector3(4.8f,3f,0.75f);
		} //Uskrs
		else 
		if (godina == 2020 && mesec == 4 && den > 8 && den < 15)
		{
			// These spans only match in the year they name, each year with its own days.
			Kapa1.SetActive(true);
			Kapa1.transform.localPosition = new Vector3(0.0f,1.54f,0.5f);
			Kapa1.transform.localScale = new Vector3(4.3f,3f,0.75f);
			Kapa2.SetActive(true);
			Kapa2.transform.localPosition = new Vector3(0.1f,1.6f,0.5f);
			Kapa2.transform.localScale = new Vector3(4.3f,3f,0.75f);
		}
		else    //2019
		if (godina == 2019 && mesec == 4 && den > 17 && den < 24)
		{
			Kapa1.SetActive(true);
			Kapa1.transform.localPosition = new Vector3(0.0f,1.54f,0.5f);
			Kapa1.transform.localScale = new Vector3(4.3f,3f,0.75f);
			Kapa2.SetActive(true);
			Kapa2.transform.localPosition = new Vector3(0.1f,1.6f,0.5f);
			Kapa2.transform.localScale = new Vector3(4.3f,3f,0.75f);
		}
		else 	//2018.
		if (godina == 2018 && mesec == 3 && den > 28)
		{
			Kapa1.SetActive(true);
			Kapa1.transform.localPosition = new Vector3(0.0f,1.54f,0.5f);
			Kapa1.transform.localScale = new Vector3(4.3f,3f,0.75f);
			Kapa2.SetActive(true);
			Kapa2.transform.localPosition = new Vector3(0.1f,1.6f,0.5f);
			Kapa2.transform.localScale = new Vector3(4.3f,3f,0.75f);
		}
		else 
		if (godina == 2018 && mesec == 4 && den < 4)
		{
			Kapa1.SetActive(true);
			Kapa1.transform.localPosition = new Vector3(0.0f,1.54f,0.5f);
			Kapa1.transform.localScale = new Vector3(4.3f,3f,0.75f);
			Kapa2.SetActive(true);
			Kapa2.transform.localPosition = new Vector3(0.1f,1.6f,0.5f);
			Kapa2.transform.localScale = new Vector3(4.3f,3f,0.75f);  
		}  //2017.
		else 
		if (godina == 2017 && mesec == 4 && den > 12 && den < 19)
		{
			Kapa1.SetActive(true);
			Kapa1.transform.localPosition = new Vector3(0.0f,1.54f,0.5f);
			Kapa1.transform.localScale = new Vector3(4.3f,3f,0.75f);
			Kapa2.SetActive(true);
			Kapa2.transform.localPosition = new Vector3(0.1f,1.6f,0.5f);
			Kapa2.transform.localScale = new Vector3(4.3f,3f,0.75f);  
		}
		else   //2016.
		if (godina == 2016 && mesec == 3 && den > 23 && den < 30)
		{
			Kapa1.SetActive(true);
			Kapa1.transform.localPosition = new Vector3(0.0f,1.54f,0.5f);
			Kapa1.transform.localScale = new Vector3(4.3f,3f,0.75f);
			Kapa2.SetActive(true);
			Kapa2.transform.localPosition = new Vector3(0.1f,1.6f,0.5f);
			Kapa2.transform.localScale = new Vector3(4.3f,3f,0.75f);  
		}
		else   //2015.
		if (godina == 2015 && mesec == 4 && den < 8)
		{
			Kapa1.SetActive(true);
			Kapa1.transform.localPosition = new Vector3(0.0f,1.54f,0.5f);
			Kapa1.transform.localScale = new Vector3(4.3f,3f,0.75f);
			Kapa2.SetActive(true);
			Kapa2.transform.localPosition = new Vector3(0.1f,1.6f,0.5f);
			Kapa2.transform.localScale = new Vector3(4.3f,3f,0.75f);  
		}
		else    //2014.
		if (godina == 2014 && mesec == 4 && den > 16 && den < 23)
		{
			Kapa1.SetActive(true);
			Kapa1.transform.localPosition = new Vector3(0.0f,1.54f,0.5f);
			Kapa1.transform.localScale = new Vector3(4.3f,3f,0.75f);
			Kapa2.SetActive(true);
			Kapa2.transform.localPosition = new Vector3(0.1f,1.6f,0.5f);
			Kapa2.transform.localScale = new Vector3(4.3f,3f,0.75f);  
		}
		else
		{
			// Only this branch hides the hats; branches that only activate them keep whatever
			// local position and scale the hats already have, which may be one set by an earlier
			// match.
			Kapa1.SetActive(false);
			Kapa2.SetActive(false);
		}
		
		
		
		/////////////////////////////////////
		
		if (Ekran2.sveotkljucano)
		{
			// When Ekran2's static flag unlocks everything, the purchase key is stored as well.
			PlayerPrefs.SetString("StivenKupljen","otkljucan");
		}
		
		// This only switches to the unlocked look; nothing here sets the locked look.
		if (StivenUnlocked)
		{
			Kljuc.SetActive(false);
			OtkljucanoTekst.SetActive(true);
			ZakljucanoTekst.SetActive(false);
		}
	}
	
	/// <summary>
	/// Makes the same switch to the unlocked look as OnEnable, without touching PlayerPrefs.
	/// </summary>
	void OtkljucajStivena()
	{
		StivenUnlocked = true;
		Kljuc.SetActive(false);
		OtkljucanoTekst.SetActive(true);
		ZakljucanoTekst.SetActive(false);
	}
	
	
	
	

	// Update is called once per frame
	void Update ()
	{
	// EkranZaStivena is tested with activeSelf and the dialogs with activeInHierarchy, so a dialog
	// blocks input only while its parents are active too.
	if (Input.GetKeyUp(KeyCode.Escape) && !EkranZaStivena.activeSelf && !EkranGledajVideoDaDobijesZivot.activeInHierarchy && !EkranNemaVideoOglasa.activeInHierarchy && !EkranNijeOnline.activeInHierarchy)
		{
			DrugiEkran.SetActive(true);
			gameObject.SetActive(false);
		}
		
		if (Input.GetKeyUp (KeyCode.Return) || Input.GetKeyUp (KeyCode.Space))
			{
				
				
				if (!EkranZaStivena.activeSelf && !EkranGledajVideoDaDobijesZivot.activeInHierarchy && !EkranNemaVideoOglasa.activeInHierarchy && !EkranNijeOnline.activeInHierarchy)
				{
				
			
			
			// These are separate ifs, but none of them changes the focus, so at most one runs.
			if (indeksaktivnogdugmeta == 0)
			{
				
				
						DrugiEkran.SetActive(true);
							gameObject.SetActive(false);
				
				
			}
			if (indeksaktivnogdugmeta == 1)
			{
				
						
						PlayerPrefs.SetInt("Karakter",1);
						CetvrtiEkran.SetActive(true);
						
						// GameObject.Find sees only active objects, so the button is found and set
						// back to scale 1 before this screen is deactivated; it then shows at
						// normal size when the screen returns.
						GameObject.Find("BrusDugme").transform.localScale = new Vector3(1f,1f,1f);
						
						
						gameObject.SetActive(false);
				
				
			}
			if (indeksaktivnogdugmeta == 2)
			{
				if (StivenUnlocked)
				{
					PlayerPrefs.SetInt("Karakter",2);
					CetvrtiEkran.SetActive(true);
					
					GameObject.Find("StivenDugme").transform.localScale = new Vector3(1f,1f,1f);
					
					
					gameObject.SetActive(false);
				}
				else
				{
					
					// For a locked character, the button is reset and EkranZaStivena is shown;
					// "Karakter" is not written.
					GameObject.Find("StivenDugme").transform.localScale = new Vector3(1f,1f,1f);
					
					EkranZaStivena.SetActive(true);
					gameObject.SetActive(false);
				}
				
				
			}
		}
				
			}
		
		// Right and Left walk through 0, 1 and 2 and stop at either end.
		if (Input.GetKeyUp(KeyCode.RightArrow))
		{
			if (indeksaktivnogdugmeta < 2)
			{
				indeksaktivnogdugmeta ++;
			}
			
			AktivirajMogaDugme();
		}

		if (Input.GetKeyUp(KeyCode.LeftArrow))
		{
			if (indeksaktivnogdugmeta > 0)
			{
				indeksaktivnogdugmeta --;
			}
			AktivirajMogaDugme();
		}
		
		// Up from either character jumps to the back button; Down from the back button goes to the
		// first character only.
		if (Input.GetKeyUp(KeyCode.UpArrow))
		{
			if (indeksaktivnogdugmeta > 0)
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
			AktivirajMogaDugme();
		}	
		
		
		
		
		
		
		
		
		if (Input.GetMouseButtonDown (0) && !EkranZaStivena.activeSelf)
		{
			rez = RaycastFunct(Input.mousePosition);
			
			if (rez != string.Empty)
			{
				// Unlike in Ekran2, every hit object is animated and plays the click sound.
				AnimateButton(GameObject.Find(rez),1);
			}
			// A press moves the focus to the button hit, so keyboard and mouse stay in step.
			if (rez == "StivenDugme")
			{
				indeksaktivnogdugmeta = 2;
			AktivirajMogaDugme();
			}
			if (rez == "BrusDugme")
			{
				indeksaktivnogdugmeta = 1;
				AktivirajMogaDugme();
			}
			if (rez == "BackDugme")
			{
				indeksaktivnogdugmeta = 0;
				AktivirajMogaDugme();
			}
			
			
		}
		else 
		if (Input.GetMouseButtonUp (0) && !EkranZaStivena.activeSelf)
		{
			if (rez != string.Empty)
			{
				AnimateButton(GameObject.Find(rez),2);
				
				string pomRez = RaycastFunct(Input.mousePosition);
				
				// Acts only when the release lands on the object that was pressed.
				if (rez == pomRez)
				{
				
					if (pomRez == "BackDugme")
					{
							DrugiEkran.SetActive(true);
							gameObject.SetActive(false);
					}
						if (pomRez == "BrusDugme")
					{
						
						PlayerPrefs.SetInt("Karakter",1);
						CetvrtiEkran.SetActive(true);
						// The scale is reset while the object is still active, because this screen
						// is deactivated right after and the reverse animation started above would
						// not finish.
						GameObject.Find(pomRez).transform.localScale = new Vector3(1f,1f,1f);
						gameObject.SetActive(false);
					}
					if (pomRez == "StivenDugme")
					{
						if (StivenUnlocked)
						{
							PlayerPrefs.SetInt("Karakter",2);
							CetvrtiEkran.SetActive(true);
							GameObject.Find(pomRez).transform.localScale = new Vector3(1f,1f,1f);
							gameObject.SetActive(false);
						}
						else
						{
							GameObject.Find("StivenDugme").transform.localScale = new Vector3(1f,1f,1f);
							EkranZaStivena.SetActive(true);
							gameObject.SetActive(false);
						}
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
		}
	}

	/// <summary>
	/// Onoff 1 plays sound 1 and runs DugmeScaleUp forward; any other value runs it backward from
	/// its end (speed -1, normalizedTime 1). Every object the ray can hit is expected to carry that
	/// clip.
	/// </summary>
	void AnimateButton(GameObject btn, int Onoff)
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

	/// <summary>
	/// Returns the name of the first collider within 30 units of the camera ray, or an empty string
	/// when nothing is hit.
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
	/// Hides all highlights, then shows the one at the focus index.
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
