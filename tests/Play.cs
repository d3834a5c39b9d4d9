using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the program anew: the example's scenes, SoundManager and ad stand-in.</summary>
public abstract class Play
{
	protected Play()
	{
		Engine.Reset();
		Scenes.Register();
	}

	/// <summary>Sets the mode (1 checkpoint, 2 police, 3 free) and its level as the menus do,
	/// loads Gameplay1 and runs the frame of its Start.</summary>
	protected static Gameplay Gameplay1(int mode, int level)
	{
		PlayerPrefs.SetInt(new[] { "ChekMode", "PoliceMode", "FreeMode" }[mode - 1], mode);
		PlayerPrefs.SetInt(new[] { "LeveNo", "LeveNo1", "LeveNo2" }[mode - 1], level);
		SceneManager.LoadScene("Gameplay1");
		Engine.Run(0.04f);
		return Find<Gameplay>();
	}

	protected static GameObject Car(Gameplay g)
	{
		return g.vehicles[Pref("VehicleNumber")];
	}

	protected static T Find<T>() where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectOfType<T>();
	}

	protected static int Pref(string key)
	{
		return PlayerPrefs.GetInt(key);
	}

	protected static string Scene()
	{
		return SceneManager.GetActiveScene().name;
	}

	protected static string[] Heard()
	{
		return Engine.Events.Where(e => e.StartsWith("sound: ")).Select(e => e.Substring(7)).ToArray();
	}

	protected static int Ads()
	{
		return Engine.Events.Count(e => e == "ad requested");
	}

	/// <summary>Sends a trigger the way physics would, to the object with the other's collider.</summary>
	protected static void Enter(GameObject target, GameObject other)
	{
		target.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
	}

	protected static void Hit(GameObject target, GameObject other)
	{
		target.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
	}

	/// <summary>An object laid out as a scene file holds it, with a collider.</summary>
	protected static GameObject Make(string name, string tag = "Untagged", bool active = true)
	{
		GameObject o = new GameObject(name);
		o.tag = tag;
		o.SetActive(active);
		o.AddComponent<Collider>();
		return o;
	}
}
