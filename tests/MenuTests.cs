using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void SplashScreensLeadToTheMainMenu()
	{
		Game.Start();
		Game.Do("wait 4");
		Assert.Equal("intro_renrinex", Application.loadedLevelName);
		Game.Do("wait 1");
		Assert.Equal("intro_gadget", Application.loadedLevelName);
		Game.Do("wait 3");
		Assert.Equal("intro_gadget", Application.loadedLevelName);
		Game.Do("wait 1");
		Assert.Equal("intro", Application.loadedLevelName);
	}

	[Fact]
	public void AdObjectStaysAndTheMenuShowsAnInterstitialOncePerVisit()
	{
		Game.Start();
		GameObject admob = GameObject.Find("Admob");
		Game.Do("wait 10");
		Assert.Same(admob, GameObject.Find("Admob"));
		Assert.Equal(1, Game.Count("[ad] a banner shows at the Bottom"));
		Assert.Equal(1, Game.Count("[ad] the full-screen ad shows"));
		Game.Do("OPTION", "BACK");
		Assert.Equal(2, Game.Count("[ad] the full-screen ad shows"));
	}

	[Fact]
	public void MainMenuOpensEachScreenWithAClickUnlessSoundIsOff()
	{
		Game.Start();
		Game.Do("wait 10", "PLAY");
		Assert.Equal("select_level", Application.loadedLevelName);
		Game.Do("back", "SAVE/LOAD");
		Assert.Equal("save_load", Application.loadedLevelName);
		Game.Do("BACK", "OPTION");
		Assert.Equal("options", Application.loadedLevelName);
		Assert.Equal(5, Game.Count("[sound] click"));
		Game.Do("SOUND : ON", "BACK", "EXIT");
		Assert.True(Engine.quit);
		Assert.Equal(6, Game.Count("[sound] click"));
	}

	[Fact]
	public void OptionsToggleAreStoredAndMusicFollowsAtOnce()
	{
		string prefs = Path.GetTempFileName();
		Game.Start(prefs);
		Game.Do("wait 10", "OPTION");
		AudioSource music = GameObject.Find("Music").audio;
		Assert.True(music.isPlaying);
		Game.Do("MUSIC : ON");
		Assert.False(music.isPlaying);
		Game.Do("MUSIC : OFF");
		Assert.True(music.isPlaying);
		Game.Do("MUSIC : ON", "SOUND : ON", "SHARE : ON");
		Game.Start(prefs);
		Game.Do("wait 10", "OPTION");
		Assert.Equal(new[] { "MUSIC : OFF", "SOUND : OFF", "SHARE : OFF", "BACK" }, GUI.buttons);
		Assert.False(GameObject.Find("Music").audio.isPlaying);
		Game.Do("BACK");
		Assert.Equal("intro", Application.loadedLevelName);
	}

	[Fact]
	public void WorldArrowsWrapAndOnlyTheFirstWorldGoesOn()
	{
		Game.Start();
		Game.Do("wait 10", "PLAY", "left");
		Assert.Equal(3, PlayerPrefs.GetInt("level"));
		Assert.True(GameObject.Find("paper_world").GetComponent<GUITexture>().enabled);
		Assert.False(GameObject.Find("city_world").GetComponent<GUITexture>().enabled);
		Assert.Equal(new[] { "left", "right", "back", "buy" }, GUI.buttons);
		Game.Do("buy");
		Assert.Equal("select_level", Application.loadedLevelName);
		Assert.Contains("[browser] https://play.google.com/store/apps/details?id=com.quatenix.trainworldfull", Game.Printed);
		Game.Do("right", "wait 0");
		Assert.Equal(0, PlayerPrefs.GetInt("level"));
		Assert.Equal(-192, GameObject.Find("city_world").GetComponent<GUITexture>().pixelInset.x);
		Game.Do("next");
		Assert.Equal("select_train", Application.loadedLevelName);
		Game.Do("back", "back");
		Assert.Equal("intro", Application.loadedLevelName);
	}

	[Fact]
	public void TrainArrowsWrapAndOnlyTheFirstTrainPlays()
	{
		Game.Start();
		Game.Do("wait 10", "PLAY", "next", "left");
		Assert.Equal(2, PlayerPrefs.GetInt("train"));
		Assert.True(GameObject.Find("cargo_train").GetComponent<GUITexture>().enabled);
		Game.Do("buy");
		Assert.Contains("[browser] https://play.google.com/store/apps/details?id=com.quatenix.trainworldfull", Game.Printed);
		Game.Do("right", "play");
		Assert.Equal(0, PlayerPrefs.GetInt("train"));
		Assert.Equal(0, PlayerPrefs.GetInt("game_mode"));
		Assert.Equal("city", Application.loadedLevelName);
	}

	[Fact]
	public void EmptySlotsDoNothing()
	{
		Game.Start();
		Game.Do("wait 10", "SAVE/LOAD");
		Assert.Equal(Enumerable.Repeat("-EMPTY SLOT-", 5).Append("BACK"), GUI.buttons);
		Game.Do("3");
		Assert.Equal("save_load", Application.loadedLevelName);
		Game.Do("BACK");
		Assert.Equal("intro", Application.loadedLevelName);
	}
}
