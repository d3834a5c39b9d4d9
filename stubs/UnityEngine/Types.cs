// Stand-in for the Unity engine's value types, time, prefs, application and components (physics,
// audio, cameras, renderers), with the members the scripts and the host call. There is no physics,
// sound device, browser or renderer here: Rigidbody moves nothing, and sounds, addresses and quit
// requests are printed and recorded in Engine.Events.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public struct Color : IEquatable<Color>
	{
		public float r, g, b, a;
		public static readonly Color white = new Color(1, 1, 1, 1);
		public static readonly Color grey = new Color(0.5f, 0.5f, 0.5f, 1);

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public bool Equals(Color other) => r == other.r && g == other.g && b == other.b && a == other.a;
		public override bool Equals(object other) => other is Color c && Equals(c);
		public override int GetHashCode() => HashCode.Combine(r, g, b, a);
		public static bool operator ==(Color left, Color right) => left.Equals(right);
		public static bool operator !=(Color left, Color right) => !left.Equals(right);
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

		public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int v) ? v : defaultValue;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static string GetString(string key) => strings.TryGetValue(key, out string v) ? v : "";
		public static void SetString(string key, string value) => strings[key] = value;

		public static void DeleteAll()
		{
			ints.Clear();
			strings.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Say(message.ToString());
	}

	public static class Application
	{
		public static void LoadLevel(string name) => SceneManager.LoadScene(name);
		public static void OpenURL(string url) => Engine.Say("opened " + url);
		public static void Quit() => Engine.Say("quit requested");
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;

		public void AddForce(Vector3 force)
		{
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		/// <summary>A disabled source, or one on an inactive object, plays nothing.</summary>
		public void Play()
		{
			if (on)
			{
				isPlaying = true;
				Engine.Say("sound: " + clip.name + (volume == 0 ? " (muted)" : ""));
			}
		}

		public void Stop() => isPlaying = false;

		public void PlayOneShot(AudioClip oneShot)
		{
			if (on)
			{
				Engine.Say("sound: " + oneShot.name);
			}
		}
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class Camera : Behaviour
	{
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;

		public Material()
		{
		}

		public Material(Material source)
		{
			name = source.name;
			mainTexture = source.mainTexture;
		}
	}

	public class MeshRenderer : Component
	{
		Material[] own;
		public Material[] sharedMaterials = new Material[0];

		/// <summary>The renderer's own copies of its shared materials, made on first read.</summary>
		public Material[] materials => own ??= sharedMaterials.Select(m => new Material(m)).ToArray();
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Color color = Color.white;
		public float fillAmount = 1;
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	/// <summary>A load happens at the end of the frame; see Engine.Load.</summary>
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Engine.pending = sceneName;
		public static Scene GetActiveScene() => new Scene { name = Engine.scene };
	}
}
