using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

public class HouseTests
{
	/// <summary>
	/// Sets both ends of transitionTimeRange to the same value; a float Random.Range over equal
	/// ends gives that value, so the wait between moves no longer varies and the timings below can
	/// be exact.
	/// </summary>
	static ArthurBehavior Creature(string name, Room room, float seconds)
	{
		ArthurBehavior creature = Play.Find<ArthurBehavior>(name);
		creature.room = room;
		creature.transitionTimeRange = new Vector2(seconds, seconds);
		return creature;
	}

	[Fact]
	public void ArthurWandersOnlyIntoRoomsThePlayerIsNeitherInNorHeadingInto()
	{
		// Night 2 with Arthur in the Den on a 1 s timer; a 1.5 s wait leaves room for one move and
		// not two, and that move must end in the Entryway.
		Play.House(2);
		ArthurBehavior arthur = Creature("Arthur", Room.Den, 1);
		Program.Wait(1.5f);
		Assert.Equal(Room.Entryway, arthur.room);

		PlayerStateManager player = Play.Find<PlayerStateManager>("Player");
		// With the player in the Den and heading for the LivingRoom, both rooms are barred, and
		// the test expects Arthur to stay in the Entryway through the next 3 s.
		player.room = Room.Den;
		player.nextRoom = Room.LivingRoom;
		Program.Wait(3);
		Assert.Equal(Room.Entryway, arthur.room);
	}

	[Fact]
	public void IntenseNightShortensArthursTimerAndSwitchesTheMusic()
	{
		Play.House(2);
		ArthurBehavior arthur = Creature("Arthur", Room.Kitchen, 2);
		// An intenseTime of 1 is meant to turn the night intense after about 1 s, so at 0.5 s the
		// normal music is still expected to play.
		Play.Find<IntensityManager>("GameController").intenseTime = 1;
		BackgroundAudio music = Play.Find<BackgroundAudio>("GameController");
		Program.Wait(0.5f);
		Assert.True(music.normalSource.enabled);
		Assert.False(music.intenseSource.enabled);

		// At 2.2 s in all, Arthur's 2 s timer from the Kitchen has run once, so he is in the
		// Dining room and the intense track has taken over.
		Program.Wait(1.7f);
		Assert.Equal(Room.Dining, arthur.room);
		Assert.False(music.normalSource.enabled);
		Assert.True(music.intenseSource.enabled);
		// The next move comes after 2 / intensityModifer seconds.
		Program.Wait(1.2f);
		Assert.NotEqual(Room.Dining, arthur.room);
	}

	[Fact]
	public void DoorWithinReachTakesThePlayerIntoItsOtherRoomAndADoorElsewhereIsRefused()
	{
		Play.House(1);
		PlayerStateManager player = Play.Find<PlayerStateManager>("Player");
		DoorClickerComponent clicker = player.GetComponent<DoorClickerComponent>();
		// This door does not lead out of the room the player is in, so the click prints an error
		// and leaves nextRoom null.
		Program.GoTo("DenEntrywayDoor");
		Assert.Contains("Room Transition Error.", Play.Printed(Program.Click));
		Assert.Null(player.nextRoom);

		Program.GoTo("FoyerDenDoor");
		Assert.True(clicker.clickableIndicator.activeSelf);
		Vector3 start = player.transform.position;
		Program.Click();
		Assert.Equal(Room.Den, player.nextRoom);
		Program.Wait(1.1f);
		Assert.Equal(Room.Den, player.room);
		Assert.Null(player.nextRoom);
		// The player comes out mirrored through the door, end = 2 × door − start; for example a
		// start of (0,0,0) and a door at (1,0,0) give (2,0,0).
		Assert.Equal(GameObject.Find("FoyerDenDoor").transform.position * 2 - start, player.transform.position);

		Program.GoTo("DenEntrywayDoor");
		// Shrinking doorDistance to 0.4 puts the door out of reach; a zero-length frame lets the
		// clicker recheck before the indicator is read.
		clicker.doorDistance = 0.4f;
		Program.Wait(0);
		Assert.False(clicker.clickableIndicator.activeSelf);
	}

	[Fact]
	public void StairsGoUpFromTheFoyerAndDownFromTheUpstairsHall()
	{
		Play.House(1);
		PlayerStateManager player = Play.Find<PlayerStateManager>("Player");
		Program.GoTo("StairsTransitionUp");
		Program.Click();
		Program.Wait(2.1f);
		Assert.Equal(Room.UpstairsHall, player.room);
		Assert.Equal(GameObject.Find("StairsTop").transform.position, player.transform.position);

		Program.GoTo("StairsTransitionDown");
		Program.Click();
		Program.Wait(2.1f);
		Assert.Equal(Room.Foyer, player.room);
	}

	[Fact]
	public void GoingIntoArthursRoomShowsHisCaughtScreenThenGameOver()
	{
		Play.House(2);
		// A 100 s timer keeps Arthur in the Den until the player walks in about 1 s later.
		Creature("Arthur", Room.Den, 100);
		ArthurDeathAnimator death = Play.Find<ArthurDeathAnimator>("Player");
		Program.GoTo("FoyerDenDoor");
		Program.Click();
		Program.Wait(1.1f);
		Assert.True(death.arthurDeathScreen.activeSelf);
		Assert.Equal(new[] { "arthurHey" }, EngineStandIn.soundsPlayed);
		Program.Wait(1.1f);
		Assert.Equal("GameOver", EngineStandIn.scene);
	}

	[Fact]
	public void GoingUpstairsIntoDavidsRoomStopsTheControlsAndIgnoresARepeatedDeath()
	{
		Play.House(4);
		Creature("David", Room.UpstairsHall, 100);
		DavidDeathAnimator death = Play.Find<DavidDeathAnimator>("Player");
		Program.GoTo("StairsTransitionUp");
		Program.Click();
		Program.Wait(2.1f);
		Assert.True(death.deathScreen.activeSelf);
		Assert.False(death.GetComponent<FirstPersonController>().enabled);
		Assert.False(death.GetComponent<DoorTransitionAnimator>().enabled);
		Program.Wait(0.5f);
		// A second StartDeath must add no sound, and GameOver must still load about 1.1 s after
		// the first death.
		death.StartDeath();
		Assert.Equal(new[] { "davidHey" }, EngineStandIn.soundsPlayed);
		Program.Wait(0.6f);
		Assert.Equal("GameOver", EngineStandIn.scene);
	}

	[Fact]
	public void ScreamDeathShowsTheScreenScreamsAndLoadsGameOverAfterOneSecond()
	{
		// Built by hand after Play.Reset, with no house; 0.9 s falls before the one-second delay
		// and 1.1 s after it.
		Play.Reset();
		BaldiDeathAnimator death = new GameObject("Baldi").AddComponent<BaldiDeathAnimator>();
		death.deathScreen = new GameObject("DeathScreen");
		death.deathScreen.SetActive(false);
		death.scream = new AudioClip { name = "scream" };
		death.StartDeath();
		Assert.True(death.deathScreen.activeSelf);
		Assert.Equal(new[] { "scream" }, EngineStandIn.soundsPlayed);
		Program.Wait(0.9f);
		Assert.Null(EngineStandIn.scene);
		Program.Wait(0.2f);
		Assert.Equal("GameOver", EngineStandIn.scene);
	}

	[Fact]
	public void SearchingCountsAHiddenWoogleAndMarksTheObjectSearched()
	{
		Play.House(1);
		PlayerStateManager player = Play.Find<PlayerStateManager>("Player");
		DoorClickerComponent clicker = player.GetComponent<DoorClickerComponent>();
		Program.Wait(0);
		SearchableComponent[] searchables = Object.FindObjectsOfType<SearchableComponent>();
		// After the first frame exactly 3 searchables hold a woogle.
		Assert.Equal(3, searchables.Count(s => s.hasWoogle));

		SearchableComponent couch = Play.Find<SearchableComponent>("Couch");
		// Moving the woogle from the Bed to the Couch fixes which search finds one, so the Bed
		// search must leave the count at 1.
		couch.hasWoogle = true;
		Play.Find<SearchableComponent>("Bed").hasWoogle = false;
		Program.GoTo("Couch");
		Program.Click();
		Program.Wait(2.1f);
		Assert.True(couch.IsSearched());
		Assert.Equal(1, player.woogles);
		Assert.True(clicker.enabled);
		Program.GoTo("Bed");
		Program.Click();
		Program.Wait(2.1f);
		Assert.Equal(1, player.woogles);

		Program.GoTo("Couch");
		// A searched object no longer shows the clickable indicator.
		Assert.False(clicker.clickableIndicator.activeSelf);
	}

	[Fact]
	public void FrontDoorWarnsWithTooFewWooglesAndLeavesWithAll()
	{
		Play.House(1);
		Text warning = Play.Find<Text>("LeaveWarning");
		Program.GoTo("FrontDoor");
		Assert.False(warning.enabled);
		// With 0 woogles the click only shows LeaveWarning, which is gone by 3.1 s without any
		// scene load; 3 woogles, as many as are hidden, load LevelEnd at once.
		Program.Click();
		Assert.True(warning.enabled);
		Program.Wait(3.1f);
		Assert.False(warning.enabled);
		Assert.Null(EngineStandIn.scene);

		Play.Find<PlayerStateManager>("Player").woogles = 3;
		Program.Click();
		Assert.Equal("LevelEnd", EngineStandIn.scene);
	}
}
