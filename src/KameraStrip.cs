/*
 * Steps through a strip of picture animations and loads scene 2 when the strip ends or is skipped.
 * Space, or a tap on the object named Ostalo, advances it; Escape or a tap on DugmeSkip skips it.
 * A tap is resolved by raycast on press and acted on only if the release hits the same object.
 */
using UnityEngine;
using System.Collections;

public class KameraStrip : MonoBehaviour {
	public GameObject Slike;
  public GameObject tekst1;
	public GameObject SkipDugme;
	string rez=string.Empty;
	private  int stanje = 1;
	
	// Use this for initialization
	void Start () 
		
	{
	  SkipDugme.renderer.material.color = new Color(1,1,1,0.6f);


		
  // Places the skip button's parent 1.2 world units right of the screen's left edge.
  SkipDugme.transform.parent.gameObject.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(0,0,0)).x + 1.2f,6.45f,-20);
    tekst1.transform.localPosition = new Vector3(200,200,200);	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Key down only animates the button; the skip itself happens on key up below.
			AnimateButton(GameObject.Find("DugmeSkip") , 1);
		}
		
		
		if(Input.GetKeyUp(KeyCode.Space))
		{

			PustiAnimaciju();
		  tekst1.SetActive(false);

		}
		
		if(Input.GetKeyUp(KeyCode.Escape))
			{
			SkipDugme.renderer.material.color = new Color(1,1,1,1);

			Application.LoadLevel(2);
			}
		
		if (Input.GetMouseButtonDown(0)) 
			{
				rez = RaycastFunct(Input.mousePosition);
				if(rez != string.Empty)
				{
				AnimateButton(GameObject.Find(rez), 1);
				}
				
			} 
		else if(Input.GetMouseButtonUp(0) && rez != string.Empty)
			{
				AnimateButton(GameObject.Find(rez), 2);
				string rez2 = RaycastFunct(Input.mousePosition);
				// A press that slides off and is released elsewhere only reverses the button
				// animation.
				if(rez == rez2)
				{
				if(rez2 == "DugmeSkip")
				{
				  SkipDugme.renderer.material.color = new Color(1,1,1,1);

					Application.LoadLevel(2);			  
				}
				else if(rez2 == "Ostalo")
				{

				 
				PustiAnimaciju();
				tekst1.SetActive(false);
				  
				 
				}
				}					
			}
		
	}
	
	private void PustiAnimaciju()
	{
		stanje ++;
		// stanje starts at 1, so the first advance plays Anim2, the seventh plays Anim8, and the
		// eighth reaches 9, which stops the strip and loads scene 2.
		if(stanje < 9)
		{
		Slike.animation.Play("Anim" + stanje.ToString());
		}
		else
		{
			Slike.animation.Stop();
			Application.LoadLevel(2);
		}
	}
	
	private void AnimateButton(GameObject btn, int Onoff)
	{

		// Only objects whose name contains Dugme animate, so a tap on Ostalo changes nothing here;
		// mode 2 plays the scale-up backwards from its end.
		if(Onoff == 1 && btn.name.Contains("Dugme") )
		{
			btn.animation["DugmeScaleUp"].speed = 1;
			btn.animation.Play("DugmeScaleUp");
		}
		else if(Onoff == 2 && btn.name.Contains("Dugme"))
		{
			btn.animation["DugmeScaleUp"].speed = -1;
			btn.animation["DugmeScaleUp"].normalizedTime = 1;
			btn.animation.Play("DugmeScaleUp");
		}
	}
	
	string RaycastFunct(Vector3 tach)
	{
		
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward*(4.8f - 0.09f));	
		RaycastHit hit;

		if(Physics.Raycast(ray, out hit, 30))
		{			
			return hit.transform.name;
		}
		// An empty result means nothing was hit within 30 units, and the mouse handlers treat it
		// as no press.
		return string.Empty;
	}
	
	public void PromeniNesto()
	{
		StartCoroutine("PustiKameru");
	}
	
	IEnumerator PustiKameru()
	{
		yield return new WaitForSeconds(1);
		gameObject.animation.Play("KameraStrip");
	}
}
