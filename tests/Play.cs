using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Opens a scene on the stand-in with nothing saved, and reads what the game prints.
/// </summary>
public static class Play
{
	public static void Reset()
	{
		EngineStandIn.DropScene();
		EngineStandIn.scene = null;
		EngineStandIn.soundsPlayed.Clear();
		PlayerPrefs.DeleteAll();
	}

	/// <summary>
	/// Builds the house for the night; its scripts start with the first frame.
	/// </summary>
	public static void House(int night)
	{
		Reset();
		PlayerPrefs.SetInt("night", night);
		global::House.Build();
	}

	public static T Find<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static string Printed(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return printed.ToString();
	}
}
