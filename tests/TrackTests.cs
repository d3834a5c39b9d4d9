/*
 * Checks the track trigger scripts one at a time on objects built by hand. Each test attaches a
 * script to a bare object, fills its inspector fields with simple placeholder objects, fires the
 * trigger with Enter, and then steps time around the expected switch point. Covered here are mud
 * paint and splash timing, slow motion, the wrong way warnings with pausing, stop zones, and setup
 * scripts that must have wired their objects before or just after the first frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TrackTests : Play
{
	[Fact]
	public void MudSplashesForTwoSecondsAndDirtiesWhoeverEntered()
	{
		Material paint = new Material();
		Texture dirt = new Texture();
		GameObject car = Make("car", "Player");
		matterialchange carpaint = car.AddComponent<matterialchange>();
		GameObject rival = Make("rival", "Enemy1");
		matterialchange2 rivalpaint = rival.AddComponent<matterialchange2>();
		carpaint._mesh = Meshes(car, paint);
		rivalpaint._mesh = Meshes(rival, paint);
		// Five dirt textures are provided, one for each of the five renderers that Meshes creates.
		carpaint._texture = rivalpaint._texture = Enumerable.Repeat(dirt, 5).ToArray();
		GameObject mud = Make("mud", "Mud");
		Mudscene patch = mud.AddComponent<Mudscene>();
		patch.mudparticle = Make("splash", "Untagged", false);
		patch._mudimage = Make("mud on screen", "Untagged", false);
		Engine.Run(1.02f);

		Enter(mud, car);
		Assert.True(patch.mudparticle.activeSelf);
		Assert.True(patch._mudimage.activeSelf);
		Assert.All(carpaint._mesh, m => Assert.Same(dirt, m.materials[0].mainTexture));
		// The shared material must stay clean, so the dirt has to land on each renderer's own
		// material rather than on the shared one.
		Assert.Null(paint.mainTexture);
		Assert.Null(rivalpaint._mesh[0].materials[0].mainTexture);
		// The splash is bracketed at 2 s: still on at 1.9 s and off at 2.0 s, with the screen
		// overlay going off at the same time.
		Engine.Run(1.9f);
		Assert.True(patch.mudparticle.activeSelf);
		Engine.Run(0.1f);
		Assert.False(patch.mudparticle.activeSelf);
		Assert.False(patch._mudimage.activeSelf);

		// A rival entering gets the splash and its own paint dirtied, but not the on-screen mud
		// image, which is kept for the player.
		Enter(mud, rival);
		Assert.True(patch.mudparticle.activeSelf);
		Assert.False(patch._mudimage.activeSelf);
		Assert.All(rivalpaint._mesh, m => Assert.Same(dirt, m.materials[0].mainTexture));
	}

	/// <summary>
	/// Builds five renderers on the owner, all sharing one material, so a test can tell
	/// per-renderer changes apart from changes to the shared material.
	/// </summary>
	static MeshRenderer[] Meshes(GameObject owner, Material paint)
	{
		return Enumerable.Range(0, 5).Select(i =>
		{
			MeshRenderer mesh = owner.AddComponent<MeshRenderer>();
			mesh.sharedMaterials = new[] { paint };
			return mesh;
		}).ToArray();
	}

	[Fact]
	public void SlowMotionLastsThreeSecondsOfRealTimeAndFiresOnce()
	{
		GameObject zone = Make("slow motion");
		cameraeffct effect = zone.AddComponent<cameraeffct>();
		effect.secondcam = Make("second camera", "Untagged", false);
		effect.maincam = Make("main camera");
		effect.camimage = Make("overlay", "Untagged", false);
		Enter(zone, Make("car", "Player"));
		Assert.Equal(0.2f, Time.timeScale);
		Assert.True(effect.secondcam.activeSelf);
		Assert.False(effect.maincam.activeSelf);
		// While timeScale is 0.2 the restore is bracketed between 2.9 s and 3.0 s of run time, and
		// afterwards the zone itself is disabled.
		Engine.Run(2.9f);
		Assert.Equal(0.2f, Time.timeScale);
		Engine.Run(0.1f);
		Assert.Equal(1, Time.timeScale);
		Assert.True(effect.maincam.activeSelf);
		Assert.False(effect.secondcam.activeSelf);
		Assert.False(effect.camimage.activeSelf);
		Assert.False(zone.activeSelf);
	}

	[Fact]
	public void WrongWayShowsSevenWarningsThenPausesEveryWait()
	{
		GameObject zone = Make("wrong way");
		wrongway warning = zone.AddComponent<wrongway>();
		warning._text = Enumerable.Range(0, 7).Select(i => Make("warning" + i, "Untagged", false)).ToArray();
		Enter(zone, Make("car", "Player"));
		// Warnings advance over time: the first shows at 1 s, the sixth is still up at 12.9 s, and
		// at 13.0 s the seventh replaces it and the game is paused.
		Engine.Run(1);
		Assert.True(warning._text[0].activeSelf);
		Engine.Run(11.9f);
		Assert.True(warning._text[5].activeSelf);
		Assert.Equal(1, Time.timeScale);
		Engine.Run(0.1f);
		Assert.False(warning._text[5].activeSelf);
		Assert.True(warning._text[6].activeSelf);
		Assert.Equal(0, Time.timeScale);

		GameObject loading = Make("loading");
		loadingtime1 screen = loading.AddComponent<loadingtime1>();
		screen.dummyloading = Make("dummyloading", "Untagged", false);
		// With timeScale still 0 the loading screen stays active through 5 s; it only finishes
		// about 3 s after the scale is set back to 1.
		Engine.Run(5);
		Assert.True(loading.activeSelf);
		Time.timeScale = 1;
		Engine.Run(3.02f);
		Assert.True(screen.dummyloading.activeSelf);
		Assert.False(loading.activeSelf);
	}

	[Fact]
	public void StopZonesTakeControlFromThePlayerAndPullRivalsOff()
	{
		GameObject car = Make("car", "Player");
		car.AddComponent<RCC_CarControllerV3>().canControl = true;
		GameObject stop = Make("stop");
		stop.AddComponent<stopcar>();
		Enter(stop, car);
		// Control is taken away between 0.98 s and 1.0 s after entry, not immediately.
		Engine.Run(0.98f);
		Assert.True(car.GetComponent<RCC_CarControllerV3>().canControl);
		Engine.Run(0.02f);
		Assert.False(car.GetComponent<RCC_CarControllerV3>().canControl);

		GameObject rival = Make("rival", "Enemy1");
		rival.AddComponent<RCC_CarControllerV3>();
		rival.AddComponent<Rigidbody>();
		GameObject wreck = Make("parked rival", "Untagged", false);
		wreck.transform.parent = rival.transform;
		GameObject end = Make("level 2 end");
		// The wreck starts inactive under the rival; it must be unparented, or it would stay
		// hidden when the rival is deactivated.
		end.AddComponent<level2stop>().childs = new[] { Make("a"), wreck, Make("c") };
		Enter(end, rival);
		Assert.False(rival.GetComponent<RCC_CarControllerV3>().enabled);
		Assert.True(rival.GetComponent<Rigidbody>().isKinematic);
		Assert.Null(wreck.transform.parent);
		Assert.True(wreck.activeInHierarchy);
		Assert.False(rival.activeSelf);
	}

	[Fact]
	public void SetupScriptsWireTheirObjectsBeforeTheRaceStarts()
	{
		PlayerPrefs.SetInt("VehicleNumber", 2);
		GameObject[] cars = null;
		GameObject trees = null;
		RCC_AIWaypointsContainer route = null;
		RCC_AICarController ai = null;
		Engine.Lay(() =>
		{
			cars = new[] { Make("car0"), Make("car1"), Make("car2") };
			route = Make("route").AddComponent<RCC_AIWaypointsContainer>();
			followplayer follow = Make("follow").AddComponent<followplayer>();
			follow.vehicles = cars;
			follow._target = route;
			trees = Make("trees", "Untagged", false);
			Make("environment").AddComponent<enviornmenton>().enviornment = new[] { trees };
			GameObject rival = Make("rival");
			ai = rival.AddComponent<RCC_AICarController>();
			rival.AddComponent<checkwaypoint>()._waypointnumber = 4;
		});
		// With VehicleNumber 2, the route must already target the third car when Lay returns.
		Assert.Same(cars[2].transform, route.target);
		Assert.True(trees.activeSelf);
		Assert.Equal(0, ai.currentWaypoint);
		// The waypoint index is still 0 right after setup and only becomes 4 after one short step.
		Engine.Run(0.02f);
		Assert.Equal(4, ai.currentWaypoint);
	}
}
