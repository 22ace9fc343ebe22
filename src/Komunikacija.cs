/*
 * Receives string callbacks and in-game messages about logins, purchases, rewarded video and cloud
 * saves, stores their results in PlayerPrefs and forwards requests to Platforma. PrvaScena decides
 * which screens hear about a change: when it is set, the menu screens held in fields or found by
 * name are notified; otherwise, gameplay objects such as UmreoEkran and SoundHolder are. Each
 * handler ending in V ignores its string and calls the matching plain handler.
 */
using UnityEngine;
using System.Collections;

public class Komunikacija : MonoBehaviour
{
    /// <summary>
    /// Being static, the Google login state is shared by every instance and outlives scene loads.
    /// </summary>
    static public bool GoogleLoged = false;
    /// <summary>
    /// True selects the menu-scene targets in the handlers that check it; false selects the
    /// gameplay ones.
    /// </summary>
    public bool PrvaScena = true;
    public GameObject TimeGame;
    private int booster1;
    private int booster2;
    private int booster3;
    private int zivoti;
    public GameObject UmreoEkran;
    public GameObject PrviEkran;
    public GameObject DrugiEkran;
    public GameObject SettingsEkran;
    public GameObject FacebookEkran;
    public GameObject GoogleEkran;
    public GameObject LeaderBoardEkran;
    public GameObject EkranNemaVideoOglasa;
    public GameObject EkranNijeOnline;
    public GameObject EkranZaOtkljucavanjeStivena;
    private bool smeFacebookLogIn;
    private bool smeGoogleLogIn;
    private int rbZaEveryPlay = -1;
    private bool _campaignsAvailable;
	/// <summary>
	/// Gate for VracaSeUAktivnost, which stays false while its one-second coroutine is pending.
	/// </summary>
	private bool jednom = true;
    float tajmskejl;
	private bool online;
	void Start()
	{
        // Requests up to 300 frames per second; the platform may cap it lower.
        Application.targetFrameRate = 300;
	}
    void OtkljucaoSveNivoe()
    {
        // Writes 11 as the highest unlocked level, under the same key that cloud saves read and
        // write.
        PlayerPrefs.SetInt("OtkljucanoDo" , 11);
      if(PrvaScena)
       {
           DrugiEkran.SendMessage("OtkljucaoNivoe" , SendMessageOptions.DontRequireReceiver);
       }
    }
	
	void DobioZivotSaFacea(string t)
	{
		// The argument is unused; a life granted through Facebook takes the same path as a bought
		// one.
		KupioZivote();
	}
	
	void KupioZivote()
	{
        Debug.Log("ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ Kupio zivote");
		// GetInt returns 0 for a missing key, so a first purchase stores 1.
		zivoti = PlayerPrefs.GetInt("BrojZivota");
		zivoti++;
		PlayerPrefs.SetInt("BrojZivota", zivoti);
		// TimeGame is refreshed only in the menu scene; in gameplay only the stored count changes.
		if(PrvaScena)	TimeGame.SendMessage("RefreshujZivote");
	}
    /// <summary>
    /// Records the unlock; in the menus the open unlock offer then shows the unlocked notice.
    /// </summary>
    void KupioStivena()
    {
        Debug.Log("ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ Kupio stivena");
        PlayerPrefs.SetString("StivenKupljen", "otkljucan");
        if(PrvaScena)
        {
            EkranZaOtkljucavanjeStivena.SendMessage("OtkljucajStivena", SendMessageOptions.DontRequireReceiver);
        }
    }
	void KupioBooster1()
	{
        Debug.Log("ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ Kupio booster1");
		// Uses the same read, increment and write as lives; the three booster handlers differ only
		// in key and log text, and Ekran4 is looked up by name on each call.
		booster1 = PlayerPrefs.GetInt("booster1");
		booster1++;
		PlayerPrefs.SetInt("booster1", booster1);
		Debug.Log("kupio prvi booster");
		if(PrvaScena)	GameObject.Find("Ekran4").SendMessage("RefreshujBoostere", SendMessageOptions.DontRequireReceiver);
	}
	
	void KupioBooster2()
	{
        Debug.Log("ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ Kupio booster2");
		booster2 = PlayerPrefs.GetInt("booster2");
		booster2++;
		PlayerPrefs.SetInt("booster2", booster2);
		Debug.Log("kupio drugi booster");
		if(PrvaScena)	GameObject.Find("Ekran4").SendMessage("RefreshujBoostere", SendMessageOptions.DontRequireReceiver);
	}
	
	void KupioBooster3()
	{
        Debug.Log("ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ Kupio booster3");
		booster3 = PlayerPrefs.GetInt("booster3");
		booster3++;
		PlayerPrefs.SetInt("booster3", booster3);
		Debug.Log("kupio treci booster");
		if(PrvaScena)	GameObject.Find("Ekran4").SendMessage("RefreshujBoostere", SendMessageOptions.DontRequireReceiver);
	}
	
	void KupioOzivi()
	{
		// Revive results go only to the gameplay death screen, so in the menu scene both of these
		// handlers do nothing.
		if(!PrvaScena)
		{
            Debug.Log("<<<<<<<<<<<<<<<<<<<<<<<<<KUPIO SAM OZIVI>>>>>>>>>>>>>>>>>>>>>>>");
			UmreoEkran.SendMessage("Kupio");
		}
	}
	void OtkazaoOzivi()
	{
		if(!PrvaScena)
		{
			UmreoEkran.SendMessage("OtkazaoKupovinu");
		}
	}
	
	void UlogovaoSeNaFacebook(string p)
	{
        Debug.Log("logovan na face");
		// Logout deletes this key, so its presence alone records the login.
		PlayerPrefs.SetString("FacebookLoged", "a");
		if(PrvaScena)
		{
		PrviEkran.SendMessage("LogovaoSeNaFacebook", SendMessageOptions.DontRequireReceiver);
		FacebookEkran.SendMessage("LogovaoSeNaFacebook", SendMessageOptions.DontRequireReceiver);
		}
		// Settings is told about the login in both scenes, outside the PrvaScena check.
		SettingsEkran.SendMessage("LogovaoSeNaFacebook", SendMessageOptions.DontRequireReceiver);
	}
	void IzlogovaoSeNaFacebook(string p)
	{
        Debug.Log("Izlogovan na face");
		PlayerPrefs.DeleteKey("FacebookLoged");
		if(PrvaScena)
		{
		PrviEkran.SendMessage("IzlogovaoSeNaFacebook", SendMessageOptions.DontRequireReceiver);
		FacebookEkran.SendMessage("IzlogovaoSeNaFacebook", SendMessageOptions.DontRequireReceiver);
		}
		SettingsEkran.SendMessage("IzlogovaoSeNaFacebook", SendMessageOptions.DontRequireReceiver);
	}
	void NeuspesnoNaGoogle(string p)
	{
		
	}
	
	void UlogovaoSeNaGoogle(string p)
	{
		GoogleLoged = true;
        Debug.Log("Logovao se na google");
		PlayerPrefs.SetString("GoogleLogovan", "a");
		if(PrvaScena)
		{
		PrviEkran.SendMessage("LogovaoSeNaGoogle", SendMessageOptions.DontRequireReceiver);
		GoogleEkran.SendMessage("LogovaoSeNaGoogle", SendMessageOptions.DontRequireReceiver);
		LeaderBoardEkran.SendMessage("LogovaoSeNaGoogle", SendMessageOptions.DontRequireReceiver);
		}
		SettingsEkran.SendMessage("LogovaoSeNaGoogle", SendMessageOptions.DontRequireReceiver);
		// After a Google login, the locally unlocked level is pushed to the cloud as a string,
		// with 0 if the key is missing.
		int nivo = PlayerPrefs.GetInt("OtkljucanoDo");
		SacuvajNaCloud(nivo.ToString());
	}
	
	public void IzlogovaoSeNaGoogle(string p)
	{
		GoogleLoged = false;
        Debug.Log("Izlogovao se sa google");
		PlayerPrefs.DeleteKey("GoogleLogovan");
		if(PrvaScena)
		{
		PrviEkran.SendMessage("IzlogovaoSeNaGoogle", SendMessageOptions.DontRequireReceiver);
		}
		SettingsEkran.SendMessage("IzlogovaoSeNaGoogle", SendMessageOptions.DontRequireReceiver);
	}
	
	public void CloudSaveVraca(string nivoString)
	{
		
		// int.Parse throws on a non-numeric string, in which case nothing is stored; otherwise,
		// the cloud value replaces the local one even when lower, so local 8 and cloud 5 leaves 5.
		int nivo = int.Parse(nivoString);
		PlayerPrefs.SetInt("OtkljucanoDo", nivo);
		PlayerPrefs.Save();
		if(PrvaScena)
		{
		DrugiEkran.SendMessage("CloudRezultat", nivoString, SendMessageOptions.DontRequireReceiver);
		}
	}
	void JezikIzSistemaJe(string jezik)
	{
		PlayerPrefs.SetString("JezikIzSistemaJe", jezik);
	}
	
	void UlogujSeNaFace()
	{
        // The string is the name of this class's Facebook login handler above.
        Platforma.PrijaviSe("UlogovaoSeNaFacebook");
	}
	
	void FacebookScore(int score)
	{
		
	}
	
	void FacebookLike()
	{
		Platforma.Zahtev("FacebookLike", "");
	}
	
	void AskFriends()
	{
		Platforma.Zahtev("AskFriends", "");
	}
	
	void UlogujSeNaGoogle()
	{
		Platforma.PrijaviSe("UlogovaoSeNaGoogle");
	}
	
	void LeaderBoard()
	{
	
	}
	
	void PublishScore(string score)
	{
		Platforma.Zahtev("PublishScore", score);
	}
	
	void SacuvajNaCloud(string nivo)
	{
		Platforma.Zahtev("SacuvajNaCloud", nivo);
	}
	
	void Awake()
	{

	}
	
	void OtkljucajNivoe()
	{
		
	}
	
	void GetMore(int AdColonyIliEverPlay)
	{
		Platforma.TraziVideo();
	}
	
	public void PustiVunglu(string zakoje)
	{

	}

	public void RestorePurchase()
	{

	}
	
	public void RestorovanPurchase()
	{

	}
	
	void KupiStivena(int AdColonyIliEverPlay)
	{
        Debug.Log("Komuninkacija pozvan KupiStivena");
		// The second argument names KupioStivena above, which records the unlock.
		Platforma.Kupi("KupiStivena", "KupioStivena");
	}
	
	void KupiBooster1(int AdColonyIliEverPlay)
	{
        Debug.Log("Komuninkacija pozvan KupiBooster1");
	}
	
	void KupiBooster2(int AdColonyIliEverPlay)
	{
        Debug.Log("Komuninkacija pozvan KupiBooster2");
	}
	
	void KupiBooster3(int AdColonyIliEverPlay)
	{
        Debug.Log("Komuninkacija pozvan KupiBooster3");
	}
	
	public void Ozivi(int AdColonyIliEverPlay)
	{
		
	}

	public void Oziveo()
	{
        Debug.Log("Dal ce odmah da nastavi ili treba da se ceka da izadje iz videa da bi nastavio????");
		// Unlike KupioOzivi, this does not check PrvaScena and finds the death screen by name
		// instead of using the UmreoEkran field.
		GameObject.Find("UmreoEkran").SendMessage("Kupio");
	}
	public void Tweet()
	{
		
	}
	public void MoreApps()
	{
		Platforma.Zahtev("MoreApps", "");
	}
	void Rate()
	{
		Platforma.Zahtev("Rate", "");
	}
	
	public void Reklame(string odakle)
	{
		Platforma.Zahtev("Reklame", odakle);
	}
	
	public void UkljuciNotifikacije()
	{
		Platforma.Zahtev("UkljuciNotifikacije", "");
	}
	public void UpaliNotifikacije()
	{
	}
	
	public void ProcitajJezikSistema()
	{
		
	}
	 
	public void FlurryEventPoceoNivo(int rbNivoa)
	{
		
	}
	
	public void FlurryEventZavrsioNivo(int rbNivoa)
	{
		
	}
	
	public void FlurryEventSaParametrom(string s)
	{

	}
	
	public void OnemoguciReklameNaFaceTwiGplus()
	{

	}
	
	IEnumerator CekajDaDozvolisPauzuPlejera()
    {
		yield return new WaitForSeconds(1f);
        Debug.Log("VracaSeUAktivnost pa Dozvoli Pauzu");
		jednom = true;
    }
	
	public void VracaSeUAktivnost(string s)
	{
		
		// Calls are debounced: the first closes the gate and the coroutine reopens it one second
		// later, so calls at 0 s and 0.5 s start one coroutine and a call at 1.2 s starts another.
		if(jednom)
		{
		jednom = false;
		StartCoroutine(CekajDaDozvolisPauzuPlejera());
         	
		}

	}

	public void ObustaviReklame()
	{

		
	}
	
	public void ProveriOnline()
	{

	}
	
	public void Online(string dailine)
	{
		// Any string other than "da" or "ne" leaves the previous value.
		if(dailine == "da")	online = true;
		else if(dailine == "ne")	online = false;
	}

	/// <summary>
	/// Video rewards reuse the plain purchase handlers, so storage and screen updates match a
	/// bought item.
	/// </summary>
	public void KupioB1V(string s)
	{
		KupioBooster1();
	}
	public void KupioB2V(string s)
	{
		KupioBooster2();
	}
	public void KupioB3V(string s)
	{
		KupioBooster3();
	}
	public void KupioZivotV(string s)
	{
		KupioZivote();
	}
	public void KupioContinueV(string s)
	{
		Oziveo();
	}
	
	
	public void VunglaNemaOglase(string s)
	{
		// The menu scene shows its no-video screen, while gameplay tells the death screen instead.
		if(PrvaScena)
		{
			EkranNemaVideoOglasa.SetActive(true);
		}
		else
		{
			GameObject.Find("UmreoEkran").SendMessage("NemaOglase");
		}
	}
	
	public void UtisajMuzikuZaVideo(string s)
	{
		if(PrvaScena)
		{
			AudioSource a = GameObject.Find("PozadinskaMuzika").gameObject.GetComponent<AudioSource>();
			// The volume is saved before muting so VratiVolumeMuzike can restore it; restoring
			// without a prior save reads the default 0 and leaves the music silent.
			PlayerPrefs.SetFloat("VolumeZaVideo", a.volume);
			a.volume = 0;
		}
		else
		{
			// In gameplay, muting is delegated to SoundHolder, so no volume is saved.
			GameObject.Find("SoundHolder").gameObject.SendMessage("IskljuciPozadinsku");
		}
	}
	
	public void VratiVolumeMuzike(string s)
	{
		if(PrvaScena)
		{
			AudioSource a = GameObject.Find("PozadinskaMuzika").gameObject.GetComponent<AudioSource>();
			a.volume = PlayerPrefs.GetFloat("VolumeZaVideo");
		}
		else
		{
			GameObject.Find("SoundHolder").gameObject.SendMessage("UkljuciPozadinsku");
		}
	}
}
