// The example host's level scene, Glavna2: the hero on a field from -96 to 96, the camera that
// follows him with the HUD pinned to it (z -49, as the layout editor keeps it), weapon crates,
// background, pause, settings, and the end-of-level screens (z -52), all seen from z -60.
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Builds the level scene top to bottom, creating each object and wiring components together
	/// through their public fields. Later sections reuse locals made in earlier ones, so a section
	/// can move only if every object it points at is still created above it.
	/// </summary>
	static void LevelScene()
	{
		// The same Komunikacija object goes to the pause menu and the death script below. Its own
		// fields are filled only at the end, once the death screen and the pause settings exist.
		GameObject kom = O("Komunikacija");
		Komunikacija komunikacija = kom.AddComponent<Komunikacija>();
		GameObject zvuk = O("SoundHolder");
		ZvuciSkriptaGlavna zvuci = zvuk.AddComponent<ZvuciSkriptaGlavna>();
		// Sounds hands back the AudioSource array that the pause menu's settings screen receives
		// later. The shared list gets four sources and the monster list three, all on this one
		// holder.
		zvuci.ZvuciSvi = Sounds(zvuk, 4);
		zvuci.ZvuciMonstera = Sounds(zvuk, 3);
		// Each named sound gets its own AudioSource, so six more sources join the arrays above on
		// the same holder object.
		zvuci.Povreda = zvuk.AddComponent<AudioSource>();
		zvuci.Smrt = zvuk.AddComponent<AudioSource>();
		zvuci.Ozivljavanje = zvuk.AddComponent<AudioSource>();
		zvuci.Pucanje = zvuk.AddComponent<AudioSource>();
		zvuci.PozadinskaMuzika = zvuk.AddComponent<AudioSource>();
		zvuci.MuzikaIzMenija = zvuk.AddComponent<AudioSource>();

		// Camera with the HUD; child 4 is the button layout editor that the pause menu opens.
		GameObject holder = O("KameraHolder", null, 0, 0, -60);
		holder.AddComponent<Animation>();
		GameObject kamera = Kamera("Kamera", holder, 0);
		Prati prati = kamera.AddComponent<Prati>();
		// The camera's children are made in a fixed order: HUD, red frame, door, message text,
		// then the layout editor. Creating another camera child before the editor would shift the
		// editor off the index the pause menu opens.
		GameObject hud = O("HUD", kamera, 0, 0, 11);
		GameObject okvir = Hidden(O("CrveniOkvir", kamera, 0, 0, 10));
		prati.Vrata = O("Vrata", kamera, 0, 0, 9);
		// The door's mover gets the Camera component from this same object, the one that carries
		// Prati.
		prati.Vrata.AddComponent<PomerajSeKaoKamera>().Kamera = kamera.GetComponent<Camera>();
		TextMesh poruka = Text("Poruka", kamera, "", 0, 6);
		GameObject editor = Hidden(O("PodesavanjeDugmica", kamera, 0, 0, 10));
		editor.AddComponent<PodesavanjeDugmica>();
		Button("OK", editor, 0, 6);
		prati.HealthCeo = O("HealthCeo", hud, -12, 8);
		prati.ExperienceCeo = O("ExperienceCeo", hud, 0, 8);
		prati.MunicijaCeo = O("MunicijaCeo", hud, 8, 8);
		// Both button groups start from the same HUD point at y -7. Their buttons are spread by x
		// offsets alone: 2 and 5 in the left group, and -2 down to -8 in steps of 2 in the right
		// group.
		prati.DugmiciSveLevo = O("DugmiciSveLevo", hud, 0, -7);
		prati.DugmiciSveDesno = O("DugmiciSveDesno", hud, 0, -7);
		GameObject levo = O("DugmeLevo", prati.DugmiciSveLevo, 2, 0);
		GameObject desno = O("DugmeDesno", prati.DugmiciSveLevo, 5, 0);
		O("Desno0", prati.DugmiciSveDesno, -2, 0);
		// The pause button hangs from the right group but stands 15 above it. Its HUD y is
		// therefore -7 + 15 = 8, the same row as the health, experience and ammo blocks.
		GameObject pauzaDugme = Button("PauzaDugme6", prati.DugmiciSveDesno, -2, 15);
		GameObject desno2 = Button("Desno2", prati.DugmiciSveDesno, -4, 0);
		O("Desno3", prati.DugmiciSveDesno, -6, 0);
		O("Desno4", prati.DugmiciSveDesno, -8, 0);
		// The loader receives only Desno2, although the right group holds five children.
		prati.DugmiciSveDesno.AddComponent<TestUcitavanjeDugmica>().Dugmici = new Transform[] { desno2.transform };
		GameObject health = Text("HealthHUD", prati.HealthCeo).gameObject;
		health.AddComponent<MenjanjeHealthHud>();
		GameObject trepkanje = O("TrepkanjeHealth", prati.HealthCeo, 0, -1);
		// Three hidden hearts at x 0, 1 and 2 sit under a blink holder one unit below the health
		// block.
		for (int i = 0; i < 3; i++) Hidden(O("Srce" + i, trepkanje, i, 0));
		trepkanje.AddComponent<TrepkanjeHealth>();
		TextMesh experience = Text("Experience", prati.ExperienceCeo, "0");
		MenjanjeOruzjaHud oruzjaHud = O("OruzjaHUD", prati.MunicijaCeo).AddComponent<MenjanjeOruzjaHud>();
		// There are eleven HUD weapon entries, matching the eleven crate prefabs built below.
		// Index i names the same weapon in both arrays.
		oruzjaHud.OruzjaHUD = new GameObject[11];
		for (int i = 0; i < 11; i++) oruzjaHud.OruzjaHUD[i] = Hidden(O("OruzjeHud" + i, oruzjaHud.gameObject));

		// The hero
		GameObject brusCeo = O("BrusCeo");
		brusCeo.AddComponent<Animation>();
		PomerajBrusa brus = brusCeo.AddComponent<PomerajBrusa>();
		brus.dete = O("Telo", brusCeo);
		brus.dete.AddComponent<Animation>();
		brus.Delovi = new GameObject[4];
		// Four body parts are stacked 0.5 apart in y: 0, 0.5, 1 and 1.5.
		for (int i = 0; i < 4; i++) brus.Delovi[i] = O("Deo" + i, brus.dete, 0, 0.5f * i, 0);
		brus.Delovi2 = new GameObject[26];
		// Twenty-six parts step 0.01 in z, from 0 to 0.25, so each index sits slightly farther
		// back than the one before. The last part, index 25, is switched off right after.
		for (int i = 0; i < 26; i++) brus.Delovi2[i] = O("DeoZ" + i, brus.dete, 0, 0, 0.01f * i);
		brus.Delovi2[25].SetActive(false);
		// The cap comes from the cap atlas and sits at y 2.25, above the top body part at 1.5.
		brus.Kapica = Hidden(Tile<AtlasZaKape>("Kapica", brus.dete, 0, 2.25f));
		brus.StitGame = Hidden(O("Stit", brusCeo));
		brus.ParticleHeal = Hidden(O("ParticleHeal", brusCeo));
		brus.BrusFaca2 = Hidden(O("BrusFaca2", brus.dete));
		brus.StevaFaca2 = Hidden(O("StevaFaca2", brus.dete));
		// The revive effect is a root object rather than a child of the hero. Only its inner
		// Efekat child starts hidden.
		brus.OziviEfekat = O("OziviEfekat");
		Hidden(O("Efekat", brus.OziviEfekat));
		brus.tempZaAnimaciju = O("TempZaAnimaciju");
		brus.BrusMaterijal = new Material { name = "Brus" };
		brus.BrusFaceMaterial = new Material { name = "BrusFace" };
		brus.zvuci = zvuci;
		brus.HealthHUD = health;
		// The hero reads the left group's two buttons as transforms: the same objects placed at x
		// 2 and 5 in the HUD.
		brus.DugmeLevo = levo.transform;
		brus.DugmeDesno = desno.transform;
		// Each booster has a white and a black text at the same point: x 4 for the first booster
		// and x 6 for the second.
		brus.booster1Beli = Text("Booster1Beli", prati.HealthCeo, "", 4, 0);
		brus.booster1Crni = Text("Booster1Crni", prati.HealthCeo, "", 4, 0);
		brus.booster2Beli = Text("Booster2Beli", prati.HealthCeo, "", 6, 0);
		brus.booster2Crni = Text("Booster2Crni", prati.HealthCeo, "", 6, 0);
		brus.poruka = poruka;
		brus.ObavestenjeBoosterStit = O("ObavestenjeBoosterStit", prati.HealthCeo);
		brus.ObavestenjeBoosterStit.AddComponent<Animation>();
		brus.PivotZaBarBoosterStit = O("PivotZaBarBoosterStit", prati.HealthCeo);
		// The shield bar's pivot is stretched three times along x.
		brus.PivotZaBarBoosterStit.transform.localScale = new Vector3(3, 1, 1);
		brus.PivotZaBoosterMacevi = O("PivotZaBoosterMacevi", prati.HealthCeo);
		brus.PivotZaBoosterMacevi.AddComponent<Animation>();
		brus.PivotZaBoosterStit = O("PivotZaBoosterStit", prati.HealthCeo);
		brus.CrveniOkvir = okvir;
		brus.OkvirLevo = O("OkvirLevo", okvir).transform;
		brus.OkvirDesno = O("OkvirDesno", okvir).transform;
		// The camera's follow target is the hero's root object, not the animated body child.
		prati.Igrac = brusCeo;

		// Weapons, crates and background
		ZaOruzjePucanjeMonstere oruzja = O("OruzjaSve").AddComponent<ZaOruzjePucanjeMonstere>();
		oruzja.Brus = brus;
		oruzja.OruzjaHud = oruzjaHud;
		SkriptaZaOruzja kutije = O("KontrolerZaOruzja").AddComponent<SkriptaZaOruzja>();
		kutije.PrefabKutije = new GameObject[11];
		for (int i = 0; i < 11; i++)
		{
			// Each crate is built as a live root object with its weapon child at the origin, then
			// passed to Engine.Prefab. The array keeps whatever that call returns for index i.
			GameObject kutija = O("Kutija" + i);
			GameObject pada = O("Oruzje" + i, kutija, 0, 0, 0);
			// Its "Pad" clip drops it from above onto its own crate, ending on the ground.
			pada.AddComponent<Animation>()["Pad"].localPosition = new[] { new Vector3(0, 10, 0), Vector3.zero };
			pada.AddComponent<CekajIDeaktivirajKutiju>();
			kutije.PrefabKutije[i] = Engine.Prefab(kutija);
		}
		kutije.TatkoZaKutije = O("Kutije");
		kutije.TatkoNaSvi = oruzja.gameObject;
		// The spawner's limits match the field edges at -96 and 96.
		kutije.GranicaIgralistaLevo = -96;
		kutije.GranicaIgralistaDesno = 96;
		kutije.Igrac = brusCeo;
		// The parallax background sits at z 20 and tracks the hero's transform. The twelve level
		// backgrounds sit farther back, at z 30.
		O("PozadinaCelaIza", null, 0, 0, 20).AddComponent<PozadinaParalax>().Igrac = brusCeo.transform;
		PodesiPozadinu pozadina = O("PodesiPozadinu").AddComponent<PodesiPozadinu>();
		pozadina.PozadinePrefab = new GameObject[12];
		// The names run from Pozadina1 to Pozadina12 through i + 1, while array indexes run from 0
		// to 11.
		for (int i = 0; i < 12; i++) pozadina.PozadinePrefab[i] = Engine.Prefab(O("Pozadina" + (i + 1), null, 0, 0, 30));
		// The extras for a few specific levels all start hidden under the background object.
		pozadina.MaskaZaRonjenje = Hidden(O("MaskaZaRonjenje", pozadina.gameObject));
		pozadina.Nivo2 = Hidden(O("Nivo2", pozadina.gameObject));
		pozadina.Nivo3 = Hidden(O("Nivo3", pozadina.gameObject));
		pozadina.Nivo4 = Hidden(O("Nivo4", pozadina.gameObject));
		pozadina.Nivo9 = Hidden(O("Nivo9", pozadina.gameObject));
		pozadina.Nivo12 = Hidden(O("Nivo12", pozadina.gameObject));
		GameObject monsteri = O("MonsteriHolder");

		// Pause menu, with the level's settings inside it
		GameObject pauza = O("Pauza", null, 0, 0, -50);
		OtvoriPauzu otvori = pauza.AddComponent<OtvoriPauzu>();
		otvori.Dete = Hidden(O("PauseMenu", pauza));
		otvori.TutorijalWebPlayer = Hidden(O("TutorijalWebPlayer"));
		otvori.BrusCeo = brusCeo;
		PauseMenu pause = otvori.Dete.AddComponent<PauseMenu>();
		pause.SoundHolder = zvuk;
		pause.KomunikacijaGame = kom;
		// Passing false leaves out the Language button, so this screen's JeziciDugme stays unset.
		// The settings root sits 5 nearer the camera than the pause menu.
		pause.Settings = SettingsScreen(otvori.Dete, -5, false, zvuk, zvuci.ZvuciSvi).gameObject;
		pause.mogaDugmici = Highlights(otvori.Dete, 5);
		Button("xDugme5", otvori.Dete, 8, 5);
		Button("SettingsDugme", otvori.Dete, -6, 0);
		Button("MainMenuDugme", otvori.Dete, -3, -4);
		Button("RestartDugme", otvori.Dete, 3, -4);
		Button("ResumeDugme", otvori.Dete, 6, 0);
		Button("ZPodesavanjaDugme", otvori.Dete, 0, -7);

		// Death and end-of-level screens
		GameObject umreo = O("UmreoEkran", null, 0, 0, -52);
		// The death screen and the screens that follow it share z -52.
		UmreoSkripta u = umreo.AddComponent<UmreoSkripta>();
		GameObject posle = O("SviEkraniPosle", null, 0, 0, -52);
		// Pauza and HolderZaPauzu point at the same object. Below, Meni and MeniUmreo do the same.
		u.Pauza = pauza;
		u.HolderZaPauzu = pauza;
		u.OruzjaSve = oruzja.gameObject;
		u.Experience = experience;
		u.zvuci = zvuci;
		u.HealthHUD = health;
		u.SviEkraniPosle = posle;
		u.Brus = brusCeo;
		u.HUD = hud;
		u.MonsteriHolder = monsteri;
		u.KomunikacijaGame = kom;
		u.Meni = u.MeniUmreo = Hidden(O("MeniUmreo", umreo));
		u.dugmeZaContinue = Button("ContinueDugmeUmreo", u.Meni, -3, -3);
		u.dugmeZaEndgame = Button("EndGameDugme", u.Meni, 3, -3);
		// The countdown text starts at "30".
		u.BrojSekundi = Text("BrojSekundi", u.Meni, "30", 0, 2);
		u.SledeciMeni = Hidden(O("SledeciMeni", umreo));
		// The three death dialogs are root objects at the default z, not children of the death
		// screen.
		u.DijalogWatchToContinue = Hidden(O("DijalogWatchToContinue"));
		Button("UgasiDijalogEkranGledajVideoDaDobijesZivot", u.DijalogWatchToContinue, 6, 4);
		u.DijalogNemaInternet = Hidden(O("DijalogNemaInternet"));
		Button("OKEkranNijeOnline", u.DijalogNemaInternet, -2, -3);
		Button("UgasiDijalogEkranNijeOnline", u.DijalogNemaInternet, 6, 4);
		u.DijalogNemaOglasa = Hidden(O("DijalogNemaOglasa"));
		Button("OKEkranNemaVideoOglasa", u.DijalogNemaOglasa, -2, -3);
		Button("UgasiDijalogEkranNemaVideoOglasa", u.DijalogNemaOglasa, 6, 4);
		// The countdown banner is also a hidden root object, and it carries its own Animation.
		u.tekstZaOdbrojavanje = Hidden(Text("TekstZaOdbrojavanje", null).gameObject);
		u.tekstZaOdbrojavanje.AddComponent<Animation>();

		GameObject nijeProsao = Hidden(O("NijeProsaoEkran", posle));
		GameObject prosao = Hidden(O("ProsaoNivoEkran", posle));
		GameObject highscore = Hidden(O("HighScoreEkran", posle));
		GameObject like = Hidden(O("LikeEkran", posle));
		GameObject rate = Hidden(O("RateEkran", posle));
		// With local z -1 under the end-screen holder, the Steven notice stands at -53: one unit
		// nearer the camera than the pass screen it comes from.
		GameObject stivenNotice = Hidden(O("OtkljucanStiven", posle, 0, 0, -1));
		u.NijeProsaoEkran = nijeProsao;
		// Both pass-screen fields receive the same object.
		u.ProsaoEkran = u.ProsaoLevelEkran = prosao;
		u.HighScoreEkran = highscore;
		u.LikeEkran = like;
		u.RateEkran = rate;
		u.TweetEkran = Hidden(O("TweetEkran", posle));

		UmreoSigurnoEkran fail = nijeProsao.AddComponent<UmreoSigurnoEkran>();
		fail.ZvukGame = zvuk;
		fail.Muzika = zvuci.MuzikaIzMenija;
		// The two character pictures share the spot at x -8 and both start hidden. Each one
		// carries its own cap child.
		fail.Brus = Hidden(O("BrusSlika", nijeProsao, -8, 0));
		fail.Stiven = Hidden(O("StivenSlika", nijeProsao, -8, 0));
		fail.Kapa1 = O("Kapa1", fail.Brus);
		fail.Kapa2 = O("Kapa2", fail.Stiven);
		fail.NaslovText = Text("NaslovText", nijeProsao, "", 0, 7);
		fail.ScoreText = Text("ScoreText", nijeProsao, "", 0, 4);
		fail.ppPrviBroj = Text("PpPrviBroj", nijeProsao, "", 2, 1);
		fail.ppDrugiBroj = Text("PpDrugiBroj", nijeProsao, "", 4, 1);
		fail.MonstersKilledTextOF = O("MonstersKilledTextOF", nijeProsao, -2, 1);
		fail.MonstersKilledText = O("MonstersKilledText", nijeProsao, -2, 1);
		fail.mogaDugmici = Highlights(nijeProsao, 4);
		Button("LevelsDugme", nijeProsao, -3, -3);
		Button("RestartDugme", nijeProsao, 3, -3);
		// The store buttons form a lower row at y -6, beneath the levels and restart row at -3.
		Button("GooglePlay", nijeProsao, -3, -6);
		Button("AppStore", nijeProsao, 3, -6);

		ProsaoNivoEkran passed = prosao.AddComponent<ProsaoNivoEkran>();
		passed.ZvukGame = zvuk;
		passed.ContinueDugme = Button("ContinueDugme", prosao, 6, -3);
		Button("RestartDugme", prosao, 0, -3);
		Button("LevelsDugme", prosao, -6, -3);
		Button("GooglePlay1", prosao, -3, -6);
		Button("AppStore1", prosao, 3, -6);
		passed.Brus = Hidden(O("BrusSlika", prosao, -8, 0));
		passed.Stiven = Hidden(O("StivenSlika", prosao, -8, 0));
		passed.Kapa1 = O("Kapa1", passed.Brus);
		passed.Kapa2 = O("Kapa2", passed.Stiven);
		passed.NaslovText = Text("NaslovText", prosao, "", 0, 7);
		passed.ScoreText = Text("ScoreText", prosao, "", 0, 4);
		passed.mogaDugmici = Highlights(prosao, 5);
		passed.EkranDaJeOtkljucanStiven = stivenNotice;
		OtkljucanStiven stiven = stivenNotice.AddComponent<OtkljucanStiven>();
		stiven.ProsaoNivoEkran = prosao;
		stiven.ZvukGame = zvuk;
		Button("xDugmeStiven", stivenNotice, 8, 5);

		// The high-score screen carries two components: one holds the score and links, the other
		// holds the continue and Facebook buttons.
		HighscoreEkran high = highscore.AddComponent<HighscoreEkran>();
		RewardEkranZaSvakiSlucaj nagrada = highscore.AddComponent<RewardEkranZaSvakiSlucaj>();
		nagrada.ContinueDugme = Button("ContinueDugme", highscore, 4, -3);
		Button("xDugme", highscore, 8, 5);
		nagrada.FacebookDugme = Button("FacebookDugme", highscore, -4, -3);
		high.Score = Text("Score", highscore, "", 0, 2);
		high.ZvukGame = zvuk;
		high.Brus = brusCeo;
		high.MonsteriSvi = monsteri;
		// This reuses the tweet screen created for the death script, so it must come after that
		// assignment.
		high.TweetEkran = u.TweetEkran;
		high.LikeEkran = like;
		high.RateEkran = rate;
		high.ProsaoLevelEkran = prosao;
		high.NijeProsaoEkran = nijeProsao;
		high.mogaDugmici = Highlights(highscore, 2);

		FacebookLike lajk = like.AddComponent<FacebookLike>();
		lajk.ZvukGame = zvuk;
		lajk.NijeProsaoEkran = nijeProsao;
		lajk.ProsaoEkran = prosao;
		Button("LikeDugme", like, 0, -3);
		Button("NoTnxDugme", like, -6, -3);
		Button("xDugme", like, 8, 5);
		RateEkran ocena = rate.AddComponent<RateEkran>();
		ocena.ZvukGame = zvuk;
		ocena.NijeProsaoEkran = nijeProsao;
		ocena.ProsaoEkran = prosao;
		Button("RateDugme", rate, 0, -3);
		Button("NoTnxDugme", rate, -6, -3);
		Button("xDugme", rate, 8, 5);

		// False marks this as the level scene, while the menu scene sets it true.
		komunikacija.PrvaScena = false;
		komunikacija.UmreoEkran = umreo;
		komunikacija.SettingsEkran = pause.Settings;

		// Small effects: particles and Arabic texts
		testParticli particli = O("Particli").AddComponent<testParticli>();
		particli.par1 = O("Particle1", particli.gameObject).AddComponent<ParticleSystem>();
		particli.par2 = O("Particle2", particli.gameObject).AddComponent<ParticleSystem>();
		// One string feeds three text paths, each on its own object at y -9: a TextMesh fixer, a
		// GUIText fixer and an example script.
		const string arapski = "مرحبا بكم في المستوى 1";
		GameObject tekst3d = O("ArapskiTekst", null, 0, -9);
		tekst3d.AddComponent<TextMesh>();
		tekst3d.AddComponent<Fix3dTextCS>().text = arapski;
		GameObject guiTekst = O("ArapskiGUITekst", null, 0, -9);
		guiTekst.AddComponent<GUIText>();
		guiTekst.AddComponent<FixGUITextCS>().text = arapski;
		GameObject primer = O("ArapskiPrimer", null, 0, -9);
		primer.AddComponent<GUIText>();
		primer.AddComponent<SetArabicTextExample>().text = arapski;
	}
}
