/*
 * Makes the camera follow the player horizontally, clamped so the view stays inside the level.
 * Start computes the bounds by treating the visible height as 20 world units: at 16:9 the visible
 * width is 35.56, so the bounds are -86.22 and 86.22 inside ±104. Each frame, while the static
 * flag ziiivje is true, x moves 20% of the way toward a point razdaljina ahead of the player in
 * the direction it faces. PodesiHud pins the HUD groups to the screen edges, then after one second
 * hides Vrata and tells "Komunikacija" to stop ads.
 */
using UnityEngine;
using System.Collections;

public class Prati : MonoBehaviour 
{
    public GameObject Vrata;
    public GameObject HealthCeo;
    public GameObject DugmiciSveDesno;
    public GameObject DugmiciSveLevo;
    public GameObject ExperienceCeo;
    public GameObject MunicijaCeo;

    public GameObject Igrac;
    public float razdaljina = 5f;
    

    float granicaLevo;
    float granicaDesno;
    /// <summary>
    /// Static and shared with PozadinaParalax. Start sets it back to true so that a reloaded scene
    /// follows the player again.
    /// </summary>
    public static bool ziiivje = true;
    void Start()
    {
        StartCoroutine(PodesiHud());
        float sirina = 20 * ((float)Screen.width / Screen.height);
        granicaLevo = -104 + sirina / 2;
        granicaDesno = 104 - sirina / 2;
        ziiivje = true;
    }

    IEnumerator PodesiHud()
    {
        // The screen's left and right edges are converted to world x, so the button groups stay at
        // the edges on any aspect ratio.
        DugmiciSveLevo.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).x, DugmiciSveLevo.transform.position.y, DugmiciSveLevo.transform.position.z);
        DugmiciSveLevo.SetActive(false);
        DugmiciSveDesno.transform.GetChild(0).gameObject.SetActive(false);
        DugmiciSveDesno.transform.GetChild(4).gameObject.SetActive(false);
        DugmiciSveDesno.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x, DugmiciSveDesno.transform.position.y, DugmiciSveDesno.transform.position.z);

        yield return new WaitForSeconds(1f);
        Vrata.SetActive(false);
        GameObject.Find("Komunikacija").SendMessage("ObustaviReklame");
    }

    void Update ()
    {
            if (ziiivje)
            {
                // This is the quaternion's y component, which is 0 only when the player has no
                // turn about y. Any turn puts the look-ahead point to the left.
                if (Igrac.transform.rotation.y == 0)
                {
                    gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, new Vector3(Mathf.Clamp(Igrac.transform.position.x + razdaljina, granicaLevo, granicaDesno), gameObject.transform.position.y, gameObject.transform.position.z), 0.2f);
                }
                else
                {
                    gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, new Vector3(Mathf.Clamp(Igrac.transform.position.x - razdaljina, granicaLevo, granicaDesno), gameObject.transform.position.y, gameObject.transform.position.z), 0.2f);
                }
            }
    }

    public void Tresiiiii()
    {
        // Plays the shake clip on the parent, so the shake is added on top of this object's follow
        // movement.
        gameObject.transform.parent.transform.animation.Play("ShakeCam");
    }
}
