/*
 * Each time the object is enabled, it stays active for five seconds, plays its blink animation for
 * five more, and then deactivates itself.
 */
using UnityEngine;
using System.Collections;

public class CekajIDeaktivirajKutiju : MonoBehaviour
{
    float VremeZaKojeJeKutijaAktivna = 5; float VremeTrepkanja = 5;

    void OnEnable()
    {
        StartCoroutine(Korutina());
    }

    IEnumerator Korutina()
    {
        yield return new WaitForSeconds(VremeZaKojeJeKutijaAktivna);
        gameObject.animation.Play("trepkanje");
        yield return new WaitForSeconds(VremeTrepkanja);
        gameObject.SetActive(false);
    }
}
