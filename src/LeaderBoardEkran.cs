/*
 * Runs a leaderboard screen. Escape, or a completed click on BackDugme, returns to Ekran1. A
 * completed click on LogInDugme sends UlogujSeNaGoogle to KomunikacijaGame, which can later call
 * LogovaoSeNaGoogle to return to Ekran1. A click counts only when the press and the release
 * raycast to the same object.
 */
using UnityEngine;
using System.Collections;

public class LeaderBoardEkran : MonoBehaviour {
	public GameObject ZvukGame;
	public GameObject Ekran1;
	public GameObject KomunikacijaGame;
	string rez=string.Empty;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			Ekran1.SetActive(true);
			this.gameObject.SetActive(false);
			
		}

		

		if(Input.GetMouseButtonDown(0))
		{
			rez=RaycastFunct(Input.mousePosition);
			if(rez!=string.Empty)
			{
				AnimateButton(GameObject.Find(rez),1);
			}

			
		}
		else if(Input.GetMouseButtonUp(0) && rez!=string.Empty)
		{
			AnimateButton(GameObject.Find(rez),2);
			string rez2=RaycastFunct(Input.mousePosition);
			if(rez==rez2 )
			{
				if(rez2=="BackDugme")
				{
					
					Ekran1.SetActive(true);
					this.gameObject.SetActive(false);
					
				}

				if(rez2=="LogInDugme")
				{
					
					KomunikacijaGame.SendMessage("UlogujSeNaGoogle");
				
				}

			
				
			}
		}
	
	}

	/// <summary>
	/// A value of 1 plays the click sound and DugmeScaleUp forward; any other value plays it
	/// backward from its end, shrinking the button back.
	/// </summary>
	void AnimateButton(GameObject btn,int Onoff)
	{
		if(Onoff==1)
		{
			ZvukGame.SendMessage("PustiZvuk",1);
			btn.animation["DugmeScaleUp"].speed=1;
			btn.animation.Play("DugmeScaleUp");
			
		}
		else
		{
			btn.animation["DugmeScaleUp"].speed=-1;
			btn.animation["DugmeScaleUp"].normalizedTime=1;
			btn.animation.Play("DugmeScaleUp");
			
			
		}
	}
	
	
	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if(Physics.Raycast(ray, out hit, 30f))
		{
			
			
			return (hit.transform.name);
		}
		else
			return (string.Empty);
	}


	public void LogovaoSeNaGoogle()
	{
				Ekran1.SetActive(true);
				this.gameObject.SetActive(false);
	
	}


	/// <summary>
	/// Sends LeaderBoard to KomunikacijaGame, then yields for one frame.
	/// </summary>
	IEnumerator GoogleLeaderboard()
	{
		KomunikacijaGame.SendMessage("LeaderBoard");
		yield return null;

	}

	
}
