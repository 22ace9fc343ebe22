using UnityEngine;

public class ZaPozadinskuMuzikuPrvaScena : MonoBehaviour {
	
	
	
	// Use this for initialization
	void Awake () {
	
		AudioSource Muzika=gameObject.GetComponent<AudioSource>();
		// Only a stored 1 or other nonzero value plays audibly. A missing "Music" key reads as 0,
		// so this scene starts muted until the setting is saved.
		if(PlayerPrefs.GetInt("Music")==0){
		
			Muzika.volume=0;
			}
			else{
			Muzika.volume=1;
			}
		Muzika.Play ();
		
	
	}
	
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
