using UnityEngine;

/// <summary>
/// Prompt to watch a video for a life; Escape closes it.
/// </summary>
public class EkranGledajVideoDaDobijesZivot : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			gameObject.SetActive(false);
		}
	}
}
