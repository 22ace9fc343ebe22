// Stand-in for the phone or web platform around the game: sign-in, video ads, store billing,
// cloud save, leaderboard, ratings and notifications. Komunikacija hands its requests to it; the
// answers come back to the object named Komunikacija, as the platform's own calls do. Sign-in
// always succeeds, there is never a video, and the store answers unpaid unless a test sets Placeno.
using UnityEngine;

public static class Platforma
{
	/// <summary>Set by a test's own call only: the store then answers that the purchase was paid.</summary>
	public static bool Placeno;

	/// <summary>Signs in and answers with the given method of Komunikacija.</summary>
	public static void PrijaviSe(string odgovor)
	{
		Debug.Log("Platforma: sign-in, answers " + odgovor);
		Odgovori(odgovor);
	}

	public static void TraziVideo()
	{
		Debug.Log("Platforma: no rewarded video");
		Odgovori("VunglaNemaOglase");
	}

	public static void Kupi(string proizvod, string odgovor)
	{
		if (Placeno) Odgovori(odgovor);
		else Debug.Log("Platforma: purchase " + proizvod + " not paid, nothing granted");
	}

	/// <summary>A request that gets no answer: one printed line.</summary>
	public static void Zahtev(string ime, string vrednost)
	{
		Debug.Log("Platforma: " + ime + " " + vrednost);
	}

	static void Odgovori(string metod)
	{
		GameObject.Find("Komunikacija").SendMessage(metod, "");
	}
}
