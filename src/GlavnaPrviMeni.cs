/*
 * Startup logic for the menu scene. It seeds default settings in PlayerPrefs, counts launches,
 * picks which menu screen to show from the static UcitajSta, and requests a startup ad once.
 * UcitajSta is static, so its value persists across scene loads within a run.
 */
using UnityEngine;
using System.Collections;

public class GlavnaPrviMeni : MonoBehaviour {

	/// <summary>
	/// Screen selector: 0 or 1 shows PrviEkran, 2 shows DrugiEkran, 3 shows CetvrtiEkran, and any
	/// other value activates no screen.
	/// </summary>
	public static int UcitajSta = 1;
	public AudioSource PozadinskaPrvi;
	public GameObject JeziciXDugme;
	public GameObject FacebookEkran;
	public GameObject JeziciEkran;
	public GameObject GoogleEkran;
	public GameObject PrviEkran;
	public GameObject DrugiEkran;
	public GameObject TreciEkran;
	public GameObject CetvrtiEkran;
	private bool FaceLogovan;
	private bool GoogleLogovan;
	private int PaljenjePoRedu;
	private bool PaliFaceGoogle;
	private bool boolzareklame;
	public static bool booldijalogiline = true;



	public static bool boolFaceGPlusTwit;
	public static int FB;
	void Awake()
	{
	
	}
	// Use this for initialization
	void Start () {
		// Restores normal time speed each time this scene starts.
		Time.timeScale = 1;
		
		if (PlayerPrefs.HasKey("Vibration"))
		{

		}
		else
		{
			// On the first run, vibration is turned off in both PlayerPrefs and the static
			// PomerajBrusa.vibracija.
			PlayerPrefs.SetInt("Vibration",0);
			PomerajBrusa.vibracija = false;
		}
		
		if (PlayerPrefs.HasKey("Music"))
		{
			if (PlayerPrefs.GetInt("Music") == 0)
			{
				PozadinskaPrvi.volume = 0;
			}
		}
		else
		{
			PlayerPrefs.SetInt("Music",1);
			PozadinskaPrvi.volume = 1;
		}
		
		// The launch counter grows only when UcitajSta is 1. On the very first run it starts at 1,
		// and UcitajSta is forced to 0.
		if (PlayerPrefs.HasKey("PaljenjePoRedu"))
		{
			PaljenjePoRedu = PlayerPrefs.GetInt("PaljenjePoRedu");
			
			if (UcitajSta == 1)
			{
				PaljenjePoRedu++;
				PlayerPrefs.SetInt("PaljenjePoRedu",PaljenjePoRedu);
			}
		}
		else
		{
			PaljenjePoRedu = 1;
			PlayerPrefs.SetInt("PaljenjePoRedu",PaljenjePoRedu);
			UcitajSta = 0;
		}
		
		// Every sixth count (6, 12, 18 and so on) sets PaliFaceGoogle. Both branches it leads to
		// still open PrviEkran.
		if (PaljenjePoRedu%6 == 0)
		{
			PaliFaceGoogle = true;
		}
		if (PlayerPrefs.HasKey("FacebookLoged"))
		{
			FaceLogovan = true;
		}

		if (UcitajSta == 1 && PaliFaceGoogle)
		{
			if (FaceLogovan == false)
			{
				PrviEkran.SetActive(true);
			}
			else
			{
				PrviEkran.SetActive(true);
			}
		}
		else if (UcitajSta == 1)
		{
			PrviEkran.SetActive(true);
		}
		else if (UcitajSta == 2)
		{
			DrugiEkran.SetActive(true);
		}
		else if (UcitajSta == 3)
		{
			CetvrtiEkran.SetActive(true);
		}
		else if (UcitajSta == 0)
		{
			PrviEkran.SetActive(true);
		}

		// UpaliReklame is moved from 1 to 2, so the startup ad is requested only once.
		if (PlayerPrefs.GetInt("UpaliReklame") == 1)
		{
			PlayerPrefs.SetInt("UpaliReklame",2);
			StartCoroutine(PustiReklamePosle3sek());
		}

	}
	/// <summary>
	/// Waits 0.01 seconds, then sends Reklame with the argument napocetku to the object named
	/// Komunikacija.
	/// </summary>
	IEnumerator PustiReklamePosle3sek()
	{
		yield return new WaitForSeconds(0.01f);
		GameObject Komunikacija = GameObject.Find("Komunikacija");
		Komunikacija.SendMessage("Reklame","napocetku");
	}
}
