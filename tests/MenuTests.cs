// Scene 2, PrvaScena: menu start, main menu, level and character select, Steven's unlock offer,
// start screen, settings, languages, credits, lives, platform answers, sign-in and dialogs.
using System;
using System.Linq;
using System.Threading;
using ArabicSupport;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the menu scene through the test base's helpers. Each test seeds PlayerPrefs, opens scene
/// 2, or scene 3 for the preloader, and replays clicks, keys, drags, waits, pauses and platform
/// messages through Run. It then checks which objects are shown, their texts and colors, the stored
/// prefs and the printed platform lines. OpenAt prepares a later launch so that
/// GlavnaPrviMeni.UcitajSta decides the opening screen. The lives tests compare StoreTime values
/// with the real clock, so some of them first wait for a safe point within a second or minute.
/// </summary>
public class MenuTests : IgraTest
{
	/// <summary>
	/// Reads the stored life count straight from PlayerPrefs. GetInt gives 0 for a missing key, so
	/// tests either set BrojZivota or open the scene first.
	/// </summary>
	static int Lives { get { return PlayerPrefs.GetInt("BrojZivota"); } }

	/// <summary>The menus on a later launch, opening the screen that UcitajSta names.</summary>
	static void OpenAt(int ucitajSta)
	{
		// Seeds the launch counter only when it is absent, so a count left by an earlier open in
		// the same test is kept and the open counts as a later launch.
		if (!PlayerPrefs.HasKey("PaljenjePoRedu")) PlayerPrefs.SetInt("PaljenjePoRedu", 1);
		// Static, so it must be set before Open for the scene to read it on start. Value 2 opens
		// DrugiEkran (level select) and 3 opens Ekran4 (start screen), as the first test shows.
		GlavnaPrviMeni.UcitajSta = ucitajSta;
		Open(2);
	}

	[Fact]
	public void MenuStartSetsDefaultsCountsLaunchesAndOpensTheScreenThatUcitajStaNames()
	{
		// On empty prefs the first open stores the defaults: Music 1, Vibration 0 and launch
		// counter 1. It shows PrviEkran.
		Open(2);
		Assert.True(Shown("PrviEkran"));
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.Equal(0, PlayerPrefs.GetInt("Vibration"));
		Assert.Equal(1, PlayerPrefs.GetInt("PaljenjePoRedu"));

		Relaunch();
		PlayerPrefs.SetInt("UpaliReklame", 1);
		Open(2);
		// The start ad line is printed after a short delay, so the test waits before checking that
		// it appeared and that UpaliReklame moved from 1 to 2.
		Run("wait 0.1");
		Assert.Equal(2, PlayerPrefs.GetInt("PaljenjePoRedu"));
		Assert.True(Printed("Platforma: Reklame napocetku"));
		Assert.Equal(2, PlayerPrefs.GetInt("UpaliReklame"));
		OpenAt(2);
		Assert.True(Shown("DrugiEkran"));
		OpenAt(3);
		Assert.True(Shown("Ekran4"));
	}

	[Fact]
	public void MainMenuOpensItsScreensAndLinksByTapAndKeys()
	{
		Open(2);
		Assert.Equal("5", Text("ZivotiSrce"));
		// From the main menu, DownArrow then Return triggers the MoreApps call, the same one the
		// MoreGames button makes.
		Run("key DownArrow", "key Return");
		Assert.True(Printed("Platforma: MoreApps"));
		Run("click AppStore", "click MoreGames", "click Settings");
		Assert.True(Printed("OpenURL https://itunes.apple.com/us/app/sample-app/id000000000?mt=8"));
		// Exactly two MoreApps lines: one from the keyboard Return and one from the MoreGames
		// click.
		Assert.Equal(2, Engine.Lines.Count(l => l.Contains("Platforma: MoreApps")));
		Assert.True(Shown("SettingsEkran"));
		Run("key Escape", "click Credits");
		Assert.False(Shown("SettingsEkran"));
		Assert.True(Shown("CreditsEkran"));
		// Escape closes credits, DownArrow then UpArrow brings the focus back to the play entry,
		// and Return opens level select.
		Run("key Escape", "key DownArrow", "key UpArrow", "key Return");
		Assert.True(Shown("DrugiEkran"));
		Assert.False(Printed("Quit"));
		// The first Escape leaves level select for PrviEkran; only the second Escape, on the main
		// menu itself, quits.
		Run("key Escape", "key Escape");
		Assert.True(Shown("PrviEkran"));
		Assert.True(Printed("Quit"));
	}

	[Fact]
	public void LevelSelectDimsLockedLevelsChecksPassedOnesAndOpensCharacterSelectOnlyForUnlockedOnes()
	{
		PlayerPrefs.SetInt("OtkljucanoDo", 2);
		PlayerPrefs.SetInt("highscoreNivo1", 300);
		OpenAt(2);
		// With OtkljucanoDo 2, level 3 still has a full red channel while level 4 is at 0.2.
		// Levels up to one past the stored value are lit. Check1 shows because level 1 has a
		// stored high score.
		Assert.Equal(1f, Get<Renderer>("Level3").material.color.r);
		Assert.Equal(0.2f, Get<Renderer>("Level4").material.color.r);
		Assert.True(Shown("Check1"));
		Assert.False(Shown("Check2"));
		// A locked level plays SoundHolder clip 2 and leaves the screen unchanged. An unlocked one
		// stores nivo and opens TreciEkran.
		Run("click Level5");
		Assert.True(Get<ZvuciPrviMeni>("SoundHolder").ZvuciSvi[2].isPlaying);
		Assert.True(Shown("DrugiEkran"));
		Run("click Level2");
		Assert.Equal(2, PlayerPrefs.GetInt("nivo"));
		Assert.True(Shown("TreciEkran"));
	}

	[Fact]
	public void LevelSelectStartsOnThePageOfTheHighestLevelAndChangesPageByDragAndArrows()
	{
		PlayerPrefs.SetInt("OtkljucanoDo", 7);
		OpenAt(2);
		Transform levels = Find("Levels").transform;
		// With OtkljucanoDo 7, the highest playable level is 8 and sits on the second page, so
		// Levels opens shifted by one page width of 24 units.
		Assert.Equal(-24f, levels.position.x);
		Assert.Equal(new Vector3(0.5f, 0.5f, 1), Find("TackicaLevo").transform.localScale);
		// A rightward drag of 10 flips back to the first page once the glide settles within the
		// wait.
		Run("drag Level8 10 0", "wait 3");
		Assert.Equal(0f, levels.position.x);
		Assert.True(Shown("DrugiEkran"));
		// Two lefts then one right, followed by a wait, end on the second page again; Return then
		// picks level 7.
		Run("key LeftArrow", "key LeftArrow", "key RightArrow", "wait 3");
		Assert.Equal(-24f, levels.position.x);
		Run("key Return");
		Assert.Equal(7, PlayerPrefs.GetInt("nivo"));
	}

	/// <summary>The index of the one highlight shown on the open screen.</summary>
	static int Focus()
	{
		// Single throws when no highlight, or more than one, is shown among Moga0 to Moga12, so
		// each call also checks that exactly one is lit.
		return Enumerable.Range(0, 13).Single(i => Shown("Moga" + i));
	}

	[Fact]
	public void MainMenuAndLevelSelectKeyboardGrids()
	{
		Open(2);
		Run("key RightArrow");
		Assert.Equal(0, Focus());
		// Down then three rights reach 5. Five lefts from 5 stop at 1 instead of wrapping, and Up
		// from that row returns to 0.
		Run("key DownArrow", "key RightArrow", "key RightArrow", "key RightArrow");
		Assert.Equal(5, Focus());
		for (int i = 0; i < 5; i++) Run("key LeftArrow");
		Assert.Equal(1, Focus());
		Run("key UpArrow");
		Assert.Equal(0, Focus());

		OpenAt(2);
		// In level select, two downs go from 0 to 4. After one down, six rights stop at 7, two
		// downs reach 10, and seven rights from 7 stop at 12. Return on 12 keeps DrugiEkran, as a
		// locked level does.
		Run("key DownArrow", "key DownArrow");
		Assert.Equal(4, Focus());
		Run("key UpArrow", "key UpArrow");
		Assert.Equal(0, Focus());
		Run("key DownArrow");
		for (int i = 0; i < 6; i++) Run("key RightArrow");
		Assert.Equal(7, Focus());
		Run("key DownArrow", "key DownArrow");
		Assert.Equal(10, Focus());
		Run("key UpArrow", "key UpArrow");
		Assert.Equal(7, Focus());
		for (int i = 0; i < 7; i++) Run("key RightArrow");
		Assert.Equal(12, Focus());
		Run("key Return");
		Assert.True(Shown("DrugiEkran"));
	}

	[Fact]
	public void CharacterSelectStoresBruceAndOffersTheLockedSteven()
	{
		OpenAt(2);
		// Without a purchase, StivenDugme opens the unlock offer. Closing it with xDugme and
		// choosing BrusDugme stores Karakter 1 and opens Ekran4.
		Run("click Level1", "click StivenDugme");
		Assert.True(Shown("EkranZaOtkljucavanjeStivena"));
		Run("click xDugme", "click BrusDugme");
		Assert.Equal(1, PlayerPrefs.GetInt("Karakter"));
		Assert.True(Shown("Ekran4"));
	}

	[Fact]
	public void BoughtStevenIsFreeAfterARestart()
	{
		// The purchase is kept as a PlayerPrefs string, so with it set StivenDugme stores Karakter
		// 2 directly.
		PlayerPrefs.SetString("StivenKupljen", "otkljucan");
		OpenAt(2);
		Run("click Level1", "click StivenDugme");
		Assert.Equal(2, PlayerPrefs.GetInt("Karakter"));
		Assert.True(Shown("Ekran4"));
	}

	[Fact]
	public void UnpaidPurchaseLeavesStevenLockedAndEscapeGoesBack()
	{
		OpenAt(2);
		// Platforma.Placeno is not set here, so the purchase reports unpaid. The offer stays open
		// and no StivenKupljen key is written.
		Run("click Level1", "click StivenDugme", "click UnlockNowDugme");
		Assert.True(Printed("Platforma: purchase KupiStivena not paid"));
		Assert.True(Shown("EkranZaOtkljucavanjeStivena"));
		// Escape closes only the offer, so pressing the button again reopens it.
		Run("key Escape", "click StivenDugme");
		Assert.True(Shown("EkranZaOtkljucavanjeStivena"));
		Assert.False(PlayerPrefs.HasKey("StivenKupljen"));
	}

	[Fact]
	public void PaidPurchaseShowsTheUnlockedNoticeAndFreesSteven()
	{
		// Set before opening so the purchase call reports success.
		Platforma.Placeno = true;
		OpenAt(2);
		Run("click Level1", "click StivenDugme", "click UnlockNowDugme");
		Assert.True(Shown("EkranZaOtkljucanogStivena"));
		Run("click OKEkranZaStivenaUnlocked");
		Assert.True(Shown("OtkljucanoTekst"));
		Run("click StivenDugme");
		Assert.Equal(2, PlayerPrefs.GetInt("Karakter"));
	}

	[Fact]
	public void StartScreenShowsLevelAndBoostersThenLoadsThePreloaderAfterASecond()
	{
		// Boosters and lives are not seeded, so the labels show the stored defaults of 5. The
		// preloader load is logged between 0.9 and 1.1 seconds after opening.
		PlayerPrefs.SetInt("nivo", 3);
		OpenAt(3);
		Ekran4 e4 = Get<Ekran4>("Ekran4");
		Assert.Equal("Level 3", e4.NivoTekst.text);
		Assert.Equal("5", e4.TextBooster3.text);
		Assert.True(Shown("Vrata"));
		Run("wait 0.9");
		Assert.Equal("PrvaScena", Scene);
		Run("wait 0.2");
		Assert.True(Printed("Loading scene PreloaderScena"));
	}

	[Fact]
	public void ANewDayShowsTheRewardScreenWithOneMoreBooster()
	{
		PlayerPrefs.SetInt("nagradnibooster", 1);
		for (int i = 1; i <= 3; i++) PlayerPrefs.SetInt("booster" + i, 5);
		// A stored booster year before the current one is enough to count as a new day.
		PlayerPrefs.SetInt("godinabooster", DateTime.Now.Year - 1);
		OpenAt(3);
		Assert.True(Shown("NagradniEkranZaBoostere"));
		// Three boosters at 5 sum to 15, and the reward adds one more, giving 16.
		Assert.Equal(16, Enumerable.Range(1, 3).Sum(i => PlayerPrefs.GetInt("booster" + i)));
		Run("click OKEkranNagradniBooster");
		Assert.False(Shown("NagradniEkranZaBoostere"));
		// Closing the reward screen moves Ekran4 back to the origin.
		Assert.Equal(Vector3.zero, Find("Ekran4").transform.position);
	}

	[Fact]
	public void SettingsSwitchAndSaveMusicAndSoundsAndSaveTheNotificationChoiceOnClose()
	{
		Open(2);
		// Each toggle flips its pref to 0 and mutes at once: background music for Music,
		// SoundHolder clip 1 for Sounds. A second Music click restores volume 1.
		Run("click Settings", "click Music", "click Sounds");
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Assert.Equal(0f, Get<AudioSource>("PozadinskaMuzika").volume);
		Assert.Equal(0, PlayerPrefs.GetInt("Sounds"));
		Assert.Equal(0f, Get<ZvuciPrviMeni>("SoundHolder").ZvuciSvi[1].volume);
		Run("click Music", "click BackDugme");
		Assert.Equal(1f, Get<AudioSource>("PozadinskaMuzika").volume);
		Assert.False(Shown("SettingsEkran"));
		// Leaving settings through BackDugme stores the notification choice and sends
		// UkljuciNotifikacije to the platform.
		Assert.Equal("on", PlayerPrefs.GetString("notification"));
		Assert.True(Printed("Platforma: UkljuciNotifikacije"));
		Run("click Settings", "click Language");
		Assert.True(Shown("JeziciEkran"));
	}

	[Fact]
	public void SettingsShowTheFlagOfTheChosenLanguage()
	{
		PlayerPrefs.SetString("SetovanJezik", "italijanski");
		Open(2);
		Run("click Settings");
		// The chosen language picks the flag texture; italijanski uses texture 11, the same number
		// as its Zastavica11 button.
		Assert.Equal("11", Get<Renderer>("Zastava").material.mainTexture.name);
	}

	[Fact]
	public void PickingALanguageStoresItReloadsTheTextsAndPutsItsWordForLevelInLevelTekst()
	{
		Open(2);
		// In the language grid, one RightArrow then Return selects francuski.
		Run("click Settings", "click Language", "key RightArrow", "key Return");
		Assert.Equal("francuski", PlayerPrefs.GetString("SetovanJezik"));
		Run("click Language", "click Zastavica11");
		Assert.Equal("italijanski", PlayerPrefs.GetString("SetovanJezik"));
		// Choosing a flag stores the language and its word for level, reloads both text sets,
		// shows the new flag and closes the language screen.
		Assert.Equal("Livello", PlayerPrefs.GetString("LevelTekst"));
		Assert.Equal("Accedi con Facebook", Text("Tekst0"));
		Assert.Equal("Accedi con Facebook", Text("TekstDruga0"));
		Assert.Equal("11", Get<Renderer>("Zastava").material.mainTexture.name);
		Assert.False(Shown("JeziciEkran"));
	}

	[Fact]
	public void TextsFollowTheChosenLanguageThenTheSystemOneThenEnglish()
	{
		// Precedence: SetovanJezik over JezikIzSistemaJe over the English default, checked by
		// reopening after each pref is set.
		Open(2);
		Assert.Equal("Log in with Facebook", Text("Tekst0"));
		PlayerPrefs.SetString("JezikIzSistemaJe", "nemacki");
		Open(2);
		Assert.Equal("Mit Facebook anmelden", Text("Tekst0"));
		PlayerPrefs.SetString("SetovanJezik", "spanski");
		Open(2);
		Assert.Equal("Iniciar sesión con Facebook", Text("Tekst0"));
	}

	[Fact]
	public void ArabicTextsAreReshapedAndTheSignInLabelsReversed()
	{
		// Zastavica7 selects the language whose screen texts pass through ArabicFixer.Fix. The
		// stored sign-in and level words are only reversed character by character.
		const string signIn = "تسجيل الدخول عبر جوجل", level = "المستوى";
		Open(2);
		Run("click Settings", "click Language", "click Zastavica7");
		Assert.Equal(ArabicFixer.Fix("تسجيل الدخول عبر فيسبوك"), Text("Tekst0"));
		Assert.Equal(ArabicFixer.Fix("تسجيل الدخول عبر فيسبوك"), Text("TekstDruga0"));
		Assert.Equal(new string(signIn.Reverse().ToArray()), PlayerPrefs.GetString("GoogleTekstSignIn"));
		Assert.Equal(new string(level.Reverse().ToArray()), PlayerPrefs.GetString("LevelTekst"));
		// That language also switches the text font to ariel, and Zastavica8 switches it to
		// tajlandski.
		Assert.Equal("ariel", Get<TextMesh>("Tekst0").font.name);
		Run("click Language", "click Zastavica8");
		Assert.Equal("tajlandski", Get<TextMesh>("Tekst0").font.name);
	}

	[Fact]
	public void CreditsScrollFollowADragGlideAndReturnOnBack()
	{
		Open(2);
		Run("click Credits");
		Transform tekstovi = Find("Tekstovi").transform;
		float start = tekstovi.localPosition.y;
		Run("wait 1");
		// Credits scroll upward on their own, and MonsteriInterfejs stays hidden while they are
		// open.
		Assert.True(tekstovi.localPosition.y > start);
		Assert.False(Shown("MonsteriInterfejs"));
		float before = tekstovi.localPosition.y;
		Run("drag CreditsEkran 0 8");
		// An upward drag of 8 moves the texts at least 8. The glide then carries them at least 5
		// further within 0.6 seconds.
		Assert.True(tekstovi.localPosition.y >= before + 8);
		Run("wait 0.6");
		Assert.True(tekstovi.localPosition.y >= before + 13);
		// A position far past the end wraps the scroll back below zero on the next frames.
		tekstovi.localPosition = new Vector3(0, 500, 0);
		Run("wait 0.1");
		Assert.True(tekstovi.localPosition.y < 0);
		Run("click BackDugme");
		// Back returns to PrviEkran and brings MonsteriInterfejs back.
		Assert.True(Shown("PrviEkran"));
		Assert.True(Shown("MonsteriInterfejs"));
	}

	[Fact]
	public void AtZeroLivesALifeComesBackOnceTheStoredTimeHasPassed()
	{
		PlayerPrefs.SetInt("BrojZivota", 0);
		StoreTime(DateTime.Now.AddSeconds(-30));
		Open(2);
		// At 0 lives, a stored time that has passed gives one life back on open.
		Assert.Equal(1, Lives);
		Assert.Equal("1", Text("ZivotiSrce"));
	}

	[Fact]
	public void LivesComeBackOnePerTwentyMinutesUpToFive()
	{
		PlayerPrefs.SetInt("BrojZivota", 0);
		StoreTime(DateTime.Now.AddMinutes(-45));
		Open(2);
		// Trace: 45 minutes ago gives one life at the stored moment plus two for the 20-minute
		// steps after it, so 3. Three hours would give 10 and is capped at 5.
		Assert.Equal(3, Lives);
		PlayerPrefs.SetInt("BrojZivota", 0);
		StoreTime(DateTime.Now.AddHours(-3));
		Open(2);
		Assert.Equal(5, Lives);
	}

	[Fact]
	public void BeforeTheStoredTimeACountdownRunsAndTheStartScreenWaits()
	{
		PlayerPrefs.SetInt("nivo", 1);
		PlayerPrefs.SetInt("BrojZivota", 0);
		// The stored time has whole seconds: start early in a second, so the count does not cross one.
		if (DateTime.Now.Millisecond > 500) Thread.Sleep(1000 - DateTime.Now.Millisecond);
		StoreTime(DateTime.Now.AddSeconds(30));
		OpenAt(3);
		Run("wait 2.5");
		// Thirty seconds ahead: after 2.5 seconds the label reads 00:28, no life is granted and
		// the scene stays put.
		Assert.Equal("00:28", Text("KolikoOstalo"));
		Assert.Equal(0, Lives);
		Assert.Equal("PrvaScena", Scene);
		Run("wait 1");
		// On resume: a time later in this same minute is still ahead, one half a minute ago has passed.
		DateTime now = DateTime.Now;
		// Sleeping moves the clock away from a minute's edge, so the second-59 mark of this minute
		// is still ahead.
		if (now.Second < 2 || now.Second > 56) { Thread.Sleep(4000); now = DateTime.Now; }
		StoreTime(new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 59));
		// Pause triggers the resume check against the stored time; a future time grants nothing
		// and a past one grants a life.
		Run("pause");
		Assert.Equal(0, Lives);
		StoreTime(DateTime.Now.AddSeconds(-30));
		Run("pause");
		Assert.Equal(1, Lives);
		// With a life back, the test leaves the countdown, picks BrusDugme, and the preloader
		// loads about a second later.
		Run("key Escape", "wait 0.1", "click BrusDugme", "wait 1.1");
		Assert.True(Printed("Loading scene PreloaderScena"));
	}

	[Fact]
	public void PlatformAnswersGrantLivesAndBoostersAndSetLanguageSignInAndMusic()
	{
		OpenAt(3);
		// Each purchase answer adds one to the stored count, taking 5 to 6. Ekran4's labels are
		// refreshed.
		Run("send Komunikacija KupioZivotV x", "send Komunikacija KupioB1V x");
		Assert.Equal(6, Lives);
		Assert.Equal("6", Get<Ekran4>("Ekran4").ZivotiSrce.text);
		Assert.Equal("6", Get<Ekran4>("Ekran4").TextBooster1.text);
		// OtkljucaoSveNivoe sets OtkljucanoDo to 11.
		Run("send Komunikacija JezikIzSistemaJe francuski", "send Komunikacija UlogovaoSeNaGoogle x", "send Komunikacija OtkljucaoSveNivoe");
		Assert.Equal("francuski", PlayerPrefs.GetString("JezikIzSistemaJe"));
		Assert.True(PlayerPrefs.HasKey("GoogleLogovan"));
		Assert.Equal(11, PlayerPrefs.GetInt("OtkljucanoDo"));
		Run("send Komunikacija UtisajMuzikuZaVideo x");
		Assert.Equal(0f, Get<AudioSource>("PozadinskaMuzika").volume);
		// VratiVolumeMuzike restores the volume muted for the video, Online with ne clears the
		// online field, and VunglaNemaOglase shows the no-video notice.
		Run("send Komunikacija VratiVolumeMuzike x", "send Komunikacija Online ne", "send Komunikacija VunglaNemaOglase x");
		Assert.Equal(1f, Get<AudioSource>("PozadinskaMuzika").volume);
		Assert.False(Field<bool>(Get<Komunikacija>("Komunikacija"), "online"));
		Assert.True(Shown("EkranNemaVideoOglasa"));
	}

	[Fact]
	public void ResumeCallsAreTakenOnceASecond()
	{
		Open(2);
		Komunikacija k = Get<Komunikacija>("Komunikacija");
		// After a resume call, jednom stays false for about a second. The test name ties this to
		// taking only one resume call per second.
		Run("send Komunikacija VracaSeUAktivnost x");
		Assert.False(Field<bool>(k, "jednom"));
		Run("wait 1.1");
		Assert.True(Field<bool>(k, "jednom"));
	}

	[Fact]
	public void CloudRestoreOfSixLevelsShowsThemUnlockedOnTheSecondPageWithTheSixthPulsing()
	{
		OpenAt(2);
		// The restored value is stored and the list jumps to the second page. Level 7, the next
		// playable level, pulses, and the colors are refreshed from the new value.
		Run("send Komunikacija CloudSaveVraca 6");
		Assert.Equal(6, PlayerPrefs.GetInt("OtkljucanoDo"));
		Assert.Equal(-24f, Find("Levels").transform.position.x);
		Assert.True(Get<Animation>("Level7").IsPlaying("playpulse"));
		// The levels dimmed when the screen opened are shown unlocked now.
		Assert.Equal(1f, Get<Renderer>("Level7").material.color.r);
		Assert.Equal(0.2f, Get<Renderer>("Level8").material.color.r);
		// A value past the last level stands for the last level.
		Run("send Komunikacija CloudSaveVraca 14");
		Assert.True(Get<Animation>("Level12").IsPlaying("playpulse"));
	}

	[Fact]
	public void LogInOnTheSignInScreensSignsInAndReturnsToTheMainMenu()
	{
		Open(2);
		// Root activates an inactive root object so that its button can be clicked.
		Root("FacebookEkran").SetActive(true);
		Run("click LogInDugme");
		Assert.False(Shown("FacebookEkran"));
		Assert.True(Shown("PrviEkran"));
		Root("GoogleEkran").SetActive(true);
		Run("click LogInDugme");
		Assert.False(Shown("GoogleEkran"));
		Run("click Settings");
		Settings settings = Get<Settings>("SettingsEkran");
		// After both sign-ins, the settings labels switch to the sign-out wording.
		Assert.Equal("Log out of Facebook", settings.facebookTekst.text);
		Assert.Equal("Sign out of Google", settings.googleTekst.text);
		Run("key Escape");
		Root("LeaderBoardEkran").SetActive(true);
		Run("click BackDugme");
		Assert.False(Shown("LeaderBoardEkran"));
		Assert.True(Shown("PrviEkran"));
	}

	[Fact]
	public void AskingForAVideoWithoutOneEndsOnTheNoVideoNoticeThatClosesAfterFiveSeconds()
	{
		Open(2);
		Root("EkranGledajVideoDaDobijesZivot").SetActive(true);
		// With no rewarded video available, the offer closes and the no-video notice replaces it.
		Run("click OKEkranGledajVideoDaDobijesZivot");
		Assert.True(Printed("Platforma: no rewarded video"));
		Assert.False(Shown("EkranGledajVideoDaDobijesZivot"));
		Assert.True(Shown("EkranNemaVideoOglasa"));
		Run("wait 5.1");
		Assert.False(Shown("EkranNemaVideoOglasa"));
	}

	[Fact]
	public void OfflineNoLivesBuyAndTutorialDialogsCloseAndAsk()
	{
		Open(2);
		Root("EkranNijeOnline").SetActive(true);
		// Escape on the offline dialog only closes it and does not quit.
		Run("key Escape");
		Assert.False(Shown("EkranNijeOnline"));
		Assert.False(Printed("Quit"));
		Root("EkranBuyFullGame").SetActive(true);
		Assert.True(Get<Animation>("DugmeBuyFullGame").IsPlaying("playpulse"));
		// The close button is placed 1.75 units right of the screen's left edge; the last argument
		// is the decimal precision.
		Assert.Equal(Camera.main.ScreenToWorldPoint(Vector3.zero).x + 1.75f, Find("DugmeIksic").transform.localPosition.x, 3);
		Find("PrviEkran").SetActive(false);
		Root("EkranTutorijalVebPlejer").SetActive(true);
		Run("click IksicTutorijal");
		Assert.True(Shown("PrviEkran"));
		Assert.False(Shown("EkranTutorijalVebPlejer"));

		PlayerPrefs.SetInt("BrojZivota", 0);
		// At 0 lives with the refill 5 minutes ahead, opening the start screen shows
		// NoMoreLivesEkran with GetMoreDugme hidden.
		StoreTime(DateTime.Now.AddMinutes(5));
		OpenAt(3);
		Assert.True(Shown("NoMoreLivesEkran"));
		Assert.False(Shown("GetMoreDugme"));
		// AskFriends sends its platform call, and xDugme closes the dialog back to TreciEkran.
		Run("click AskFriendsDugme", "click xDugme", "wait 0.1");
		Assert.True(Printed("Platforma: AskFriends"));
		Assert.False(Shown("NoMoreLivesEkran"));
		Assert.True(Shown("TreciEkran"));
	}

	[Fact]
	public void MenuDecorationsWalkTheMonstersSetAtlasTilesAndFollowTheSoundSettings()
	{
		PlayerPrefs.SetInt("Music", 0);
		Open(2);
		AudioSource muzika = Get<AudioSource>("PozadinskaMuzika");
		// With Music at 0 the background track still plays, only muted.
		Assert.Equal(0f, muzika.volume);
		Assert.True(muzika.isPlaying);
		float x = Find("Jaje").transform.position.x;
		Run("wait 1");
		// Jaje walks left on its own.
		Assert.True(Find("Jaje").transform.position.x < x);
		// LogoIgre ends with four UV coordinates, and no AtlasZaLogoe component remains on it
		// after start.
		Assert.Equal(4, Get<MeshFilter>("LogoIgre").mesh.uv.Length);
		Assert.Null(Get<AtlasZaLogoe>("LogoIgre"));
		Run("click Credits");
		Assert.True(Get<ZvuciPrviMeni>("SoundHolder").ZvuciSvi[1].isPlaying);
	}

	[Fact]
	public void PreloaderKeepsItselfAndLoadsTheLevel()
	{
		// Opening scene 3 loads Glavna2 while PreloaderScena stays shown.
		Open(3);
		Assert.Equal("Glavna2", Scene);
		Assert.True(Shown("PreloaderScena"));
	}
}
