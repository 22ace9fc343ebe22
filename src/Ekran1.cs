/*
 * Runs the main menu screen: it keeps an index into mogaDugmici that marks the highlighted button,
 * and moves it with the arrow keys or sets it when a named object is tapped. Enter or Space runs
 * the highlighted button's action. A tap runs its action on release, and only if the pointer is
 * still over the same object it pressed. Actions switch to another screen, open a dialog or store
 * page, or send a message to the "Komunikacija" object, which Start finds by name. The stored
 * lives count is shown in ZivotiSrce, and SrediInterfejs lays out the login buttons from two login
 * flags.
 */
using UnityEngine;
using System.Collections;

public class Ekran1 : MonoBehaviour 
{

    public GameObject PlayDugme;
    public GameObject ZvukGame;
    public GameObject KomunikacijaGame;
    public float speed = 10.0F;

    public GameObject SettingsEkran;
    public GameObject DrugiEkran;
    public GameObject LeaderBoardEkran;

    public GameObject FacebookDugme;
    public GameObject GoogleDugme;
    public GameObject DugmiciTriKomada;

    /// <summary>
    /// Read only by SrediInterfejs to pick the button layout; LogovanNaFace is set by the two
    /// Facebook callbacks below.
    /// </summary>
    bool LogovanNaFace;
    bool LogovanNaGoogle;


    /// <summary>
    /// Picks one of four layouts from the two flags, using local positions. Both flags set: the row
    /// goes to the origin. Facebook only: the Google button moves to x -6.6, and the row sits at 0
    /// if the "KupljenoFull" pref is 1, otherwise at 2.3. Google only: the Facebook button moves to
    /// -6.6 and the row to 5. Neither: Google goes to -2.5, Facebook to -9.6 and the row to 7.25.
    /// </summary>
    public void SrediInterfejs()
    {
        if (LogovanNaFace && LogovanNaGoogle)
        {
            DugmiciTriKomada.transform.localPosition = new Vector3(0f, 0f, 0f);
        }
        else if (LogovanNaFace)
        {
            GoogleDugme.transform.localPosition = new Vector3(-6.6f, -7.8f, 0f);
            // GetInt returns 0 for a missing key, so a device with no purchase record gets the
            // shifted layout.
            if (PlayerPrefs.GetInt("KupljenoFull") == 1)
            {
                DugmiciTriKomada.transform.localPosition = new Vector3(0f, 0f, 0f);
            }
            else
	        {
                DugmiciTriKomada.transform.localPosition = new Vector3(2.3f, 0f, 0f);
	        }
        }
        else if (LogovanNaGoogle)
        {

            FacebookDugme.transform.localPosition = new Vector3(-6.6f, -7.8f, 0f);
            DugmiciTriKomada.transform.localPosition = new Vector3(5f, 0f, 0f);
        }
        else
        {

            GoogleDugme.transform.localPosition = new Vector3(-2.5f, -7.8f, 0f);
            FacebookDugme.transform.localPosition = new Vector3(-9.6f, -7.8f, 0f);
            DugmiciTriKomada.transform.localPosition = new Vector3(7.25f, 0f, 0f);
        }
    }
    public void LogovaoSeNaGoogle()
    {
    }
    public void IzlogovaoSeNaGoogle()
    {
    }
    /// <summary>
    /// Hides the Facebook button before relaying out, so the layout for "logged in to Facebook"
    /// never shows that button.
    /// </summary>
    public void LogovaoSeNaFacebook()
    {
        FacebookDugme.SetActive(false);
        LogovanNaFace = true;
        SrediInterfejs();
    }
    public void IzlogovaoSeNaFacebook()
    {
        FacebookDugme.SetActive(true);
        LogovanNaFace = false;
        SrediInterfejs();

    }

    /// <summary>
    /// Hides the social and leaderboard buttons, then loads the lives count. If no count is stored
    /// yet, it seeds 5 and saves it, so later launches find the key.
    /// </summary>
    void Start()
    {
		GoogleDugme.SetActive(false);
        FacebookDugme.SetActive(false);
        DugmeLeaderboard.SetActive(false);
        if (PlayerPrefs.HasKey("BrojZivota"))
        {
            BrojZivota = PlayerPrefs.GetInt("BrojZivota");           
        }
        else 
        {
            BrojZivota=5;
            PlayerPrefs.SetInt("BrojZivota", 5);
             
        }
        ZivotiSrce.text = BrojZivota.ToString();
        // GameObject.Find only returns an active object with this exact name, and every
        // SendMessage in this class goes through this reference.
        KomunikacijaGame = GameObject.Find("Komunikacija");
        // Only the key's presence counts here, not its stored value.
        if(PlayerPrefs.HasKey("GoogleLogovan"))
        {
            LogovaoSeNaGoogle();
        }
        else
        {
            IzlogovaoSeNaGoogle();
        }
    }

    /// <summary>
    /// Runs every time this screen is reactivated, for example when returning from DrugiEkran or
    /// Credits, so the highlight always starts on Play (index 0).
    /// </summary>
    void OnEnable() 
    {
        DugmeRemoveAds.SetActive(false);
        DugmeSrce.SetActive(false);
        indeksaktivnogdugmeta = 0;
	    AktivirajMogaDugme();

		// DugmeScaleUp is on a higher layer than playpulse, so when Play is pressed the press
		// animation overrides the pulse.
		PlayDugme.animation["playpulse"].layer = 1;
		PlayDugme.animation["DugmeScaleUp"].layer = 3;
		PlayDugme.animation.Play("playpulse");
        if (PlayerPrefs.HasKey("GoogleLogovan"))
        {
            LogovaoSeNaGoogle();
        }
        else
        {
            IzlogovaoSeNaGoogle();
        }

    }

    private void Update ()
    {
        // Escape quits only when no overlay is open: settings, the video offer, the no-video
        // notice, the offline notice or credits.
        if(Input.GetKeyUp(KeyCode.Escape) && SettingsEkran.activeInHierarchy==false
           && EkranGledajVideoDaDobijesZivot.activeInHierarchy==false && 
           EkranNemaVideoOglasa.activeInHierarchy == false && 
           EkranNijeOnline.activeInHierarchy == false && CreditsEkran.activeInHierarchy == false)
        {
            Application.Quit();
        }

        // The index-to-action mapping is 0 Play, 1 App Store, 2 Credits, 3 more games, 4 Settings,
        // 5 Google Play. This is the same order as the tap names further down.
        if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.Space))
        {
            if (SettingsEkran.activeInHierarchy == false &&
                EkranGledajVideoDaDobijesZivot.activeInHierarchy == false &&
                EkranNemaVideoOglasa.activeInHierarchy == false &&
                EkranNijeOnline.activeInHierarchy ==false)
            {
                if (indeksaktivnogdugmeta == 0)
                {
                    DrugiEkran.SetActive(true);
                    // This deactivates the menu, so OnEnable resets the highlight when the menu
                    // comes back.
                    gameObject.SetActive(false);
                }
                else if (indeksaktivnogdugmeta == 1)
                {
                    Application.OpenURL("https://itunes.apple.com/us/app/sample-app/id000000000?mt=8");
                }
                else if (indeksaktivnogdugmeta == 2)
                {
                    // Restores the Credits button's scale to 1 before leaving, since the press
                    // animation scales buttons.
                    GameObject.Find("Credits").transform.localScale = new Vector3(1f, 1f, 1f);
                    CreditsEkran.SetActive(true);
                    gameObject.SetActive(false);
                }
                else if (indeksaktivnogdugmeta == 3)
                {
                    StartCoroutine(MoreApps());
                }
                else if(indeksaktivnogdugmeta == 4)
                {
                    SettingsEkran.SetActive(true);
                }
                else if (indeksaktivnogdugmeta == 5)
                {
                    Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.sampleapp");
                }
                // Runs after every action, including those that have just deactivated this object.
                AktivirajMogaDugme();
            }

        }

        if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            if (SettingsEkran.activeInHierarchy == false &&
               EkranGledajVideoDaDobijesZivot.activeInHierarchy == false &&
               EkranNemaVideoOglasa.activeInHierarchy == false &&
               EkranNijeOnline.activeInHierarchy ==false)
            {
                // Right moves only from index 1 up to Length-2. With six buttons, 3 goes to 4, 5
                // stays at 5, and 0 stays at 0.
                if (indeksaktivnogdugmeta > 0 && indeksaktivnogdugmeta < (mogaDugmici.Length - 1))
                {
                    indeksaktivnogdugmeta++;
                }
                AktivirajMogaDugme();
            }
        }

        if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            if (SettingsEkran.activeInHierarchy == false &&
               EkranGledajVideoDaDobijesZivot.activeInHierarchy == false &&
               EkranNemaVideoOglasa.activeInHierarchy == false &&
               EkranNijeOnline.activeInHierarchy ==false)
            {
                // Left stops at 1, so the row 1..5 never wraps back to Play.
                if (indeksaktivnogdugmeta > 1)
                {
                    indeksaktivnogdugmeta--;
                }
                AktivirajMogaDugme();
            }
        }

        if (Input.GetKeyUp(KeyCode.UpArrow))
        {
            if (SettingsEkran.activeInHierarchy == false &&
               EkranGledajVideoDaDobijesZivot.activeInHierarchy == false &&
               EkranNemaVideoOglasa.activeInHierarchy == false &&
               EkranNijeOnline.activeInHierarchy ==false)
            {
                // Play sits above the row: Up from any row button jumps to 0.
                if (indeksaktivnogdugmeta > 0)
                {
                    indeksaktivnogdugmeta = 0;
                }
                AktivirajMogaDugme();
            }
        }

        if (Input.GetKeyUp(KeyCode.DownArrow))
        {
            if (SettingsEkran.activeInHierarchy == false &&
               EkranGledajVideoDaDobijesZivot.activeInHierarchy == false &&
               EkranNemaVideoOglasa.activeInHierarchy == false &&
               EkranNijeOnline.activeInHierarchy ==false)
            {
                // Down from Play lands on index 3.
                if (indeksaktivnogdugmeta ==0)
                {
                    indeksaktivnogdugmeta = 3;
                }
                AktivirajMogaDugme();
            }
        }

        // The name hit on press is kept in rez and compared with the name hit on release. A press
        // on empty space leaves rez empty, so that release does nothing.
        if (Input.GetMouseButtonDown(0))
        {
            //tap
            rez = RaycastFunct(Input.mousePosition);
            if (rez != string.Empty)
            {
                // Find returns the first active object with this name, so tappable objects need
                // unique names.
                AnimateButton(GameObject.Find(rez), 1);
            }
            if (rez == "Play")
            {
                indeksaktivnogdugmeta = 0;
                AktivirajMogaDugme();
            }
            else if(rez == "AppStore")
            {
                indeksaktivnogdugmeta = 1;
                AktivirajMogaDugme();
            }
            else if (rez == "Credits")
            {
                indeksaktivnogdugmeta = 2;
                AktivirajMogaDugme();
            }
            else if (rez == "MoreGames")
            {
                indeksaktivnogdugmeta = 3;
                AktivirajMogaDugme();
            }
            else if (rez == "Settings")
            {
                indeksaktivnogdugmeta = 4;
                AktivirajMogaDugme();
            }
            else if (rez == "GooglePlay")
            {
                indeksaktivnogdugmeta = 5;
                AktivirajMogaDugme();
            }
        }
        if (Input.GetMouseButtonUp(0))
        {

            // Plays the press animation in reverse. The action then runs only if the release
            // raycast hits the same name, so dragging off a button cancels it.
            if (!string.Empty.Equals(rez))
            {
                AnimateButton(GameObject.Find(rez), 2);
                string rez1 = RaycastFunct(Input.mousePosition);

                if (rez == rez1)
                {
                    if (rez1 == "GooglePlay")
                    {
                        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.sampleapp");
                    }
                    if (rez1 == "AppStore")
                    {
                        Application.OpenURL("https://itunes.apple.com/us/app/sample-app/id000000000?mt=8");
                    }
                    if (rez1 == "Play")
                    {
                        DrugiEkran.SetActive(true);
                        gameObject.SetActive(false);
                    }
                    if (rez1 == "Settings")
                    {
                        SettingsEkran.SetActive(true);
                    }
                    if (rez1 == "MoreGames")
                    {
                        StartCoroutine(MoreApps());
                    }
                    if (rez1 == "Google+")
                    {
                        // Hides the Google+ button before asking Komunikacija to start the login.
                        GameObject.Find("Google+").SetActive(false);
                        StartCoroutine(GooglePlus());
                    }
                    if (rez1 == "Facebook")
                    {
                        StartCoroutine(Facebook());
                    }
                    if (rez1 == "Credits")
                    {
                        GameObject.Find("Credits").transform.localScale = new Vector3(1f, 1f, 1f);
                        CreditsEkran.SetActive(true);
                        gameObject.SetActive(false);
                    }
                    if (rez1 == "OKEkranGledajVideoDaDobijesZivot")
                    {
                        // The video offer's OK button and the heart button send the same request
                        // with argument 1, then close the offer.
                        KomunikacijaGame.SendMessage("GetMore",1);
                        EkranGledajVideoDaDobijesZivot.SetActive(false);
                    }
                    if (rez1 == "SlicicaSrculencaDugme")
                    {
                        KomunikacijaGame.SendMessage("GetMore",1);
                        EkranGledajVideoDaDobijesZivot.SetActive(false);
                    }
                    if (rez1 == "UgasiDijalogEkranGledajVideoDaDobijesZivot")
                    {
                        EkranGledajVideoDaDobijesZivot.SetActive(false);
                    }
                    if (rez1 == "OKEkranNemaVideoOglasa")
                    {
                        EkranNemaVideoOglasa.SetActive(false);
                    }
                    if (rez1 == "UgasiDijalogEkranNemaVideoOglasa")
                    {
                        EkranNemaVideoOglasa.SetActive(false);
                    }
                    if (rez1 == "OKEkranNijeOnline")
                    {
                        EkranNijeOnline.SetActive(false);
                    }
                    if (rez1 == "UgasiDijalogEkranNijeOnline")
                    {
                        EkranNijeOnline.SetActive(false);
                    }

                }
            }
        }
    }

    /// <summary>
    /// Casts up to 70 units from the main camera through the screen point. It returns the name of
    /// the transform hit, or an empty string when nothing is hit within range.
    /// </summary>
    string RaycastFunct(Vector3 tach)
    {
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
        if (Physics.Raycast(ray, out hit, 70f))
        {
            return hit.transform.name;
        }
        return string.Empty;
    }

    /// <summary>
    /// These coroutines send their message at once when started, then finish after one frame.
    /// </summary>
    IEnumerator MoreApps()
    {
        KomunikacijaGame.SendMessage("MoreApps");
        yield return null;
    }
    IEnumerator Facebook()
    {
        KomunikacijaGame.SendMessage("UlogujSeNaFace");
        yield return null;
    }
    IEnumerator GooglePlus()
    {
        KomunikacijaGame.SendMessage("UlogujSeNaGoogle");
        yield return null;
    }
    IEnumerator Leaderboard()
    {
        KomunikacijaGame.SendMessage("LeaderBoard");
        yield return null;
    }
    /// <summary>
    /// Turns every highlight object off, then turns on the one at the current index. The index must
    /// be below mogaDugmici.Length, and taps use indices up to 5, so the array needs at least six
    /// entries.
    /// </summary>
    void AktivirajMogaDugme()
    {
        for (int i = 0; i < mogaDugmici.Length; i++)
        {
            mogaDugmici[i].SetActive(false);
        }
        mogaDugmici[indeksaktivnogdugmeta].SetActive(true);
    }

    /// <summary>
    /// Objects with the four background names listed never animate. Onoff 1 plays the click sound
    /// and runs DugmeScaleUp forward. Any other value starts the same clip at its end with speed
    /// -1, so it plays back to the unscaled pose. A null btn throws on btn.name.
    /// </summary>
    void AnimateButton(GameObject btn, int Onoff)
    {
        if (btn.name != "Zatamni" && btn.name != "Slider" && btn.name != "Pozadina" && btn.name != "KolajderzaIza")
        {
            if (Onoff == 1)
            {
                ZvukGame.SendMessage("PustiZvuk",1);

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
    /// Empty until the first press; each later press overwrites it.
    /// </summary>
    string rez=string.Empty;
    int BrojZivota;
    public TextMesh ZivotiSrce;

    public GameObject DugmeLeaderboard;
    public GameObject DugmeSrce;
    public GameObject DugmeRemoveAds;

    /// <summary>
    /// Index of the highlighted entry in mogaDugmici; see AktivirajMogaDugme.
    /// </summary>
    int indeksaktivnogdugmeta;
    public GameObject[] mogaDugmici;
    public GameObject EkranGledajVideoDaDobijesZivot;
    public GameObject EkranNemaVideoOglasa;
    public GameObject EkranNijeOnline;
    public GameObject CreditsEkran;






}
