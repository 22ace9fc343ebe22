/*
 * Frees unused assets, then starts loading the Glavna2 scene asynchronously.
 */
using UnityEngine;

public class PreloaderKamera : MonoBehaviour {
	
	
	void  Start (){
		          Resources.UnloadUnusedAssets();
		          Application.LoadLevelAsync("Glavna2");
	}
	
}
