/*
 * Reads the "Sounds" preference into the static Zvuci flag and writes 1 on first run; PustiZvuk
 * plays a clip only while the stored value is 1.
 */
using UnityEngine;

public class ZvuciPrviMeni : MonoBehaviour {
public AudioSource[] ZvuciSvi;
	// Use this for initialization
	public static bool Zvuci=true;
	void Start () {
	 
	  if(PlayerPrefs.HasKey("Sounds"))
	  {
		  if(PlayerPrefs.GetInt("Sounds")==1)
		  {
			  Zvuci=true;
		  }
		  else
		  {
			  Zvuci=false;
		  }
	  } 
		else
		{
			PlayerPrefs.SetInt("Sounds",1);
		}
	}
	
	void PustiZvuk(int red_broj)
	{
		
		if(PlayerPrefs.GetInt("Sounds")==1)
		{
			ZvuciSvi[red_broj].Play();
		}
	}
	
}
