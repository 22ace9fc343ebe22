using UnityEngine;

/// <summary>
/// The level's weapons holder: a crate the hero picks up arms him with its weapon and shows it on
/// the weapon HUD.
/// </summary>
public class ZaOruzjePucanjeMonstere : MonoBehaviour {

	// This build plays with keys and mouse, not touches.
	public static bool telefon = false;
	public static bool boolboosterMacevi;

	public PomerajBrusa Brus;
	public MenjanjeOruzjaHud OruzjaHud;

	// Sent by SkriptaZaOruzja with the weapon index of the crate the hero reached.
	void PovecajAmmo(int oruzje)
	{
		Brus.PromeniOruzje(oruzje);
		OruzjaHud.PromeniKutiju(oruzje);
	}
}
