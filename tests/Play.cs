using System;
using UnityEngine;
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
		return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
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
}
