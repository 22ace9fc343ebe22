/*
 * Loads the same language XML as the other parsers and fills its labels through its own index
 * table, brojkeZaTekstove2, using the default font and material. Arabic and Thai then swap fonts.
 * For Arabic, every label, with no exception, is run through ArabicFixer. Nothing is saved to
 * PlayerPrefs.
 */
using UnityEngine;
using System.Xml;
using ArabicSupport;

public class XMLParserDruga : MonoBehaviour {
	
	public TextMesh[] Tekstovi;
	TextAsset aset;
	
	public Font zatajlandski, govnjiviariel,chaparal;
	
	public Material materijalzaariel,materijalzachap, materijalzatajlandski;

	int[] brojkeZaTekstove2=new int[] {0,44,17,18,19,77,38,27,28,30,29,31,32,33,34,35,32,30,31,36,37,48,38,39,40,46,41,38,39,78,31,42,88,79,80,81,82,83,38,43,84,84,87,89,90,91,38,43,97,92,54,85,57,58,59,57,72,99};
	// Use this for initialization
	void Start ()
	{
		Lokalizuj();
	}

	void Lokalizuj()
	{
		string lang="engleski";
		
		
		if(PlayerPrefs.HasKey("SetovanJezik"))
		{
			lang=PlayerPrefs.GetString("SetovanJezik");
		}
		
		else if (PlayerPrefs.HasKey("JezikIzSistemaJe"))
		{
			lang=PlayerPrefs.GetString("JezikIzSistemaJe");
		}
		
		
		aset=(TextAsset) Resources.Load("Lokalizacija/"+lang);
		
		XmlDocument doc=new XmlDocument();
		doc.LoadXml(aset.ToString());
		XmlNode xmlNode=doc.FirstChild;
		
		
		
		// Slot i gets child node brojkeZaTekstove2[i], e.g. label 2 gets node 17; Tekstovi needs
		// at least as many entries as the table.
		for (int i=0; i<brojkeZaTekstove2.Length; i++) {


			Tekstovi[i].renderer.sharedMaterial=materijalzachap;
			Tekstovi[i].font=chaparal;
			Tekstovi[i].text=xmlNode.ChildNodes[brojkeZaTekstove2[i]].InnerText;
		}
		
		if(lang == "arapski")
		{
			SrediArapski();
		}
		else if(lang == "tajlandski")
		{
			SrediTajlandski();
		}
	}
	
	public void SrediTajlandski()
	{
		
		for (int i=0; i<Tekstovi.Length; i++) {
			
			Tekstovi[i].renderer.sharedMaterial=materijalzatajlandski;
			Tekstovi[i].font=zatajlandski;
			
		}
		
	}
	
	public void SrediArapski()
	{
		for (int i=0; i<Tekstovi.Length; i++) {
			
			Tekstovi[i].renderer.sharedMaterial=materijalzaariel;
			Tekstovi[i].font=govnjiviariel;
			
			// Works on text that is already assigned, so it must run after the fill loop.
			Tekstovi[i].text=ArabicFixer.Fix(Tekstovi[i].text);
		}
	}
}
