/*
 * Controls the player character: it moves, turns, takes damage, dies and revives, and spends the
 * heal and shield boosters. Update reads either touch raycasts on two on-screen buttons or the A/D
 * and arrow keys, then eases Brzina toward a weapon-dependent maximum and translates along x
 * within bounds. Turning rotates the object and swaps its parts between captured and mirrored
 * local positions, so Start must fill those arrays before any turn. Damage lowers Health, opens a
 * short invulnerability window, and at zero freezes time, plays a death clip and notifies other
 * scene objects; Ozivi undoes this. Booster counts live in PlayerPrefs and are shown on text
 * meshes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class PomerajBrusa : MonoBehaviour
{

	/// <summary>
	/// Current health. Start resets it to 100 or 140 depending on the "Karakter" pref, Damage
	/// subtracts from it and HealUjSe adds to it up to maxHealth.
	/// </summary>
	public int Health = 100;
	private int maxHealth = 100;

	public GameObject StitGame;
	public GameObject OziviEfekat;
	public GameObject ParticleHeal;


	public TextMesh booster2Crni;
	public TextMesh booster2Beli;
	public TextMesh booster1Crni;
	public TextMesh booster1Beli;

	public ZvuciSkriptaGlavna zvuci;

	//povecaj vreme izmedju metaka kako bi lajk manje pucao
	public float vremeIzmedjuMetaka = 0.5f;

	//povecaj brzine da bi Brus brze ide
	public float BrzinaABazookaBrus = 0.5f;
	/// <summary>
	/// This field, the bazooka value above and the others below are copied into the playback speed
	/// of the matching clips on dete once in Start, so later changes have no effect.
	/// </summary>
	public float BrzinaASikirica = 0.5f;
	public float BrzinaAflame = 0.5f;
	public float BrzinaALaserskiMac = 0.5f;
	public float BrzinaANoz = 0.5f;
	public float BrzinaAPistolj = 0.5f;
	public float BrzinaABacacPuska = 0.5f;
	public float BrzinaAPuskaLaser = 0.5f;
	public float BrzinaAstruja = 0.5f;
	public float BrzinaABuzdovan = 0.5f;
	/// <summary>
	/// Target speed that Update lerps Brzina toward while moving. PromeniOruzje overwrites it, so
	/// the inspector value holds only until the first weapon change.
	/// </summary>
	public float maxBrzina = 0.5f;

	/// <summary>
	/// Copied once from ZaOruzjePucanjeMonstere.telefon in Start. It chooses touch or keyboard
	/// handling in Update.
	/// </summary>
	private bool telefon;

	//ovde se zakucava health bar
	public GameObject HealthHUD;

	//boje za svaku decu - trenutno nije upotrebljeno
	public Color[] Boje;

	//Ovde se zakucava sam Brus
	public Material BrusMaterijal;
	public Material BrusFaceMaterial;

	//deca dela
	public GameObject[] Delovi;
	/// <summary>
	/// Delovi parts are mirrored by negating local y and Delovi2 parts by negating local z. When
	/// "Karakter" is not 1, Start activates Delovi2[25], so the array then needs at least 26
	/// entries.
	/// </summary>
	public GameObject[] Delovi2;

	//dete jedno
	public GameObject dete;

	//brzina kojom ide
	public float Brzina;

	//stanje oznacava da li se krece ili se ne krece
	private int stanje;
	//da li je okrenut levo ili desno
	public static bool OkrenutLevo;
	/// <summary>
	/// These are static, so they are shared by every instance and outlive scene reloads. Normally
	/// exactly one is true. NijeUIgri clears both, and Update then stops translating because each
	/// move branch needs one of them.
	/// </summary>
	public static bool OkrenutDesno = true;

	/// <summary>
	/// Start sets this from the "Vibration" pref. Only a stored 1 turns it on, and a missing key
	/// reads as 0.
	/// </summary>
	public static bool vibracija = true;


	//se pushta ako je je krenuo ili je skroz zaustavio da je spree da ponovo pusti walk
	//kada je kihnuo walk se sam pauzira jer ventual pusti animaciju biista ili sta vec za te 0.17s kihanja
	private bool pushtajWalk;

	//pozicije delova nizova
	private Vector3[] PozicijaZDelovaStart;
	/// <summary>
	/// These are captured once in Start. The Kontra copies have y negated and the KontraZ copies
	/// have z negated. OkreniLevo, OkreniDesno and the revival coroutine assign them back.
	/// </summary>
	private Vector3[] PozicijaZDelovaKontra;
	private Vector3[] PozicijaZDelovaStartZ;
	private Vector3[] PozicijaZDelovaKontraZ;

	private float vremeZadnjiHitac = 0.0f;

	/// <summary>
	/// These are compared with the transform hit by touch raycasts, so they only register if they
	/// carry colliders.
	/// </summary>
	public Transform DugmeLevo;
	public Transform DugmeDesno;

	//ako se pritisne doleva onda je true
	private bool pritisnutolevo;
	/// <summary>
	/// On touch these are rebuilt each frame and cleared at its end. On keyboard they stay set from
	/// key down until key up.
	/// </summary>
	private bool pritisnutodesno;

	/// <summary>
	/// With touch, a right-only press sets this true and a left-only press sets it false. If both
	/// are held it turns or walks left when true, so adding left while holding right goes left: the
	/// newest button wins.
	/// </summary>
	private bool poslednjelevo;

	private string[] animacije = new string[11]{"BazookaBrus","sikirica","flame","Laserski mac","Laserski mac","noz","pistolj","BacacPuska","PuskaLaser","struja","sikirica"};

	/// <summary>
	/// Indexed by the monster number passed to Damage. Any index outside 0..12 throws
	/// IndexOutOfRangeException.
	/// </summary>
	private int [] Damages = new int[13] { 7 ,7 ,10 ,3 , 8, 8, 4, 5, 6, 8, 5, 8, 6};

	/// <summary>
	/// Field reused as Update's touch loop counter.
	/// </summary>
	private int i = 0;

	/// <summary>
	/// Damage applies only when both flags are true. The first is false while the shield runs, and
	/// the second is false during the post-hit invulnerability window.
	/// </summary>
	private bool boolDamage = true;
	private bool boolSacekajDamage = true;

	//da li je mrtav
	private bool Samrt;

	public GameObject Kapica;

	/// <summary>
	/// Cached from the "booster1" and "booster2" prefs. Each use decrements the count and writes it
	/// back.
	/// </summary>
	private int brojboostera1;
	private int brojboostera2;

	/// <summary>
	/// World position saved at death and restored by CekajDaSeVratiUPocetniPolozaj.
	/// </summary>
	private Vector3 temppozicija;
	/// <summary>
	/// Temporary parent placed at the character's x with y and z at zero. The death clip plays
	/// relative to it.
	/// </summary>
	public GameObject tempZaAnimaciju;

	public GameObject BrusFaca2;
	public GameObject StevaFaca2;

	public TextMesh poruka;

	/// <summary>
	/// The heal flag is only true inside HealUjSe's body. The shield flag stays true while
	/// StitKorutina runs.
	/// </summary>
	public static bool boolboosterHeal;
	public static bool boolboosterStit;


	public GameObject ObavestenjeBoosterStit;
	public GameObject PivotZaBarBoosterStit;
	/// <summary>
	/// Full shield bar scale, remembered so the bar can be refilled. desetideobara is one tenth of
	/// its x.
	/// </summary>
	private Vector3 skalaZaPivotBoosterStit;
	private float desetideobara;

	public GameObject PivotZaBoosterMacevi;
	public GameObject PivotZaBoosterStit;
	/////
	///crveni okvir u ekranu daje efekat povrede
	////

	public GameObject Tutorijal;
	public GameObject CrveniOkvir;
	public Transform OkvirLevo;
	public Transform OkvirDesno;
	private Vector3 pozicijaLevo;
	/// <summary>
	/// While tutorial is true, x is clamped to ±tutorijalfloat instead of ±95.5. uigrije false
	/// makes keyboard input ignored. levoilidesno records the facing, 1 for right and 2 for left,
	/// so UIgriJe can restore it.
	/// </summary>
	private bool tutorial = true;
	private int brojlevo = -1;
	private int brojdesno = -1;
	private float tutorijalfloat = 10;
	private bool uigrije = true;
	private int levoilidesno;

	// Use this for initialization
	void Start () {
		// PlayerPrefs.GetInt returns 0 for a missing key, so vibration stays off unless a 1 was
		// stored.
		if(PlayerPrefs.GetInt("Vibration")==1)
			vibracija=true;
		else
			vibracija=false;
		telefon=ZaOruzjePucanjeMonstere.telefon;
		int godina = DateTime.Now.Year;
		int mesec = DateTime.Now.Month;
		int dan = DateTime.Now.Day;

		// Default hat offset for characters other than 1. Several date branches below override it.
		if(PlayerPrefs.GetInt("Karakter")!=1)
			Kapica.transform.localPosition=new Vector3(0,2.25f,0.2f);
	
		// The hat is shown on certain calendar days or ranges, some tied to one year and others to
		// any year. Some branches also move or rescale it, with a separate offset when "Karakter"
		// is not 1. No match hides it.
		if((godina==2020 && mesec == 11 && dan == 26)||
		   (godina==2019 && mesec == 11 && dan == 28)||
		   (godina==2018 && mesec == 11 && dan == 22)||
		   (godina==2017 && mesec == 11 && dan == 23)||
		   (godina==2016 && mesec == 11 && dan == 24)||
		   (godina==2015 && mesec == 11 && dan == 26)||
		   (godina==2014 && mesec == 11 && dan == 27)
		   ){
			Kapica.SetActive(true);
		}
		else if((mesec == 3 && dan == 15)||
		   (mesec == 3 && dan == 16)||
		   (mesec == 3 && dan == 17)||
		   (mesec == 3 && dan == 18)||
		   (mesec == 3 && dan == 19)
		   ){
			Kapica.SetActive(true);
		}
		else if ((mesec == 2 && dan == 13)||
		         (mesec == 2 && dan == 14)||
		         (mesec == 2 && dan == 15)){
			Kapica.SetActive(true);
			Kapica.transform.localScale=new Vector3(3.61f,3f,0.751227f);
			Kapica.transform.localPosition=new Vector3(0.02f,1.64f,0.2f);
			if(PlayerPrefs.GetInt("Karakter")!=1)
				Kapica.transform.localPosition=new Vector3(0.2f,1.83f,0.2f);
		}
		else if((mesec == 10 && dan >27)||
		        (mesec ==11 && dan == 1)){
			Kapica.SetActive(true);
		}
		else if((mesec == 7 && dan == 4)){
			Kapica.SetActive(true);
		}
		else if((mesec == 12 && dan > 23)||
		        (mesec == 1 && dan < 3)){
			Kapica.SetActive(true);
			Kapica.transform.localPosition=new Vector3(0.82f,1.61f,0.2f);
			if(PlayerPrefs.GetInt("Karakter")!=1)
				Kapica.transform.localPosition=new Vector3(0.97f,1.79f,0.2f);
		}
		else if(
		   (godina==2020 && mesec == 4 && dan > 8 && dan <15)||
		   (godina==2019 && mesec == 4 && dan > 17 && dan <24)||
		   (godina==2018 && (mesec == 3 && dan > 28||mesec == 4 && dan < 4))||
		   (godina==2017 && mesec == 4 && dan > 12 && dan <19)||
		   (godina==2016 && mesec == 3 && dan > 23 && dan <30)||
		   (godina==2015 && mesec == 4 && dan < 8)||
		   (godina==2014 && mesec == 4 && dan > 16 && dan <23)
		   ){
			Kapica.SetActive(true);
			Kapica.transform.localPosition=new Vector3(-0.12f,1.83f,0.2f);
			if(PlayerPrefs.GetInt("Karakter")!=1)
				Kapica.transform.localPosition=new Vector3(0.09f,1.83f,0.2f);
		}
		else
			Kapica.SetActive(false);
	

		// A missing key yields 0. Each count is written to both text meshes of its booster.
		brojboostera1 = PlayerPrefs.GetInt("booster1");
		booster1Beli.text = brojboostera1+"";
		booster1Crni.text = brojboostera1+"";

		brojboostera2 = PlayerPrefs.GetInt("booster2");
		booster2Beli.text = brojboostera2+"";
		booster2Crni.text = brojboostera2+"";

		// The static booster flags keep their values across scene reloads, so they are reset here.
		boolDamage = true;
		boolSacekajDamage = true;
		boolboosterHeal = false;
		boolboosterStit = false;

		// Character 1 gets 100 health. Any other value, including a missing key read as 0, gets
		// 140 and enables Delovi2[25].
		if(PlayerPrefs.GetInt("Karakter")==1)
		{
			BrusMaterijal.mainTexture = Resources.Load("Karakteri/Brus-Vilis") as Texture;
			BrusFaceMaterial.mainTexture = Resources.Load("Karakteri/Brus-Vilis") as Texture;

			maxHealth=100;
			Health=100;
		}
		else
		{
			BrusMaterijal.mainTexture = Resources.Load("Karakteri/Stiven-Sigal") as Texture;
			BrusFaceMaterial.mainTexture = Resources.Load("Karakteri/Stiven-Sigal") as Texture;

			maxHealth=140;
			Health=140;

			Delovi2[25].SetActive(true);
		}

		// Facing starts at right, the layout OkreniDesno restores from the positions captured
		// below.
		OkrenutLevo = false;
		OkrenutDesno = true;
		dete.animation["BazookaBrus"].speed = BrzinaABazookaBrus;
		dete.animation["sikirica"].speed = BrzinaASikirica;
		dete.animation["flame"].speed = BrzinaAflame;
		dete.animation["Laserski mac"].speed = BrzinaALaserskiMac;
		dete.animation["noz"].speed = BrzinaANoz;
		dete.animation["pistolj"].speed = BrzinaAPistolj;
		dete.animation["BacacPuska"].speed = BrzinaABacacPuska;
		dete.animation["PuskaLaser"].speed = BrzinaAPuskaLaser;
		dete.animation["struja"].speed = BrzinaAstruja;
		dete.animation["Buzdovan"].speed = BrzinaABuzdovan;

		// Example: a Delovi part at (0.3, 1.2, -0.5) gets the mirror (0.3, -1.2, -0.5), while a
		// Delovi2 part at the same spot gets (0.3, 1.2, 0.5).
		PozicijaZDelovaStart = new Vector3[Delovi.Length];
		PozicijaZDelovaKontra = new Vector3[Delovi.Length];
		PozicijaZDelovaStartZ = new Vector3[Delovi2.Length];
		PozicijaZDelovaKontraZ = new Vector3[Delovi2.Length];
		
		for (int i = 0; i < Delovi.Length; i++)
		{
			PozicijaZDelovaStart[i] = Delovi[i].transform.localPosition;
		}
		
		for (int i = 0; i < Delovi.Length; i++)
		{
			PozicijaZDelovaKontra[i] = new Vector3(Delovi[i].transform.localPosition.x, -Delovi[i].transform.localPosition.y, Delovi[i].transform.localPosition.z);
		}

		for (int i = 0; i < Delovi2.Length; i++)
		{
			PozicijaZDelovaStartZ[i] = Delovi2[i].transform.localPosition;
		}
		
		for (int i = 0; i < Delovi2.Length; i++)
		{
			PozicijaZDelovaKontraZ[i] = new Vector3(Delovi2[i].transform.localPosition.x, Delovi2[i].transform.localPosition.y, -Delovi2[i].transform.localPosition.z);
		}
		
		// In legacy Animation higher layers take precedence, so the hit clip on layer 5 overrides
		// walking on layer 1 and the knife clip on layer 2.
		dete.animation["walkNovi"].layer = 1;
		dete.animation["walkNovi"].speed=4f;
		dete.animation["kreninovi"].layer = 1;
		dete.animation["staninovi"].layer = 1;
		dete.animation ["pogodjen"].layer = 5;
		dete.animation["noz"].layer = 2;

		// Places the damage frame pieces at the screen edges once the camera is available.
		PodesiCrveniOkvir();

	}
	
	// Update is called once per frame
	void Update () 
	{
		// Input and movement stop while Samrt is set. Damage sets it at death and Ozivi clears it.
		if(!Samrt)
		{
			if(telefon)
			{
				// Lifting every finger while moving requests a stop through state 2.
				if(Input.touchCount==0 && stanje!=0)
				{
					stanje=2;
					pushtajWalk=false;
				}
				else
				{
					// Each touch is raycast from the main camera. The flags are only set here and
					// are cleared after the decision below.
					for(i=0;i<Input.touchCount;i++)
					{
						RaycastHit hit;
						Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position); 
						
						if(Physics.Raycast(ray,out hit))
						{
							if(hit.transform==DugmeLevo.transform)
							{
								pritisnutolevo=true;
							}
							if(hit.transform==DugmeDesno.transform)
							{
								pritisnutodesno=true;
							}
						}
					}
				}


				// Both buttons held: poslednjelevo picks the direction, then the code either turns
				// or starts walking the way it already faces.
				if(pritisnutodesno && pritisnutolevo)
				{
					//sad treba da proveri koji je skoro presao a ako oba pritisku onda da uradi to kao da je jedan pritisnut


					if(poslednjelevo)
					{
						if(OkrenutDesno)
						{
							OkreniLevo();
						}
						else
						{
							// Kreni starts only on the transition into state 1; otherwise the
							// start clip would restart every frame while a button is held.
							if(stanje!=1)
							{
								stanje=1;
								StartCoroutine("Kreni");
							}
						}
					}
					else if(!poslednjelevo)
					{
						if(OkrenutLevo)
						{
							OkreniDesno();
						}
						else
						{
							if(stanje!=1)
							{
								stanje=1;
								StartCoroutine("Kreni");
							}
						}
					}



				}else 
					if(pritisnutodesno)
					{
						poslednjelevo=true;

						if(OkrenutLevo)
						{
							OkreniDesno();
						}
						else
						{
							if(stanje!=1)
							{
								stanje=1;
								StartCoroutine("Kreni");
							}
						}
						
					} else if(pritisnutolevo)
					{
						poslednjelevo=false;
						if(OkrenutDesno)
						{
							OkreniLevo();
						}
						else
						{
							if(stanje!=1)
							{
								stanje=1;
								StartCoroutine("Kreni");
							}
						}
						
					}
					else if(stanje!=0)
					{
						stanje=2;
						pushtajWalk=false;
					}
				// Clearing here makes the touch flags hold for one frame only.
				pritisnutolevo=false;
				pritisnutodesno=false;
			}
			else
			{
				//DESNO
				if(Input.GetKeyDown(KeyCode.D) ||Input.GetKeyDown(KeyCode.RightArrow))
				{
					// Keyboard is event driven: a press turns if facing the other way, otherwise
					// it starts walking.
					if(uigrije)
					{
						pritisnutodesno=true;

						if(OkrenutLevo)
						{
							OkreniDesno();
						}
						else
						{
							StartCoroutine("Kreni");
							stanje=1;
						}
					}

				}
				// Releasing right while left is still held turns left instead of stopping.
				if(Input.GetKeyUp(KeyCode.D)||Input.GetKeyUp(KeyCode.RightArrow))
				{
					if(uigrije)
					{
						if(!pritisnutolevo)
						{
							stanje=2;
							pushtajWalk=false;
						}
						else
						{
							if(OkrenutDesno)
								OkreniLevo();
						}
						pritisnutodesno=false;
					}
				}
				
				//LEVO
				if(Input.GetKeyDown(KeyCode.A)||Input.GetKeyDown(KeyCode.LeftArrow))
				{
					if(uigrije)
					{
						pritisnutolevo=true;

						if(OkrenutDesno)
						{
							OkreniLevo();
						}
						else
						{
							StartCoroutine("Kreni");
							stanje=1;
						}
					}

				}
				// This mirrors the right-key release: if right is still held it turns right,
				// otherwise it stops.
				if(Input.GetKeyUp(KeyCode.A)||Input.GetKeyUp(KeyCode.LeftArrow))
				{
					if(uigrije)
					{
						if(!pritisnutodesno)
						{
							stanje=2;
							pushtajWalk=false;
						}
						else
						{
							if(OkrenutLevo)
								OkreniDesno();
						}
						pritisnutolevo=false;
					}
				}

			}
			
			// State 1 eases toward maxBrzina by 5% of the gap each frame. For example, from 0
			// toward 0.125 it reaches 0.00625, then about 0.0122. States 0 and 2 drop by 0.05 per
			// frame, so 0.125 reaches zero in three frames. There is no deltaTime, so the rates
			// depend on frame rate.
			if(stanje==1)
			{
				Brzina=Mathf.Lerp(Brzina,maxBrzina,0.05f);
			}
			if(stanje==0)
			{
				Brzina=Mathf.MoveTowards(Brzina,0,0.05f);
			}
			// State 2 is a one-frame stop request: it plays the stop clip through Stani and then
			// settles to idle state 0.
			if(stanje==2)
			{
				Brzina=Mathf.MoveTowards(Brzina,0,0.05f);
				StartCoroutine("Stani");
				stanje=0;
			}
			
			
			// Kreni sets this flag 0.17 s after a start. The walk clip is restarted whenever it is
			// not playing.
			if(pushtajWalk)
			{
				if(!dete.animation.IsPlaying("walkNovi"))
				{
					dete.animation.Play("walkNovi");
				}
			}
			
			
			// Translate works in local space, and facing left is a 180° yaw, so the same positive
			// x step moves the character left in world space. At 0.125 speed it moves 0.0625 units
			// per frame, within ±95.5, or ±tutorijalfloat during the tutorial.
			if(!tutorial)
			{
				if(transform.position.x<95.5f && OkrenutDesno)
				{
					transform.Translate(new Vector3(Brzina/2,0,0));
				}
				else if(transform.position.x>-95.5f && OkrenutLevo)
				{
					transform.Translate( new Vector3(Brzina/2,0,0));
				}
			}
			else
			{
				if(transform.position.x<tutorijalfloat && OkrenutDesno)
				{
					transform.Translate(new Vector3(Brzina/2,0,0));
				}
				else if(transform.position.x>-tutorijalfloat && OkrenutLevo)
				{
					transform.Translate( new Vector3(Brzina/2,0,0));
				}
			}

		}
	}

	/// <summary>
	/// Sets the top speed and walk clip rate for a weapon index. Most cases use a walk rate of 32
	/// times maxBrzina (0.125 gives 4, 0.0625 gives 2). Index 10 uses 2.6 for 0.075. Any unlisted
	/// index changes nothing.
	/// </summary>
	public void PromeniOruzje(int weapon)
	{
		switch(weapon)
		{
		case 0://bazooka
			maxBrzina=0.125f;
			dete.animation["walkNovi"].speed=4f;
			break;
		case 1://sikirica
			maxBrzina=0.1125f;
			dete.animation["walkNovi"].speed=3.6f;
			break;
		case 2://flame
			maxBrzina=0.125f;
			dete.animation["walkNovi"].speed=4f;
			break;
		case 3://laserski mac
			maxBrzina=0.1f;
			dete.animation["walkNovi"].speed=3.2f;
			break;
		case 4://noz
			maxBrzina=0.125f;
			dete.animation["walkNovi"].speed=4f;
			break;
		case 5://pistolj
			maxBrzina=0.1125f;
			dete.animation["walkNovi"].speed=3.6f;
			break;
		case 6://bacac puska
			maxBrzina=0.0875f;
			dete.animation["walkNovi"].speed=2.8f;
			break;
		case 7://puska laser
			maxBrzina=0.0625f;
			dete.animation["walkNovi"].speed=2f;
			break;
		case 8://struja
			maxBrzina=0.0625f;
			dete.animation["walkNovi"].speed=2f;
			break;
		case 9://batina
			maxBrzina=0.1f;
			dete.animation["walkNovi"].speed=3.2f;
			break;
		case 10://buzdovan
			maxBrzina=0.075f;
			dete.animation["walkNovi"].speed=2.6f;
			break;
		}
	}

	/// <summary>
	/// Turning also starts walking: it calls Kreni and sets state 1 after restoring the
	/// right-facing layout.
	/// </summary>
	public void OkreniDesno()
	{

		transform.rotation=Quaternion.Euler(0,0,0);
		for (int i = 0; i < Delovi.Length; i++)
		{
			Delovi[i].transform.localPosition = PozicijaZDelovaStart[i];
		}
		for (int i = 0; i < Delovi2.Length; i++)
		{
			Delovi2[i].transform.localPosition = PozicijaZDelovaStartZ[i];
		}
		OkrenutLevo=false;
		OkrenutDesno=true;
		StartCoroutine("Kreni");
		stanje=1;
		
	}
	/// <summary>
	/// Left-facing counterpart: a 180° yaw plus the mirrored part positions.
	/// </summary>
	public void OkreniLevo()
	{
		
		transform.rotation=Quaternion.Euler(0,180,0);
		
		for (int i = 0; i < Delovi.Length; i++)
		{
			Delovi[i].transform.localPosition = PozicijaZDelovaKontra[i];
		}
		for (int i = 0; i < Delovi2.Length; i++)
		{
			Delovi2[i].transform.localPosition = PozicijaZDelovaKontraZ[i];
		}
		OkrenutDesno=false;
		OkrenutLevo=true;
		
		StartCoroutine("Kreni");
		stanje=1;
	}
	
	/// <summary>
	/// The walk loop is enabled only if the character is still in state 1 after the 0.17 s start
	/// clip. A stop in between leaves it off.
	/// </summary>
	IEnumerator Kreni()
	{
		
		dete.animation["kreninovi"].speed=1f;
		dete.animation.Play("kreninovi");
		yield return new WaitForSeconds(0.17f);
		
		if(stanje==1)
		{
			pushtajWalk=true;
		}
		
	}
	/// <summary>
	/// Only plays the stop clip. The wait has nothing after it.
	/// </summary>
	IEnumerator Stani()
	{
		dete.animation.Play("staninovi");
		yield return new WaitForSeconds(0.17f);
	}
	/// <summary>
	/// Hits are ignored while the shield is up or during the invulnerability window.
	/// </summary>
	public void Damage(int Cudoviste)
	{
		if(boolDamage && boolSacekajDamage)
		{
			dete.animation.Play("pogodjen");
			Health-=Damages[Cudoviste];
			zvuci.KadGaPovredeFja();
			if(Health<=0 && !Samrt)
			{
				Prati.ziiivje=false;
				HealthHUD.SendMessage("PromeniHealth",Health);
			
				// Reparenting under tempZaAnimaciju with a zero local position drops the character
				// to y 0 at its current x. temppozicija keeps the old spot for revival.
				temppozicija=transform.position;
				tempZaAnimaciju.transform.position=new Vector3(transform.position.x,0,0);
				tempZaAnimaciju.transform.rotation=Quaternion.Euler(Vector3.zero);
				transform.parent=tempZaAnimaciju.transform;
				transform.localPosition=Vector3.zero;
			
			
				boolSacekajDamage=true;
				Samrt=true;
				// Time is slowed to 0.001 and the death clips are sped up 1000 times, so 1000 ×
				// 0.001 lets them play at roughly real-time rate while the rest of the game is
				// nearly frozen.
				Time.timeScale=0.001f;
				transform.animation["UmireDesno"].speed=1000;
				transform.animation["UmireLevo"].speed=1000;
			
				if(OkrenutDesno)
				{
					transform.animation.Play("UmireDesno");
				}
				else
				{
					transform.animation.Play("UmireLevo");
				}
				if(PlayerPrefs.GetInt("Sounds")==1)
				{
					zvuci.Umreo();
				}

				//posto ubacuje materijal igraca u sigala i ovakav uradi da vrati materijal na prethodni
				StartCoroutine("VratiMaterijalNaIgraca");

				// Other objects are found by name and told about the death: background parallax,
				// death screen and weapon controller.
				GameObject.Find("PozadinaCelaIza").transform.GetComponent<PozadinaParalax>().smrtutoku=true;
			
				GameObject.Find("UmreoEkran").SendMessage("Umreo");

				GameObject.Find("KontrolerZaOruzja").SendMessage("PrekiniPadanje");

				// Movement state and input flags are cleared so revival starts from standing
				// still.
				stanje=2;
				pushtajWalk=false;

				pritisnutodesno=false;
				pritisnutolevo=false;

				zvuci.ZaustaviPucanje();
				StartCoroutine(CrveniOkvirSmrt());
			}
			else
			{
				// A survivable hit updates the HUD and starts the 0.7 s invulnerability window.
				zvuci.KadGaPovredeFja();
				HealthHUD.SendMessage("PromeniHealth",Health);
				StartCoroutine("SacekajIOmoguciDamage");
			}
		}
	}
	/// <summary>
	/// WaitForSeconds uses scaled time, so 0.0025 s at timeScale 0.001 lasts about 2.5 real
	/// seconds. The death clip speeds then return to 1.
	/// </summary>
	IEnumerator VratiMaterijalNaIgraca()
	{
		if(PlayerPrefs.GetInt("Karakter")==1)
		{
			BrusFaca2.SetActive(true);
		}
		else
		{
			StevaFaca2.SetActive(true);
		}
		
		yield return new WaitForSeconds(0.0025f);
		
		gameObject.animation["UmireDesno"].speed=1;
		gameObject.animation["UmireLevo"].speed=1;

		if(PlayerPrefs.GetInt("Karakter")==1)
		{
			BrusFaca2.SetActive(false);
		}
		else
		{
			StevaFaca2.SetActive(false);
		}
	}


	/// <summary>
	/// The red frame shows for 0.3 s and hits stay blocked 0.4 s longer, 0.7 s in total.
	/// </summary>
	IEnumerator SacekajIOmoguciDamage()
	{
		boolSacekajDamage=false;
		CrveniOkvir.SetActive(true);
		yield return new WaitForSeconds(0.3f);//0.3f
		CrveniOkvir.SetActive(false);
		yield return new WaitForSeconds(0.4f);//0.4f
		boolSacekajDamage=true;
	}

	
	/// <summary>
	/// Tints the character material with the colour for the monster index for 0.15 s.
	/// </summary>
	IEnumerator Pogodjen(int Cudoviste)
	{
		BrusMaterijal.color = Boje[Cudoviste];
		yield return new WaitForSeconds(0.15f);
		BrusMaterijal.color = Color.white;
	}

	/// <summary>
	/// The text is cleared after 3 s only if no newer message has replaced it.
	/// </summary>
	IEnumerator KorutinaZaPoruku1(string t)
	{
		poruka.text=t;
		yield return new WaitForSeconds(3);
		if(poruka.text==t)
			poruka.text=string.Empty;
	}

	IEnumerator HealParticle()
	{
		ParticleHeal.SetActive(true);
		yield return new WaitForSeconds(2);
		ParticleHeal.SetActive(false);
	}

	/// <summary>
	/// Adds 50 health capped at maxHealth. For example, 70 of 100 becomes 100 and 30 becomes 80.
	/// The message is built before Health changes, so it shows both values.
	/// </summary>
	public void HealUjSe()
	{
		if(brojboostera1>0 && !boolboosterHeal)
		{
			boolboosterHeal=true;

			brojboostera1=brojboostera1-1;
			StartCoroutine(HealParticle());
			PlayerPrefs.SetInt("booster1",brojboostera1);
			booster1Beli.text = brojboostera1+"";
			booster1Crni.text = brojboostera1+"";

			int novihealt=Health+50;
			if(novihealt>maxHealth) novihealt=maxHealth;
			StartCoroutine(KorutinaZaPoruku1("Heal-ovao se sa prethodne energije : "+Health+", na energiju : "+novihealt));

			if(Health+50>maxHealth)
			{
				Health = maxHealth;
			}
			else Health=Health+50;



			HealthHUD.SendMessage("PromeniHealth",Health);

			boolboosterHeal=false;
		}
		else if(!boolboosterHeal)
			ProveriBoostere(1);


	}
	
	/// <summary>
	/// boolDamage is false while a shield runs, so a second shield cannot start until the first
	/// ends.
	/// </summary>
	public void Stit()
	{
		if(brojboostera2>0  && boolDamage)
		{
			boolboosterStit=true;

			StitGame.SetActive(true);
			brojboostera2=brojboostera2-1;
			booster2Beli.text = brojboostera2+"";
			booster2Crni.text = brojboostera2+"";
			PlayerPrefs.SetInt("booster2",brojboostera2);
			StartCoroutine(StitKorutina());

		}
		else if(!boolboosterStit)
			ProveriBoostere(2);

	}
	
	/// <summary>
	/// Checks the stored prefs rather than the cached counts. Type 3 covers a booster not handled
	/// elsewhere here.
	/// </summary>
	public void ProveriBoostere(int i)
	{
		if((i==1 && PlayerPrefs.GetInt("booster1")<1))
			StartCoroutine(KorutinaZaPoruku1("nema vise health boostera"));
		if((i==2 && PlayerPrefs.GetInt("booster2")<1))
			StartCoroutine(KorutinaZaPoruku1("nema vise stit boostera"));
		if((i==3 && PlayerPrefs.GetInt("booster3")<1))
			StartCoroutine(KorutinaZaPoruku1("nema vise macevi boostera"));
	}

	/// <summary>
	/// The bar scale is saved only when its x is above 1; otherwise the saved full scale is
	/// restored, so a bar left shrunk is refilled.
	/// </summary>
	IEnumerator StitKorutina()
	{
		PivotZaBoosterStit.transform.localPosition=new Vector3(3.16f,0,0);
		if(PivotZaBarBoosterStit.transform.localScale.x>1)
			skalaZaPivotBoosterStit=PivotZaBarBoosterStit.transform.localScale;
		else
			PivotZaBarBoosterStit.transform.localScale=skalaZaPivotBoosterStit;
		desetideobara=skalaZaPivotBoosterStit.x/10;

		// If the other booster is active, its pivot slides aside and the shield pivot moves
		// further right.
		if(ZaOruzjePucanjeMonstere.boolboosterMacevi)
		{
			PivotZaBoosterMacevi.animation.Play("Levo");
			PivotZaBoosterStit.transform.localPosition=new Vector3(7.47f,0,0);
		}


		ObavestenjeBoosterStit.animation.Play("StitSpusti");
		boolDamage=false;
		// The bar loses a tenth per second. With x 2 it shows 2, 1.8, … 0.2, then 0, so hits are
		// blocked for about 10.2 s.
		for(int i = 0;i < 10;i++)
		{
			PivotZaBarBoosterStit.transform.localScale=new Vector3(skalaZaPivotBoosterStit.x-(i*desetideobara),skalaZaPivotBoosterStit.y,skalaZaPivotBoosterStit.z);
			yield return new WaitForSeconds(1);
		}
		PivotZaBarBoosterStit.transform.localScale=new Vector3(0,skalaZaPivotBoosterStit.y,skalaZaPivotBoosterStit.z);
		yield return new WaitForSeconds(0.2f);
		ObavestenjeBoosterStit.animation.Play("StitPodigni");

		if(ZaOruzjePucanjeMonstere.boolboosterMacevi)
		{
			PivotZaBoosterMacevi.animation.Play("vratiNaSredinu");
		}
		
		boolDamage=true;
		StitGame.SetActive(false);



		boolboosterStit=false;
	}




	/// <summary>
	/// Places the effect at the character and shows its first child for one second.
	/// </summary>
	IEnumerator PustiEfekat()
	{
		OziviEfekat.transform.position=transform.position;
		OziviEfekat.transform.GetChild(0).gameObject.SetActive(true);
		yield return new WaitForSeconds(1);
		OziviEfekat.transform.GetChild(0).gameObject.SetActive(false);
	}

	/// <summary>
	/// Restores health by character, reverses whichever death clip is playing, and tells the weapon
	/// controller and background to resume.
	/// </summary>
	public void Ozivi()
	{
		Samrt=false;
		Prati.ziiivje=true;
		if(PlayerPrefs.GetInt("Karakter")==1)
		{
			Health=100;
		}
		else
		{
			Health=140;
		}
		HealthHUD.SendMessage("PromeniHealth",Health);
		if(gameObject.animation.IsPlaying("UmireDesno"))
		{
			Debug.Log("ozivljava se a pustena je animacija UmireDesno");
			StartCoroutine(CekajDaSeVratiUPocetniPolozaj(true));

		}
		else if(gameObject.animation.IsPlaying("UmireLevo"))
		{
			Debug.Log("ozivljava se a pustena je animacija UmireLevo");
			StartCoroutine(CekajDaSeVratiUPocetniPolozaj(false));
		}

		GameObject.Find("KontrolerZaOruzja").SendMessage("NastaviPadanje");
		GameObject.Find("PozadinaCelaIza").transform.GetComponent<PozadinaParalax>().smrtutoku=false;
	}

	/// <summary>
	/// A speed of −10,000,000 plays the death clip backward almost instantly; the wait equals its
	/// length divided by the same factor. Only the left branch also restores the mirrored part
	/// layout and facing flags.
	/// </summary>
	IEnumerator CekajDaSeVratiUPocetniPolozaj(bool desnolevo)
	{
		if(!desnolevo)
		{
			transform.transform.animation["UmireLevo"].speed=-10000000;
			transform.transform.animation.Play("UmireLevo");
			yield return new WaitForSeconds(transform.transform.animation["UmireLevo"].length/10000000);
			transform.transform.animation.Stop();
			transform.parent=null;
			transform.position=temppozicija;

			//posto je svakao vratio stevu levo da bude
			transform.rotation=Quaternion.Euler(0,180,0);
			transform.GetChild(0).transform.localRotation=Quaternion.Euler(90,180,0);
			
			for (int i = 0; i < Delovi.Length; i++)
			{
				Delovi[i].transform.localPosition = PozicijaZDelovaKontra[i];
			}
			for (int i = 0; i < Delovi2.Length; i++)
			{
				Delovi2[i].transform.localPosition = PozicijaZDelovaKontraZ[i];
			}
			OkrenutDesno=false;
			OkrenutLevo=true;
		}
		else
		{
			transform.transform.animation["UmireDesno"].speed=-10000000;
			transform.transform.animation.Play("UmireDesno");
			yield return new WaitForSeconds(transform.transform.animation["UmireDesno"].length/10000000);
			transform.parent=null;
			transform.position=temppozicija;
			transform.rotation=Quaternion.Euler(0,0,0);
			transform.GetChild(0).transform.localRotation=Quaternion.Euler(90,180,0);
		}
	}


	/// <summary>
	/// The screen's bottom-left and bottom-right corners are converted to world x, and each frame
	/// piece is inset 0.975 units. The right piece also takes the left piece's y and z.
	/// </summary>
	private void PodesiCrveniOkvir()
	{
		pozicijaLevo = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0));
		OkvirLevo.transform.position=new Vector3(pozicijaLevo.x+0.975f,OkvirLevo.transform.position.y,OkvirLevo.transform.position.z);
		
		pozicijaLevo = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0));
		OkvirDesno.transform.position=new Vector3(pozicijaLevo.x-0.975f,OkvirLevo.transform.position.y,OkvirLevo.transform.position.z);
	}
	/// <summary>
	/// 0.001 scaled seconds lasts about one real second at the death time scale.
	/// </summary>
	IEnumerator CrveniOkvirSmrt()
	{
		CrveniOkvir.SetActive(true);
		yield return new WaitForSeconds(0.001f);
		CrveniOkvir.SetActive(false);
	}


	/// <summary>
	/// Widens the tutorial movement bound from ±10 to ±30.
	/// </summary>
	public void DozvoliMaloDaljeDaIde()
	{
		tutorijalfloat=30;
	}
	public void ZavrsenTutorijal()
	{
		tutorial=false;
	}

	/// <summary>
	/// Saves the facing and clears both flags, which stops translation in Update. If neither flag
	/// was set, the previous levoilidesno is kept.
	/// </summary>
	public void NijeUIgri()
	{
		uigrije=false;
		if(OkrenutDesno)
		{
			levoilidesno=1;
		}
		else if (OkrenutLevo)
		{
			levoilidesno=2;
		}

		OkrenutLevo=false;
		OkrenutDesno=false;
	}
	
	/// <summary>
	/// Restores the saved facing and requests a stop, so the character stands still until new input
	/// arrives.
	/// </summary>
	public void UIgriJe()
	{
		if(levoilidesno==1)
		{
			OkrenutDesno=true;
			stanje=2;
			pushtajWalk=false;
		}
		else if (levoilidesno==2)
		{
			OkrenutLevo=true;
			stanje=2;
			pushtajWalk=false;
		}
		uigrije=true;
	}
}
