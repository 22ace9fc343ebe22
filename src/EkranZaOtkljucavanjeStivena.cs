/*
 * Dialog for unlocking a character, with a two-entry highlight (mogaDugmici) moved by the arrow
 * keys or by pressing buttons. A tap counts only when press and release hit the same object. The x
 * and OK buttons return to Ekran3. UnlockNowDugme sends KupiStivena to KomunikacijaGame, limited
 * by dozvoljenoKliktanje. OtkljucajStivena replaces this dialog with the unlocked-character
 * screen.
 */
using UnityEngine;
using System.Collections;

public class EkranZaOtkljucavanjeStivena : MonoBehaviour {

	public GameObject UnlockNowDugme;
	public GameObject ReachLevelDugme;
	public Transform XDugme;
	public GameObject ZvukGame;
	public GameObject Ekran3;
	public GameObject KomunikacijaGame;
	public Transform SlicicaStivena;
	/// <summary>
	/// Index of the only active entry in mogaDugmici. It is 1 after UpArrow or a press on xDugme,
	/// and 0 after DownArrow or a press on OKDugmeStivenLocked.
	/// </summary>
	private int indeksaktivnogdugmeta;
	public GameObject[] mogaDugmici;
	public GameObject EkranzaOtkljucanogStivena;
	
	private string rez=string.Empty;
	/// <summary>
	/// Cleared on an unlock tap and set again one second later by CekajSekunduiDozvolikliktanje, so
	/// rapid taps within that second send a single purchase request.
	/// </summary>
	private bool dozvoljenoKliktanje = true;
	
	void Start () {
	}
	void OnEnable()
	{
		AktivirajMogaDugme();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyUp(KeyCode.Space) || Input.GetKeyUp(KeyCode.Return))
		{
			Ekran3.SetActive(true);
			gameObject.SetActive(false);
		}

		if (Input.GetKeyUp(KeyCode.UpArrow))
		{
			indeksaktivnogdugmeta = 1;
			AktivirajMogaDugme();
		}
		if (Input.GetKeyUp(KeyCode.DownArrow))
		{
			indeksaktivnogdugmeta = 0;
			AktivirajMogaDugme();
		}
		
		if (Input.GetMouseButtonDown(0))
		{
			rez=RaycastFunct(Input.mousePosition);
			
			// KolajderzaIza can be hit but is never animated or treated as a button.
			if (rez != string.Empty && rez != "KolajderzaIza"){
				AnimateButton(GameObject.Find(rez),1);
			}
			
			if (rez=="xDugme")
			{
				indeksaktivnogdugmeta = 1;
				AktivirajMogaDugme();
			}

			if (rez=="OKDugmeStivenLocked")
			{
				indeksaktivnogdugmeta = 0;
				AktivirajMogaDugme();
			}	
		}
		else if(Input.GetMouseButtonUp(0) && rez != string.Empty && rez != "KolajderzaIza")
		{
			AnimateButton(GameObject.Find(rez),2);
			
			string rez2 = RaycastFunct(Input.mousePosition);
			
			if (rez == rez2){
				if (rez2 == "xDugme")
				{
					Ekran3.SetActive(true);
					gameObject.SetActive(false);
				}
				if (rez2 == "UnlockNowDugme" && dozvoljenoKliktanje)
				{
					dozvoljenoKliktanje = false;
					StartCoroutine(CekajSekunduiDozvolikliktanje());
					KomunikacijaGame.SendMessage("KupiStivena",1);
				}
				if (rez2 == "OKDugmeStivenLocked")
				{
					Ekran3.SetActive(true);
					gameObject.SetActive(false);
				}
			}
		}
	}
	
	IEnumerator CekajSekunduiDozvolikliktanje()
	{
		yield return new WaitForSeconds(1.0f);
		dozvoljenoKliktanje = true;
	}
	void AnimateButton(GameObject btn,int Onoff)
	{
		if (Onoff == 1)
		{
			ZvukGame.SendMessage("PustiZvuk",1);
			btn.animation["DugmeScaleUp"].speed = 1.0f;
			btn.animation.Play("DugmeScaleUp");
		}
		else
		{
			btn.animation["DugmeScaleUp"].speed = -1.0f;
			btn.animation["DugmeScaleUp"].normalizedTime = 1.0f;
			btn.animation.Play("DugmeScaleUp");
		}
	}
	
	string RaycastFunct(Vector3 tach)
	{
		
		RaycastHit hit;
		
		Ray ray = Camera.main.ScreenPointToRay(tach + (Vector3.forward * 4.71f)); //<= cetiri i sedam na deset
		
		
		if(Physics.Raycast(ray, out hit,30))
		{
			return hit.transform.name;
			
		}
		
		return string.Empty;
	}
	
	void OtkljucajStivena()
	{
		EkranzaOtkljucanogStivena.SetActive(true);
		gameObject.SetActive(false);
	}
	/// <summary>
	/// Deactivates all highlights, then activates the one at indeksaktivnogdugmeta. The array needs
	/// at least two entries for index 1.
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
