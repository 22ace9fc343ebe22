/*
 * Tutorial screen that returns to PrviEkran on Space, Enter or Escape, or when a mouse release's
 * ray hits iksicDugme.
 */
using UnityEngine;

public class EkranTutorijalVebPlejer : MonoBehaviour {

	public Transform iksicDugme;
	public GameObject PrviEkran;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyUp(KeyCode.Space) || Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.Escape))
		{
			PrviEkran.SetActive(true);
			gameObject.SetActive(false);
		}

		if (Input.GetMouseButtonUp(0))
		{
			RaycastHit hitinfo;
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if(Physics.Raycast(ray, out hitinfo))
			{
				// Compares transforms rather than names, and the ray above has no length limit.
				if (hitinfo.transform == iksicDugme.transform)
				{
					PrviEkran.SetActive(true);
					gameObject.SetActive(false);
				}
			}
		}
	}
}
