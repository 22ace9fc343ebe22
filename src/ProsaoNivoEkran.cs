/*
 * Drives the level-complete screen. Start fills the score and level text from PlayerPrefs, picks
 * which character is shown, schedules a message to the Komunikacija object and shows two hat
 * objects on certain calendar dates. The five buttons share one index, indeksaktivnogdugmeta,
 * which arrow keys, mouse presses and OnEnable all set. AktivirajMogaDugme makes the matching
 * mogaDugmici entry the only active one, and Enter or Space acts on it. Continue, restart and
 * levels load scene 2 after setting GlavnaPrviMeni.UcitajSta; the other two open store pages.
 */
using UnityEngine;
using System.Collections;

public class ProsaoNivoEkran : MonoBehaviour {
	
	
	public GameObject ZvukGame;
	private string rez="";
	public GameObject ContinueDugme;
	public GameObject Brus;
	public GameObject Stiven;
	public TextMesh ScoreText;
	public TextMesh NaslovText;
	int nivo;
	public GameObject Kapa1;
	public GameObject Kapa2;
	public GameObject[] mogaDugmici;
	private Vector3 pozicija;
	public GameObject EkranDaJeOtkljucanStiven;
	/// <summary>
	/// While true, Enter, Space and mouse clicks are ignored, but Escape and the arrow keys still
	/// work; Cekaj5ICastiSaStivena sets it and ZavrsenoStiven clears it.
	/// </summary>
	private bool otkljucavaStivena;
	
	
	/// <summary>
	/// Index meaning: 0 levels, 1 restart, 2 continue, 3 and 4 the two store links, so mogaDugmici
	/// needs at least five entries in that order.
	/// </summary>
	private int indeksaktivnogdugmeta=2;
	
	void OnEnable () {
		// Each time the screen is enabled the highlight returns to continue.
		indeksaktivnogdugmeta=2;
		AktivirajMogaDugme();
	}
	
	void Start () {
		
		ScoreText.text=PlayerPrefs.GetInt("UkupanScore").ToString();
		if(PlayerPrefs.GetInt("Karakter")==1){
			Brus.SetActive(true);
			Stiven.SetActive(false);
		}
		else{
			Stiven.SetActive(true);
			Brus.SetActive(false);
		}
		
		nivo=PlayerPrefs.GetInt("nivo");
		
		// Clears the per-level key, e.g. "Olaksaj5" when nivo is 5.
		PlayerPrefs.SetInt("Olaksaj"+nivo.ToString(),0);
		// With Arabic chosen ("SetovanJezik") the number is written before the level text instead
		// of after it.
		if(PlayerPrefs.GetString("SetovanJezik")=="arapski")
		NaslovText.text=nivo+" "+PlayerPrefs.GetString("LevelTekst");
		else
		NaslovText.text=PlayerPrefs.GetString("LevelTekst")+" "+nivo;
		
		StartCoroutine(Reklame());
		
		// Level 12 gets no continue button, and Enter on index 2 does nothing there.
		if(nivo==12)
		ContinueDugme.SetActive(false);
		
		
		
		int curYear1 = System.DateTime.Now.Year;
		int curMonth1 = System.DateTime.Now.Month;
		int curDay1 = System.DateTime.Now.Day;
		// Only the first matching branch runs; each shows both hats at its own positions, and if
		// no date matches both are hidden. Some windows are fixed per year, others repeat every
		// year.
		if((curYear1==2020 && curMonth1==11 && curDay1==26) || (curYear1==2019 && curMonth1==11 && curDay1==28) || (curYear1==2018 && curMonth1==11 && curDay1==22) || (curYear1==2017 && curMonth1==11 && curDay1==23) || (curYear1==2016 && curMonth1==11 && curDay1==24)|| (curYear1==2015 && curMonth1==11 && curDay1==26)|| (curYear1==2014 && curMonth1==11 && curDay1==27))
		{ 
			Kapa1.SetActive(true);
			Kapa1.transform.localPosition=new Vector3(0, 0.28f, -0.1f);
			Kapa2.SetActive(true);
			Kapa2.transform.localPosition=new Vector3(0.06f, 0.3f, -0.1f);
		}
		else if((curMonth1==3 && curDay1==15) || (curMonth1==3 && curDay1==16) || (curMonth1==3 && curDay1==17)|| (curMonth1==3 && curDay1==18) || (curMonth1==3 && curDay1==19))
		{
			Kapa1.SetActive(true);
			Kapa1.transform.localPosition=new Vector3(0, 0.28f, -0.1f);
			Kapa2.SetActive(true);
			Kapa2.transform.localPosition=new Vector3(0.06f, 0.3f, -0.1f);
		}
		else if((curMonth1==2 && curDay1==13) || (curMonth1==2 && curDay1==14) || (curMonth1==2 && curDay1==15))
		{ 
			Kapa1.SetActive(true);
			// Only this branch changes the hats' scale.
			Kapa1.transform.localScale=new Vector3(1.12f, 0.436f,0.75f);
			Kapa1.transform.localPosition=new Vector3(-0.03f, 0.25f, -0.1f);
			Kapa2.SetActive(true);
			Kapa2.transform.localScale=new Vector3(0.64f, 0.436f,0.75f);
			Kapa2.transform.localPosition=new Vector3(0.06f, 0.25f, -0.1f);
		}
		else if((curMonth1==10 && curDay1>27)|| (curMonth1==11 && curDay1==1))
		{ 	
			// Month 10 with day above 27 plus November 1 gives October 28 through November 1.
			Kapa1.SetActive(true);
			Kapa1.transform.localPosition=new Vector3(0, 0.31f, -0.1f);
			Kapa2.SetActive(true);
			Kapa2.transform.localPosition=new Vector3(0.06f, 0.31f, -0.1f);
		}
		else if((curMonth1==7 && curDay1==4) )
		{ 	
			Kapa1.SetActive(true);
			Kapa1.transform.localPosition=new Vector3(0, 0.25f, -0.1f);
			Kapa2.SetActive(true);
			Kapa2.transform.localPosition=new Vector3(0.06f, 0.3f, -0.1f);
		}
		else if((curMonth1==12 && curDay1>23)|| (curMonth1==1 && curDay1<3 ))
		{ 	
			// Covers December 24 through January 2, and leaves Kapa1 at its scene position.
			Kapa1.SetActive(true);
			Kapa2.SetActive(true);
			Kapa2.transform.localPosition=new Vector3(-0.08f, 0.27f, -0.1f);
		}
		
		
		
		
		else if((curYear1==2020 && curMonth1==4 && curDay1>8 && curDay1<15) || (curYear1==2019 && curMonth1==4 && curDay1>17 && curDay1<24) || (curYear1==2018 && ((curMonth1==3 && curDay1>28) || (curMonth1==4 && curDay1<4))) || (curYear1==2017 && curMonth1==4 && curDay1>12 && curDay1<19)|| (curYear1==2016 && curMonth1==3 && curDay1>23 && curDay1<30)|| (curYear1==2015 && curMonth1==4 && curDay1<8)|| (curYear1==2014 && curMonth1==4 && curDay1>16 && curDay1<23))
		{
			// Year-specific windows, e.g. April 18 through 23 in 2019.
			Kapa1.SetActive(true);
			Kapa1.transform.localPosition=new Vector3(0, 0.25f, -0.1f);
			Kapa2.SetActive(true);
			Kapa2.transform.localPosition=new Vector3(0.068f, 0.27f, -0.1f);
		}
		else{
		Kapa1.SetActive(false);
		Kapa2.SetActive(false);
		}
		
		
		
		
		
		
	}
	
	/// <summary>
	/// Waits 2.5 seconds, then sends "Reklame" with the argument "nagameover" to the object named
	/// Komunikacija.
	/// </summary>
	IEnumerator Reklame() {
		yield return new WaitForSeconds(2.5f);
		GameObject.Find("Komunikacija").SendMessage("Reklame","nagameover");
	}
	
	IEnumerator Cekaj5ICastiSaStivena() {
		    // Sets the flag at once; after 8 seconds it saves this object's position, shows
		    // EkranDaJeOtkljucanStiven and moves this screen to (200, 200, 200).
		    otkljucavaStivena=true;
		    yield return new WaitForSeconds(8);
			pozicija=gameObject.transform.position;
			EkranDaJeOtkljucanStiven.SetActive(true);
			gameObject.transform.position=new Vector3(200,200,200);
	}
	
	/// <summary>
	/// Puts the screen back at the saved position and lets input through again.
	/// </summary>
	public void ZavrsenoStiven() {
		otkljucavaStivena=false;
		gameObject.transform.position=pozicija;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			// Escape takes the levels path (UcitajSta 2), even while otkljucavaStivena is set.
			GlavnaPrviMeni.UcitajSta=2;
			Application.LoadLevel(2);
		}
		if((Input.GetKeyUp(KeyCode.Return) && !otkljucavaStivena) || (Input.GetKeyUp(KeyCode.Space) && !otkljucavaStivena))
		{
			// Continue acts only while its button is active. It saves the next level first, e.g.
			// nivo 5 becomes 6, while restart (index 1) reloads with nivo unchanged.
			if(indeksaktivnogdugmeta==2 && ContinueDugme.activeSelf)
			{
				nivo++;
				PlayerPrefs.SetInt("nivo", nivo);
				GlavnaPrviMeni.UcitajSta=3;
	    		Application.LoadLevel(2);
			}
			else if(indeksaktivnogdugmeta==1)
			{
				GlavnaPrviMeni.UcitajSta=3;
	    		Application.LoadLevel(2);
			}
			else if(indeksaktivnogdugmeta==0)
			{
				GlavnaPrviMeni.UcitajSta=2;
			    Application.LoadLevel(2);
			}
			else if(indeksaktivnogdugmeta==3)
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.monsterkillershooter.coolshootinggame");
			}
			else if(indeksaktivnogdugmeta==4)
			{
			    Application.OpenURL("https://itunes.apple.com/us/app/monster-killer-shooter-mayhem/id797462789?mt=8");
			}
		}
		if(Input.GetKeyUp(KeyCode.RightArrow))
		{
			// Left and right stop at the ends of the array, and the highlight is refreshed even
			// when the index does not move.
			if(indeksaktivnogdugmeta<mogaDugmici.Length-1)
			{
				indeksaktivnogdugmeta++;
			}
			AktivirajMogaDugme();
		}
		if(Input.GetKeyUp(KeyCode.LeftArrow))
		{
			if(indeksaktivnogdugmeta>0)
			{
				indeksaktivnogdugmeta--;
			}
			AktivirajMogaDugme();
		}
		if(Input.GetKeyUp(KeyCode.UpArrow))
		{
			// Up moves from the store row to the top row: 3 goes to levels and 4 to continue. Down
			// sends levels and restart to 3 and continue to 4.
			if(indeksaktivnogdugmeta==3){indeksaktivnogdugmeta=0;}
			else if(indeksaktivnogdugmeta==4){indeksaktivnogdugmeta=2;}
			AktivirajMogaDugme();
		}
		if(Input.GetKeyUp(KeyCode.DownArrow))
		{
			if(indeksaktivnogdugmeta==0) {indeksaktivnogdugmeta=3;}
			else if(indeksaktivnogdugmeta==1) {indeksaktivnogdugmeta=3;}
			else if(indeksaktivnogdugmeta==2) {indeksaktivnogdugmeta=4;}
			AktivirajMogaDugme();
		}
		
		if(Input.GetMouseButtonDown(0)&& !otkljucavaStivena)
		{
			// The press stores the hit name in rez, and only the five button names react. The
			// index is synced, so the keyboard highlight follows the click.
			rez=RaycastFunct(Input.mousePosition);
			if(rez=="ContinueDugme" || rez=="RestartDugme" || rez=="LevelsDugme" || rez=="AppStore1" || rez=="GooglePlay1" ) 
			{
				if(rez=="ContinueDugme") {indeksaktivnogdugmeta=2;}
				if(rez=="RestartDugme") {indeksaktivnogdugmeta=1;}
				if(rez=="LevelsDugme") {indeksaktivnogdugmeta=0;}
				if(rez=="AppStore1") {indeksaktivnogdugmeta=4;}
				if(rez=="GooglePlay1") {indeksaktivnogdugmeta=3;}
			    AktivirajMogaDugme();
				AnimateButton(GameObject.Find(rez),1);
			}
		}
		if(Input.GetMouseButtonUp(0) && !otkljucavaStivena)
		{
			// The release acts only when the ray hits the same object as the press, so dragging
			// off a button cancels it. The button shrinks back either way.
			if(rez=="ContinueDugme" || rez=="RestartDugme" || rez=="LevelsDugme" || rez=="AppStore1" || rez=="GooglePlay1" )
			{
				AnimateButton(GameObject.Find(rez),2);
				string rez2=RaycastFunct(Input.mousePosition);
				if(rez==rez2)
				{
					
					if(rez2=="ContinueDugme")
					{
						nivo++;
						
						PlayerPrefs.SetInt("nivo", nivo);
						GlavnaPrviMeni.UcitajSta=3;
			    		Application.LoadLevel(2);
						
					}
					if(rez2=="RestartDugme")
					{
						GlavnaPrviMeni.UcitajSta=3;
			    		Application.LoadLevel(2);
					}
					if(rez2=="LevelsDugme")
					{
						GlavnaPrviMeni.UcitajSta=2;
			    		Application.LoadLevel(2);
					}
					if(rez2=="AppStore1")
					{
						Application.OpenURL("https://itunes.apple.com/us/app/monster-killer-shooter-mayhem/id797462789?mt=8");
					}
					if(rez2=="GooglePlay1")
					{
						Application.OpenURL("https://play.google.com/store/apps/details?id=com.monsterkillershooter.coolshootinggame");
					}
				}
			}
		}
		
	}
	
	
	
	private string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		// Raises the screen point's z by 4.71 and casts at most 70 units. It returns the hit
		// transform's name, or an empty string when nothing is hit.
		Vector3 pocetna =tach+ Vector3.forward*(4.71f);
		Ray ray = Camera.main.ScreenPointToRay(pocetna);
		if (Physics.Raycast(ray, out hit,70)) {
			return hit.transform.name;
		}
		return string.Empty;
	}
	
	private void AnimateButton(GameObject btn ,int Onoff)
	{
		// Objects named "Zatamni" never animate. State 1 plays DugmeScaleUp forward, with a sound
		// when the "Sounds" pref is 1. Any other state plays it backward from its end.
		if(btn.name!="Zatamni"){
			if(Onoff==1){
				if(PlayerPrefs.GetInt("Sounds")==1){ZvukGame.SendMessage("PustiZvuk", 1);}
				btn.animation["DugmeScaleUp"].speed = 1;
				btn.animation.Play("DugmeScaleUp");
				
				
				
			}
			else{
				btn.animation["DugmeScaleUp"].speed = -1;
				btn.animation["DugmeScaleUp"].normalizedTime = 1;
				btn.animation.Play("DugmeScaleUp");
				
			}}
	}
	
	private void AktivirajMogaDugme()
	{
		// Deactivates every highlight, then activates only the one at the current index.
		for(int i=0; i<mogaDugmici.Length; i++)
		{
				mogaDugmici[i].SetActive(false);
		}
		mogaDugmici[indeksaktivnogdugmeta].SetActive(true);
	}
	
	
}
