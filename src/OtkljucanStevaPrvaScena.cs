/*
 * Shows an unlock notice over another screen. Escape, or a completed click on xDugmeStiven or
 * OKEkranZaStivenaUnlocked, activates Ekran3, sends it OtkljucajStivena and hides this object. A
 * click counts only when the press and the release raycast to the same object. Pressing plays a
 * sound and scales the button up, and releasing scales it back.
 */
using UnityEngine;

public class OtkljucanStevaPrvaScena : MonoBehaviour {

	public GameObject Ekran3;
	string rez=string.Empty;
	public GameObject ZvukGame;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			Ekran3.SetActive(true);
			// With RequireReceiver, Unity logs an error if nothing on Ekran3 handles
			// OtkljucajStivena.
			Ekran3.SendMessage("OtkljucajStivena",SendMessageOptions.RequireReceiver);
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
		
		if(Input.GetMouseButtonUp(0) && rez!=string.Empty)
		{
			AnimateButton(GameObject.Find(rez),2);
			string rez2=RaycastFunct(Input.mousePosition);
			
			if(rez==rez2 )
			{
				if(rez2=="xDugmeStiven")
				{
					Debug.Log("Aktiviram treci ekran");
					Ekran3.SetActive(true);
					Ekran3.SendMessage("OtkljucajStivena",SendMessageOptions.RequireReceiver);
					this.gameObject.SetActive(false);
				}
				if(rez2=="OKEkranZaStivenaUnlocked")
				{
					Debug.Log("Aktiviram treci ekran");
					Ekran3.SetActive(true);
					Ekran3.SendMessage("OtkljucajStivena",SendMessageOptions.RequireReceiver);
					this.gameObject.SetActive(false);
				
				}
				
			}

	}
	
	}
	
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
			// Plays DugmeScaleUp backward from its last frame so the button shrinks back to its
			// normal size.
			btn.animation["DugmeScaleUp"].speed=-1;
			btn.animation["DugmeScaleUp"].normalizedTime=1;
			btn.animation.Play("DugmeScaleUp");
			
		}
	}
	
	
	/// <summary>
	/// Returns the name of the first collider hit within 30 units of the camera ray, or an empty
	/// string on a miss.
	/// </summary>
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
	
}
