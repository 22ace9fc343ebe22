/*
 * Runs the level-failed screen. On start it centres itself on the camera's x, plays sound 3 and
 * the menu music, and shows the total score, the chosen character, the level title and the level's
 * counters. Start also places two hat objects according to today's calendar day and raises a
 * per-level counter stored under Olaksaj plus the level number. After two seconds a coroutine
 * sends Reklame with "nagameover" to the object named Komunikacija. Update then lets the player
 * pick one of four buttons by keyboard or mouse; one index, kept in step by AktivirajMogaDugme,
 * sets which highlight shows and which action Enter or Space fires.
 */
using UnityEngine;
using System.Collections;
using System;
public class UmreoSigurnoEkran : MonoBehaviour
{
    /// <summary>
    /// Receives PustiZvuk and UkljuciPozadinskuIzMenija through SendMessage, so it must carry a
    /// component with those methods or Unity reports a missing receiver.
    /// </summary>
    public GameObject ZvukGame;
    public AudioSource Muzika;
    /// <summary>
    /// Name of the object hit when the mouse went down; on release it is compared with a fresh hit,
    /// so an action fires only when press and release land on the same button.
    /// </summary>
    string rez;
    public GameObject Brus;
    public GameObject Stiven;
    public TextMesh ScoreText;
    public TextMesh NaslovText;
    int nivo;
    float jacina;
    public TextMesh ppPrviBroj;
    public TextMesh ppDrugiBroj;
    public GameObject MonstersKilledTextOF;
    public GameObject MonstersKilledText;

    public GameObject Kapa1;
    public GameObject Kapa2;

    /// <summary>
    /// Highlight objects for the four selectable buttons. Navigation treats indices 0 and 1 as the
    /// top row and 2 and 3 as the bottom row. Enter or Space maps 0 to levels, 1 to restart, and 2
    /// and 3 to two fixed web pages.
    /// </summary>
    public GameObject[] mogaDugmici;
    /// <summary>
    /// Starts at 1, so restart is highlighted. It must stay a valid index into mogaDugmici, because
    /// AktivirajMogaDugme indexes the array with it directly.
    /// </summary>
    int indeksaktivnogdugmeta = 1;
    void OnEnable()
    {
        // Re-enabling the screen resets the highlight to restart, whatever the player had selected
        // before.
        indeksaktivnogdugmeta = 1;
        AktivirajMogaDugme();
    }
    void Start()
    {
        // Keeps y and z but takes the camera's x, so the screen appears wherever the camera has
        // scrolled to.
        this.gameObject.transform.position = new Vector3(
                Camera.main.transform.position.x,
                this.gameObject.transform.position.y,
                this.gameObject.transform.position.z);
        // The coroutine runs alongside the rest of Start; its two-second wait does not delay the
        // setup below.
        StartCoroutine(CekajMuziku());

        // The Sounds and Music prefs count as on only when they equal 1; a missing key reads as 0,
        // so sound stays off until it is set.
        if (PlayerPrefs.GetInt("Sounds") == 1)
        {
            ZvukGame.SendMessage("PustiZvuk", 3);
        }
        ScoreText.text = PlayerPrefs.GetInt("UkupanScore").ToString();

        // Any value other than 1, including a missing key, shows Stiven.
        if (PlayerPrefs.GetInt("Karakter") == 1)
        {
            Brus.SetActive(true);
        }
        else
        {
            Stiven.SetActive(true);
        }
        nivo = PlayerPrefs.GetInt("nivo");
        // Reads the level's counter with 0 as default and raises it by one per failure, up to 5;
        // level 12 is excluded. For example, a stored 2 on level 4 becomes 3 under Olaksaj4, while
        // a stored 5 is left as it is.
        int olaksaj = PlayerPrefs.GetInt("Olaksaj" + nivo.ToString(),0);
        if (olaksaj != 5 && nivo!=12)
        {
            olaksaj++;
            PlayerPrefs.SetInt("Olaksaj" + nivo.ToString(),olaksaj);
        }
        // Reads the chosen language ("SetovanJezik"); for "arapski" the word order is
        // reversed so the title reads correctly right to left.
        if (PlayerPrefs.GetString("SetovanJezik") == "arapski")
        {
            NaslovText.text = " Failed  " +
                      nivo.ToString()
                     + " " + PlayerPrefs.GetString("LevelTekst");
        }
        else
        {
            NaslovText.text = 
               PlayerPrefs.GetString("LevelTekst")
              + " " + nivo.ToString()
              +   "  Failed ";
        }

        // Level 12 shows a single count: the other label is swapped in, the second number is
        // hidden and the first number moves to a fixed local position. Every other level shows
        // both stored numbers.
        if (nivo != 12)
        {
            MonstersKilledTextOF.SetActive(true);
            MonstersKilledText.SetActive(false);
            ppDrugiBroj.gameObject.SetActive(true);
            ppPrviBroj.text = PlayerPrefs.GetInt("ppprvibroj").ToString();
            ppDrugiBroj.text = PlayerPrefs.GetInt("ppdrugibroj").ToString();
        }
        else
        {
            MonstersKilledTextOF.SetActive(false);
            MonstersKilledText.SetActive(true);
            ppDrugiBroj.gameObject.SetActive(false);
            ppPrviBroj.transform.localPosition = new Vector3(3.35f, 1.14f, -0.4810982f);
            ppPrviBroj.text = PlayerPrefs.GetInt("ppprvibroj").ToString();
        }
        


        // The date fields are read separately from DateTime.Now. The branches below test them in
        // order and the first match wins, so a day that fits two rules gets the earlier rule's
        // layout.
        int Godina = DateTime.Now.Year;
        int mesec = DateTime.Now.Month;
        int dan = DateTime.Now.Day;

        //2014 27.11
        //2015 26.11
        //2016 24.11
        //2017 23.11
        //2018 22.11
        //2019 28.11
        //2020 26.11
        if (Godina == 2020 && mesec == 11 && dan == 26
                || Godina == 2019 && mesec == 11 && dan == 28
                || Godina == 2018 && mesec == 11 && dan == 22
                || Godina == 2017 && mesec == 11 && dan == 23
                || Godina == 2016 && mesec == 11 && dan == 24
                || Godina == 2015 && mesec == 11 && dan == 26
                || Godina == 2014 && mesec == 11 && dan == 27)
        {
            // This branch matches only on the listed days of the listed years; both hats are shown
            // at their standard offsets.
            Kapa1.SetActive(true);
            Kapa1.transform.localPosition =
                new Vector3(0f, 0.28f, -0.2f)
                ;
            Kapa2.SetActive(true);
            Kapa2.transform.localPosition =
                    new Vector3(0.06f, 0.30f, -0.2f)
                    ;
        }
        else
        {
            // A run of five days in month 3 that matches in any year, with the same hat placement
            // as the branch above.
            if (mesec == 03 && dan == 15
                || mesec == 03 && dan == 16
                || mesec == 03 && dan == 17
                || mesec == 03 && dan == 18
                || mesec == 03 && dan == 19
                )
            {
                Kapa1.SetActive(true);
                Kapa1.transform.localPosition =
                    new Vector3(0f, 0.28f, -0.2f)
                    ;
                Kapa2.SetActive(true);
                Kapa2.transform.localPosition =
                        new Vector3(0.06f, 0.30f, -0.2f)
                        ;
            }
            else
            {

                // Three days in month 2. This is the only branch that also sets localScale on both
                // hats, and it lowers their height.
                if (mesec == 02 && dan == 13
                    || mesec == 02 && dan == 14
                    || mesec == 02 && dan == 15
                    )
                {
                    Kapa1.SetActive(true);

                    Kapa1.transform.localScale =
                        new Vector3(1.12f, 0.436f, 0.75f)
                        ;
                    Kapa1.transform.localPosition =
                        new Vector3(-0.03f, 0.25f, -0.1f)
                        ;
                    Kapa2.SetActive(true);


                    Kapa2.transform.localScale =
                        new Vector3(0.64f, 0.436f, 0.75f)
                        ;
                    Kapa2.transform.localPosition =
                            new Vector3(0.08f, 0.25f, -0.1f)
                            ;
                }
                else
                {
                    // Late month 10 through the first of month 11; here both hats sit slightly
                    // higher, at y 0.31.
                    if (mesec == 10 && dan > 27 || (mesec == 11 && dan == 1))
                    {
                        Kapa1.SetActive(true);
                        Kapa1.transform.localPosition =
                    new Vector3(0f, 0.31f, -0.2f)
                    ;
                        Kapa2.SetActive(true);
                        Kapa2.transform.localPosition =
                                new Vector3(0.06f, 0.31f, -0.2f)
                                ;
                    }
                    else
                    {
                        // A single day in month 7; only Kapa1's height differs from the standard
                        // placement.
                        if (mesec == 07 && dan == 04)
                        {
                            Kapa1.SetActive(true);
                            Kapa1.transform.localPosition =
                        new Vector3(0f, 0.25f, -0.2f)
                        ;
                            Kapa2.SetActive(true);
                            Kapa2.transform.localPosition =
                                    new Vector3(0.06f, 0.30f, -0.2f)
                                    ;
                        }
                        else
                        {
                            // A window across the year end. Both hats are shown but their
                            // positions are not set, so they keep whatever local position they
                            // already have.
                            if (mesec == 12 && dan > 23 || mesec == 01 && dan < 03)
                            {
                                Kapa1.SetActive(true);
                                Kapa2.SetActive(true);
                            }
                            else
                            {
                                // Week-long windows tied to specific years, one crossing from
                                // month 3 into month 4. Like the first branch, it matches nothing
                                // outside the listed years.
                                if (Godina == 2020 && mesec == 04 && dan > 08 && dan < 15
                                || Godina == 2019 && mesec == 04 && dan > 17 && dan < 24
                                || Godina == 2018 && (mesec == 03 && dan > 28 || mesec == 04 && dan < 04)
                                || Godina == 2017 && mesec == 04 && dan > 12 && dan < 19
                                || Godina == 2016 && mesec == 03 && dan > 23 && dan < 30
                                || Godina == 2015 && mesec == 04 && dan < 08
                                || Godina == 2014 && mesec == 04 && dan > 16 && dan < 23)
                                {
                                    Kapa1.SetActive(true);
                                    Kapa1.transform.localPosition =
                                        new Vector3(0f, 0.25f, -0.2f)
                                        ;
                                    Kapa2.SetActive(true);
                                    Kapa2.transform.localPosition =
                                            new Vector3(0.09f, 0.27f, -0.2f)
                                            ;
                                }
                                else
                                {
                                    // When no rule matches, both hats are hidden explicitly rather
                                    // than left in their scene state.
                                    Kapa1.SetActive(false);
                                    Kapa2.SetActive(false);
                                }
                            }
                        }
                    }
                }
            }
        }

    }
    
    /// <summary>
    /// Starts the menu background track when Music is 1, then sends the message after two seconds.
    /// GameObject.Find returns null if no active object is named Komunikacija, so that object must
    /// exist or the call throws.
    /// </summary>
    IEnumerator CekajMuziku()
    {
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            ZvukGame.SendMessage("UkljuciPozadinskuIzMenija");
        }
        yield return new WaitForSeconds(2f);
        GameObject.Find("Komunikacija").SendMessage("Reklame", "nagameover");
        yield return null;
    }
    void Update()
    {
        // Escape always runs the levels action, whatever button is highlighted.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // The static UcitajSta is set before scene index 2 loads; the levels and restart
            // actions differ only in whether 2 or 3 is stored.
            GlavnaPrviMeni.UcitajSta = 2;
            Application.LoadLevel(2);
        }
        if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.Space))
        {
            if (indeksaktivnogdugmeta == 0)
            {
                GlavnaPrviMeni.UcitajSta = 2;
                Application.LoadLevel(2);
            }
            else if (indeksaktivnogdugmeta == 1)
            {
                GlavnaPrviMeni.UcitajSta = 3;
                Application.LoadLevel(2);
            }
            else if (indeksaktivnogdugmeta == 2)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.monsterkillershooter.coolshootinggame");
            }
            else if (indeksaktivnogdugmeta == 3)
            {
                Application.OpenURL("https://itunes.apple.com/us/app/monster-killer-shooter-mayhem/id797462789?mt=8");
            }
        }
        // Right and Left step through the whole array and stop at its ends, so from 1, Right
        // reaches 2 and crosses rows.
        if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            if (indeksaktivnogdugmeta < mogaDugmici.Length - 1)
            {
                indeksaktivnogdugmeta++;
            }
            AktivirajMogaDugme();
        }
        if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            if (indeksaktivnogdugmeta > 0)
            {
                indeksaktivnogdugmeta--;
            }
            AktivirajMogaDugme();
        }
        // Up and Down jump by two between the rows: from 3, Up gives 1, and from 0, Down gives 2.
        // A move that would leave the grid is ignored, yet the highlight is refreshed either way.
        if (Input.GetKeyUp(KeyCode.UpArrow))
        {
            if (indeksaktivnogdugmeta > 1)
            {

                indeksaktivnogdugmeta = indeksaktivnogdugmeta - 2;
            }
            AktivirajMogaDugme();
        }
        if (Input.GetKeyUp(KeyCode.DownArrow))
        {
            if (indeksaktivnogdugmeta < 2)
            {

                indeksaktivnogdugmeta = indeksaktivnogdugmeta + 2;
            }

            AktivirajMogaDugme();
        }
        // On press, only the levels and restart buttons get the scale-up animation, but any of the
        // four named buttons moves the highlight to itself.
        if (Input.GetMouseButtonDown(0))
        {
            rez = RaycastFunct(Input.mousePosition);

            if (rez == "LevelsDugme" || rez ==
                "RestartDugme")
            {
                AnimateButton(GameObject.Find(rez), 1);
            }
            if (rez == "LevelsDugme")
            {
                indeksaktivnogdugmeta = 0;
                AktivirajMogaDugme();
            }
            else if (rez == "RestartDugme")
            {
                indeksaktivnogdugmeta = 1;
                AktivirajMogaDugme();
            }
            else if (rez == "AppStore")
            {
                indeksaktivnogdugmeta = 3;
                AktivirajMogaDugme();
            }
            else if (rez == "GooglePlay")
            {
                indeksaktivnogdugmeta = 2;
                AktivirajMogaDugme();
            }
        }

        // On release, the four buttons play the reverse animation and act only if a fresh raycast
        // hits the same object as the press, so dragging off a button cancels it.
        if (Input.GetMouseButtonUp(0))
        {
            if (
             rez == "LevelsDugme" || rez ==
                       "RestartDugme"
              || rez == "GooglePlay" || rez == "AppStore")
            {
                AnimateButton(GameObject.Find(rez), 2);
                string rez2 = RaycastFunct(Input.mousePosition);
                if (rez == rez2)
                {
                    if (rez2 == "LevelsDugme")
                    {
                        GlavnaPrviMeni.UcitajSta = 2;
                        Application.LoadLevel(2);
                    }
                    if (rez2 == "RestartDugme")
                    {
                        GlavnaPrviMeni.UcitajSta = 3;
                        Application.LoadLevel(2);
                    }

                    if (rez2 == "GooglePlay")
                    {
                        Application.OpenURL("https://play.google.com/store/apps/details?id=com.monsterkillershooter.coolshootinggame");

                    }
                    if (rez2 == "AppStore")
                    {
                        Application.OpenURL("https://itunes.apple.com/us/app/monster-killer-shooter-mayhem/id797462789?mt=8");


                    }


                }
            }
        }
    }
    /// <summary>
    /// Builds a ray through the screen point offset by 4.71 along z and tests colliders within 70
    /// units. It returns the hit object's name or an empty string, so buttons are identified purely
    /// by their GameObject names.
    /// </summary>
    string RaycastFunct(Vector3 tach)
    {
        RaycastHit objektTaga;
        Ray zrak = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
        if (Physics.Raycast(zrak, out objektTaga, 70))
        {
            return objektTaga.transform.name;
        }
        return "";
    }
    /// <summary>
    /// Onoff 1 plays DugmeScaleUp forward and, when Sounds is 1, plays sound 1. Any other value
    /// plays it backward from its end (speed -1, normalizedTime 1), so the button shrinks back.
    /// Objects named Zatamni are skipped, and btn must not be null.
    /// </summary>
    void AnimateButton(GameObject btn, int Onoff)
    {
        if (btn.name != "Zatamni")
        {
            if (Onoff == 1)
            {
                if (PlayerPrefs.GetInt("Sounds") == 1)
                {
                    ZvukGame.SendMessage("PustiZvuk", 1);
                }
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
    /// Hides every highlight and then shows the one at the current index, so exactly one is
    /// visible.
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
