/*
 * Fills an array of TextMesh labels with strings from a language XML loaded from Resources, taking
 * the language from saved preferences and defaulting to "engleski". Each label gets the root child
 * node named by position in a fixed index table, along with a default font and material. Arabic
 * and Thai then swap fonts, and Arabic also passes the texts through ArabicFixer. Five of the
 * strings are saved to PlayerPrefs, reversed character by character for Arabic.
 */
using UnityEngine;
using System.Xml;
using ArabicSupport;

public class XMLParser : MonoBehaviour {
	
	public TextMesh[] Tekstovi;
	TextAsset aset;

	public Font zatajlandski, govnjiviariel,chaparal;

	public Material materijalzaariel,materijalzachap, materijalzatajlandski;
	// Use this for initialization

	//brojke za tekstove
	int[] brojkeZaTekstove=new int[] {0,44,1,26,2,4,3,4,5,46,1,9,10,7,8,6,73,74,0,12,11,54,55,75,13,14,76,44,15,16,57,58,59,54,55,56,0,44,17,18,19,21,57,52,53,49,50,51,48,22,23,25,24,44,57,57,85,93,94,95,93,96,98};


	void Start ()
	{
		Lokalizuj();
	}

	void Lokalizuj()
	{
		string lang="engleski";
		
		
		// An explicitly set language takes priority over the one recorded from the system.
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
		// Child nodes are counted by position, so inserting or reordering nodes in the XML shifts
		// every label's text.
		XmlNode xmlNode=doc.FirstChild;
		
		
		
		// Slot i gets child node brojkeZaTekstove[i], e.g. label 1 gets node 44, so Tekstovi needs
		// at least as many entries as the table. For Arabic, label 17 is skipped and keeps its
		// scene text and font.
		for (int i=0; i<brojkeZaTekstove.Length; i++) {
			if(i==17&&lang == "arapski")
			{
				continue;
			}
			
			
			Tekstovi[i].renderer.sharedMaterial=materijalzachap;
			Tekstovi[i].font=chaparal;
			Tekstovi[i].text=xmlNode.ChildNodes[brojkeZaTekstove[i]].InnerText;
		}
		

		
		
		
		
		
		
		// The texts are assigned before these calls because SrediArapski rewrites the text already
		// on each label.
		if(lang == "arapski")
		{
			SrediArapski();
			GoogleTekstoviArab(xmlNode);

		}
		else if(lang == "tajlandski")
		{
			SrediTajlandski();
			GoogleTekstovi(xmlNode);
		}
		else
		{
			GoogleTekstovi(xmlNode);
		}
	}



	public void GoogleTekstoviArab(XmlNode xmlHolder)
	{


		// Nodes 44, 45, 46, 0 and 47 are stored under fixed PlayerPrefs keys.
		string googleSignInPom=xmlHolder.ChildNodes[44].InnerText;
		string googleSignOutPom=xmlHolder.ChildNodes[45].InnerText;
		string levelPom=xmlHolder.ChildNodes[46].InnerText;
		string fejsMeniPom=xmlHolder.ChildNodes[0].InnerText;
		string fejsPlatnoPom=xmlHolder.ChildNodes[47].InnerText;

		string googleSignInPom2=string.Empty;
		string googleSignOutPom2=string.Empty;
		string levelPom2=string.Empty;
		string fejsMeniPom2=string.Empty;
		string fejsPlatnoPom2=string.Empty;
		
		
		//GOOGLE SIGN IN
		for(int i=0; i<googleSignInPom.Length; i++)
		{
			// Appends characters from the end, so "abc" becomes "cba"; an empty string stays
			// empty.
			googleSignInPom2+=googleSignInPom[googleSignInPom.Length-i-1];
		}
		//GOOGLE SIGN OUT
		for(int i=0; i<googleSignOutPom.Length; i++)
		{
			googleSignOutPom2+=googleSignOutPom[googleSignOutPom.Length-i-1];
		}
		//LEVEL
		for(int i=0; i<levelPom.Length; i++)
		{
			levelPom2+=levelPom[levelPom.Length-i-1];
		}
		//FEJS MENI
		for(int i=0; i<fejsMeniPom.Length; i++)
		{
			fejsMeniPom2+=fejsMeniPom[fejsMeniPom.Length-i-1];
		}
		//FEJS PLATNO
		for(int i=0; i<fejsPlatnoPom.Length; i++)
		{
			fejsPlatnoPom2+=fejsPlatnoPom[fejsPlatnoPom.Length-i-1];
		}

		PlayerPrefs.SetString("GoogleTekstSignIn",googleSignInPom2);
		PlayerPrefs.SetString("GoogleTekstSignOut",googleSignOutPom2);
		PlayerPrefs.SetString("LevelTekst",levelPom2);
		
		PlayerPrefs.SetString("FacebookTekstSignIn",fejsMeniPom2);
		PlayerPrefs.SetString("FacebookTekstSignOut",fejsPlatnoPom2);


	}

	public void GoogleTekstovi(XmlNode xmlHolder)
	{
		string googleSignInPom=xmlHolder.ChildNodes[44].InnerText;
		string googleSignOutPom=xmlHolder.ChildNodes[45].InnerText;
		string levelPom=xmlHolder.ChildNodes[46].InnerText;
		string fejsMeniPom=xmlHolder.ChildNodes[0].InnerText;
		string fejsPlatnoPom=xmlHolder.ChildNodes[47].InnerText;
		
		
		PlayerPrefs.SetString("GoogleTekstSignIn",googleSignInPom);
		PlayerPrefs.SetString("GoogleTekstSignOut",googleSignOutPom);
		PlayerPrefs.SetString("LevelTekst",levelPom);
		
		PlayerPrefs.SetString("FacebookTekstSignIn",fejsMeniPom);
		PlayerPrefs.SetString("FacebookTekstSignOut",fejsPlatnoPom);
	}
	
	public void SrediTajlandski()
	{
		
		// Only the font and material change; the text set by Lokalizuj stays.
		for (int i=0; i<Tekstovi.Length; i++) {
			
			Tekstovi[i].renderer.sharedMaterial=materijalzatajlandski;
			Tekstovi[i].font=zatajlandski;
			
		}

	}

	public void SrediArapski()
	{
		for (int i=0; i<Tekstovi.Length; i++) {
			
			
			// Label 17 is left as it is, matching the skip in Lokalizuj.
			if(i!= 17)
			{

			Tekstovi[i].renderer.sharedMaterial=materijalzaariel;
			Tekstovi[i].font=govnjiviariel;
				
			Tekstovi[i].text=ArabicFixer.Fix(Tekstovi[i].text);
			}
		}
	}
}
