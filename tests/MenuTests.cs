/*
 * Builds the main menu alone and checks what it reads from PlayerPrefs: the saved night out of 4
 * on the Continue label, a CompletionStar only when complete is set, the version label, and a long
 * hold of Delete that wipes the save.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MenuShowsTheSavedNightTheStarWhenCompleteAndTheVersion()
	{
		Play.Reset();
		MainMenu.Build();
		Program.Wait(0);
		Assert.Equal("Continue Game (Night 0/4)", Play.Find<Text>("ContinueGame").text);
		Assert.Null(GameObject.Find("CompletionStar"));
		Assert.Equal("v" + Application.version, Play.Find<Text>("Version").text);

		Play.Reset();
		PlayerPrefs.SetInt("night", 3);
		PlayerPrefs.SetInt("complete", 1);
		MainMenu.Build();
		Program.Wait(0);
		Assert.Equal("Continue Game (Night 3/4)", Play.Find<Text>("ContinueGame").text);
		Assert.NotNull(GameObject.Find("CompletionStar"));
	}

	[Fact]
	public void HoldingDeleteOverTenSecondsWipesTheSaveAndLettingGoRestartsTheCount()
	{
		Play.Reset();
		MainMenu.Build();
		PlayerPrefs.SetInt("night", 2);
		// 9 s of holding, a release, then 9 s more must not wipe, so releasing restarts the count;
		// passing 10 s in one hold deletes night and reloads MainMenu.
		EngineStandIn.HoldKey(KeyCode.Delete);
		Program.Wait(9);
		EngineStandIn.ReleaseKey(KeyCode.Delete);
		Program.Wait(0);
		EngineStandIn.HoldKey(KeyCode.Delete);
		Program.Wait(9);
		Assert.True(PlayerPrefs.HasKey("night"));

		Program.Wait(1.1f);
		EngineStandIn.ReleaseKey(KeyCode.Delete);
		Assert.False(PlayerPrefs.HasKey("night"));
		Assert.Equal("MainMenu", EngineStandIn.scene);
	}
}
