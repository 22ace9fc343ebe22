using UnityEngine;

public class TestUcitavanjeDugmica : MonoBehaviour {
	public Transform[] Dugmici;
	// Use this for initialization
	void Start () {
		for(int i=0; i<Dugmici.Length; i++)
		{
			// Missing "Sirina"/"Visina" keys read as 0, which puts that button at its local
			// origin.
			Dugmici[i].localPosition=new Vector3(PlayerPrefs.GetFloat("Sirina"+Dugmici[i].name), PlayerPrefs.GetFloat("Visina"+Dugmici[i].name), 0);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
