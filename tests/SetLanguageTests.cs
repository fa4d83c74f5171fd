/*
 * Loads the SetLanguage scene through Scenes and checks its one-line report. LANG picks the system
 * language, and each test starts with no saved PlayerPrefs file.
 */
using System;
using System.IO;
using Xunit;

// The engine's state is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SetLanguageTests
{
	public SetLanguageTests()
	{
		File.Delete("PlayerPrefs.txt");
	}

	[Fact]
	public void FirstStartTakesTheSystemLanguage()
	{
		Environment.SetEnvironmentVariable("LANG", "de_DE.UTF-8");
		Assert.Equal("language=de name=Deutsch talk=True label=English / Deutsch panel=False", Scenes.Load("SetLanguage")());
	}

	[Fact]
	public void UnknownSystemLanguageGivesEnglishAndShowsTheSettings()
	{
		// C names no listed language.
		Environment.SetEnvironmentVariable("LANG", "C");
		Assert.Equal("language=en name=English talk=True label=English / English panel=True", Scenes.Load("SetLanguage")());
	}

	[Fact]
	public void PickedOptionIsAppliedAndSavedAndTheNextStartRestoresIt()
	{
		Environment.SetEnvironmentVariable("LANG", "C");
		Func<string> report = Scenes.Load("SetLanguage");
		// Index 3 is the fourth option, Türkçe, and changing the value enables the script for this
		// frame.
		Scenes.Step("dropdown 3");
		Assert.Equal("language=tr name=Türkçe talk=True label=English ---> Türkçe panel=True", report());
		Assert.False(Scenes.setLanguage.enabled);

		// A new start begins with nothing chosen.
		SetLanguage.targetLanguage = SetLanguage.targetLanguageName = "";
		// Only the prefs file carries the choice into this second load.
		Assert.Equal("language=tr name=Türkçe talk=True label=English / Türkçe panel=False", Scenes.Load("SetLanguage")());
	}
}
