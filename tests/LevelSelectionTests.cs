using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectionTests : Play
{
	[Fact]
	public void PoliceScreenShowsUnlockedLevelsAndLoadsThePickedOne()
	{
		PlayerPrefs.SetInt("UnlockLevels1", 2);
		PlayerPrefs.SetInt("Points", 700);
		Application.LoadLevel("LevelSelection1");
		Engine.Run(0.1f);
		LevelSelection1 screen = Find<LevelSelection1>();
		// Children are indexed by level minus one: with 2 unlocked, level 2's first child is
		// hidden and level 3's is shown.
		Assert.False(screen.Levels.transform.GetChild(1).GetChild(0).gameObject.activeSelf);
		Assert.True(screen.Levels.transform.GetChild(2).GetChild(0).gameObject.activeSelf);
		Assert.Equal("700", screen.totalcoins.text);

		// A locked pick stores no level and shows no loading.
		screen.OnLevelSelect(3);
		Assert.Equal(0, Pref("LeveNo1"));
		Assert.False(screen.Loading.activeSelf);
		screen.OnLevelSelect(2);
		Assert.Equal(2, Pref("LeveNo1"));
		Assert.Equal(Color.grey, screen.Levels.transform.GetChild(1).GetComponent<Image>().color);
		// The gameplay scene loads between 3.9 and 4.0 s after the pick.
		Engine.Run(3.9f);
		Assert.Equal("LevelSelection1", Scene());
		Engine.Run(0.1f);
		Assert.Equal("Gameplay1", Scene());
	}

	[Fact]
	public void FreeScreenOpensLevelOneWhenNothingIsUnlockedAndGoesBack()
	{
		Application.LoadLevel("LevelSelection2");
		Engine.Run(0.1f);
		LevelSelection2 screen = Find<LevelSelection2>();
		// With nothing saved, the screen writes level 1 as unlocked itself.
		Assert.Equal(1, Pref("UnlockLevels2"));
		Assert.True(screen.Levels.transform.GetChild(1).GetChild(0).gameObject.activeSelf);
		Assert.Equal("0", screen.totalcoins.text);
		screen.OnMoreApps();
		Assert.StartsWith("opened https://play.google.com/store/apps/developer?id=", Engine.Events.Last());

		screen.OnBack();
		Assert.True(screen.Loading.activeSelf);
		// Back waits 5 s before loading GunSelection.
		Engine.Run(4.9f);
		Assert.Equal("LevelSelection2", Scene());
		Engine.Run(0.1f);
		Assert.Equal("GunSelection", Scene());
		Assert.Equal(new[] { "button", "button" }, Heard());
	}
}
