/*
 * Spawns the background prefab for the saved level nivo, at index nivo minus 1. Levels 2, 3, 4, 9
 * and 12 also turn on that level's object, and level 4 also turns on MaskaZaRonjenje. A missing
 * key reads as 0 and spawns nothing. PozadinePrefab needs at least 12 entries.
 */
using UnityEngine;

public class PodesiPozadinu : MonoBehaviour {

	public GameObject[] PozadinePrefab;
    public GameObject MaskaZaRonjenje;
    public GameObject Nivo2;
	public GameObject Nivo3;
	public GameObject Nivo4;
	public GameObject Nivo9;
	public GameObject Nivo12;
	void  Start (){
		int nivo=PlayerPrefs.GetInt("nivo");
		switch(nivo){
			case 1:
			Instantiate(PozadinePrefab[0]);
			break;
			case 2:
			Instantiate(PozadinePrefab[1]);
			Nivo2.SetActive(true);
			break;
			case 3:
			Instantiate(PozadinePrefab[2]);
			Nivo3.SetActive(true);
			break;
			case 4:
			Instantiate(PozadinePrefab[3]);
			Nivo4.SetActive(true);
			MaskaZaRonjenje.SetActive(true);
			break;
			// Cases 5 and 6 are listed out of order, but each still uses index nivo minus 1.
			case 6:
			Instantiate(PozadinePrefab[5]);
			break;
			case 5:
			Instantiate(PozadinePrefab[4]);
			break;
			case 7:
			Instantiate(PozadinePrefab[6]);
			break;
			case 8:
			Instantiate(PozadinePrefab[7]);
			break;
			
			case 9:
			Instantiate(PozadinePrefab[8]);
			Nivo9.SetActive(true);
			break;
			case 10:
			Instantiate(PozadinePrefab[9]);
			break;
			case 11:
			Instantiate(PozadinePrefab[10]);
			break;
			case 12:
			Instantiate(PozadinePrefab[11]);
			Nivo12.SetActive(true);
			break;
			
		}
		
		
	}
}
