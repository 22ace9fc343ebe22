/*
 * Keeps a life counter capped at 5 and refills it over time, using a target moment saved in
 * PlayerPrefs as six date and time keys. At Awake, and on application pause once a 3-second guard
 * has passed, the saved moment is compared with the clock. If lives are 0 and the moment has
 * passed, lives are granted from the elapsed minutes. If lives are 0 and the moment is still
 * ahead, a per-second countdown runs and grants one life when it ends.
 */
using UnityEngine;
using System;
using System.Collections;

public class TimeSkripta : MonoBehaviour {

	public TextMesh KolikoOstalo, Srce1,Srce2,Srce3,Srce4;
	// The amount of time elapsed that we are tracking
	private float vreme;
	/// <summary>
	/// False for the first 3 seconds after Awake, until CekajMalo sets it, so OnApplicationPause
	/// skips its check during that window.
	/// </summary>
	private bool SmeAppPause;
	
	// Variables to store our custom clock
	int sekunda,minut,sat,dan,mesec,godina;

	//varijable setovane kad je ugasen
	int sekunda2,minut2,sat2,dan2,mesec2,godina2;

	//Broj zivota!
	int BrojZivota;

	//Kreiramo dve DateTime promenljive i jednu TimeSpan promenljivu
	DateTime DatumVremePromenljiva,VremeKadDaDoda;

	TimeSpan razlika;

	void Awake () {
		SmeAppPause=false;



		// Cancelled first so a repeated check never runs two countdowns at once; timeScale is
		// reset because InvokeRepeating runs on scaled time and stalls at 0.
		CancelInvoke("SmanjiZaSekundu");
		Time.timeScale=1;
		// SEtovanje trenutnog vremena
		DatumVremePromenljiva=DateTime.Now;
		

		// Provera da li je PlayerPrefs NULL, ako jeste setuje trenutno vreme na PlayePrefs
		if(!PlayerPrefs.HasKey("godina"))
		{
			PlayerPrefs.SetInt("godina",DatumVremePromenljiva.Year);
			PlayerPrefs.SetInt("mesec",DatumVremePromenljiva.Month);
			PlayerPrefs.SetInt("dan",DatumVremePromenljiva.Day);
			PlayerPrefs.SetInt("sat",DatumVremePromenljiva.Hour);
			PlayerPrefs.SetInt("minut",DatumVremePromenljiva.Minute);
			PlayerPrefs.SetInt("sekunda",DatumVremePromenljiva.Second);
			PlayerPrefs.SetInt("BrojZivota",5);
		}

		BrojZivota=PlayerPrefs.GetInt("BrojZivota");
		
		godina=DatumVremePromenljiva.Year;
		mesec=DatumVremePromenljiva.Month;
		dan=DatumVremePromenljiva.Day;
		sat=DatumVremePromenljiva.Hour;
		minut=DatumVremePromenljiva.Minute;
		sekunda=DatumVremePromenljiva.Second;
		
		godina2=PlayerPrefs.GetInt("godina");
		mesec2=PlayerPrefs.GetInt("mesec");
		dan2=PlayerPrefs.GetInt("dan");
		sat2=PlayerPrefs.GetInt("sat");
		minut2=PlayerPrefs.GetInt("minut");
		sekunda2=PlayerPrefs.GetInt("sekunda");
		
		// Built from the saved parts; razlika is positive once that moment lies in the past.
		VremeKadDaDoda=new DateTime(godina2,mesec2,dan2,sat2,minut2,sekunda2);
		
		razlika=DatumVremePromenljiva-VremeKadDaDoda;

		// Example: saved moment 45 minutes ago gives (int)45.x/20+1 = 3 lives, because the cast
		// binds before the integer division. The saved moment is pushed 5 years ahead before the
		// lives are added.
		if(razlika.TotalMinutes>0 && BrojZivota==0)
		{
			SacuvajSledeceVreme();
			int broj=(int)razlika.TotalMinutes/20+1;
			DodajZivot(broj);
		}
		else if(BrojZivota==0)
		{
			// The moment is still ahead, so razlika is negative; its negated seconds plus one give
			// the countdown length, e.g. 90.4 s ahead gives 91.
			PocniDaBrojis((int)((-razlika.TotalSeconds)+1));
		}

		StartCoroutine(CekajMalo());


	}

	IEnumerator CekajMalo()
	{
		yield return new WaitForSeconds(3f);
		SmeAppPause=true;
	}

	void OnApplicationPause()
	{
		if(SmeAppPause==true)
		{

			CancelInvoke("SmanjiZaSekundu");
			Time.timeScale=1;
			// SEtovanje trenutnog vremena
			DatumVremePromenljiva=DateTime.Now;
			
			
			// Provera da li je PlayerPrefs NULL, ako jeste setuje trenutno vreme na PlayePrefs
			if(!PlayerPrefs.HasKey("godina"))
			{
				PlayerPrefs.SetInt("godina",DatumVremePromenljiva.Year);
				PlayerPrefs.SetInt("mesec",DatumVremePromenljiva.Month);
				PlayerPrefs.SetInt("dan",DatumVremePromenljiva.Day);
				PlayerPrefs.SetInt("sat",DatumVremePromenljiva.Hour);
				PlayerPrefs.SetInt("minut",DatumVremePromenljiva.Minute);
				PlayerPrefs.SetInt("sekunda",DatumVremePromenljiva.Second);
				PlayerPrefs.SetInt("BrojZivota",5);
			}
			
			BrojZivota=PlayerPrefs.GetInt("BrojZivota");
			
			godina=DatumVremePromenljiva.Year;
			mesec=DatumVremePromenljiva.Month;
			dan=DatumVremePromenljiva.Day;
			sat=DatumVremePromenljiva.Hour;
			minut=DatumVremePromenljiva.Minute;
			sekunda=DatumVremePromenljiva.Second;
			
			godina2=PlayerPrefs.GetInt("godina");
			mesec2=PlayerPrefs.GetInt("mesec");
			dan2=PlayerPrefs.GetInt("dan");
			sat2=PlayerPrefs.GetInt("sat");
			minut2=PlayerPrefs.GetInt("minut");
			sekunda2=PlayerPrefs.GetInt("sekunda");
			
			VremeKadDaDoda=new DateTime(godina2,mesec2,dan2,sat2,minut2,sekunda2);
			
			razlika=DatumVremePromenljiva-VremeKadDaDoda;
			
			if(razlika.TotalMinutes>0 && BrojZivota==0)
			{
				SacuvajSledeceVreme();
				int broj=(int)razlika.TotalMinutes/20+1;
				DodajZivot(broj);
			}
			else if(BrojZivota==0)
			{
				PocniDaBrojis((int)((-razlika.TotalSeconds)+1));
			}



		}
	}




	void SacuvajSledeceVreme()
	{
		DateTime dat1=DateTime.Now;
		DateTime dat2=dat1.AddYears(5);

		PlayerPrefs.SetInt("godina",dat2.Year);
		PlayerPrefs.SetInt("mesec",dat2.Month);
		PlayerPrefs.SetInt("dan",dat2.Day);
		PlayerPrefs.SetInt("sat",dat2.Hour);
		PlayerPrefs.SetInt("minut",dat2.Minute);
		PlayerPrefs.SetInt("sekunda",dat2.Second);


	}

	/// <summary>
	/// Re-reads the stored count, adds kolicina only when it is below 5 and clamps the sum, e.g. 3
	/// + 4 gives 5; at 5 or more the count stays as it is.
	/// </summary>
	void DodajZivot(int kolicina)
	{
		BrojZivota=PlayerPrefs.GetInt("BrojZivota");
		if(BrojZivota<5)
		{
			BrojZivota+=kolicina;
			if(BrojZivota>5)
			{
				BrojZivota=5;
			}
		}
		
		PlayerPrefs.SetInt("BrojZivota",BrojZivota);
		Srce1.text=BrojZivota.ToString();
		Srce2.text=BrojZivota.ToString();
		Srce3.text=BrojZivota.ToString();
		Srce4.text=BrojZivota.ToString();

	}

	/// <summary>
	/// Shows the stored count on the four meshes without changing it.
	/// </summary>
	public void RefreshujZivote()
	{
		int brojZivota=PlayerPrefs.GetInt("BrojZivota");
		Srce1.text=brojZivota.ToString();
		Srce2.text=brojZivota.ToString();
		Srce3.text=brojZivota.ToString();
		Srce4.text=brojZivota.ToString();
	}
	
	void PocniDaBrojis (int sekunde) {
		vreme=sekunde;
		InvokeRepeating("SmanjiZaSekundu",1,1);
	}

	void SmanjiZaSekundu()
	{
		// vreme starts from a whole number, so it reaches exactly 0; the timer then stops, one
		// life is granted and the label shows 00:00.
		vreme--;
		if(vreme==0)
		{
			CancelInvoke("SmanjiZaSekundu");

			DodajZivot(1);

		}


		KolikoOstalo.text=FormatSeconds (vreme);

	}

	/// <summary>
	/// Example: 91 gives c = 9100, minutes 9100/6000 = 1 and seconds 91 % 60 = 31, so the result is
	/// "01:31".
	/// </summary>
	string FormatSeconds (float elapsed) {
		int c = (int)(elapsed*100);
		int minuti = c/6000;
		int sec = (c / 100) % 60;
		
		return string.Format("{0:00}:{1:00}", minuti, sec);
		
	}

	void Update () {

	}
}
