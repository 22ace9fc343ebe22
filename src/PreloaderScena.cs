/*
 * Frees unused assets, keeps this object across scene loads and starts loading "Glavna2" in the
 * background.
 */
using UnityEngine;

public class PreloaderScena : MonoBehaviour 
{

	void Start () 
    {
        Resources.UnloadUnusedAssets();
        DontDestroyOnLoad(gameObject);
        Application.LoadLevelAsync("Glavna2");
	}
	
	void Update () 
    {
	
	}
}
