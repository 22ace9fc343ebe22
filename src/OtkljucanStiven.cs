/*
 * Closes an unlock notice. A completed click on the object named xDugmeStiven sends
 * "ZavrsenoStiven" to the level-passed screen and then deactivates the notice. Presses on other
 * objects are ignored. The press sound plays only when the "Sounds" preference is 1.
 */
using UnityEngine;

public class OtkljucanStiven : MonoBehaviour {


	public GameObject ProsaoNivoEkran;
	public GameObject ZvukGame;

	string rez;

	void Start () {
	
	}

	void Update () {
		if(Input.GetMouseButtonDown(0)){
			rez = RaycastFunct(Input.mousePosition);	
			if(rez == "xDugmeStiven"){
				AnimateButton(GameObject.Find(rez), 1);
			}
		}
		// rez keeps the name from the press, so a release does nothing unless the press itself
		// landed on xDugmeStiven.
		if(Input.GetMouseButtonUp(0) && rez == "xDugmeStiven"){	
			AnimateButton(GameObject.Find(rez), 2);
			string temp = RaycastFunct(Input.mousePosition);
			if(rez == temp && temp == "xDugmeStiven"){
				this.ProsaoNivoEkran.SendMessage("ZavrsenoStiven");
				gameObject.SetActive(false);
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
				if(PlayerPrefs.GetInt("Sounds")==1){
					ZvukGame.SendMessage("PustiZvuk",1);
				}
				btn.animation["DugmeScaleUp"].speed = 1;
				btn.animation.Play("DugmeScaleUp");
			}else{
				btn.animation["DugmeScaleUp"].speed = -1;
				btn.animation["DugmeScaleUp"].normalizedTime = 1;
				btn.animation.Play("DugmeScaleUp");
			}
		}
	}
}
