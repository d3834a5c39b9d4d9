using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectionTests : Play
{
	[Fact]
	public void PoliceScreenShowsUnlockedLevelsAndLoadsThePickedOne()
	{
		PlayerPrefs.SetInt("UnlockLevels1", 2);
		Application.LoadLevel("LevelSelection1");
		Engine.Run(0.1f);
		LevelSelection1 screen = Find<LevelSelection1>();
		Assert.False(screen.Levels.transform.GetChild(1).GetChild(0).gameObject.activeSelf);
		Assert.True(screen.Levels.transform.GetChild(2).GetChild(0).gameObject.activeSelf);

		screen.OnLevelSelect(3);
		Assert.Equal(0, Pref("LeveNo1"));
		screen.OnLevelSelect(2);
		Assert.Equal(2, Pref("LeveNo1"));
		Assert.Equal(Color.grey, screen.Levels.transform.GetChild(1).GetComponent<Image>().color);
		Engine.Run(3.9f);
		Assert.Equal("LevelSelection1", Scene());
		Engine.Run(0.1f);
		Assert.Equal("Gameplay1", Scene());
	}
}
