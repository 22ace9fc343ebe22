// The example host's menu scene, PrvaScena: main menu, level select, character select, start
// screen, settings, languages, credits, sign-in screens and dialogs. Every screen starts hidden;
// GlavnaPrviMeni opens the first one. Screens stand at z 0, overlays nearer the camera (z -25).
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Builds the menu scene. Every screen is hidden as it is made, and each screen script gets the
	/// other screens it links to. The life timer, Komunikacija and GlavnaPrviMeni are wired last,
	/// because they reference screens made earlier.
	/// </summary>
	static void MenuScene()
	{
		// The camera here is a root object, unlike the level scene, where it hangs from a holder.
		Kamera("Kamera", null, -25);
		GameObject kom = O("Komunikacija");
		Komunikacija komunikacija = kom.AddComponent<Komunikacija>();
		GameObject muzika = O("PozadinskaMuzika");
		// This single AudioSource is shared: settings receives it as Muzika and GlavnaPrviMeni as
		// PozadinskaPrvi.
		AudioSource muzikaIzvor = muzika.AddComponent<AudioSource>();
		muzika.AddComponent<ZaPozadinskuMuzikuPrvaScena>();
		GameObject zvuk = O("SoundHolder");
		ZvuciPrviMeni zvuci = zvuk.AddComponent<ZvuciPrviMeni>();
		zvuci.ZvuciSvi = Sounds(zvuk, 4);

		GameObject xml = O("XMLParser");
		XMLParser parser = xml.AddComponent<XMLParser>();
		// Both parsers sit on one object, each with its own text list: 63 entries for the first,
		// 58 for the second.
		parser.Tekstovi = Texts("Tekst", xml, 63);
		XMLParserDruga druga = xml.AddComponent<XMLParserDruga>();
		druga.Tekstovi = Texts("TekstDruga", xml, 58);
		// Each chained assignment gives both parsers the very same Font or Material instance, not
		// one apiece.
		parser.chaparal = druga.chaparal = new Font { name = "chaparal" };
		parser.govnjiviariel = druga.govnjiviariel = new Font { name = "ariel" };
		parser.zatajlandski = druga.zatajlandski = new Font { name = "tajlandski" };
		parser.materijalzachap = druga.materijalzachap = new Material { name = "chaparal" };
		parser.materijalzaariel = druga.materijalzaariel = new Material { name = "ariel" };
		parser.materijalzatajlandski = druga.materijalzatajlandski = new Material { name = "tajlandski" };

		// Full screens stand at z 0, the sign-in screens at -5, the language and Steven screens at
		// -10, and the dialogs at -15. A lower z is nearer the camera, so each overlay stands in
		// front of the screens it covers.
		GameObject prvi = Hidden(O("PrviEkran"));
		GameObject drugi = Hidden(O("DrugiEkran"));
		GameObject treci = Hidden(O("TreciEkran"));
		GameObject cetvrti = Hidden(O("Ekran4"));
		GameObject credits = Hidden(O("CreditsEkran"));
		GameObject facebook = Hidden(O("FacebookEkran", null, 0, 0, -5));
		GameObject google = Hidden(O("GoogleEkran", null, 0, 0, -5));
		GameObject leaderboard = Hidden(O("LeaderBoardEkran", null, 0, 0, -5));
		GameObject gledajVideo = Hidden(O("EkranGledajVideoDaDobijesZivot", null, 0, 0, -15));
		GameObject nemaVidea = Hidden(O("EkranNemaVideoOglasa", null, 0, 0, -15));
		GameObject nijeOnline = Hidden(O("EkranNijeOnline", null, 0, 0, -15));
		GameObject ponuda = Hidden(O("EkranZaOtkljucavanjeStivena", null, 0, 0, -10));
		GameObject otkljucan = Hidden(O("EkranZaOtkljucanogStivena", null, 0, 0, -10));
		GameObject nagradni = Hidden(O("NagradniEkranZaBoostere", null, 0, 0, -15));
		GameObject noMore = Hidden(O("NoMoreLivesEkran", null, 0, 0, -15));

		// The three dialogs share one layout: OK at (-2, -3) and the close button at (6, 4).
		gledajVideo.AddComponent<EkranGledajVideoDaDobijesZivot>();
		Button("OKEkranGledajVideoDaDobijesZivot", gledajVideo, -2, -3);
		Button("UgasiDijalogEkranGledajVideoDaDobijesZivot", gledajVideo, 6, 4);
		Button("SlicicaSrculencaDugme", gledajVideo, 0, 1);
		nemaVidea.AddComponent<EkranNemaVideoOglasa>();
		Button("OKEkranNemaVideoOglasa", nemaVidea, -2, -3);
		Button("UgasiDijalogEkranNemaVideoOglasa", nemaVidea, 6, 4);
		nijeOnline.AddComponent<EkranNijeOnline>();
		Button("OKEkranNijeOnline", nijeOnline, -2, -3);
		Button("UgasiDijalogEkranNijeOnline", nijeOnline, 6, 4);

		// Passing true creates the Language button, which the language screen below borrows as
		// JeziciDugme.
		Settings settings = SettingsScreen(null, -5, true, zvuk, zvuci.ZvuciSvi);
		settings.Muzika = muzikaIzvor;
		GameObject jezici = Hidden(O("JeziciEkran", null, 0, 0, -10));

		// The monster previews sit at y -8. Each is a holder with an animated child made by
		// Walker.
		MonsteriInterfejs monsteri = O("MonsteriInterfejs", null, 0, -8).AddComponent<MonsteriInterfejs>();
		monsteri.Jaje = O("Jaje", monsteri.gameObject);
		monsteri.dete = Walker("JajeDete", monsteri.Jaje);
		monsteri.Nek = O("Nek", monsteri.gameObject);
		monsteri.NekDete = Walker("NekDete", monsteri.Nek);
		monsteri.Kraljica = O("Kraljica", monsteri.gameObject);
		monsteri.KraljicaDete = Walker("KraljicaDete", monsteri.Kraljica);
		monsteri.Oktropod = O("Oktropod", monsteri.gameObject);
		monsteri.OktropodDete = Walker("OktropodDete", monsteri.Oktropod);
		monsteri.Osmooko = O("Osmooko", monsteri.gameObject);
		monsteri.Osmookodete = Walker("OsmookoDete", monsteri.Osmooko);

		// Main menu
		Ekran1 e1 = prvi.AddComponent<Ekran1>();
		e1.PlayDugme = Button("Play", prvi, 0, -2);
		e1.ZvukGame = zvuk;
		e1.KomunikacijaGame = kom;
		e1.SettingsEkran = settings.gameObject;
		e1.DrugiEkran = drugi;
		e1.LeaderBoardEkran = leaderboard;
		e1.DugmiciTriKomada = O("DugmiciTriKomada", prvi);
		// The three store buttons line up at x -9, -6 and -3 inside their group.
		Button("AppStore", e1.DugmiciTriKomada, -9, -6);
		Button("GooglePlay", e1.DugmiciTriKomada, -6, -6);
		Button("MoreGames", e1.DugmiciTriKomada, -3, -6);
		Button("Credits", prvi, -6, -2);
		Button("Settings", prvi, 6, -2);
		// The social buttons sit on the bottom row at y -7.8.
		e1.FacebookDugme = Button("Facebook", prvi, -9.6f, -7.8f);
		e1.GoogleDugme = Button("Google+", prvi, -2.5f, -7.8f);
		e1.ZivotiSrce = Text("ZivotiSrce", prvi, "", 14, 8);
		e1.DugmeLeaderboard = O("DugmeLeaderboard", prvi);
		e1.DugmeSrce = O("DugmeSrce", prvi);
		e1.DugmeRemoveAds = O("DugmeRemoveAds", prvi);
		e1.mogaDugmici = Highlights(prvi, 6);
		e1.EkranGledajVideoDaDobijesZivot = gledajVideo;
		e1.EkranNemaVideoOglasa = nemaVidea;
		e1.EkranNijeOnline = nijeOnline;
		e1.CreditsEkran = credits;
		Tile<AtlasZaLogoe>("LogoIgre", prvi, 0, 5);

		// Level select: six levels a page, the second page 24 to the right.
		Ekran2 e2 = drugi.AddComponent<Ekran2>();
		e2.Levels = O("Levels", drugi, 0, -0.73f);
		e2.Nivoi = new GameObject[12];
		e2.CheckCmarCi = new GameObject[11];
		for (int i = 0; i < 12; i++)
		{
			// The page is i / 6, the column comes from i % 3, and the row depends on whether i % 6
			// is under 3. For i = 7, page 1 gives x 24, column 1 adds 0, and 7 % 6 = 1 gives y 3,
			// so Level8 stands at (24, 3). Likewise i = 4 gives (0, -3) and i = 11 gives (30, -3).
			e2.Nivoi[i] = Button("Level" + (i + 1), e2.Levels, (i / 6) * 24 + (i % 3 - 1) * 6, (i % 6) < 3 ? 3 : -3);
			// Only the first eleven levels get a hidden check mark, Check1 to Check11, each a
			// child of its level button. The twelfth level has none, which matches the eleven
			// slots in CheckCmarCi.
			if (i < 11) e2.CheckCmarCi[i] = Hidden(O("Check" + (i + 1), e2.Nivoi[i]));
		}
		// Both fields hold the same array, not a copy.
		e2.SliciceNivoi = e2.Nivoi;
		e2.KomunikacijaGame = kom;
		e2.ZvukGame = zvuk;
		e2.PrviEkran = prvi;
		e2.TreciEkran = treci;
		e2.TackicaLevo = O("TackicaLevo", drugi, -1, -8).transform;
		e2.TackicaDesno = O("TackicaDesno", drugi, 1, -8).transform;
		// The bounds are the page offsets negated: -24 for the second page and 0 for the first.
		e2.LevoGranica = -24;
		e2.DesnoGranica = 0;
		Button("BackDugme", drugi, -15, 7, -1);
		Button("StrelicaLevo", drugi, -16, 0, -1);
		Button("StrelicaDesno", drugi, 16, 0, -1);
		e2.ZivotiSrce = Text("ZivotiSrce", drugi, "", 14, 8);
		e2.DugmeSrce = O("DugmeSrce", drugi);
		e2.mogaDugmici = Highlights(drugi, 13);
		e2.EkranGledajVideoDaDobijesZivot = gledajVideo;
		e2.EkranNemaVideoOglasa = nemaVidea;
		e2.EkranNijeOnline = nijeOnline;

		// Character select
		Ekran3 e3 = treci.AddComponent<Ekran3>();
		e3.KomunikacijaGame = kom;
		e3.ZvukGame = zvuk;
		e3.DrugiEkran = drugi;
		e3.CetvrtiEkran = cetvrti;
		Button("BackDugme", treci, -15, 7);
		GameObject brus = Button("BrusDugme", treci, -4, 0);
		GameObject stiven = Button("StivenDugme", treci, 4, 0);
		brus.AddComponent<MeshFilter>();
		brus.AddComponent<Atlas>();
		stiven.AddComponent<MeshFilter>();
		stiven.AddComponent<Atlas1>();
		// Unlocked and Locked share the spot under Steven's button. Locked shows at start and
		// Unlocked is hidden.
		e3.OtkljucanoTekst = Hidden(Text("OtkljucanoTekst", stiven, "Unlocked", 0, -2).gameObject);
		e3.ZakljucanoTekst = Text("ZakljucanoTekst", stiven, "Locked", 0, -2).gameObject;
		e3.Kljuc = O("Kljuc", stiven, 0, 1);
		// The caps sit 1.5 above each character button, each taken from the cap atlas.
		e3.Kapa1 = Tile<AtlasZaKape>("Kapa1", brus, 0, 1.5f);
		e3.Kapa2 = Tile<AtlasZaKape>("Kapa2", stiven, 0, 1.5f);
		e3.ZivotiSrce = Text("ZivotiSrce", treci, "", 14, 8);
		e3.DugmeSrce = O("DugmeSrce", treci);
		e3.EkranZaStivena = ponuda;
		e3.mogaDugmici = Highlights(treci, 3);
		e3.EkranGledajVideoDaDobijesZivot = gledajVideo;
		e3.EkranNemaVideoOglasa = nemaVidea;
		e3.EkranNijeOnline = nijeOnline;

		// Steven's unlock offer and the unlocked notice
		EkranZaOtkljucavanjeStivena offer = ponuda.AddComponent<EkranZaOtkljucavanjeStivena>();
		offer.UnlockNowDugme = Button("UnlockNowDugme", ponuda, -3, -3);
		// Reach Level is made with O, not Button, unlike the other offer buttons.
		offer.ReachLevelDugme = O("ReachLevelDugme", ponuda, 3, -3);
		offer.XDugme = Button("xDugme", ponuda, 8, 5).transform;
		Button("OKDugmeStivenLocked", ponuda, 3, -6);
		offer.ZvukGame = zvuk;
		offer.Ekran3 = treci;
		offer.KomunikacijaGame = kom;
		offer.SlicicaStivena = O("SlicicaStivena", ponuda).transform;
		offer.mogaDugmici = Highlights(ponuda, 2);
		offer.EkranzaOtkljucanogStivena = otkljucan;
		OtkljucanStevaPrvaScena notice = otkljucan.AddComponent<OtkljucanStevaPrvaScena>();
		notice.Ekran3 = treci;
		notice.ZvukGame = zvuk;
		Button("xDugmeStiven", otkljucan, 8, 5);
		Button("OKEkranZaStivenaUnlocked", otkljucan, 0, -4);

		// Start screen, with the daily reward, no-lives and pre-ad dialogs
		Ekran4 e4 = cetvrti.AddComponent<Ekran4>();
		e4.PlayDugme = Button("PlayDugme", cetvrti, 0, -4);
		// The door is a root object at z -20, not a child of the start screen.
		e4.Vrata = Hidden(O("Vrata", null, 0, 0, -20));
		e4.KomunikacijaGame = kom;
		e4.ZvukGame = zvuk;
		e4.TextBooster1 = Text("TextBooster1", cetvrti, "", -6, 0);
		e4.TextBooster2 = Text("TextBooster2", cetvrti, "", 0, 0);
		e4.TextBooster3 = Text("TextBooster3", cetvrti, "", 6, 0);
		e4.TreciEkran = treci;
		e4.NoMoreEkran = noMore;
		e4.NagradniEkranZaBoostere = nagradni;
		e4.ZivotiSrce = Text("ZivotiSrce", cetvrti, "", 14, 8);
		e4.NivoTekst = Text("NivoTekst", cetvrti, "Level", 0, 6);
		e4.DugmeSrce = O("DugmeSrce", cetvrti);
		e4.EkranPredReklame = Hidden(O("EkranPredReklame", null, 0, 0, -15));
		// Booster pictures with the same three names are made twice, once for the pre-ad screen
		// and once for the reward dialog, so each script gets its own set.
		e4.SlicicaBoosterHealth = O("SlicicaBoosterHealth", e4.EkranPredReklame);
		e4.SlicicaBoosterStit = O("SlicicaBoosterStit", e4.EkranPredReklame);
		e4.SlicicaBoosterMacevi = O("SlicicaBoosterMacevi", e4.EkranPredReklame);
		e4.EkranGledajVideoDaDobijesZivot = gledajVideo;
		e4.EkranNemaVideoOglasa = nemaVidea;
		e4.EkranNijeOnline = nijeOnline;
		SkriptaZaNagradniBooster reward = nagradni.AddComponent<SkriptaZaNagradniBooster>();
		reward.SlicicaBoosterStit = O("SlicicaBoosterStit", nagradni);
		reward.SlicicaBoosterMacevi = O("SlicicaBoosterMacevi", nagradni);
		reward.SlicicaBoosterHealth = O("SlicicaBoosterHealth", nagradni);
		reward.Ekran4 = cetvrti;
		reward.ZvukGame = zvuk;
		reward.NoMoreEkran = noMore;
		Button("xDugmeNagradniBooster", nagradni, 8, 5);
		Button("OKEkranNagradniBooster", nagradni, 0, -4);
		noMore.AddComponent<NoMoreLivesEkran>();
		Button("AskFriendsDugme", noMore, -3, -3);
		Button("xDugme", noMore, 8, 5);
		// The four children are made in this order: AskFriends, x, message, GetMore. Reordering
		// these calls would change which child has index 3.
		Text("PorukaNoMore", noMore, "No more lives", 0, 3);
		// Child 3, which the dialog hides on every open.
		Button("GetMoreDugme", noMore, 3, -3);

		// Credits, sign-in screens, languages
		EkranCredits ec = credits.AddComponent<EkranCredits>();
		ec.PrviEkran = prvi;
		ec.BackDugme = Button("BackDugme", credits, -15, 7, -1);
		ec.MonsteriInterfejs = monsteri.gameObject;
		ec.ZvukGame = zvuk;
		// The credits text container starts at y -10 under the credits screen.
		ec.Tekstovi = O("Tekstovi", credits, 0, -10);
		Text("Autori", ec.Tekstovi, "Credits");
		ec.mogaDugme = O("MogaDugme", credits);

		FacebookEkran fe = facebook.AddComponent<FacebookEkran>();
		fe.ZvukGame = zvuk;
		fe.KomunikacijaGame = kom;
		fe.GoogleEkran = google;
		fe.PrviEkran = prvi;
		Button("BackDugme", facebook, -15, 7);
		Button("LogInDugme", facebook, 0, -3);
		GoogleEkran ge = google.AddComponent<GoogleEkran>();
		ge.ZvukGame = zvuk;
		ge.KomunikacijaGame = kom;
		ge.PrviEkran = prvi;
		Button("BackDugme", google, -15, 7);
		Button("LogInDugme", google, 0, -3);
		LeaderBoardEkran le = leaderboard.AddComponent<LeaderBoardEkran>();
		le.ZvukGame = zvuk;
		le.Ekran1 = prvi;
		le.KomunikacijaGame = kom;
		Button("BackDugme", leaderboard, -15, 7);
		Button("LogInDugme", leaderboard, 0, -3);

		JeziciEkran je = jezici.AddComponent<JeziciEkran>();
		je.ZvukGame = zvuk;
		// The language screen borrows the settings screen's Language and back buttons instead of
		// owning its own. This works only because settings was built with true above.
		je.JeziciDugme = settings.JeziciDugme;
		je.XDugme = settings.BackDugme.gameObject;
		je.IzabranJezik = Text("IzabranJezik", jezici, "", 0, 7);
		je.mogaDugmici = Highlights(jezici, 17);
		Button("BackDugmeJezici", jezici, -15, 7);
		// Sixteen flags form a 4 by 4 grid. x = -6 + 4 * (i % 4) gives -6, -2, 2 or 6, and y = 4 -
		// 3 * (i / 4) gives 4, 1, -2 or -5. For example, i = 5 puts Zastavica6 at (-2, 1).
		for (int i = 0; i < 16; i++) Button("Zastavica" + (i + 1), jezici, -6 + 4 * (i % 4), 4 - 3 * (i / 4));
		// The back link from settings to the language screen is set only once that screen exists.
		settings.JezikEkran = jezici;

		// Hidden hands back the object, so the component goes onto the hidden dialog itself.
		EkranBuyFullGame buy = Hidden(O("EkranBuyFullGame", null, 0, 0, -15)).AddComponent<EkranBuyFullGame>();
		buy.DugmeBuyFullGame = Button("DugmeBuyFullGame", buy.gameObject, 0, -3);
		buy.DugmeIksic = Button("DugmeIksic", buy.gameObject, 8, 5);
		EkranTutorijalVebPlejer tutorijal = Hidden(O("EkranTutorijalVebPlejer", null, 0, 0, -15)).AddComponent<EkranTutorijalVebPlejer>();
		tutorijal.iksicDugme = Button("IksicTutorijal", tutorijal.gameObject, 8, 5).transform;
		tutorijal.PrviEkran = prvi;

		// The timer takes the life-heart texts of screens one to four, so it must follow all four.
		// Its own text at (14, 6) sits just under those hearts at (14, 8).
		TimeSkripta time = O("TimeGame").AddComponent<TimeSkripta>();
		time.KolikoOstalo = Text("KolikoOstalo", time.gameObject, "", 14, 6);
		time.Srce1 = e1.ZivotiSrce;
		time.Srce2 = e2.ZivotiSrce;
		time.Srce3 = e3.ZivotiSrce;
		time.Srce4 = e4.ZivotiSrce;

		// True marks the menu scene. Komunikacija receives screens from every section above.
		komunikacija.PrvaScena = true;
		komunikacija.TimeGame = time.gameObject;
		komunikacija.PrviEkran = prvi;
		komunikacija.DrugiEkran = drugi;
		komunikacija.SettingsEkran = settings.gameObject;
		komunikacija.FacebookEkran = facebook;
		komunikacija.GoogleEkran = google;
		komunikacija.LeaderBoardEkran = leaderboard;
		komunikacija.EkranNemaVideoOglasa = nemaVidea;
		komunikacija.EkranNijeOnline = nijeOnline;
		komunikacija.EkranZaOtkljucavanjeStivena = ponuda;

		// JeziciXDugme here is the same object as the language screen's XDugme: the settings back
		// button.
		GlavnaPrviMeni glavna = O("GlavnaPrviMeni").AddComponent<GlavnaPrviMeni>();
		glavna.PozadinskaPrvi = muzikaIzvor;
		glavna.JeziciXDugme = settings.BackDugme.gameObject;
		glavna.FacebookEkran = facebook;
		glavna.JeziciEkran = jezici;
		glavna.GoogleEkran = google;
		glavna.PrviEkran = prvi;
		glavna.DrugiEkran = drugi;
		glavna.TreciEkran = treci;
		glavna.CetvrtiEkran = cetvrti;
	}

	/// <summary>
	/// Creates a named child and gives it an Animation. Each monster preview's inner object is made
	/// this way.
	/// </summary>
	static GameObject Walker(string name, GameObject parent)
	{
		GameObject go = O(name, parent);
		go.AddComponent<Animation>();
		return go;
	}

	/// <summary>The settings screen of either scene; it lays its rows out itself when it opens.</summary>
	static Settings SettingsScreen(GameObject parent, float z, bool prvaScena, GameObject zvukHolder, AudioSource[] zvuci)
	{
		// The root starts hidden at the given z under the given parent. A null parent makes it a
		// root object, as in the menu scene.
		GameObject go = Hidden(O("SettingsEkran", parent, 0, 0, z));
		Settings settings = go.AddComponent<Settings>();
		settings.prvaScena = prvaScena;
		settings.ZvuciHolder = zvukHolder;
		settings.Zvuci = zvuci;
		// Each On object is a child of its row button. The Off object goes under that same button
		// through On's parent, so the on and off states are siblings.
		settings.MusicOnDugme = O("MusicOn", Button("Music", go, -5, 1.23f));
		settings.MusicOffDugme = O("MusicOff", settings.MusicOnDugme.transform.parent.gameObject);
		settings.SoundOnDugme = O("SoundOn", Button("Sounds", go, 0, 1.23f));
		settings.SoundOffDugme = O("SoundOff", settings.SoundOnDugme.transform.parent.gameObject);
		settings.VibrationOnDugme = O("VibrationOn", Button("Vibration", go, 0, -2));
		settings.VibrationOffDugme = O("VibrationOff", settings.VibrationOnDugme.transform.parent.gameObject);
		if (prvaScena)
		{
			// The flag is a child of the Language button and also gets a Renderer.
			settings.JeziciDugme = O("Zastava", Button("Language", go, 5, 1.23f));
			settings.JeziciDugme.AddComponent<Renderer>();
		}
		settings.FacebookDugme = Button("FacebookSet", go, 0, -3.5f);
		settings.GoogleDugme = Button("Google+Set", go, 0, -5);
		settings.RestoreDugme = O("RestoreDugme", go, 0, -6.5f);
		settings.facebookTekst = Text("FacebookTekst", settings.FacebookDugme);
		settings.googleTekst = Text("GoogleTekst", settings.GoogleDugme);
		settings.SliderParent = O("SliderParent", go, 0, -8);
		// The slider knob starts at x -0.84 inside its parent at y -8. The green bar shows at
		// start and the red one is hidden.
		settings.Slider = Button("Slider", settings.SliderParent, -0.84f, 0);
		settings.Zeleno = O("Zeleno", settings.SliderParent);
		settings.Crveno = Hidden(O("Crveno", settings.SliderParent));
		settings.TekstFullLifeNotif = O("TekstFullLifeNotif", go);
		settings.VeciDijalog = O("VeciDijalog", go);
		settings.ManjiDijalog = O("ManjiDijalog", go);
		// The back button is kept as a transform. The menu scene hands its GameObject to the
		// language screen and to GlavnaPrviMeni.
		settings.BackDugme = Button("BackDugme", go, 7.53f, 4.83f).transform;
		settings.mogaDugmici = Highlights(go, 4);
		return settings;
	}
}
