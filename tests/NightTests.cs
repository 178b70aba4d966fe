/*
 * Checks the setup that DifficultyManager makes for each night on the house: which help text shows
 * and which creatures are switched on for nights 1 and 3, the message printed for night 5, and
 * when the dog barks.
 */
using UnityEngine;
using Xunit;

public class NightTests
{
	[Fact]
	public void EachNightShowsItsHelpAndSwitchesOffTheCreaturesNotYetActive()
	{
		Play.House(1);
		DifficultyManager difficulty = Play.Find<DifficultyManager>("GameController");
		Program.Wait(0);
		Assert.True(difficulty.nightHelpTexts[0].activeSelf);
		Assert.False(difficulty.detector.activeSelf || difficulty.arthur.activeSelf || difficulty.dw.activeSelf || difficulty.dwSpawnPoints.activeSelf || difficulty.jane.activeSelf || difficulty.david.activeSelf);

		Play.House(3);
		difficulty = Play.Find<DifficultyManager>("GameController");
		Program.Wait(0);
		Assert.True(difficulty.nightHelpTexts[2].activeSelf);
		Assert.True(difficulty.detector.activeSelf && difficulty.arthur.activeSelf && difficulty.dw.activeSelf && difficulty.dwSpawnPoints.activeSelf);
		Assert.False(difficulty.jane.activeSelf || difficulty.david.activeSelf);
	}

	[Fact]
	public void AnUnknownNightFails()
	{
		Play.House(5);
		DifficultyManager difficulty = Play.Find<DifficultyManager>("GameController");
		// Night 5 prints the error and David is left active.
		Assert.Contains("Unknown night.", Play.Printed(() => Program.Wait(0)));
		Assert.True(difficulty.david.activeSelf);
	}

	[Fact]
	public void TheDogBarksEveryBarkTimerSeconds()
	{
		Play.House(1);
		// No sound by 19.9 s and exactly one of bark1 to bark3 by 20.1 s, so the first bark falls
		// between them.
		Program.Wait(19.9f);
		Assert.Empty(EngineStandIn.soundsPlayed);
		Program.Wait(0.2f);
		Assert.Matches("^bark[123]$", Assert.Single(EngineStandIn.soundsPlayed));
	}
}
