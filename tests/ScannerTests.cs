/*
 * Drives the Detector on night 4 with Arthur in the Foyer and David in the Kitchen, pressing Space
 * to switch it on and off and Tab to change floor. State returns the key of the one active state
 * object on a room panel; Single throws when none or several are active.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScannerTests
{
	static string State(string panel)
	{
		return GameObject.Find(panel).GetComponent<PanelComponent>().states.Single(s => s.Value.gameObject.activeSelf).Key;
	}

	[Fact]
	public void ScannerShowsThePlayerOverArthurAndDavidAsArthurUntilTheBatteryRunsOut()
	{
		Play.House(4);
		Detector detector = Play.Find<Detector>("Detector");
		detector.maxPower = 2;
		Play.Find<ArthurBehavior>("Arthur").room = Room.Foyer;
		Play.Find<ArthurBehavior>("David").room = Room.Kitchen;
		Program.Wait(0);
		Assert.False(detector.detectorUI.activeSelf);
		Assert.True(detector.spacePrompt.activeSelf);

		Program.Press(KeyCode.Space);
		// The player and Arthur share the Foyer, where the player is shown; David in the Kitchen
		// shows as arthur.
		Assert.Equal("player", State("FoyerPanel"));
		Assert.Equal("arthur", State("KitchenPanel"));
		Assert.Equal("empty", State("DenPanel"));
		Program.Wait(0.97f);
		Assert.Equal(100, detector.progressBar.GetComponent<RectTransform>().offsetMax.x, 0);

		Program.Press(KeyCode.Tab);
		Assert.False(detector.firstFloor.activeSelf);
		Assert.True(detector.secondFloor.activeSelf);
		Program.Press(KeyCode.Space);
		Assert.False(detector.detectorUI.activeSelf);
		Program.Press(KeyCode.Space);

		// By now the scanner has been on for more than 2 s in all, its maxPower, so noBattery
		// shows and Space gives only the error sound.
		Program.Wait(1.1f);
		Assert.True(detector.noBattery.activeSelf);
		Program.Press(KeyCode.Space);
		Assert.False(detector.detectorUI.activeSelf);
		Assert.Equal(new[] { "powerOn", "switchFloor", "powerOff", "powerOn", "powerOff", "error" }, EngineStandIn.soundsPlayed);
	}
}
