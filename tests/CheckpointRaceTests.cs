/*
 * Each test seeds PlayerPrefs, builds the gameplay scene with Gameplay1(vehicle, level), and
 * advances the clock with Engine.Run. It stands in for collisions by calling Enter on trigger
 * objects. It then reads the outcome from prefs, dialogs and the ranking labels. The timings
 * asserted here pin down the countdown and the delays before the result dialogs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CheckpointRaceTests : Play
{
	[Fact]
	public void FirstPlacePaysTheLevelAndUnlocksTheNext()
	{
		// Level 2 puts the player on the spawn of levels child 1. It activates rivals 3 to 5,
		// three rivals per level starting at (level - 1) * 3.
		PlayerPrefs.SetInt("VehicleNumber", 1);
		PlayerPrefs.SetString("playername", "Sam");
		PlayerPrefs.SetInt("Points", 500);
		PlayerPrefs.SetInt("UnlockLevels", 2);
		Gameplay g = Gameplay1(1, 2);
		GameObject car = Car(g);
		Assert.True(g.levels.transform.GetChild(1).gameObject.activeSelf);
		Assert.False(g.levels.transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal(g.levels.transform.GetChild(1).GetChild(0).position, car.transform.position);
		Assert.Equal(g.levels.transform.GetChild(1).GetChild(0).rotation, car.transform.rotation);
		Assert.Equal(new[] { 3, 4, 5 }, Enumerable.Range(0, 30).Where(i => g._vehicles[i].activeSelf));

		// At 7.4 seconds the music and all four countdown clips have played, but nobody can drive
		// yet. At 7.6 seconds the player's controller is enabled and the rival can steer.
		Engine.Run(7.4f);
		Assert.Equal(new[] { "gameplay music", "three", "two", "one", "go" }, Heard());
		Assert.False(car.GetComponent<RCC_CarControllerV3>().enabled);
		Assert.False(g._vehicles[3].GetComponent<RCC_CarControllerV3>().canControl);
		Engine.Run(0.2f);
		Assert.True(car.GetComponent<RCC_CarControllerV3>().enabled);
		Assert.True(g._vehicles[3].GetComponent<RCC_CarControllerV3>().canControl);

		GameObject checkpoint = Find<checkpointsactive>().gameObject;
		// Entering the checkpoint hides it and shows the arrow held in NextCheckpoint.
		Enter(checkpoint, car);
		Assert.False(checkpoint.activeSelf);
		Assert.True(checkpoint.GetComponent<checkpointsactive>().NextCheckpoint.activeSelf);
		GameObject finish = Find<checkending>().gameObject;
		// The player crosses before rival 3. Level 2 pays 200, which goes to Points1 and is added
		// to Points: 500 + 200 = 700.
		Enter(finish, car);
		Enter(finish, g._vehicles[3]);
		Assert.Equal(200, Pref("Points1"));
		Assert.Equal(700, Pref("Points"));
		// A second later the finished rival sits at the first slot with control off and a
		// kinematic body.
		Engine.Run(1);
		checkending ending = finish.GetComponent<checkending>();
		Assert.Equal(ending._transformpos[0].transform.position, g._vehicles[3].transform.position);
		Assert.False(g._vehicles[3].GetComponent<RCC_CarControllerV3>().canControl);
		Assert.True(g._vehicles[3].GetComponent<Rigidbody>().isKinematic);
		PostioningCheck board = finish.GetComponent<PostioningCheck>();
		// The board shows the player name, then the rival's one-based RacerInfo name, then the
		// player's place.
		Assert.Equal(new[] { "Sam", "rival 4", "1" }, new[] { board.first.text, board.two.text, board.playernumbering.text });

		// UnlockLevels rises from 2 to 3 within four seconds, but levelcomplete waits two more
		// seconds. No rating dialog appears below level 10.
		Engine.Run(4);
		Assert.Equal(3, Pref("UnlockLevels"));
		Assert.False(g.levelcomplete.activeSelf);
		Engine.Run(2);
		Assert.True(g.levelcomplete.activeSelf);
		Assert.False(g.rateusdlg.activeSelf);
	}

	[Fact]
	public void ALostRaceOpensTheFailDialogAndAddsNoStaleAward()
	{
		PlayerPrefs.SetInt("Points", 500);
		// The leftover Points1 of 300 must not reach Points when the race is lost.
		PlayerPrefs.SetInt("Points1", 300);
		PlayerPrefs.SetInt("UnlockLevels", 1);
		Gameplay g = Gameplay1(1, 1);
		Engine.Run(7.5f);
		Enter(Find<checkpointsactive>().gameObject, Car(g));
		GameObject finish = Find<checkending>().gameObject;
		// Rival 1 finishes ahead of the player, so the player is numbered 2 and no award is added.
		Enter(finish, g._vehicles[1]);
		Enter(finish, Car(g));
		Assert.Equal(500, Pref("Points"));
		Assert.Equal("2", finish.GetComponent<PostioningCheck>().playernumbering.text);
		Engine.Run(3.5f);
		Assert.True(g.firstfaildlevel.activeSelf);
		Assert.False(g.levelcomplete.activeSelf);
		Assert.Equal(1, Pref("UnlockLevels"));
	}

	[Fact]
	public void SkippingTheCheckpointOpensTheCheckpointDialog()
	{
		PlayerPrefs.SetInt("Points1", 300);
		Gameplay g = Gameplay1(1, 1);
		Engine.Run(7.5f);
		// Reaching the finish without passing the checkpoint opens checkfailddlg and pays nothing,
		// despite the stored Points1.
		Enter(Find<checkending>().gameObject, Car(g));
		Engine.Run(3.5f);
		Assert.True(g.checkfailddlg.activeSelf);
		Assert.False(g.levelcomplete.activeSelf);
		Assert.Equal(0, Pref("Points"));
	}

	/// <summary>Unlocks only from the highest unlocked level, and never past 10; level 10 pays 1000
	/// and asks for a rating.</summary>
	[Theory]
	[InlineData(1, 3, 100, 3, false)]
	[InlineData(10, 10, 1000, 10, true)]
	public void UnlockAwardAndRatingFollowTheLevel(int level, int unlocked, int award, int unlock, bool rating)
	{
		// In case one, level 1 is played with 3 unlocked: it pays 100 and leaves 3, since level 1
		// is not the highest unlocked. In case two, level 10 with 10 unlocked pays 1000, stays at
		// 10 and shows the rating dialog.
		PlayerPrefs.SetInt("UnlockLevels", unlocked);
		Gameplay g = Gameplay1(1, level);
		Engine.Run(7.5f);
		Enter(Find<checkpointsactive>().gameObject, Car(g));
		Enter(Find<checkending>().gameObject, Car(g));
		Engine.Run(5);
		Assert.Equal(award, Pref("Points"));
		Assert.Equal(unlock, Pref("UnlockLevels"));
		Assert.Equal(rating, g.rateusdlg.activeSelf);
	}
}
