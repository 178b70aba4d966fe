using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part: loads the scenes, runs frames of 1/30 s on the stand-in, and reads a user's commands.
/// </summary>
public static class Program
{
	const float frame = 1 / 30f;

	public static void Main()
	{
		EngineStandIn.sceneLoaded = Load;
		SceneManager.LoadScene("MainMenu");
		Wait(2 * frame);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			switch (words.FirstOrDefault())
			{
				case null:
					break;
				case "night" when words.Length == 2 && int.TryParse(words[1], out int night):
					// What the menu's start button does.
					PlayerPrefs.SetInt("night", night);
					SceneManager.LoadScene(House.sceneName);
					Wait(2 * frame);
					break;
				case "menu":
					SceneManager.LoadScene("MainMenu");
					Wait(2 * frame);
					break;
				case "goto" when words.Length == 2:
					GoTo(words[1]);
					break;
				case "click":
					Click();
					break;
				case "press" when words.Length == 2 && Enum.TryParse(words[1], out KeyCode key):
					Press(key);
					break;
				case "hold" when words.Length == 3 && Enum.TryParse(words[1], out KeyCode key) && float.TryParse(words[2], out float seconds):
					EngineStandIn.HoldKey(key);
					Wait(seconds);
					EngineStandIn.ReleaseKey(key);
					Wait(frame);
					break;
				case "wait" when words.Length == 2 && float.TryParse(words[1], out float seconds):
					Wait(seconds);
					break;
				case "screen":
					Screen();
					break;
				default:
					Console.WriteLine("Unknown command: " + line);
					break;
			}
		}
	}

	static void Load(string scene)
	{
		Console.WriteLine("Scene loaded: " + scene);
		if (scene == "MainMenu")
		{
			MainMenu.Build();
		}
		else if (scene == House.sceneName)
		{
			House.Build();
		}
		else
		{
			Console.WriteLine("(the " + scene + " scene is not written here)");
		}
	}

	public static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Max(1, Math.Round(seconds / frame)); i++)
		{
			EngineStandIn.RunFrame(frame);
		}
	}

	/// <summary>
	/// The left mouse button, for one frame.
	/// </summary>
	public static void Click()
	{
		EngineStandIn.PressMouseButton();
		Wait(frame);
	}

	/// <summary>
	/// One press of a key, for one frame.
	/// </summary>
	public static void Press(KeyCode key)
	{
		EngineStandIn.HoldKey(key);
		Wait(frame);
		EngineStandIn.ReleaseKey(key);
	}

	/// <summary>
	/// Stands in for walking and the mouse: puts the player one unit from the object, on the player's side, facing it.
	/// </summary>
	public static void GoTo(string name)
	{
		GameObject target = GameObject.Find(name);
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		if (!target || !player)
		{
			Console.WriteLine("No object " + name + " here.");
			return;
		}
		Vector3 away = player.transform.position - target.transform.position;
		away.y = 0;
		away = away == Vector3.zero ? Vector3.forward : away.normalized;
		player.transform.position = target.transform.position + away;
		player.transform.localRotation = Quaternion.Euler(0, (float)(Math.Atan2(-away.x, -away.z) * 180 / Math.PI), 0);
		Wait(frame);
	}

	/// <summary>
	/// Prints the scene, the UI objects shown with their texts (a scanner panel shows through its state),
	/// the music, and the player's room and woogles.
	/// </summary>
	static void Screen()
	{
		Console.WriteLine("Scene: " + EngineStandIn.scene);
		Transform[] active = UnityEngine.Object.FindObjectsOfType<Transform>();
		foreach (Transform shown in active.Where(t => !active.Any(child => child.parent == t)))
		{
			string path = shown.name;
			for (Transform parent = shown.parent; parent != null; parent = parent.parent)
			{
				path = parent.name + "/" + path;
			}
			Text text = shown.GetComponent<Text>();
			RectTransform bar = shown.GetComponent<RectTransform>();
			if (path.StartsWith("Canvas/") && !(text && !text.enabled))
			{
				Console.WriteLine("  " + path.Substring(7) + (text ? ": " + text.text : "") + (bar ? ": width " + bar.offsetMax.x : ""));
			}
		}
		BackgroundAudio music = UnityEngine.Object.FindObjectsOfType<BackgroundAudio>().FirstOrDefault();
		if (music)
		{
			Console.WriteLine("Music: " + (music.intenseSource.enabled ? "intense" : "normal"));
		}
		PlayerStateManager player = UnityEngine.Object.FindObjectsOfType<PlayerStateManager>().FirstOrDefault();
		if (player)
		{
			Console.WriteLine("Player: in the " + player.room + ", " + player.woogles + " woogles");
		}
	}
}
