/*
 * Handles the end of a level, both when the player wins and when a death is confirmed. Pobedio
 * switches to menu music and waits two seconds; Pobedio2 then hides the gameplay objects, unlocks
 * progress, keeps the best per-level scores and shows the passed screen. PotvrdioSmrt runs when
 * Umreo is called (after a short deferral), when dialog buttons are released in Update, or when
 * the Odbrojavanje countdown expires. It records scores, folds and clears the per-level totals,
 * and shows the high-score screen or the failed screen. The static PotvrdjenaSmrt holds the
 * outcome, and Reklame reads it to pick the screen; Kupio revives the player after a three-step
 * countdown.
 */
using UnityEngine;
using System.Collections;
using System;

public class UmreoSkripta : MonoBehaviour
{
    public GameObject Pauza;
    public GameObject OruzjaSve;
    public GameObject NijeProsaoEkran;
    public GameObject ProsaoEkran;
    public TextMesh Experience;
    public ZvuciSkriptaGlavna zvuci;
    public GameObject HealthHUD;
    public GameObject SviEkraniPosle;
    public GameObject TweetEkran;
    public GameObject LikeEkran;
    public GameObject RateEkran;
    public GameObject Brus;
    public GameObject HUD;
    public GameObject MonsteriHolder;
    public GameObject SledeciMeni;
    public GameObject HighScoreEkran;
    public GameObject MeniUmreo;
    public GameObject ProsaoLevelEkran;
    public TextMesh BrojSekundi;
    bool KrenuoKupovinu;
    public GameObject KomunikacijaGame;
    /// <summary>
    /// Static, so it is shared by every instance and survives scene loads. It becomes true on a
    /// confirmed death and false on victory and on revival.
    /// </summary>
    public static bool PotvrdjenaSmrt = false;
    bool Umro = false;
    string rez;
    /// <summary>
    /// Seconds left on the continue countdown. Odbrojavanje stores the remaining count here when it
    /// stops early, so OtkazaoKupovinu can resume from it.
    /// </summary>
    int preostaloVreme = 30;
    public GameObject HolderZaPauzu;
    public GameObject Meni;
    public GameObject DijalogWatchToContinue;
    public GameObject DijalogNemaInternet;
    public GameObject DijalogNemaOglasa;
    public GameObject tekstZaOdbrojavanje;
    public GameObject dugmeZaContinue;
    public GameObject dugmeZaEndgame;
    int brojPrikazivanja = 1;
    int TrenutniHighScore;
    bool Rejtovano = false;
    bool Lajkovano = false;
    bool Tvitovano = false;
    // Use this for initialization
    void Start()
    {
        // The first run writes the default 1 to prefs; later runs load the stored value.
        if (PlayerPrefs.HasKey("brojPrikazivanja"))
        {
            brojPrikazivanja = PlayerPrefs.GetInt("brojPrikazivanja");
        }
        else
        {
            PlayerPrefs.SetInt("brojPrikazivanja",1);
        }

        // Only the key's presence matters: any stored value, even 0, sets the flag.
        if (PlayerPrefs.HasKey("rejtovano"))
        {
            Rejtovano = true;
        }
        if (PlayerPrefs.HasKey("lajkovano"))
        {
            Lajkovano = true;
        }
        if (PlayerPrefs.HasKey("tvitovano"))
        {
            Tvitovano = true;
        }
        // Sends the current level number as the level-start event; KomunikacijaGame must have a
        // receiver for it.
        KomunikacijaGame.SendMessage("FlurryEventPoceoNivo", PlayerPrefs.GetInt("nivo"));
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {

            // Remembers the name hit on press. An empty name means nothing was hit, and the
            // release branch then does nothing.
            rez = RaycastFunct(Input.mousePosition);
            if (rez!=string.Empty)
            {
                AnimateButton(GameObject.Find(rez), 1);
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            if (rez!=string.Empty)
            {
                AnimateButton(GameObject.Find(rez), 2);
                string rez2 = RaycastFunct(Input.mousePosition);

                // Actions fire only when the release raycast hits the same object as the press.
                if (rez == rez2)
                {
                    if (rez2 == "ContinueDugmeUmreo")
                    {

                        // Continue hides the death menu and shows the watch-to-continue dialog at
                        // the camera's x, using the fixed y and z shared by all these dialogs.
                        Meni.SetActive(false);
                        DijalogWatchToContinue.transform.position = new Vector3(
                            Camera.main.transform.position.x, -1f, -52.8f);
                        DijalogWatchToContinue.SetActive(true);

                    }

                    // End game and the close or OK buttons of all three dialogs lead to the same
                    // confirmed death.
                    if (rez2 == "EndGameDugme")
                    {
                        PotvrdioSmrt();
                    }
                    if (rez2 == "UgasiDijalogEkranGledajVideoDaDobijesZivot")
                    {
                        PotvrdioSmrt();
                    }
                    if (rez2 == "OKEkranNemaVideoOglasa")
                    {
                        PotvrdioSmrt();
                    }
                    if (rez2 == "UgasiDijalogEkranNemaVideoOglasa")
                    {
                        PotvrdioSmrt();
                    }
                    if (rez2 == "OKEkranNijeOnline")
                    {
                        PotvrdioSmrt();
                    }
                    if (rez2 == "UgasiDijalogEkranNijeOnline")
                    {
                        PotvrdioSmrt();
                    }
                }
            }
        }
    }
    public void Pobedio()
    {
        KomunikacijaGame.SendMessage("FlurryEventZavrsioNivo", PlayerPrefs.GetInt("nivo"));
        StartCoroutine(CekajPobeda());
    }
    /// <summary>
    /// WaitForSeconds uses scaled time, so this wait ends only while Time.timeScale is above zero;
    /// Pobedio2 resets it to 1 only afterwards.
    /// </summary>
    IEnumerator CekajPobeda()
    {
        HolderZaPauzu.SetActive(false);
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            zvuci.UkljuciPozadinskuIzMenija();
        }
        yield return new WaitForSeconds(2f);
        Pobedio2();
    }
    public void Pobedio2()
    {
        OruzjaSve.SetActive(false);
        MonsteriHolder.SetActive(false);
        Brus.SetActive(false);
        // Restores normal time and clears the death flag, so Reklame below chooses ProsaoEkran.
        Time.timeScale = 1;
        PotvrdjenaSmrt = false;
        int level = PlayerPrefs.GetInt("nivo");

        // OtkljucanoDo only grows. With 5 stored, winning level 3 leaves 5 and winning level 6
        // stores 6. The stored value is sent for cloud saving only when
        // ZaOruzjePucanjeMonstere.telefon is true.
        int zadnji = PlayerPrefs.GetInt("OtkljucanoDo");
        if (zadnji < level)
        {
            PlayerPrefs.SetInt("OtkljucanoDo", level);
        }
        int vrednostCloud = PlayerPrefs.GetInt("OtkljucanoDo");
        if(ZaOruzjePucanjeMonstere.telefon)
        KomunikacijaGame.SendMessage("SacuvajNaCloud", vrednostCloud.ToString()); 

        HUD.SetActive(false);
        this.transform.position = new Vector3(
            Camera.main.transform.position.x,
            this.transform.position.y,
            this.transform.position.z);

        SviEkraniPosle.transform.position = this.transform.position;
        // Experience.text must hold a plain integer. int.Parse throws on anything else, which
        // stops the method before any score is saved.
        int trenutniExperience = int.Parse(Experience.text);
        // Both per-level keys keep the maximum. With 120 stored, 150 replaces it and 90 leaves
        // 120; a missing key takes the current value.
        if (PlayerPrefs.HasKey("highscoreNivo" +
            level.ToString()))
        {
            int stariHighScore = PlayerPrefs.GetInt("highscoreNivo" +
            level.ToString());
            if (trenutniExperience > stariHighScore)
            {
                PlayerPrefs.SetInt("highscoreNivo" +
            level.ToString(), trenutniExperience);
            }
        }
        else
        {
            PlayerPrefs.SetInt("highscoreNivo" +
            level.ToString(), trenutniExperience);
        }


        if (PlayerPrefs.HasKey("ScoreNivo" +
            level.ToString()))
        {
            int stariScore = PlayerPrefs.GetInt("ScoreNivo" +
            level.ToString());
            if (trenutniExperience > stariScore)
            {
                PlayerPrefs.SetInt("ScoreNivo" +
            level.ToString(), trenutniExperience);
            }
        }
        else
        {
            PlayerPrefs.SetInt("ScoreNivo" +
            level.ToString(), trenutniExperience);
        }
        // Recomputes UkupanScore from all levels without clearing them, unlike the death path.
        IzracunajHighScore(false);
        zvuci.ZaustaviPucanje();
        zvuci.CancelRandom();
        zvuci.PustiZvuk(2);
        Reklame();
    }



    /// <summary>
    /// The two tiny waits each yield at least a frame, so PotvrdioSmrt runs after the frame in
    /// which Umreo was called.
    /// </summary>
    IEnumerator SacekajIUmri()
    {
        yield return new WaitForSeconds(0.001f);

        yield return new WaitForSeconds(0.002f);

        PotvrdioSmrt();
    }
    public void Umreo()
    {
        StartCoroutine(SacekajIUmri());
    }

    /// <summary>
    /// Shows the no-internet dialog in place of the menu and the watch dialog, at the camera's x
    /// and the same fixed y and z as the other dialogs.
    /// </summary>
    void NijeOnline()
    {
        Meni.SetActive(false);

        DijalogWatchToContinue.SetActive(false);
        DijalogNemaInternet.transform.position = new Vector3(
                           Camera.main.transform.position.x, -1f, -52.8f); ;

        DijalogNemaInternet.gameObject.SetActive(true);
        DijalogNemaInternet.SetActive(true);
    }
    /// <summary>
    /// Same steps as NijeOnline, but for the no-ads dialog.
    /// </summary>
    void NemaOglase()
    {
        Meni.SetActive(false);

        DijalogWatchToContinue.SetActive(false);
        DijalogNemaOglasa.transform.position = new Vector3(
                           Camera.main.transform.position.x, -1f, -52.8f);;
        
        DijalogNemaOglasa.gameObject.SetActive(true);
        DijalogNemaOglasa.SetActive(true);
    }
    /// <summary>
    /// Restarts Odbrojavanje by name from the seconds it stored when it stopped.
    /// </summary>
    public void OtkazaoKupovinu()
    {
        KrenuoKupovinu = false;
        StartCoroutine("Odbrojavanje", preostaloVreme);
    }
    public void Kupio()
    {
        StartCoroutine(OdbrojavanjeZaNastavak());
    }
    /// <summary>
    /// Hides both menu buttons and shows 3, 2 and 1 with the OdbrojavanjeNastavak animation at
    /// speed 1000, waiting minimally after each. It then restores the buttons and revives the
    /// player: it clears the death flag, sends Ozivi to Brus, resets time scale to 1 and hides the
    /// menu.
    /// </summary>
    IEnumerator OdbrojavanjeZaNastavak()
    {
        dugmeZaContinue.SetActive(false);
        dugmeZaEndgame.SetActive(false);
        Debug.Log("timescale : " + Time.timeScale);
        int i = 3;

        tekstZaOdbrojavanje.transform.position = new Vector3(
            Camera.main.transform.position.x, -1f, -52.8f); ;
        tekstZaOdbrojavanje.SetActive(true);
        while (i > 0)
        {
            if (i != 0)
            {
                tekstZaOdbrojavanje.transform.GetComponent<TextMesh>().text
            = i.ToString();
            }
            else
            {
                tekstZaOdbrojavanje.transform.GetComponent<TextMesh>().text
             = "GO";
            }
            
            tekstZaOdbrojavanje.animation["OdbrojavanjeNastavak"].speed = 1000f;
            tekstZaOdbrojavanje.animation.Play("OdbrojavanjeNastavak");
            yield return new WaitForSeconds(0.001f);
            i--;
        }
        tekstZaOdbrojavanje.SetActive(false);
        dugmeZaContinue.SetActive(true);
        dugmeZaEndgame.SetActive(true);
        zvuci.StartRandom();
        PotvrdjenaSmrt = false;
        Brus.SendMessage("Ozivi");
        KrenuoKupovinu = false;
        Time.timeScale = 1;
        Meni.SetActive(false);
        if (PlayerPrefs.GetInt("Sounds") == 1)
        {
            zvuci.Oziveo();
        }
    }
    /// <summary>
    /// Sums ScoreNivo1 to ScoreNivo12 and skips missing keys; if only levels 1 and 3 hold 100 and
    /// 250, the total is 350. With umreo true, each level's score is read before it is zeroed in
    /// the same pass, so the next run starts from zero. The total is stored as UkupanScore and
    /// returned.
    /// </summary>
    public int IzracunajHighScore(bool umreo)
    {

        int tmpHighScore = 0;
        int staro = 0;
        for (int i = 1; i < 13; i++)
        {
            if (PlayerPrefs.HasKey("ScoreNivo" + i.ToString()))
            {
                staro = PlayerPrefs.GetInt("ScoreNivo" + i.ToString());
                tmpHighScore = tmpHighScore + staro;
            }
            if (umreo)
            {
                PlayerPrefs.SetInt("ScoreNivo" + i.ToString(), 0);
            }
        }
        PlayerPrefs.SetInt("UkupanScore", tmpHighScore);

        return tmpHighScore;
    }
    /// <summary>
    /// Stores the moment 10 minutes from now field by field.
    /// </summary>
    void SacuvajSledeceVreme()
    {
        // AddMinutes carries past midnight, so near the end of a day the stored day (and month and
        // year if needed) moves on together with the hour and minute.
        DateTime sad = DateTime.Now;
        DateTime vreme = sad.AddMinutes(10);
        PlayerPrefs.SetInt("godina", vreme.Year);
        PlayerPrefs.SetInt("mesec", vreme.Month);
        PlayerPrefs.SetInt("dan", vreme.Day);
        PlayerPrefs.SetInt("sat", vreme.Hour);
        PlayerPrefs.SetInt("minut", vreme.Minute);
        PlayerPrefs.SetInt("sekunda", vreme.Second);
    }
    /// <summary>
    /// Clears the play state the way Pobedio2 does, but sets the death flag to true so that Reklame
    /// shows NijeProsaoEkran.
    /// </summary>
    public void PotvrdioSmrt()
    {
        zvuci.CancelRandom();
        HUD.SetActive(false);
        this.transform.position = new Vector3(
            Camera.main.transform.position.x,
            this.transform.position.y,
            this.transform.position.z);

        SviEkraniPosle.transform.position = this.transform.position;
        Umro = true;
        Pauza.SetActive(false);
        OruzjaSve.SetActive(false);
        MonsteriHolder.SetActive(false);
        Brus.SetActive(false);
        Time.timeScale = 1;
        int level = PlayerPrefs.GetInt("nivo");
        PotvrdjenaSmrt = true;

        int trenutniExperience = int.Parse(Experience.text);
        if (PlayerPrefs.HasKey("highscoreNivo" +
            level.ToString()))
        {
            int stariHighScore = PlayerPrefs.GetInt("highscoreNivo" +
            level.ToString());
            if (trenutniExperience > stariHighScore)
            {
                PlayerPrefs.SetInt("highscoreNivo" +
            level.ToString(), trenutniExperience);
            }
        }
        else
        {
            PlayerPrefs.SetInt("highscoreNivo" +
            level.ToString(), trenutniExperience);
        }

        if (PlayerPrefs.HasKey("ScoreNivo" +
            level.ToString()))
        {
            int stariScore = PlayerPrefs.GetInt("ScoreNivo" +
            level.ToString());
            if (trenutniExperience > stariScore)
            {
                PlayerPrefs.SetInt("ScoreNivo" +
            level.ToString(), trenutniExperience);
            }
        }
        else
        {
            PlayerPrefs.SetInt("ScoreNivo" +
            level.ToString(), trenutniExperience);
        }
        // Folds and clears the per-level scores; the returned run total is compared with the
        // all-time highscore.
        TrenutniHighScore = IzracunajHighScore(true);
        // A new record is saved, sent by PublishScore and shown on HighScoreEkran; otherwise
        // Reklame shows the failed screen. With no stored highscore, the total is saved and shown
        // without publishing. Every path deactivates this object, which also stops its coroutines.
        if (PlayerPrefs.HasKey("highscore"))
        {
            if (TrenutniHighScore > PlayerPrefs.GetInt("highscore"))
            {
                PlayerPrefs.SetInt("highscore", TrenutniHighScore);
                KomunikacijaGame.SendMessage("PublishScore", TrenutniHighScore.ToString());
                HighScoreEkran.SetActive(true);
                this.gameObject.SetActive(false);
            }
            else
            {
                Reklame();
                this.gameObject.SetActive(false);
            }
        }
        else
        {
            PlayerPrefs.SetInt("highscore", TrenutniHighScore);
            HighScoreEkran.SetActive(true);
            this.gameObject.SetActive(false);
        }


    }



    public void PrikaziTwFbRateReklame()
    {
    }



    /// <summary>
    /// Counts down from sec, decrementing once per minimal wait and updating BrojSekundi. Reaching
    /// 0 confirms the death. Stopping because KrenuoKupovinu became true stores the remainder:
    /// stopped at 12 of 30, it keeps 12 for OtkazaoKupovinu.
    /// </summary>
    IEnumerator Odbrojavanje(int sec)
    {
        int broj = sec;
        BrojSekundi.text = broj.ToString();
        while (!KrenuoKupovinu && broj > 0)
        {
            yield return new WaitForSeconds(0.001f);

            broj--;
            BrojSekundi.text = broj.ToString();
        }
        if (broj <= 0)
        {

            PotvrdioSmrt();

        }
        else
        {
            preostaloVreme = broj;

        }
    }
    /// <summary>
    /// Returns the name of the first collider hit within 70 units through the screen point, or an
    /// empty string, which Update treats as no hit.
    /// </summary>
    string RaycastFunct(Vector3 tach)
    {
        RaycastHit objektTaga;
        Ray zrak = Camera.main.ScreenPointToRay(tach +
           Vector3.forward * 4.71f);
        if (Physics.Raycast(zrak, out objektTaga, 70))
        {
            return objektTaga.transform.name;
        }
        return "";
    }
    void AnimateButton(GameObject btn, int Onoff)
    {
    }
    /// <summary>
    /// Picks the result screen from the static death flag: the failed screen when a death was
    /// confirmed, the passed screen otherwise.
    /// </summary>
    void Reklame()
    {
        if (PotvrdjenaSmrt)
        {
            NijeProsaoEkran.SetActive(true);
        }
        else
        {
            ProsaoEkran.SetActive(true);
        }
    }
}
