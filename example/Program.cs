// The program's start, in the host's part: it lays out the scenes (Scenes.cs), sets the prefs
// that the menus outside these scripts set before Gameplay1, and plays one round of a mode as a
// player would, printing what the player sees and hears.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
	static readonly string[] modes = { "checkpoint", "police", "free" };

	public static int Main(string[] args)
	{
		int mode = args.Length == 2 ? Array.IndexOf(modes, args[0]) : -1;
		int level = 0;
		if (mode < 0 || !int.TryParse(args[1], out level) || level < 1 || level > 10)
		{
			Console.Error.WriteLine("usage: dotnet run --project example -- <checkpoint|police|free> <level 1 to 10>");
			return 2;
		}
		Scenes.Register();
		string unlock = new[] { "UnlockLevels", "UnlockLevels1", "UnlockLevels2" }[mode];
		PlayerPrefs.SetInt(new[] { "ChekMode", "PoliceMode", "FreeMode" }[mode], mode + 1);
		PlayerPrefs.SetInt("VehicleNumber", 2);
		PlayerPrefs.SetString("playername", "Player");
		// Progress so far: the levels up to this one are open.
		PlayerPrefs.SetInt(unlock, level);
		if (mode == 0)
		{
			PlayerPrefs.SetInt("LeveNo", level);
			UnityEngine.SceneManagement.SceneManager.LoadScene("Gameplay1");
		}
		else
		{
			Application.LoadLevel("LevelSelection" + mode);
			Engine.Run(0.1f);
			if (mode == 1)
			{
				UnityEngine.Object.FindObjectOfType<LevelSelection1>().OnLevelSelect(level);
			}
			else
			{
				UnityEngine.Object.FindObjectOfType<LevelSelection2>().OnLevelSelect(level);
			}
			Engine.Run(4);
		}
		Engine.Run(mode == 2 ? 1 : 8);
		Gameplay g = UnityEngine.Object.FindObjectOfType<Gameplay>();
		Collider car = g.vehicles[PlayerPrefs.GetInt("VehicleNumber")].GetComponent<Collider>();
		UnityEngine.Object.FindObjectOfType<checkpointsactive>().gameObject.SendMessage("OnTriggerEnter", car);
		Engine.Run(2);
		if (mode == 0)
		{
			UnityEngine.Object.FindObjectOfType<checkending>().gameObject.SendMessage("OnTriggerEnter", car);
		}
		else if (mode == 1)
		{
			UnityEngine.Object.FindObjectOfType<checkpointends>().gameObject.SendMessage("OnTriggerEnter", car);
		}
		else
		{
			car.gameObject.SendMessage("OnTriggerEnter", GameObject.Find("stunt finish").GetComponent<Collider>());
		}
		GameObject result = new[] { g.levelcomplete, g.levelcomplete2, g.levelcomplete3 }[mode];
		GameObject[] dialogs = { g.levelcomplete, g.levelcomplete2, g.levelcomplete3, g.levelfailddlg, g.checkfailddlg, g.firstfaildlevel, g.levelfaild2, g.rankingdlg, g.rateusdlg };
		HashSet<GameObject> open = new HashSet<GameObject>();
		for (int step = 0; step < 150 && !result.activeSelf; step++)
		{
			Engine.Run(0.1f);
			foreach (GameObject dialog in dialogs.Where(d => d.activeSelf && open.Add(d)))
			{
				Engine.Say("dialog open: " + dialog.name);
			}
		}
		Console.WriteLine("Points " + PlayerPrefs.GetInt("Points") + ", Points1 " + PlayerPrefs.GetInt("Points1") + ", " + unlock + " " + PlayerPrefs.GetInt(unlock));
		return result.activeSelf ? 0 : 1;
	}
}
