/*
 * Each time it is enabled, it logs the opening through Komunikacija, pins the close button near
 * the screen's left edge and starts the buy button pulsing.
 */
using UnityEngine;

public class EkranBuyFullGame : MonoBehaviour 
{
	
	public GameObject DugmeBuyFullGame;
	private Vector3 pozicijazaiksic = new Vector3(0,0,0);
	public GameObject DugmeIksic;
	
	void OnEnable()
	{
		GameObject.Find("Komunikacija").SendMessage("FlurryEventSaParametrom", "Ucitan Dijalog Buy Now");
		// The world x of screen point (0,0) is the left edge of the view, so the button sits 1.75
		// units inside it at any aspect ratio.
		DugmeIksic.transform.localPosition = new Vector3(Camera.main.ScreenToWorldPoint(pozicijazaiksic).x + 1.75f,8.36f,-1); 
		// Layer 3 outranks layer 1, so DugmeScaleUp overrides playpulse whenever both play.
		DugmeBuyFullGame.animation["playpulse"].layer = 1;
		DugmeBuyFullGame.animation["DugmeScaleUp"].layer = 3;
		DugmeBuyFullGame.animation.Play("playpulse");
		
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
