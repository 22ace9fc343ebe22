/*
 * Runs a like prompt. A press on Like, No-thanks or X plays a button animation and a click sound.
 * A release over the same button closes the prompt and opens the lost or passed screen, chosen by
 * UmreoSkripta.PotvrdjenaSmrt. Like also forwards "FacebookLike" to the Komunikacija object and
 * stores the "lajkovano" key that the highscore screen checks.
 */
using UnityEngine;
using System.Collections;

public class FacebookLike : MonoBehaviour {

	public GameObject ZvukGame;
	private GameObject KomunikacijaGame;

	public GameObject NijeProsaoEkran;
	public GameObject ProsaoEkran;

	void Start () {
		// Aligns the prompt's x with the main camera so it sits centred in view, keeping its own y
		// and z.
		gameObject.transform.position = new Vector3(Camera.main.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z);
		KomunikacijaGame = GameObject.Find("Komunikacija");
		Debug.Log ("facebooklike");
	}

	private string rez=string.Empty;

	void Update () {
		if(Input.GetMouseButtonDown(0)){
			rez = RaycastFunct(Input.mousePosition);	
			if(rez != string.Empty){
				AnimateButton(GameObject.Find(rez), 1);
			}
		}
		if(Input.GetMouseButtonUp(0) && rez != string.Empty){
			Debug.Log(rez);
			AnimateButton(GameObject.Find(rez), 2);
			// A click counts only when the ray on release hits the same object that was named on
			// press.
			string temp = RaycastFunct(Input.mousePosition);
			if(rez == temp){
				if(temp == "LikeDugme"){
					// The coroutine sends its message before its first yield, so the message goes
					// out inside this call, before the object deactivates below.
					StartCoroutine("Facebook");
					PlayerPrefs.SetString("lajkovano","a");
					if(UmreoSkripta.PotvrdjenaSmrt){
						NijeProsaoEkran.SetActive(true);
					} else {
						ProsaoEkran.SetActive(true);
					}
					gameObject.SetActive(false);
				}
				if(temp == "NoTnxDugme"){
					if(UmreoSkripta.PotvrdjenaSmrt){
						NijeProsaoEkran.SetActive(true);
					} else {
						ProsaoEkran.SetActive(true);
					}
					gameObject.SetActive(false);
				}
				if(temp == "xDugme"){
					if(UmreoSkripta.PotvrdjenaSmrt){
						NijeProsaoEkran.SetActive(true);
					} else {
						ProsaoEkran.SetActive(true);
					}
					gameObject.SetActive(false);
				}
			}
		}
	}

	private string RaycastFunct(Vector3 tach){
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward*4.71f);
		if ( Physics.Raycast(ray, out hit, 70)){
			return hit.transform.name;
		}
		return string.Empty;
	}

	private void AnimateButton(GameObject btn, int Onoff){
		if(btn.name != "Zatamni"){
		if(Onoff == 1){
			ZvukGame.SendMessage("PustiZvuk",1);
			btn.animation["DugmeScaleUp"].speed = 1;
			btn.animation.Play("DugmeScaleUp");
		}else{
			btn.animation["DugmeScaleUp"].speed = -1;
			btn.animation["DugmeScaleUp"].normalizedTime = 1;
			btn.animation.Play("DugmeScaleUp");
		}
		}
	}

	private IEnumerator Facebook(){
		KomunikacijaGame.SendMessage("FacebookLike");
		yield return null;
	}
}
