// The host's part: lays out in code, as the scene files would, the objects and inspector wiring of
// the scenes the scripts sit in, and registers them with the engine stand-in's scene loading.
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

public static class Scenes
{
	/// <summary>Registers the layouts and makes the SoundManager and the ad stand-in, which
	/// outlive scene loads.</summary>
	public static void Register()
	{
		// Layouts are stored under scene names and each builder runs only when called.
		// LevelSelection1 and LevelSelection2 build the same objects and differ only in the script
		// they attach.
		Engine.Layouts["LevelSelection1"] = LevelSelection1;
		Engine.Layouts["LevelSelection2"] = LevelSelection2;
		Engine.Layouts["Gameplay1"] = Gameplay1;
		// Unlike the entries above, this builder goes to Engine.Lay instead of being stored under
		// a scene name.
		Engine.Lay(() =>
		{
			GameObject sound = Make("SoundManager");
			SoundManager manager = sound.AddComponent<SoundManager>();
			// Both sources sit on the SoundManager object, each with its own new clip. The tests
			// identify what played by clip names such as "gameplay music".
			manager._gameplayaudiosource = Source(sound, "gameplay music");
			manager._policeaudiosource = Source(sound, "siren");
			// These clips carry only a name and no sample data.
			manager._threeclip = Clip("three");
			manager._twoclip = Clip("two");
			manager._oneclip = Clip("one");
			manager._goclip = Clip("go");
			manager._buttonclip = Clip("button");
			Make("UIData").AddComponent<UIData>();
		});
	}

	static void LevelSelection1()
	{
		LevelSelection1 screen = Make("LevelSelection1").AddComponent<LevelSelection1>();
		screen.Levels = LevelButtons();
		// The loading panels start inactive.
		screen.Loading = Make("Loading", false);
		screen.dummyloading = Make("dummyloading", false);
		screen.totalcoins = Label("totalcoins");
	}

	static void LevelSelection2()
	{
		LevelSelection2 screen = Make("LevelSelection2").AddComponent<LevelSelection2>();
		screen.Levels = LevelButtons();
		screen.Loading = Make("Loading", false);
		screen.dummyloading = Make("dummyloading", false);
		screen.totalcoins = Label("totalcoins");
	}

	/// <summary>Ten buttons; child 0 of each is its lock, shown on levels 2 to 10.</summary>
	static GameObject LevelButtons()
	{
		GameObject levels = Make("Levels");
		// Counting from 1 names the buttons level1 to level10 at child indexes 0 to 9. With i > 1
		// only level1's lock starts hidden.
		for (int i = 1; i <= 10; i++)
		{
			GameObject button = Make("level" + i, true, levels);
			button.AddComponent<Image>();
			Make("lock", i > 1, button);
		}
		return levels;
	}

	/// <summary>One scene for the three modes. The race has one checkpoint; passing it shows the
	/// arrow.</summary>
	static void Gameplay1()
	{
		Gameplay g = Make("Gameplay").AddComponent<Gameplay>();
		// The same two police cars go to every roadblock in levels2. levels and levels3 get null
		// and so have no roadblocks.
		GameObject[] police = new GameObject[2];
		for (int i = 0; i < police.Length; i++)
		{
			police[i] = PoliceCar("police" + i);
		}
		g._policecars = police;
		g.levels = Levels("levels", null);
		g.levels2 = Levels("levels2", police);
		g.levels3 = Levels("levels3", null);
		g._waypoints = Make("waypoints");
		g._time = Make("TimeCounter").AddComponent<TimeCounter>();
		g._btns = new[] { Make("accelerator").AddComponent<RCC_UIController>(), Make("brake").AddComponent<RCC_UIController>() };
		g.canvass = Make("canvass");
		g.carcanvas = Make("carcanvas");
		g.numbering = Make("numbering");
		// Every dialog and loading panel is made inactive so it starts hidden. The tests expect
		// them to be switched on later.
		g.stunts = Make("stunts", false);
		g.checkpoints = Make("checkpoints");
		g.levelcomplete = Make("levelcomplete", false);
		g.levelcomplete2 = Make("levelcomplete2", false);
		g.levelcomplete3 = Make("levelcomplete3", false);
		g.levelfailddlg = Make("levelfailddlg", false);
		g.checkfailddlg = Make("checkfailddlg", false);
		g.firstfaildlevel = Make("firstfaildlevel", false);
		g.levelfaild2 = Make("levelfaild2", false);
		g.rankingdlg = Make("rankingdlg", false);
		g.rateusdlg = Make("rateusdlg", false);
		g.PauseDialog = Make("PauseDialog", false);
		g.LoadingImage = Make("LoadingImage", false);
		g.dummyloading = Make("dummyloading", false);
		g.completeloading = Make("completeloading", false);
		g.failloading = Make("failloading", false);
		g.pauseloading = Make("pauseloading", false);
		g.fadepannel = Make("fadepannel", false);
		g._policaction = Make("policeaction", false);
		g.maincamera = Make("Main Camera");
		g.maincamera.AddComponent<SmoothFollow>();
		g.maincamera.AddComponent<Camera>();
		// All eight player cars share this one health Image and one points Text. The finish line
		// writes to the same points label.
		Image health = Make("health", true, g.carcanvas).AddComponent<Image>();
		Text points = Label("points");
		g.vehicles = new GameObject[8];
		g._hoodcam = new GameObject[8];
		g._standingcars = new GameObject[8];
		// Index i lines up across vehicles, _hoodcam and _standingcars.
		for (int i = 0; i < 8; i++)
		{
			GameObject car = Car("vehicle" + i, "Player");
			// Car adds an enabled controller, which is disabled here. The tests see it enabled
			// only once the countdown ends.
			car.GetComponent<RCC_CarControllerV3>().enabled = false;
			Make("Smoke", false, car);
			g._hoodcam[i] = Make("hoodcam", false, car);
			g._hoodcam[i].AddComponent<Camera>();
			car.AddComponent<playerdamage>().Health = health;
			car.AddComponent<playerscri>()._pointstext = points;
			Playerscrip finish = car.AddComponent<Playerscrip>();
			finish._maincamera = new[] { g.maincamera };
			finish._time = g._time;
			g.vehicles[i] = car;
			g._standingcars[i] = Make("standingcar" + i, false);
		}
		// Racers and chasers are two separate sets of thirty cars built the same way.
		g._vehicles = Rivals("rival");
		g._vehicles2 = Rivals("chaser");
		// The single checkpoint is active. The arrow starts inactive beside it under checkpoints.
		GameObject checkpoint = Make("checkpoint", true, g.checkpoints);
		checkpoint.AddComponent<checkpointsactive>().NextCheckpoint = Make("arrow", false, g.checkpoints);
		// Each mode's finish is told apart by its tag: Finish1 for the race, Finish for the chase,
		// MyFinish for stunts.
		GameObject finishline = Make("finish", true, null, "Finish1");
		checkending ending = finishline.AddComponent<checkending>();
		// The tests expect the first-place rival to be moved onto slot1's position.
		ending._transformpos = new[] { Make("slot1"), Make("slot2"), Make("slot3") };
		ending._pointstext = points;
		// The race finish and the chase finish share the same single checkpoint.
		ending.checkpoints = new[] { checkpoint };
		PostioningCheck board = finishline.AddComponent<PostioningCheck>();
		// These labels live inside rankingdlg, which starts inactive. playernumbering sits under
		// numbering instead.
		board.first = Label("first", g.rankingdlg);
		board.two = Label("two", g.rankingdlg);
		board.three = Label("three", g.rankingdlg);
		board.four = Label("four", g.rankingdlg);
		board.playernumbering = Label("playernumbering", g.numbering);
		Make("chase finish", true, null, "Finish").AddComponent<checkpointends>().checkpoints = new[] { checkpoint };
		Make("stunt finish", true, null, "MyFinish").AddComponent<Collider>();
	}

	/// <summary>Ten level children, each with its spawn point as child 0; each police level has a
	/// roadblock that wakes the police.</summary>
	static GameObject Levels(string name, GameObject[] police)
	{
		GameObject levels = Make(name);
		for (int i = 1; i <= 10; i++)
		{
			// Names carry the parent's prefix, such as "levels2 level3". Level i is child i - 1
			// and starts inactive.
			GameObject level = Make(name + " level" + i, false, levels);
			Transform spawn = Make("spawn", true, level).transform;
			// For example, i = 2 gives a spawn at (200, 0, 20) with rotation (0, 0.2, 0, 1). This
			// is the pose the level 2 test expects on the car.
			spawn.position = new Vector3(100 * i, 0, 10 * i);
			spawn.rotation = new Quaternion(0, 0.1f * i, 0, 1);
			// Only levels2 is given police, so only its levels get a roadblock.
			if (police != null)
			{
				GameObject roadblock = Make("roadblock", true, level);
				roadblock.AddComponent<Rigidbody>();
				roadblock.AddComponent<policecheck>()._policecar = police;
			}
		}
		return levels;
	}

	/// <summary>Thirty rivals, three a level, tagged Enemy, Enemy1 and Enemy2 in turn.</summary>
	static GameObject[] Rivals(string name)
	{
		// i % 3 cycles the tags. Cars 0, 3 and 6 get Enemy, cars 1 and 4 get Enemy1, and so on.
		string[] tags = { "Enemy", "Enemy1", "Enemy2" };
		GameObject[] rivals = new GameObject[30];
		for (int i = 0; i < rivals.Length; i++)
		{
			rivals[i] = Car(name + i, tags[i % 3]);
			// The display name is one-based and spaced. rivals[3] becomes "rival 4", the text the
			// ranking board shows.
			rivals[i].GetComponent<RacerInfo>().name = name + " " + (i + 1);
		}
		return rivals;
	}

	static GameObject Car(string name, string tag)
	{
		// Every car starts inactive, and the scene's scripts activate the ones in use.
		GameObject car = Make(name, false, null, tag);
		car.AddComponent<RCC_CarControllerV3>();
		car.AddComponent<Rigidbody>();
		car.AddComponent<Collider>();
		car.AddComponent<RacerInfo>();
		return car;
	}

	/// <summary>A police car idle until policechaseon starts it; its siren lights are child 1 of
	/// child 0 of child 8.</summary>
	static GameObject PoliceCar(string name)
	{
		// The car starts inactive with a kinematic body and with its controller and siren audio
		// switched off.
		GameObject car = Make(name, false, null, "Police");
		car.AddComponent<RCC_CarControllerV3>().enabled = false;
		car.AddComponent<AudioSource>().enabled = false;
		car.AddComponent<Rigidbody>().isKinematic = true;
		car.AddComponent<Collider>();
		car.AddComponent<policechaseon>();
		// The eight placeholder parts fill child indexes 0 to 7, which puts body at index 8.
		for (int i = 0; i < 8; i++)
		{
			Make("part" + i, true, car);
		}
		GameObject lights = Make("lights", true, Make("body", true, car));
		Make("headlights", true, lights);
		Make("siren lights", false, lights);
		return car;
	}

	/// <summary>
	/// The tag is set before activation and the parent is attached last. A null parent leaves the
	/// object at the root.
	/// </summary>
	static GameObject Make(string name, bool active = true, GameObject parent = null, string tag = "Untagged")
	{
		GameObject o = new GameObject(name);
		o.tag = tag;
		o.SetActive(active);
		if (parent != null)
		{
			o.transform.parent = parent.transform;
		}
		return o;
	}

	static Text Label(string name, GameObject parent = null)
	{
		return Make(name, true, parent).AddComponent<Text>();
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	static AudioSource Source(GameObject owner, string clip)
	{
		AudioSource source = owner.AddComponent<AudioSource>();
		source.clip = Clip(clip);
		return source;
	}
}
