using UnityEngine;
using ArabicSupport;

public class FixGUITextCS : MonoBehaviour {
	
	public string text;
	public bool tashkeel = true;
	public bool hinduNumbers = true;
	

	// Use this for initialization
	void Start () {

		// Applied once at Start; the GUIText needs to be present on this same GameObject.
		gameObject.guiText.text = ArabicFixer.Fix(text , tashkeel ,  hinduNumbers );
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
