using UnityEngine;
using System.Collections;

public class SkriptaZaOruzja : MonoBehaviour {
    public GameObject[] PrefabKutije;
    public GameObject[] KutijeZaOruzja;
    public GameObject TatkoZaKutije, TatkoNaSvi;

    //globalne uslove za instanciranje nove kutije tojest po kojesx koordinatu
    public int GranicaIgralistaLevo, GranicaIgralistaDesno;
    //lista pozicija kutija u globalnom nizu
    ArrayList ListaPozicija;
    //lista za kutije koje su nedavno padale
    ArrayList ListaPozicijaSkoroPalih;
    //lista za kutije koje mogu da padaju sledece, tojest one koje nisu na ekranu i nisu skorpalih
    ArrayList ListaMogucihPozZaRandom;
    ArrayList ListaAktivnih;
     
    int duzinaListeSkoroPalihKutija = 7;
    int indekszakutije , nivo, RandomVrednost , pomocnizbir , pomocniindeks;
    public GameObject Igrac;

    int brojkutija;
    //array za indekse oruzja u kutijama, popunjava se u trenutku instanciranja
    int [] IndeksiOruzjaUKutijama;
    //vector na kom se instanciraju kutije inicijalno
    Vector3 pozicija = new Vector3(0,0, -48);
    bool kontrolerzapadanje, kontrolerzapadanje2;
    float PozicijaKutijeX = -300, PozicijaIgracaUDatomTrenutku;
    private bool telefon;
    bool kontrola = true;
    //za padanje kutija
    int tempIndeksAktivneKutije, tempindZaRandom, tempind, pomindeks;
    /// <summary>
    /// Seconds between drops, one entry per level index 0 to 11.
    /// </summary>
    float[] vremeizmedjudvekutije = new float[12] {5,5,7,5,5f,4.5f,8f,5,4f, 5, 6, 6 };
    //verovatnoce za pojavu oruzja na svakom nivou
    int[,] Verovatnoce = new int[12, 11] //12 nivoa, 11 vrsta oruzja, molotov nece biti u kutijama
    {
        {0,55,10,25,10,0,0,0,0,0,0},
        {0,15,20,40,20,5,0,0,0,0,0},
        {0,10,12,23,40,10,5,0,0,0,0},
        {0,5,30,12,18,25,10,0,0,0,0},
        {0,5,18,20,15,12,20,10,0,0,0},
        {0,8,15,23,16,13,15,0,2,8,0},
        {0,12,12,16,11,20,15,6,0,8,0},
        {0,16,16,16,12,4,15,7,0,10,4},
        {0,8,12,14,18,10,12,8,0,12,6},
        {0,11,14,10,12,7,12,6,5,15,8},
        {0,0,7,8,16,10,18,8,8,20,5},
        {0,12,12,22,12,10,10,4,2,15,3}
    };

    Vector3 pomocnaPozicija;
    int indeksZaZamenu;
	
    // Use this for initialization
    void Start ()
    {
        telefon = ZaOruzjePucanjeMonstere.telefon;
        //uzima nivo
        nivo = PlayerPrefs.GetInt("nivo");

        // For example, level 13 becomes 1 and level 24 becomes 12. Level 12 stays 12, and after the
        // decrement below it becomes row index 11.
        if (nivo > 12)
        {
            //ukoliko je iznad 12tog nivoa, nivoi se ponavljaju ispocetka
            nivo = (nivo - 1) % 12 + 1;
        }

        int[] tempVerovatnoce = new int[13];


        // On the first run the defaults are saved, and later runs load the saved table, so edits
        // to the inline table do not reach existing installs.
        if (!PlayerPrefs.HasKey("TestPodesavanjeOruzja"))
        {
            PlayerPrefs.SetInt("TestPodesavanjeOruzja", 1);
            for (int i = 0; i < 12; i++)
            {
                for (int j = 1; j < 11; j++)
                {
                    tempVerovatnoce[j] = Verovatnoce[i, j];
                }
                PlayerPrefsX.SetIntArray("OruzjaVer" + i.ToString(), tempVerovatnoce);
            }
        }
        else
        {
            for (int i = 0; i < 12; i++)
            {
                tempVerovatnoce = PlayerPrefsX.GetIntArray("OruzjaVer" + i.ToString());
                for (int j = 1; j < 11; j++)
                {
                    Verovatnoce[i, j] = tempVerovatnoce[j];
                }
            }
        }

        // From here on nivo is a zero-based row index, used for picking weights, for the easing
        // below and for the drop interval.
        nivo--;

        float PadanjeSpori = (0.25f);

        int KolikoSuOruzjaVazna = 3;

        int indexEpizode = nivo + 1;
        int Olaksaj = PlayerPrefs.GetInt("Olaksaj" + indexEpizode.ToString(),0);

        // Each step of Olaksaj moves 3 percent of weight from weapons 1, 3 and 5 to the next
        // weapon up when the source is above 7. For example, Olaksaj 2 turns 55/10 into 49/16. It
        // also shortens the drop interval by 0.25 s per step.
        if (Olaksaj > 0)
        {
            if (Verovatnoce[nivo, 1] > 7)
            {
                Verovatnoce[nivo, 1] = Verovatnoce[nivo, 1] - Olaksaj * KolikoSuOruzjaVazna;
                Verovatnoce[nivo, 2] = Verovatnoce[nivo, 2] + Olaksaj * KolikoSuOruzjaVazna;
            }
            if (Verovatnoce[nivo, 3] > 7)
            {
                Verovatnoce[nivo, 3] = Verovatnoce[nivo, 3] - Olaksaj * KolikoSuOruzjaVazna;
                Verovatnoce[nivo, 4] = Verovatnoce[nivo, 4] + Olaksaj * KolikoSuOruzjaVazna;
            }
            if (Verovatnoce[nivo, 5] > 7)
            {
                Verovatnoce[nivo, 5] = Verovatnoce[nivo, 5] - Olaksaj * KolikoSuOruzjaVazna;
                Verovatnoce[nivo, 6] = Verovatnoce[nivo, 6] + Olaksaj * KolikoSuOruzjaVazna;
            }

            vremeizmedjudvekutije[nivo] = vremeizmedjudvekutije[nivo] - Olaksaj*PadanjeSpori;
        }
        GranicaIgralistaLevo = GranicaIgralistaLevo + 3;
        //da bi se namestilo da se kutije instanciraju tamo gde se zavrsava igraliste
        int x = GranicaIgralistaLevo;
        //instanciranje novih kutija, Hard coded granice
        ListaPozicija = new ArrayList();
        ListaPozicijaSkoroPalih = new ArrayList(duzinaListeSkoroPalihKutija);
        ListaMogucihPozZaRandom = new ArrayList();
        ListaAktivnih = new ArrayList();

        // One crate slot every 3 units between the bounds, after the left bound has been moved in
        // by 3.
        brojkutija = ((GranicaIgralistaDesno - GranicaIgralistaLevo) / 3) + 1;
        indekszakutije = 0;

        KutijeZaOruzja = new GameObject[brojkutija];
        IndeksiOruzjaUKutijama = new int[brojkutija];

        while (x < GranicaIgralistaDesno)
        {
            ListaPozicija.Add(indekszakutije);
            InstancirajKutiju(nivo, x);
            //preskace za 3 koordinate tojest toliko koliko je sirina jedne kutije
            x = x + 3;
            indekszakutije++;
        }
        indekszakutije = 0;
        pomocniindeks = 0;
        RandomVrednost = 0;
        kontrolerzapadanje = true;
        kontrolerzapadanje2 = true;
    }
    void InstancirajKutiju(int level, int pozicijaX)
    {

        pomocnizbir = 0;
        pomocniindeks = 0;
        // Walks the cumulative weights until they pass a roll from 0 to 99. For example, row 0
        // with roll 60 gives sums 0, 55, 65 and picks index 2.
        RandomVrednost = Random.Range(0, 100);
        //dodela indeksa odredjenoj kutiji tojest da se zna koje oruzje cuva u sebi
        while (pomocnizbir <= RandomVrednost)
        {
            pomocnizbir = pomocnizbir + Verovatnoce[nivo, pomocniindeks];
            pomocniindeks = pomocniindeks + 1;
        }
        //zbog kompenzacije nedostajucih oruzja u spisku, poput hicka ili molotova
        pomocniindeks = pomocniindeks - 1;
        pozicija.x = pozicijaX;
        //instanciranje i podesavanje kutije
        KutijeZaOruzja[indekszakutije] = Instantiate(PrefabKutije[pomocniindeks], pozicija, Quaternion.identity)as GameObject;
        KutijeZaOruzja[indekszakutije].transform.parent = TatkoZaKutije.transform;
        //kutije nemaju odmah oruzja na sebi vec ga padaju s neba, sajla im se deaktivira tojest brise
        KutijeZaOruzja[indekszakutije].transform.GetChild(0).gameObject.SetActive(false);
        IndeksiOruzjaUKutijama[indekszakutije] = pomocniindeks;
    }

    void LateUpdate()
    {
        // Only one drop coroutine runs at a time. kontrolerzapadanje2 is a pause that outside
        // callers can set.
        if (kontrolerzapadanje && kontrolerzapadanje2) // da se drugi nivo odigra na kraju ovog
        {
            kontrolerzapadanje = false;
            StartCoroutine(PadajSiloINepravdo());
        }
        //kontrolisem sve aktivne kutije, tojest sve one cije je spustanje u toku tojest nisu na zemlji
        for (int a = 0; a < ListaAktivnih.Count; a++)
        {
            tempIndeksAktivneKutije = (int)ListaAktivnih[a];
            //ukoliko je kutija dovoljno blizu igracu
            if (Mathf.Abs(Igrac.transform.position.x - KutijeZaOruzja[tempIndeksAktivneKutije].transform.GetChild(0).transform.position.x) < 3)
            {
                //ukoliko je na zemilji ili malo ispod zemlje, jer pada nekoliko sekundi odjednom, pa da ne zaglavi sve, okida se predaja oruzja
                if (KutijeZaOruzja[tempIndeksAktivneKutije].transform.GetChild(0).transform.position.y < 1)
                {
                    KutijeZaOruzja[tempIndeksAktivneKutije].transform.GetChild(0).gameObject.SetActive(false);
                    TatkoNaSvi.SendMessage("PovecajAmmo", IndeksiOruzjaUKutijama[tempIndeksAktivneKutije]);
                    ListaAktivnih.RemoveAt(a);
                    // Stops after a removal so the loop does not skip the element that shifted
                    // into slot a.
                    break;
                }
            }
            //ukoliko je kutija pala negde gde igrac nije tu stise
            if (!KutijeZaOruzja[tempIndeksAktivneKutije].transform.GetChild(0).gameObject.activeSelf)
            {
                ListaAktivnih.RemoveAt(a);
            }
        }
    }

    IEnumerator PadajSiloINepravdo()
    {
	yield return new WaitForSeconds(vremeizmedjudvekutije[nivo]);
       
	PozicijaKutijeX = -300;
        pomindeks = 0;
        ListaMogucihPozZaRandom.Clear();
        PozicijaIgracaUDatomTrenutku = Igrac.transform.position.x;

        // Near the edges the centre index is clamped to 0 or 62, which assumes 63 crates.
        if (PozicijaIgracaUDatomTrenutku > (GranicaIgralistaDesno - 3))//62 max
        {
            //u zavisnosti gde je igrac trenutno tamo ce se dodeliti kutija koja ce padati
            pomindeks = 62;
        }
        else if (PozicijaIgracaUDatomTrenutku < (GranicaIgralistaLevo + 1))
        {
            pomindeks = 0;
        }
        else
        {
            // Finds the first crate at or right of the player by stepping from index 1.
            while (PozicijaKutijeX < PozicijaIgracaUDatomTrenutku)//desna strana, pocetna tacka -48, +51 da se dodje do 3 koordinate
            {
                pomindeks++;
                PozicijaKutijeX = KutijeZaOruzja[pomindeks].transform.position.x;
            }
        }
        //definsanje opsega unutar kog ce sve kutije da padaju u sredini tokom igre, 20 mogucih pozicija, igrac je unutar 30tak tih pozicija
        kontrola = true;//if en 52 , kutije vise desno ne padaju, en 10 , kutije manje desno ne padaju
        // Candidates are up to 10 crates on each side of the player, minus the 7 most recent
        // drops.
        if (pomindeks < 53 && pomindeks > 9)
        {
            for (int i = pomindeks - 10; i < pomindeks + 10; i++)//inicijalna provera regiona oko igraca da su kutije dostupne
            {
                kontrola = true;
                for (int j = 0; j < ListaPozicijaSkoroPalih.Count; j++)//kutije koje nisu na zemlji sve dok se oruzje ne pokupi
                {
                    if (i == (int)ListaPozicijaSkoroPalih[j])
                    {
                        kontrola = false;
                    }
                }
                if (kontrola)
                {
                    ListaMogucihPozZaRandom.Add(i);
                }
            }
        }
        else if (pomindeks > 52)
        {
            for (int i = pomindeks - 10; i < 63; i++)//63 max broj kutija
            {
                kontrola = true;
                for (int j = 0; j < ListaPozicijaSkoroPalih.Count; j++)
                {
                    if (i == (int)ListaPozicijaSkoroPalih[j])
                    {
                        kontrola = false;
                    }
                }
                if (kontrola)
                {
                    ListaMogucihPozZaRandom.Add(i);
                }
            }
        }
        else if (pomindeks < 10)
        {
            for (int i = 0; i < pomindeks + 10; i++)//kutija ima 63
            {
                kontrola = true;
                for (int j = 0; j < ListaPozicijaSkoroPalih.Count; j++)
                {
                    if (i == (int)ListaPozicijaSkoroPalih[j])
                    {
                        kontrola = false;
                    }
                }
                if (kontrola)
                {
                    ListaMogucihPozZaRandom.Add(i);
                }
            }
        }

        //nakon svega sve se to to sve stavi u privremeni array, uzme se slucajan element iz privremenog arraya i taj element je sledeca puk kutija koja pada
        tempindZaRandom = Random.Range(0, ListaMogucihPozZaRandom.Count);
        // If every candidate is among the recent drops, the list is empty and this index throws.
        tempind = (int)ListaMogucihPozZaRandom[tempindZaRandom];
        //jedini uslov je da se ne ponavljaju sa prethodnim    
        
        
        //kontrola za brisanje, sad se ovdje brise svaki put, inace se svaki put brsnte jednom na svako padanje

        if (ListaPozicijaSkoroPalih.Count > (duzinaListeSkoroPalihKutija - 1))
        {
            ListaPozicijaSkoroPalih.RemoveAt(0);
        }

        ListaPozicijaSkoroPalih.Add(tempind);
        
        
        //pada
        if(!KutijeZaOruzja[tempind].transform.GetChild(0).gameObject.activeSelf)
        {
            // The drop is reset to the spawn position only if it was inactive, so one still
            // falling restarts its animation where it is.
            KutijeZaOruzja[tempind].transform.GetChild(0).position = pozicija;
            KutijeZaOruzja[tempind].transform.GetChild(0).gameObject.SetActive(true);
        }
	KutijeZaOruzja[tempind].transform.GetChild(0).animation.Play("Pad");
	
	ListaAktivnih.Add(tempind);
        kontrolerzapadanje = true;
    }
    //da se drugi nivo odigra na kraju ovog
    public void PrekiniPadanje()
    {
        kontrolerzapadanje2 = false;
    }
    //za Pucanje pucanja
    public void NastaviPadanje()
    {
        kontrolerzapadanje2 = true;
    }
}
