/*
 * Facebook login screen. Back or Escape return to PrviEkran, and LogInDugme sends UlogujSeNaFace
 * to the object named Komunikacija. The login result comes back through the public methods, which
 * close this screen and open the next one.
 */
using UnityEngine;
using System.Collections;

public class FacebookEkran : MonoBehaviour {
	public GameObject ZvukGame;
	public GameObject KomunikacijaGame;
	public GameObject GoogleEkran;
	public GameObject PrviEkran;

	private string rez=string.Empty;
	private bool LogovanNaGoogle;

	// Use this for initialization
	void Start () {
		// Replaces any inspector value with the scene object named Komunikacija, so login requests
		// are sent there.
		KomunikacijaGame = GameObject.Find("Komunikacija");
	}
	public void LogovaoSeNaFacebook()
	{
		PrviEkran.SetActive(true);
		gameObject.SetActive(false);
	}

	// Update is called once per frame
	void Update () {

		if(Input.GetKeyUp(KeyCode.Escape))
		{
			PrviEkran.SetActive(true);
			gameObject.SetActive(false);
		}

		if (Input.GetMouseButtonDown(0))
		{
			rez=RaycastFunct(Input.mousePosition);
			
			if (rez != string.Empty){
				AnimateButton(GameObject.Find(rez),1);
			}
			
		}
		else if(Input.GetMouseButtonUp(0) && rez != string.Empty)
		{
			AnimateButton(GameObject.Find(rez),2);
			
			string rez2 = RaycastFunct(Input.mousePosition);
			
			if (rez == rez2){
				if (rez2 == "BackDugme")
				{
					PrviEkran.SetActive(true);
					gameObject.SetActive(false);
				}
				if(rez2 == "LogInDugme")
				{
					StartCoroutine(Facebook());
				}
			}
		}
	}

	/// <summary>
	/// Opens GoogleEkran next while LogovanNaGoogle is false, otherwise PrviEkran. The string
	/// argument is not read.
	/// </summary>
	public void LogovaoSeFacebook(string p)
	{
		if (!LogovanNaGoogle)
		{
			GoogleEkran.SetActive(true);
		}
		else
		{
			PrviEkran.SetActive(true);
		}
		gameObject.SetActive(false);
	}
	
	void AnimateButton(GameObject btn,int Onoff)
	{
		if (Onoff == 1)
		{
			ZvukGame.SendMessage("PustiZvuk",1);
			btn.animation["DugmeScaleUp"].speed = 1.0f;
			btn.animation.Play("DugmeScaleUp");
		}
		else
		{
			btn.animation["DugmeScaleUp"].speed = -1.0f;
			btn.animation["DugmeScaleUp"].normalizedTime = 1.0f;
			btn.animation.Play("DugmeScaleUp");
		}
	}
	
	string RaycastFunct(Vector3 tach)
	{
		
		RaycastHit hit;
		
		Ray ray = Camera.main.ScreenPointToRay(tach + (Vector3.forward * 4.71f)); //<= cetiri i sedam na deset
		
		
		if(Physics.Raycast(ray, out hit,30))
		{
			return hit.transform.name;
			
		}
		
		return string.Empty;
	}
	/// <summary>
	/// Sends the login request and finishes after one frame.
	/// </summary>
	IEnumerator Facebook()
	{
		KomunikacijaGame.SendMessage("UlogujSeNaFace");
		yield return null;
	}
}
