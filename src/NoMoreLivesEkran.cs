/*
 * Runs an out-of-lives popup. Escape or a completed click on X closes it. A completed click on Ask
 * Friends forwards "AskFriends" to the Komunikacija object. Presses scale the touched button up
 * and releases scale it back, with no sound.
 */
using UnityEngine;
using System.Collections;

public class NoMoreLivesEkran : MonoBehaviour {

	public GameObject KomunikacijaGame;
	private string rez=string.Empty;

	void Start () {
		KomunikacijaGame = GameObject.Find("Komunikacija");
	}

	void OnEnable(){
		// Hides the fourth child each time the popup is shown, so the popup needs at least four
		// children.
		transform.GetChild(3).gameObject.SetActive(false);
	}

	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape)){
			gameObject.SetActive(false);
		}

		if(Input.GetMouseButtonDown(0)){
			rez = RaycastFunct(Input.mousePosition);	
			if(rez != string.Empty){
				AnimateButton(GameObject.Find(rez), 1);
			}
		}

		if(Input.GetMouseButtonUp(0) && rez != string.Empty){	
			AnimateButton(GameObject.Find(rez), 2);
			string temp = RaycastFunct(Input.mousePosition);
			// A click counts only when press and release hit the same named object.
			if(rez == temp){
				if(temp == "AskFriendsDugme"){
					StartCoroutine("AskFriends");
				}
				if(temp == "GetMoreDugme"){
				}
				if(temp == "xDugme"){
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
				btn.animation["DugmeScaleUp"].speed = 1;
				btn.animation.Play("DugmeScaleUp");
			}else{
				btn.animation["DugmeScaleUp"].speed = -1;
				btn.animation["DugmeScaleUp"].normalizedTime = 1;
				btn.animation.Play("DugmeScaleUp");
			}
		}
	}

	private IEnumerator AskFriends(){
		KomunikacijaGame.SendMessage("AskFriends");
		yield return null;
	}

	private IEnumerator GetMore(){
		// Sends "GetMore" with argument 1 to Komunikacija.
		KomunikacijaGame.SendMessage("GetMore",1);
		yield return null;
	}
}
