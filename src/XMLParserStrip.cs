/*
 * Loads the language XML and fills labels, by position, from root child nodes 61 to 72 and 86.
 * Non-Arabic languages first get the default font and material. Arabic keeps the scene's font
 * until SrediArapski applies the Arabic one and runs each text through ArabicFixer. Thai gets its
 * own font afterwards and saves nothing. Every other language saves five strings to PlayerPrefs,
 * reversed for Arabic.
 */
using UnityEngine;
using System.Xml;
using ArabicSupport;

public class XMLParserStrip : MonoBehaviour {
	
	public TextMesh[] Tekstovi;
	TextAsset aset;

	public Font zatajlandski, govnjiviariel, chaparal;

	public Material materijalzaariel,materijalzachap, materijalzatajlandski;

	int[] brojkeZaTekstove=new int[] {61,62,63,64,65,66,67,68,69,70,71,72,86};
	// Use this for initialization

	void Start ()
	{
		Lokalizuj();
	}

	void Lokalizuj()
	{
		string lang="engleski";
		
		
		// A stored language choice takes priority over the one recorded from the system; with
		// neither, "engleski" is used.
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
		// Nodes are addressed by position, so the XML's node order must match the table.
		XmlNode xmlNode=doc.FirstChild;
		
		
		// The default font and material are skipped for Arabic because SrediArapski replaces them.
		if(lang != "arapski")
		{
			for (int i=0; i<brojkeZaTekstove.Length; i++) {
				
				
				Tekstovi[i].renderer.sharedMaterial=materijalzachap;
				Tekstovi[i].font=chaparal;
				Tekstovi[i].text=xmlNode.ChildNodes[brojkeZaTekstove[i]].InnerText;
			}
		}
		
		if(lang == "arapski")
		{

			// Raw text is set first so SrediArapski has strings to process.
			for (int i=0; i<brojkeZaTekstove.Length; i++) {
				
				Tekstovi[i].text=xmlNode.ChildNodes[brojkeZaTekstove[i]].InnerText;
			}


			SrediArapski();
			GoogleTekstoviArab(xmlNode);
		}
		else if(lang == "tajlandski")
		{
			// Keeps the texts from the first loop and changes only the font and material; no
			// PlayerPrefs strings are written for Thai.
			SrediTajlandski();
		}
		else
		{
			GoogleTekstovi(xmlNode);
		}
	}
	
	public void GoogleTekstoviArab(XmlNode xmlHolder)
	{

		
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
			// Reads from the last index down, so "abc" is stored as "cba".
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
	
	/// <summary>
	/// Stores the five strings unchanged, under the same keys that GoogleTekstoviArab uses.
	/// </summary>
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
		
		for (int i=0; i<Tekstovi.Length; i++) {
			
			Tekstovi[i].renderer.sharedMaterial=materijalzatajlandski;
			Tekstovi[i].font=zatajlandski;
			
		}
		
	}
	
	public void SrediArapski()
	{
		Debug.Log("ovdeeeeee");

		for (int i=0; i<Tekstovi.Length; i++) {
			
			Tekstovi[i].renderer.sharedMaterial=materijalzaariel;
			Tekstovi[i].font=govnjiviariel;

			// Runs after the Arabic font is set, on whatever text each label holds at that point.
			Tekstovi[i].text=ArabicFixer.Fix(Tekstovi[i].text);
		}
	}
}
