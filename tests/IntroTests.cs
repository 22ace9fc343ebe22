// Scene 0 (logo) and scene 1 (comic strip).
using ArabicSupport;
using UnityEngine;
using Xunit;

public class IntroTests : IgraTest
{
	[Fact]
	public void FirstLaunchPlaysTheIntroThenLaterLaunchesShowTheLogoAndOpenTheMenus()
	{
		Engine.Start(0);
		Run("wait 6");
		Assert.Equal("Logo", Scene);
		Run("wait 6");
		Assert.Equal("Strip", Scene);
		Assert.True(PlayerPrefs.HasKey("VecPaljeno"));

		Relaunch();
		Engine.Start(0);
		Run("wait 1", "click Y8Logo");
		Assert.True(Printed("OpenURL http://www.y8.com"));
		Run("wait 2.5");
		Assert.Equal("PrvaScena", Scene);
		Assert.True(Printed("Platforma: Reklame napocetku"));
		Assert.Equal(2, PlayerPrefs.GetInt("UpaliReklame"));
	}

	[Fact]
	public void StripPlaysEachPictureOnSpaceOrTapAndOpensTheMenusAfterTheLast()
	{
		Open(1);
		Animation slike = Get<Animation>("Slike");
		Run("key Space");
		Assert.True(slike.IsPlaying("Anim2"));
		Assert.False(Shown("Uputstvo"));
		Run("click Ostalo");
		Assert.True(slike.IsPlaying("Anim3"));
		for (int i = 4; i <= 8; i++) Run("key Space");
		Assert.True(slike.IsPlaying("Anim8"));
		Assert.Equal("Strip", Scene);
		Run("key Space");
		Assert.Equal("PrvaScena", Scene);
	}

	[Fact]
	public void StripSkipsByEscapeOrSkipButton()
	{
		Open(1);
		Run("key Escape");
		Assert.Equal("PrvaScena", Scene);
		Open(1);
		Run("click DugmeSkip");
		Assert.Equal("PrvaScena", Scene);
	}

	[Fact]
	public void StripTextsComeFromTheChosenLanguageAndArabicIsReshaped()
	{
		PlayerPrefs.SetString("SetovanJezik", "francuski");
		Open(1);
		Assert.Equal("Il était une fois", Text("Tekst0"));
		PlayerPrefs.SetString("SetovanJezik", "arapski");
		Open(1);
		Assert.Equal(ArabicFixer.Fix("كان يا ما كان"), Text("Tekst0"));
		Assert.NotEqual("كان يا ما كان", Text("Tekst0"));
	}
}
