/*
 * Drives the main menu scene through the Game harness: the constructor loads scene 0 and runs one
 * frame, then each test clicks screen points or presses keys and checks PlayerPrefs, menu audio,
 * time scale and what was drawn. PlayerPrefs are checked straight after a click, while most draw
 * and audio checks first advance a frame.
 */
using UnityEngine;
using Xunit;

/// <summary>Main menu jobs 1-6, scene 0 as the host builds it, clicked where MainMenu draws its buttons.</summary>
public class MenuTests : Game
{
	public MenuTests()
	{
		PlayerLoop.Load(0);
		Frames(1);
	}

	/// <summary>
	/// Looked up on each use rather than cached, since a test can reload the scene and replace the
	/// MainMenu object.
	/// </summary>
	MainMenu Menu => GameObject.Find("MainMenu").GetComponent<MainMenu>();

	[Fact]
	public void OpensWithSoundAndMusicOnAndMusicPlaying()
	{
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.True(Menu.audio.isPlaying);
		foreach (string part in new[] { "texture texTitle", "button \"\" style 7", "button \"\" style 8", "button \"\" style 10", "button \"\" style 13", "button \"\" style 12", "button \"\" style 15" })
			Assert.True(Drawn(part), part);
	}

	[Fact]
	public void StoredSettingsSurviveAndAnyOtherValueBecomesTrue()
	{
		PlayerPrefs.SetString("MusicOn", "False");
		// "off" is neither "True" nor "False", so startup resets it to "True" while the stored
		// "False" for music is kept.
		PlayerPrefs.SetString("SoundOn", "off");
		// Reloads after writing the prefs so the menu's startup reads the new values.
		PlayerLoop.Load(0);
		Frames(1);
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.False(Menu.audio.isPlaying);
		Assert.True(Drawn("button \"\" style 11"));
	}

	[Fact]
	public void PlayLoadsTheGameWithAProgressBar()
	{
		Click(1060, 575);
		Frames(1);
		Assert.True(Drawn("texture fullProgressBar"));
		// While the level loads, only the progress bar shows and no button is drawn.
		Assert.False(Drawn("button"));
		Assert.Equal("badter", Application.loadedLevelName);
		Frames(1);
		// The twelve Enemy objects are counted only after one more frame in the loaded level.
		Assert.Equal(12, GameObject.FindGameObjectsWithTag("Enemy").Length);
	}

	[Fact]
	public void SoundAndMusicTogglesFlipTheirSetting()
	{
		Click(230, 568);
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Frames(1);
		Assert.True(Drawn("button \"\" style 9"));
		Click(230, 568);
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));

		Click(100, 568);
		Frames(1);
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.False(Menu.audio.isPlaying);
		// Turning music off also sets the listener volume to 0, and turning it back on restores 1.
		Assert.Equal(0, AudioListener.volume);
		Click(100, 568);
		Frames(1);
		Assert.True(Menu.audio.isPlaying);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void MoreGamesOpensTheStoreAndShareSharesTitleAndAddress()
	{
		Click(180, 285);
		Assert.Contains("[url] https://play.google.com/store/apps/developer?id=examplestudio", Out);
		Click(180, 380);
		Assert.Contains("[share] Front Line Dubai Zombies https://play.google.com/store/apps/details?id=com.example.frontline.zombies", Out);
	}

	[Fact]
	public void HelpOpensAndClosesByTapOrEscape()
	{
		Click(180, 470);
		Assert.True(Drawn("texture helpScreen"));
		Click(900, 100);
		Frames(1);
		Assert.False(Drawn("texture helpScreen"));
		Assert.True(Drawn("button \"\" style 15"));

		Click(180, 470);
		// Escape closes help and does not open the quit dialog.
		Key(KeyCode.Escape);
		Frames(1);
		Assert.False(Drawn("texture helpScreen"));
		Assert.False(Drawn("texture DialogueQuit"));
	}

	[Fact]
	public void EscapeOpensTheQuitDialogNoClosesItYesQuits()
	{
		Key(KeyCode.Escape);
		Assert.True(Drawn("texture DialogueQuit"));
		// The open quit dialog pauses the game with time scale 0.
		Assert.Equal(0, Time.timeScale);
		Click(780, 393);
		Frames(1);
		Assert.False(Drawn("texture DialogueQuit"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(PlayerLoop.quit);

		Key(KeyCode.Escape);
		Click(537, 393);
		Assert.True(PlayerLoop.quit);
	}
}
