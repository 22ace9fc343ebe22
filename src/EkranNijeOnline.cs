/*
 * Offline notice that closes after five seconds, on Escape, or when both press and release land on
 * its OK or close button.
 */
using UnityEngine;
using System.Collections;

public class EkranNijeOnline : MonoBehaviour {

	/// <summary>
	/// Name hit on press; a release closes the dialog only if it hits the same object.
	/// </summary>
	private string rez;

	void OnEnable()
	{
		StartCoroutine(UgasiZa5Sekundi());
	}
	

	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			gameObject.SetActive(false);
		}

		if (Input.GetMouseButtonDown(0))
		{
			rez = RaycastFunct(Input.mousePosition);
		}

		if(Input.GetMouseButtonUp(0))
		{
			if (rez != string.Empty)
			{
				string rez2 = RaycastFunct(Input.mousePosition);
				if (rez == rez2)
				{
					if (rez2 == "OKEkranNijeOnline")
					{
						gameObject.SetActive(false);
					}
					if (rez2 == "UgasiDijalogEkranNijeOnline")
					{
						gameObject.SetActive(false);
					}
				}
			}
		}


	}

	string RaycastFunct(Vector3 tach)
	{
		
		RaycastHit hit;
		
		Ray ray = Camera.main.ScreenPointToRay(tach + (Vector3.forward * 4.71f)); //<= cetiri i sedam na deset
		
		
		// The ray length here is 70 units, longer than the 30 used by the other screens' raycasts.
		if(Physics.Raycast(ray, out hit,70))
		{
			return hit.transform.name;
			
		}
		
		return string.Empty;
	}

	IEnumerator UgasiZa5Sekundi()
	{
		yield return new WaitForSeconds(5.0f);
		gameObject.SetActive(false);
	}
}
