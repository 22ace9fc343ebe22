/*
 * Google login screen. Back or Escape return to PrviEkran, and LogInDugme sends UlogujSeNaGoogle
 * to the object named Komunikacija. Either public callback closes this screen and shows PrviEkran.
 */
using UnityEngine;
using System.Collections;

public class GoogleEkran : MonoBehaviour {
	public GameObject ZvukGame;
	public GameObject KomunikacijaGame;
	public GameObject PrviEkran;

	private string rez=string.Empty;

	// Use this for initialization
	void Start () {
		// Overwrites the inspector reference with the scene object named Komunikacija.
		KomunikacijaGame = GameObject.Find("Komunikacija");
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
					StartCoroutine(Google());
				}
			}
		}
	}
	public void LogovaoSeNaGoogle()
	{
		PrviEkran.SetActive(true);
		gameObject.SetActive(false);
	}
	/// <summary>
	/// Same result as LogovaoSeNaGoogle; the string argument is not read.
	/// </summary>
	public void LogovaoSeGoogle(string p)
	{
		PrviEkran.SetActive(true);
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
	/// Sends the Google login request, then ends after one frame.
	/// </summary>
	IEnumerator Google()
	{
		KomunikacijaGame.SendMessage("UlogujSeNaGoogle");
		yield return null;
	}
}
