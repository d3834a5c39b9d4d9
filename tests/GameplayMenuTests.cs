using System.Linq;
using UnityEngine;
using Xunit;

public class GameplayMenuTests : Play
{
	[Fact]
	public void PauseOpensAfterItsOverlayAndResumeTurnsTheSoundBackOn()
	{
		Gameplay g = Gameplay1(2, 1);
		g.OnPause();
		Assert.True(g.pauseloading.activeSelf);
		// Opening the pause overlay requests one ad before the dialog appears.
		Assert.Equal(1, Ads());
		Engine.Run(0.2f);
		Assert.True(g.PauseDialog.activeSelf);
		Assert.False(g.pauseloading.activeSelf);

		g.AllSoundOFF();
		Assert.False(SoundManager.Instance._gameplayaudiosource.isPlaying);
		Assert.False(Find<AudioSource>().enabled);
		UIData._Instance.Id = 1;
		g.OnResume();
		Assert.False(g.PauseDialog.activeSelf);
		Assert.True(g.dummyloading.activeSelf);
		Assert.Equal(1, Ads());
		Engine.Run(0.5f);
		Assert.False(g.dummyloading.activeSelf);
		Assert.True(SoundManager.Instance._gameplayaudiosource.isPlaying);
		Assert.True(Find<AudioSource>().enabled);
	}

	[Fact]
	public void RestartLoadsGameplayAgainAndHomeMutesTheSirenOnTheWayToTheMenu()
	{
		Gameplay g = Gameplay1(2, 1);
		g.OnRestart();
		Assert.True(g.LoadingImage.activeSelf);
		// Gameplay1 was already loaded once by the helper, so the count rises from 1 to 2 only
		// when the restart load lands, between 0.38 and 0.42 s.
		Engine.Run(0.38f);
		Assert.Equal(1, Engine.Events.Count(e => e == "scene loaded: Gameplay1"));
		Engine.Run(0.04f);
		Assert.Equal(2, Engine.Events.Count(e => e == "scene loaded: Gameplay1"));
		Assert.Equal(2, Ads());

		// The reload replaced the scene, so the old Gameplay reference is re-found.
		g = Find<Gameplay>();
		SoundManager.Instance.StartpoliceSound();
		g.OnHome();
		Assert.Equal(0, SoundManager.Instance._policeaudiosource.volume);
		Assert.False(SoundManager.Instance._policeaudiosource.isPlaying);
		// Home waits 4 s: the menu is still not loaded at 3.9 s and is loaded at 4.0 s.
		Engine.Run(3.9f);
		Assert.Equal("Gameplay1", Scene());
		Engine.Run(0.1f);
		Assert.Equal("MainMenu", Scene());
	}

	/// <summary>Each mode's next raises its level below 10 only and loads its level screen.</summary>
	[Theory]
	[InlineData("OnNext", "LeveNo", 9, 10, "Levelselection")]
	[InlineData("OnNextpolice", "LeveNo1", 10, 10, "LevelSelection1")]
	[InlineData("OnNextfree", "LeveNo2", 3, 4, "LevelSelection2")]
	public void NextRaisesTheLevelAndLoadsTheModesScreen(string next, string key, int level, int raised, string screen)
	{
		Gameplay g = Gameplay1(3, 1);
		PlayerPrefs.SetInt(key, level);
		// The method is looked up by name so one theory covers all three; a renamed method fails
		// here only at run time.
		typeof(Gameplay).GetMethod(next).Invoke(g, null);
		Engine.Run(0.3f);
		Assert.Equal(raised, Pref(key));
		Assert.Equal(screen, Scene());
	}

	[Fact]
	public void ControlsSwitchSteeringCamerasAndSmoke()
	{
		// Vehicle 5 makes the hood camera at index 5 the one that toggles.
		PlayerPrefs.SetInt("VehicleNumber", 5);
		Gameplay g = Gameplay1(1, 1);
		Assert.False(RCC_Settings.instance.useSteeringWheelForSteering);
		g.steercotntorls();
		Assert.True(RCC_Settings.instance.useSteeringWheelForSteering);
		g.steercotntorls();
		Assert.False(RCC_Settings.instance.useSteeringWheelForSteering);
		Assert.False(RCC_Settings.instance.useAccelerometerForSteering);

		g.camchange();
		Assert.True(g._hoodcam[5].activeSelf);
		Assert.False(g.maincamera.activeSelf);
		g.camchange();
		Assert.False(g._hoodcam[5].activeSelf);
		Assert.True(g.maincamera.activeSelf);

		GameObject smoke = Car(g).transform.Find("Smoke").gameObject;
		// Smoke follows button 1's pressing flag each frame; 0.02 s is one frame.
		g._btns[1].pressing = true;
		Engine.Run(0.02f);
		Assert.True(smoke.activeSelf);
		g._btns[1].pressing = false;
		Engine.Run(0.02f);
		Assert.False(smoke.activeSelf);
	}

	[Fact]
	public void RateUsLaterTheOtherGamesAndExit()
	{
		Gameplay g = Gameplay1(1, 3);
		g.rateusdlg.SetActive(true);
		g.OnRateUs();
		g.Fotbal();
		g.Parkin();
		g.Rick();
		g.later();
		Assert.False(g.rateusdlg.activeSelf);
		g.OnExit();
		string[] opened = Engine.Events.Where(e => e.StartsWith("opened https://play.google.com/store/apps/details?id=")).ToArray();
		// The rate button and the three game buttons each open a different store page, giving four
		// distinct links.
		Assert.Equal(4, opened.Distinct().Count());
		Assert.Equal("quit requested", Engine.Events.Last());
		// Only three of the calls above play the button sound.
		Assert.Equal(3, Heard().Count(s => s == "button"));
	}
}
