/*
 * Rating prompt. A completed click on RateDugme, NoTnxDugme or xDugme closes it: it activates
 * NijeProsaoEkran when UmreoSkripta.PotvrdjenaSmrt is true, else ProsaoEkran, then deactivates
 * itself. RateDugme also stores "rejtovano" and sends "Rate" to the Komunikacija object found in
 * Start.
 */
using UnityEngine;
using System.Collections;

public class RateEkran : MonoBehaviour {
	public GameObject ZvukGame;
	
	private GameObject KomunikacijaGame;
	public GameObject NijeProsaoEkran;
	public GameObject ProsaoEkran;
	private string rez="";
	// Use this for initialization
	void Start () {
		// Takes the main camera's x and keeps its own y and z.
		gameObject.transform.position=new Vector3(Camera.main.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z);
		KomunikacijaGame=GameObject.Find("Komunikacija");
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonDown(0))
		{
			rez=RaycastFunct(Input.mousePosition);
			// Any hit object is animated, not only the three buttons. An action still needs the
			// release to hit the same name as the press.
			if(rez!=string.Empty) 
			{
				AnimateButton(GameObject.Find(rez),1);
			}
		}
		if(Input.GetMouseButtonUp(0)){
			if(rez!=string.Empty) 
			{
				AnimateButton(GameObject.Find(rez),2);
				string rez2=RaycastFunct(Input.mousePosition);
				if(rez==rez2)
				{
					
					if(rez2=="RateDugme")
					{
						StartCoroutine(Rate());
						PlayerPrefs.SetString("rejtovano", "a");
						if(UmreoSkripta.PotvrdjenaSmrt){NijeProsaoEkran.SetActive(true);} else ProsaoEkran.SetActive(true);
						gameObject.SetActive(false);
					}
					if(rez2=="NoTnxDugme")
					{
						if(UmreoSkripta.PotvrdjenaSmrt){NijeProsaoEkran.SetActive(true);} else ProsaoEkran.SetActive(true);
						gameObject.SetActive(false);
					}
					if(rez2=="xDugme")
					{
						if(UmreoSkripta.PotvrdjenaSmrt){NijeProsaoEkran.SetActive(true);} else ProsaoEkran.SetActive(true);
						gameObject.SetActive(false);
					}
				}}}	
	}
	
	private string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Vector3 pocetna =tach+ Vector3.forward*(4.71f);
		Ray ray = Camera.main.ScreenPointToRay(pocetna);
		if (Physics.Raycast(ray, out hit,70)) {
			return hit.transform.name;
		}
		return string.Empty;
	}
	
	private void AnimateButton(GameObject btn ,int Onoff)
	{
		if(btn.name!="Zatamni"){
			if(Onoff==1){
				// The sound plays here without checking any preference.
				ZvukGame.SendMessage("PustiZvuk", 1);
				btn.animation["DugmeScaleUp"].speed = 1;
				btn.animation.Play("DugmeScaleUp");
			}
			else{
				btn.animation["DugmeScaleUp"].speed = -1;
				btn.animation["DugmeScaleUp"].normalizedTime = 1;
				btn.animation.Play("DugmeScaleUp");}}
	}
	
	
		
	IEnumerator Rate() {
				KomunikacijaGame.SendMessage("Rate");
				yield return null;
	}
}
