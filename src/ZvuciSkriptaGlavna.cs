using UnityEngine;

/// <summary>
/// The level's sound holder: effects, the hero's hurt, death and revival sounds, the shooting
/// sound, the level and menu music, and random monster sounds while StartRandom is on. Effects
/// play only when "Sounds" is 1, as in ZvuciPrviMeni.
/// </summary>
public class ZvuciSkriptaGlavna : MonoBehaviour {
	public AudioSource[] ZvuciSvi;
	public AudioSource[] ZvuciMonstera;
	public AudioSource Povreda, Smrt, Ozivljavanje, Pucanje;
	public AudioSource PozadinskaMuzika, MuzikaIzMenija;
	public float VremeIzmedjuMonstera = 4;

	void Start () {
		// The level music follows the saved "Music" setting, and the monsters start growling.
		PozadinskaMuzika.volume = PlayerPrefs.GetInt("Music") == 0 ? 0 : 1;
		PozadinskaMuzika.Play();
		StartRandom();
	}

	bool Zvuci()
	{
		return PlayerPrefs.GetInt("Sounds") == 1;
	}

	public void PustiZvuk(int red_broj)
	{
		if(Zvuci()) ZvuciSvi[red_broj].Play();
	}

	public void KadGaPovredeFja()
	{
		if(Zvuci()) Povreda.Play();
	}

	public void Umreo()
	{
		if(Zvuci()) Smrt.Play();
	}

	public void Oziveo()
	{
		if(Zvuci()) Ozivljavanje.Play();
	}

	public void ZaustaviPucanje()
	{
		Pucanje.Stop();
	}

	public void StartRandom()
	{
		CancelRandom();
		InvokeRepeating("PustiMonstera", VremeIzmedjuMonstera, VremeIzmedjuMonstera);
	}

	public void CancelRandom()
	{
		CancelInvoke("PustiMonstera");
	}

	void PustiMonstera()
	{
		if(Zvuci()) ZvuciMonstera[Random.Range(0, ZvuciMonstera.Length)].Play();
	}

	public void IskljuciPozadinsku()
	{
		PozadinskaMuzika.volume = 0;
	}

	public void UkljuciPozadinsku()
	{
		PozadinskaMuzika.volume = 1;
	}

	// At the end of a level the menu music takes over from the level music.
	public void UkljuciPozadinskuIzMenija()
	{
		PozadinskaMuzika.Stop();
		MuzikaIzMenija.volume = 1;
		MuzikaIzMenija.Play();
	}
}
