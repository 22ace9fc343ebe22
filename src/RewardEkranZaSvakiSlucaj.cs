/*
 * When enabled, hides FacebookDugme and moves ContinueDugme to x 0 within its parent, keeping its
 * y and z.
 */
using UnityEngine;

public class RewardEkranZaSvakiSlucaj : MonoBehaviour {
	public GameObject FacebookDugme;
	public GameObject ContinueDugme;
	
	void OnEnable () {
		FacebookDugme.SetActive(false);
		ContinueDugme.transform.localPosition=new Vector3(0, ContinueDugme.transform.localPosition.y, ContinueDugme.transform.localPosition.z);
	}

	
	// Update is called once per frame
	void Update () {
	
	}
}
