using UnityEngine;
using Xunit;

public class FreeRunTests : Play
{
	/// <summary>From the level screen to the complete dialog; level 10 pays 1000 and asks for a
	/// rating.</summary>
	[Theory]
	[InlineData(2, 200, 3, false)]
	[InlineData(10, 1000, 10, true)]
	public void TheStuntRunFinishPaysTheLevelAndUnlocksTheNext(int level, int award, int unlock, bool rating)
	{
		PlayerPrefs.SetInt("FreeMode", 3);
		PlayerPrefs.SetInt("UnlockLevels2", level);
		PlayerPrefs.SetInt("VehicleNumber", 4);
		Application.LoadLevel("LevelSelection2");
		Engine.Run(0.1f);
		Find<LevelSelection2>().OnLevelSelect(level);
		Assert.Equal(level, Pref("LeveNo2"));
		// 4.04 s covers the level screen's 4 s loading wait plus one 0.04 s frame of Gameplay's
		// Start.
		Engine.Run(4.04f);
		Gameplay g = Find<Gameplay>();
		GameObject car = Car(g);
		Assert.True(g.levels3.transform.GetChild(level - 1).gameObject.activeSelf);
		Assert.Equal(g.levels3.transform.GetChild(level - 1).GetChild(0).position, car.transform.position);
		Assert.True(car.GetComponent<RCC_CarControllerV3>().enabled);
		Assert.True(g.stunts.activeSelf);
		Assert.False(g.carcanvas.activeSelf);
		Assert.False(g._time.gameObject.activeSelf);

		car.SendMessage("OnTriggerEnter", GameObject.Find("stunt finish").GetComponent<Collider>());
		Assert.Equal(award, Pref("Points1"));
		// Free mode writes the award to Points1 only, so the running total stays at its unset 0;
		// the police chase adds to both.
		Assert.Equal(0, Pref("Points"));
		Engine.Run(1.5f);
		Assert.True(g.completeloading.activeSelf);
		// Level 10 is the last, so its unlock stays at 10 instead of rising to 11.
		Assert.Equal(unlock, Pref("UnlockLevels2"));
		Engine.Run(2);
		Assert.Equal(rating, g.rateusdlg.activeSelf);
		Engine.Run(1);
		Assert.True(g.levelcomplete3.activeSelf);
	}

	[Fact]
	public void TheHiddenClockCountsDownFromTheLevelsLimitAndStopsAtZero()
	{
		Gameplay g = Gameplay1(3, 2);
		// Free level 2 starts at 1:16.
		Assert.Equal((1, 16), (g._time.Minutes, g._time.Seconds));
		Engine.Run(1);
		Assert.Equal((1, 15), (g._time.Minutes, g._time.Seconds));
		// 1:15 less 16 s leaves 0:59.
		Engine.Run(16);
		Assert.Equal((0, 59), (g._time.Minutes, g._time.Seconds));
		// 60 s is more than the 59 s left, so the clock must stop at 0:00 and not go negative.
		Engine.Run(60);
		Assert.Equal((0, 0), (g._time.Minutes, g._time.Seconds));
	}
}
