/*
 * Plays the police chase mode through scene objects and checks each stage against simulated time.
 * A single Gameplay instance is used in each test, either reached through the level selection
 * screen or built by Gameplay1, and its fields serve as the places where results are read: spawned
 * vehicles, police cars, cameras and dialogs. Each test advances time in small steps around an
 * expected switch point, so a pair of asserts before and after the step brackets when something
 * should happen. Stored preferences carry the inputs and rewards between the level screen and
 * gameplay.
 */
using System.Linq;
using UnityEngine;
using UnityStandardAssets.Utility;
using Xunit;

public class PoliceChaseTests : Play
{
	/// <summary>From the level screen to the complete dialog; level 10 pays 1000 and asks for a
	/// rating.</summary>
	[Theory]
	[InlineData(1, 100, 2, false)]
	[InlineData(10, 1000, 10, true)]
	public void TheChaseFinishPaysTheLevelAndUnlocksTheNext(int level, int award, int unlock, bool rating)
	{
		// These preferences are set before the level screen loads, so selection and gameplay start
		// from a known mode, unlock count and balance.
		PlayerPrefs.SetInt("PoliceMode", 2);
		PlayerPrefs.SetInt("UnlockLevels1", level);
		PlayerPrefs.SetInt("Points", 50);
		Application.LoadLevel("LevelSelection1");
		Engine.Run(0.1f);
		Find<LevelSelection1>().OnLevelSelect(level);
		Engine.Run(4.04f);
		Gameplay g = Find<Gameplay>();
		GameObject car = Car(g);
		Assert.True(g.levels2.transform.GetChild(level - 1).gameObject.activeSelf);
		Assert.Equal(g.levels2.transform.GetChild(level - 1).GetChild(0).position, car.transform.position);
		Assert.Equal(car.transform, g.maincamera.GetComponent<SmoothFollow>().target);
		Assert.False(g.numbering.activeSelf);
		// Three traffic vehicles belong to each level out of 30; for level 10 the expected active
		// indices are 27, 28 and 29.
		int first = 3 * (level - 1);
		Assert.Equal(new[] { first, first + 1, first + 2 }, Enumerable.Range(0, 30).Where(i => g._vehicles2[i].activeSelf));
		// Bracketing the start: control stays off through 6.9 s and is on by 7.1 s.
		Engine.Run(6.9f);
		Assert.False(car.GetComponent<RCC_CarControllerV3>().enabled);
		Engine.Run(0.2f);
		Assert.True(car.GetComponent<RCC_CarControllerV3>().enabled);
		Assert.True(g._vehicles2[first].GetComponent<RCC_CarControllerV3>().canControl);

		Enter(Find<checkpointsactive>().gameObject, car);
		Enter(Find<checkpointends>().gameObject, car);
		// The award is stored on its own and also added to the starting 50, so level 1 expects a
		// total of 150 and level 10 expects 1050.
		Assert.Equal(award, Pref("Points1"));
		Assert.Equal(50 + award, Pref("Points"));
		Engine.Run(1.5f);
		Assert.True(car.GetComponent<Rigidbody>().isKinematic);
		Assert.True(g.completeloading.activeSelf);
		Assert.False(g._vehicles2[first].activeSelf);
		Assert.False(g._policecars[0].activeSelf);
		// Level 1 raises the unlock count to 2, while level 10 leaves it at 10.
		Assert.Equal(unlock, Pref("UnlockLevels1"));
		Engine.Run(2);
		// The rating dialog and the complete dialog are checked at separate times; the complete
		// dialog must still be hidden at this point and appear one second later.
		Assert.Equal(rating, g.rateusdlg.activeSelf);
		Assert.False(g.levelcomplete2.activeSelf);
		Engine.Run(1);
		Assert.True(g.levelcomplete2.activeSelf);
	}

	[Fact]
	public void PoliceStartTwoSecondsAfterSpawningAndTheFirstHitSoundsTheSiren()
	{
		Gameplay g = Gameplay1(2, 3);
		GameObject police = g._policecars[1];
		Assert.True(police.activeSelf);
		Engine.Run(1.9f);
		Assert.False(police.GetComponent<RCC_CarControllerV3>().enabled);
		Engine.Run(0.2f);
		Assert.True(police.GetComponent<RCC_CarControllerV3>().enabled);
		Assert.True(police.GetComponent<AudioSource>().enabled);
		Assert.False(police.GetComponent<Rigidbody>().isKinematic);
		Assert.True(police.transform.GetChild(8).GetChild(0).GetChild(1).gameObject.activeSelf);

		GameObject roadblock = g.levels2.transform.GetChild(2).GetChild(1).gameObject;
		// The body is forced kinematic first, so the next assert shows that the roadblock hit
		// itself released it.
		police.GetComponent<Rigidbody>().isKinematic = true;
		Hit(roadblock, g._vehicles2[6]);
		Assert.False(police.GetComponent<Rigidbody>().isKinematic);
		Assert.True(SoundManager.Instance._policeaudiosource.isPlaying);
		// Once the siren is stopped, a second hit by the player's car must not start it again;
		// Heard then confirms the siren played exactly once.
		SoundManager.Instance.StoppoliceSound();
		Hit(roadblock, Car(g));
		Assert.False(SoundManager.Instance._policeaudiosource.isPlaying);
		Assert.Single(Heard(), "siren");
	}

	[Fact]
	public void HitsDrainHealthUntilThePoliceSceneAndTheFailDialog()
	{
		Gameplay g = Gameplay1(2, 1);
		GameObject car = Car(g);
		Hit(car, g._policecars[0]);
		Hit(car, Make("wall"));
		// One police hit plus one wall hit must leave the bar at 0.934, compared to three decimal
		// places.
		Assert.Equal(0.934f, car.GetComponent<playerdamage>().Health.fillAmount, 3);
		for (int i = 0; i < 13; i++)
		{
			Hit(car, g._policecars[0]);
		}
		// Thirteen more police hits do not open the police scene, but a hit from a traffic vehicle
		// does.
		Engine.Run(0.1f);
		Assert.False(g._policaction.activeSelf);
		Hit(car, g._vehicles2[2]);
		Engine.Run(0.02f);
		Assert.True(g._policaction.activeSelf);
		Assert.False(g.maincamera.activeSelf);
		Assert.False(g.canvass.activeSelf);
		// After 10.5 s the police scene gives way to the fail loading screen and the main camera
		// is back; the fail dialog follows 2 s later.
		Engine.Run(10.5f);
		Assert.True(g.failloading.activeSelf);
		Assert.True(g.maincamera.activeSelf);
		Assert.False(g._policaction.activeSelf);
		Engine.Run(2);
		Assert.True(g.levelfaild2.activeSelf);
	}

	[Fact]
	public void TheEndingTriggerStopsTheClockAndTheFailedTriggerCallsThePolice()
	{
		Gameplay g = Gameplay1(3, 2);
		GameObject car = Car(g);
		GameObject ending = Make("ending1", "ending1");
		// Both components start disabled, so the asserts after entering show that the trigger
		// switched them on.
		ending.AddComponent<AutoMoveAndRotate>().enabled = false;
		GameObject view = Make("view");
		view.transform.parent = ending.transform;
		view.AddComponent<AudioListener>().enabled = false;
		Engine.Run(1);
		Enter(car, ending);
		Assert.False(g._time.check);
		Assert.False(SoundManager.Instance._gameplayaudiosource.isPlaying);
		Assert.True(view.GetComponent<AudioListener>().enabled);
		Assert.True(ending.GetComponent<AutoMoveAndRotate>().enabled);
		Assert.False(g.maincamera.activeSelf);
		Engine.Run(0.5f);
		Assert.True(car.GetComponent<Rigidbody>().isKinematic);
		Engine.Run(4);
		// The clock fields are compared as one tuple so a failure reports minutes and seconds
		// together.
		Assert.Equal((1, 15), (g._time.Minutes, g._time.Seconds));
		Assert.False(g.canvass.activeSelf);

		Enter(car, Make("cliff", "failed"));
		Assert.True(g._policaction.activeSelf);
	}
}
