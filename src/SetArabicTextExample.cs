using UnityEngine;
using ArabicSupport;

public class SetArabicTextExample : MonoBehaviour {
	
	// type here (or assign in inspector) an arabic text that isn't being displayed correctly .
	public string text;
	

	// Use this for initialization
	void Start() {
		
		// Shows the raw and the reshaped string together, with tashkeel and Hindu numerals both
		// turned off.
		gameObject.guiText.text = "This sentence (wrong display):" + "\n" + text + "\n" + "\n" + "Will appear correctly as:" + "\n" + ArabicFixer.Fix(text, false, false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
