/*
 * Runs a language picker screen that works with both keyboard and mouse. Index 0 is the back
 * button and indices 1 to 16 are flags, laid out so that Up and Down move by four. Every change of
 * the index goes through AktivirajMogaDugme, which shows only the highlight object at that index.
 * Choosing a flag loads flags/<index> onto JeziciDugme, writes the matching Jezici entry to the
 * SetovanJezik preference and asks the XMLParser object to run Lokalizuj. It then hides this
 * screen and shows XDugme.
 */
using UnityEngine;

public class JeziciEkran : MonoBehaviour {
	public GameObject ZvukGame;
	public GameObject JeziciDugme;
	public GameObject XDugme;
	string rez=string.Empty;
	
	int indeksaktivnogdugmeta;
	
	
	/// <summary>
	/// Flag n maps to Jezici[n-1], so the 16 entries line up with indices 1 to 16.
	/// </summary>
	string[] Jezici = new string[16]{"engleski", "francuski", "ruski", "nemacki", "spanski", "portugalski", "arapski", "tajlandski", "grcki", "turski", "italijanski", "indonezanski", "srpski", "hrvatski", "vijetnamski", "malezijski"};
	
	
	/// <summary>
	/// Indexed directly by indeksaktivnogdugmeta, so it needs at least 17 entries: one for the back
	/// button and one per flag.
	/// </summary>
	public GameObject[] mogaDugmici;
	string pomocni=string.Empty;
	
	public TextMesh IzabranJezik;
	
	void Awake ()
	{
	
		// A language stored in SetovanJezik takes precedence over the system one; with neither key
		// set, the label keeps its scene text.
		if(PlayerPrefs.HasKey("JezikIzSistemaJe") && !PlayerPrefs.HasKey("SetovanJezik"))
		{
			IzabranJezik.text="jezik sistema jeee: " + PlayerPrefs.GetString("JezikIzSistemaJe");
		}
		else if(PlayerPrefs.HasKey("SetovanJezik"))
		{
			IzabranJezik.text= "iiiizabran jeeeeee: " + PlayerPrefs.GetString("SetovanJezik");
		}

		
		indeksaktivnogdugmeta=1;
		AktivirajMogaDugme();
	}
	
	
	
	void Update () {
		// Escape hides the screen the same way the back button does and restores BackDugmeJezici
		// to full scale. GameObject.Find only finds active objects, so that button must be active.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			GameObject.Find("BackDugmeJezici").transform.localScale=new Vector3(1f,1f,1f);
			XDugme.SetActive(true);
			this.gameObject.SetActive(false);
		}
		
		if(Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.Space))
		{
			if(indeksaktivnogdugmeta==0)
			{
				GameObject.Find("BackDugmeJezici").transform.localScale=new Vector3(1f,1f,1f);
				XDugme.SetActive(true);
				this.gameObject.SetActive(false);
			}
			else
			{
				// For example, index 5 loads texture flags/5 and stores Jezici[4].
				JeziciDugme.renderer.material.mainTexture=Resources.Load("flags/" + indeksaktivnogdugmeta) as Texture;
				IzabranJezik.text="iiiizabran jeeeeee: " + Jezici[indeksaktivnogdugmeta-1];
				PlayerPrefs.SetString("SetovanJezik",Jezici[indeksaktivnogdugmeta-1]);
				GameObject.Find("XMLParser").SendMessage("Lokalizuj");
				XDugme.SetActive(true);
				this.gameObject.SetActive(false);
			}
			// Runs after this object is deactivated, so the highlight on the current index is
			// already set when the screen is shown again.
			AktivirajMogaDugme();
		}
		
		if(Input.GetKeyUp(KeyCode.LeftArrow))
		{
			// Left wraps from 1 to 16 and leaves index 0 unchanged.
			if(indeksaktivnogdugmeta!=1 && indeksaktivnogdugmeta!=0)
			{
				indeksaktivnogdugmeta--;
			}
			else if(indeksaktivnogdugmeta==1)
			{
				indeksaktivnogdugmeta=16;
			}
			
			AktivirajMogaDugme();
		}
		if(Input.GetKeyUp(KeyCode.RightArrow))
		{
		// Right from 0 goes to flag 1, and from 16 it wraps to 1.
		if(indeksaktivnogdugmeta!=16)
			{
				indeksaktivnogdugmeta++;
			}
			else
			{
				indeksaktivnogdugmeta=1;
			}
			
			AktivirajMogaDugme();
		}
		
		if(Input.GetKeyUp(KeyCode.UpArrow))
		{
			// Up from the first row (1 to 4) goes to the back button; otherwise it steps back one
			// row, e.g. 6 becomes 2.
			if(indeksaktivnogdugmeta<5)
			{
				indeksaktivnogdugmeta=0;
			}
			else
			{
				indeksaktivnogdugmeta=indeksaktivnogdugmeta-4;
			}
			AktivirajMogaDugme();
		}
		if(Input.GetKeyUp(KeyCode.DownArrow))
		{
			// Down from the back button goes to flag 1; otherwise 9 becomes 13, and 13 to 16 stay
			// where they are.
			if(indeksaktivnogdugmeta==0)
			{
				indeksaktivnogdugmeta=1;
			}
			else if(indeksaktivnogdugmeta<13)
			{
				indeksaktivnogdugmeta=indeksaktivnogdugmeta+4;
			}
			AktivirajMogaDugme();
		}

		if(Input.GetMouseButtonDown(0))
		{
			rez=RaycastFunct(Input.mousePosition);
			if(rez!=string.Empty)
			{
				AnimateButton(GameObject.Find(rez),1);
			}
			if(rez=="BackDugmeJezici")
			{
				indeksaktivnogdugmeta=0;
				AktivirajMogaDugme();
			
			}
			// Pressing on a flag named Zastavica1 to Zastavica16 only moves the highlight; the
			// choice is applied on release.
			for(int i=1;i<17;i++)
			{
				if(rez=="Zastavica" + i)
				{
					indeksaktivnogdugmeta=i;
					AktivirajMogaDugme();
					
				}			
			
			
			}

		}
		if(Input.GetMouseButtonUp(0) && rez!=string.Empty)
		{
			AnimateButton(GameObject.Find(rez),2);
			string rez2=RaycastFunct(Input.mousePosition);
			// Acts only when the press and the release hit the same object, so dragging off a
			// button cancels the click.
			if(rez==rez2 )
			{
				if(rez2.Contains("Zastavica"))
				{
					// Strips the nine-letter "Zastavica" prefix, leaving the flag number:
					// Zastavica7 gives "7", which selects Jezici[6].
					string rez3=rez2.Substring(9);
					JeziciDugme.renderer.material.mainTexture=Resources.Load("flags/" + rez3) as Texture;
					IzabranJezik.text="iiiizabran jeeeeee: " + Jezici[System.Convert.ToInt32(rez3)-1];
					PlayerPrefs.SetString("SetovanJezik",Jezici[System.Convert.ToInt32(rez3)-1]);
					GameObject.Find("XMLParser").SendMessage("Lokalizuj");
					GameObject.Find(rez2).transform.localScale=new Vector3(1f,1f,1f);
					XDugme.SetActive(true);
					this.gameObject.SetActive(false);
				
				}
				else if(rez2=="BackDugmeJezici")
				{
					GameObject.Find(rez2).transform.localScale=new Vector3(1f,1f,1f);
					XDugme.SetActive(true);
					this.gameObject.SetActive(false);
				}
				
				
			}
		}
		
	}
	
	
	
	/// <summary>
	/// Returns the name of the first collider hit within 70 units along the camera ray through the
	/// screen point, or an empty string on a miss.
	/// </summary>
	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if(Physics.Raycast(ray, out hit, 70f))
		{
			

			return (hit.transform.name);
		}
		else
		return (string.Empty);
	}
	
	
	/// <summary>
	/// Only a value of 1 (a press) does anything, playing sound 1; btn and the release value 2 have
	/// no effect here.
	/// </summary>
	void AnimateButton(GameObject btn,int Onoff)
	{
		if(Onoff==1)
		{
			ZvukGame.SendMessage("PustiZvuk",1);

		}
		else
		{
			
		}
	}
	
	void AktivirajMogaDugme()
	{
		
		for(int i=0;i<mogaDugmici.Length;i++)
		{
			mogaDugmici[i].SetActive(false);
		
		}
		mogaDugmici[indeksaktivnogdugmeta].SetActive(true);
	
	}
	
	
	
}
