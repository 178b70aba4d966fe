using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the "MainMenu" scene from code, as Unity would load it.
/// </summary>
public static class MainMenu
{
	public static void Build()
	{
		Transform canvas = new GameObject("Canvas").transform;
		House.AddText(canvas, "ContinueGame", "").gameObject.AddComponent<ContinueGameText>();
		House.Add(canvas, "CompletionStar", Vector3.zero).AddComponent<CompletionStar>();
		House.AddText(canvas, "Version", "").gameObject.AddComponent<GameVersionText>();
		new GameObject("DataDelete").AddComponent<DataDelete>();
	}
}
