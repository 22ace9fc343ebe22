/*
 * Shows the final pre-play screen. On each enable it may grant a daily booster reward, then either
 * loads the preloader scene or, with no lives left, opens the no-more-lives dialog. OnEnable,
 * Start and RefreshujBoostere read booster and life counts from PlayerPrefs into fields and text
 * meshes, so PlayerPrefs is the state shared with other screens. While the reward screen is up,
 * this object is parked out of view, and IzNagradnogEkrana must be called to put it back. Update
 * hands control to the third screen once both dialogs are closed at zero lives.
 */
using UnityEngine;
using System.Collections;
using System;
using ArabicSupport;
using System.Collections.Generic;

public class Ekran4 : MonoBehaviour {
	
	private string rez;
	public GameObject PlayDugme;
	public GameObject Vrata;
	public GameObject KomunikacijaGame;
	public GameObject ZvukGame;
	private int BrojBustera1;
	private int BrojBustera2;
	private int BrojBustera3;
	public TextMesh TextBooster1;
	public TextMesh TextBooster2;
	public TextMesh TextBooster3;
	public GameObject TreciEkran;
	public GameObject NoMoreEkran;
	public GameObject NagradniEkranZaBoostere;
	/// <summary>
	/// Position saved before the screen is moved out of view for the reward dialog. Only the reward
	/// branches of OnEnable write it, and IzNagradnogEkrana restores it.
	/// </summary>
	private Vector3 pozicija;
	private int BrojZivota;
	public TextMesh ZivotiSrce;
	public TextMesh NivoTekst;
	/// <summary>
	/// Captured once per enable, so every date check and ZapamtiVreme use the same moment.
	/// </summary>
	private DateTime DatumPromenljiva;
	public GameObject EkranPredReklame;
	public GameObject DugmeSrce;
	public GameObject EkranGledajVideoDaDobijesZivot;
	public GameObject EkranNemaVideoOglasa;
	public GameObject EkranNijeOnline;
	public GameObject SlicicaBoosterHealth;
	public GameObject SlicicaBoosterStit;
	public GameObject SlicicaBoosterMacevi;//boosterMacevi
	
	void OnEnable()
	{
		DatumPromenljiva = System.DateTime.Now;

		// Runs on the first run only. It seeds each booster count to 5 and records today's date.
		// Because this is an else-if chain, the daily reward is skipped on this same enable.
		if (!PlayerPrefs.HasKey("nagradnibooster"))
		{
			PlayerPrefs.SetInt("nagradnibooster",1);
			PlayerPrefs.SetInt("booster1",5);
			PlayerPrefs.SetInt("booster2",5);
			PlayerPrefs.SetInt("booster3",5);
			BrojZivota = PlayerPrefs.GetInt("BrojZivota");
			ZivotiSrce.text = BrojZivota.ToString();
			BrojBustera1 = PlayerPrefs.GetInt("booster1");
			BrojBustera2 = PlayerPrefs.GetInt("booster2");
			BrojBustera3 = PlayerPrefs.GetInt("booster3");
			TextBooster1.text = BrojBustera1.ToString();
			TextBooster2.text = BrojBustera2.ToString();
			TextBooster3.text = BrojBustera3.ToString();
			ZapamtiVreme();
		}
		else if (PlayerPrefs.GetInt("godinabooster") < DatumPromenljiva.Year)
		{	ZapamtiVreme();
			pozicija = gameObject.transform.position;
			// Moves this screen far out of view instead of disabling it, so the rest of OnEnable
			// still runs while the reward screen is shown.
			gameObject.transform.position = new Vector3(200,200,200);
			NagradniEkranZaBoostere.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("mesecbooster") < DatumPromenljiva.Month)
		{	ZapamtiVreme();
			pozicija = gameObject.transform.position;
			gameObject.transform.position = new Vector3(200,200,200);
			NagradniEkranZaBoostere.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("danbooster") < DatumPromenljiva.Day)
		{	ZapamtiVreme();
			pozicija = gameObject.transform.position;
			gameObject.transform.position = new Vector3(200,200,200);
			NagradniEkranZaBoostere.SetActive(true);
		}

		KomunikacijaGame.SendMessage("FlurryEventSaParametrom","Final Play");

		Resources.UnloadUnusedAssets();
		// Lives are reread here because the first-run branch is the only one above that loads
		// them.
		BrojZivota = PlayerPrefs.GetInt("BrojZivota");
		KomunikacijaGame.SendMessage("ObustaviReklame");

		// With zero lives the no-more-lives dialog opens instead of the preloader.
		if (BrojZivota > 0)
		{
			StartCoroutine(UcitajPreloader());
		}
		else NoMoreEkran.SetActive(true);
		
		// Hides every direct child of this screen each time it is enabled.
		for (int i=0; i<gameObject.transform.childCount; i++)
		{
			gameObject.transform.GetChild(i).gameObject.SetActive(false);
		}

		//krece pusling kao da je aktivan
		PlayDugme.animation["playpulse"].layer = 1;
		// DugmeScaleUp sits on a higher layer than playpulse, so in legacy Animation a press
		// animation takes priority over the looping pulse.
		PlayDugme.animation["DugmeScaleUp"].layer = 3;
		PlayDugme.animation.Play("playpulse");

	}
	/// <summary>
	/// Stores today's day, month and year. The daily reward checks in OnEnable compare against
	/// these three keys.
	/// </summary>
	void ZapamtiVreme()
	{
		PlayerPrefs.SetInt("danbooster",DatumPromenljiva.Day);
		PlayerPrefs.SetInt("mesecbooster",DatumPromenljiva.Month);
		PlayerPrefs.SetInt("godinabooster",DatumPromenljiva.Year);
	}
	public void IzNagradnogEkrana()
	{
		//kad se vrati posle nagradnog ekrana za boostere, jer mu se ubacuje ekran van prostora 
		//da se ne bi video
		gameObject.transform.position = pozicija;
	}
	/// <summary>
	/// Unity runs this once, after the first OnEnable, so it sees the booster counts already seeded
	/// there. When Ekran2.sveotkljucano is set, it overwrites all three counts with 3 before
	/// displaying them.
	/// </summary>
	void Start () {
		int nivojc = PlayerPrefs.GetInt("nivo");
		// Appends the saved level number to the label. Start runs once per component, so the
		// number is appended only once.
		NivoTekst.text = NivoTekst.text + " "+nivojc.ToString();
		if (Ekran2.sveotkljucano)
		{
			PlayerPrefs.SetInt("booster1",3);
			PlayerPrefs.SetInt("booster2",3);
			PlayerPrefs.SetInt("booster3",3);
		}

		BrojZivota = PlayerPrefs.GetInt("BrojZivota");
		ZivotiSrce.text = BrojZivota.ToString();
		BrojBustera1 = PlayerPrefs.GetInt("booster1");
		BrojBustera2 = PlayerPrefs.GetInt("booster2");
		BrojBustera3 = PlayerPrefs.GetInt("booster3");
		TextBooster1.text = BrojBustera1.ToString();
		TextBooster2.text = BrojBustera2.ToString();
		TextBooster3.text = BrojBustera3.ToString();
	}
	/// <summary>
	/// Rereads the three booster counts from PlayerPrefs and redraws their text meshes.
	/// </summary>
	void RefreshujBoostere()
	{
		BrojBustera1 = PlayerPrefs.GetInt("booster1");
		BrojBustera2 = PlayerPrefs.GetInt("booster2");
		BrojBustera3 = PlayerPrefs.GetInt("booster3");
		TextBooster1.text = BrojBustera1.ToString();
		TextBooster2.text = BrojBustera2.ToString();
		TextBooster3.text = BrojBustera3.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		// At zero lives, once the no-more-lives dialog is closed, character select opens again.
		if (BrojZivota <= 0 && !NoMoreEkran.activeInHierarchy && !NagradniEkranZaBoostere.activeInHierarchy)
		{
			TreciEkran.SetActive(true);
			gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Opens the pre-ad dialog with one booster icon: 1 shows SlicicaBoosterHealth, 2
	/// SlicicaBoosterStit, and 3 SlicicaBoosterMacevi. Any other value leaves all three hidden. The
	/// shown icon has its scale reset to 1.
	/// </summary>
	void PodigniDijalogZaBooster(int rbBoostera)
	{
		EkranPredReklame.SetActive(true);
		SlicicaBoosterHealth.SetActive(false);
		SlicicaBoosterStit.SetActive(false);
		SlicicaBoosterMacevi.SetActive(false);

		if (rbBoostera == 1)//health
		{
			SlicicaBoosterHealth.SetActive(true);
			SlicicaBoosterHealth.transform.localScale = new Vector3(1,1,1);
		}
		else if (rbBoostera == 2)//stit
		{
			SlicicaBoosterStit.SetActive(true);
			SlicicaBoosterStit.transform.localScale = new Vector3(1,1,1);
		}
		else if (rbBoostera == 3)//mac
		{
			SlicicaBoosterMacevi.SetActive(true);
			SlicicaBoosterMacevi.transform.localScale = new Vector3(1,1,1);
		}
	}
	/// <summary>
	/// Plays sound 3 and shows the door. After one second it starts loading PreloaderScena
	/// asynchronously.
	/// </summary>
	IEnumerator UcitajPreloader()
	{
		ZvukGame.SendMessage("PustiZvuk",3);
		Vrata.SetActive(true);
		yield return new WaitForSeconds(1.0f);	
		Application.LoadLevelAsync("PreloaderScena");

	}
	
	/// <summary>
	/// Ignores presses while the no-more-lives or reward dialog is active. Onoff 1 plays
	/// DugmeScaleUp forward with sound 1. Any other value plays it backwards from its end (speed
	/// -1, normalizedTime 1), shrinking the button back.
	/// </summary>
	void AnimateButton(GameObject btn,int Onoff)
	{
		
		if (NoMoreEkran.activeInHierarchy == false && NagradniEkranZaBoostere.activeInHierarchy==false)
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
	}
	
	
	/// <summary>
	/// Returns the name of the first collider hit within 30 units along the camera ray through the
	/// offset screen point, or an empty string when nothing is hit. Callers compare the name with
	/// button object names.
	/// </summary>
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
	IEnumerator KupiBooster1()
	{
		yield return null;
	}
	IEnumerator KupiBooster2()
	{
		yield return null;
	}
	IEnumerator KupiBooster3()
	{
		yield return null;
	}
}
