using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

/// <summary>
/// Builds the house scene from code, as Unity would load it. Room r stands at x = 20 r; its searchables
/// stand in a row at z = -5, and the door between rooms a and b at x = 10 (a + b), z = 5.
/// </summary>
public static class House
{
	public const string sceneName = "House";
	static readonly string[] panelNames = { "FoyerPanel", "DenPanel", "EntrywayPanel", "LivingRoomPanel", "DiningRoomPanel", "KitchenPanel", "UpstairsPanel", "DWPanel", "ArthurPanel", "BathroomPanel", "ParentsPanel" };
	static readonly (string name, Room room)[] searchables = { ("CoatRack", Room.Foyer), ("Couch", Room.Den), ("Bookshelf", Room.LivingRoom), ("Cupboard", Room.Kitchen), ("Fridge", Room.Kitchen), ("Toybox", Room.DWRoom), ("Bed", Room.ParentsRoom), ("Cabinet", Room.Bathroom) };

	public static void Build()
	{
		Transform canvas = new GameObject("Canvas").transform;

		ArthurBehavior arthur = AddCreature("Arthur", Room.Kitchen);
		ArthurBehavior david = AddCreature("David", Room.ParentsRoom);
		MethodInfo getNeighbors = typeof(ArthurBehavior).GetMethod("GetNeighbors", BindingFlags.Instance | BindingFlags.NonPublic);
		foreach (Room a in Enum.GetValues<Room>())
		{
			foreach (Room b in (Room[])getNeighbors.Invoke(arthur, new object[] { a }))
			{
				// The Foyer and the UpstairsHall are joined by the stairs instead.
				if (a < b && !(a == Room.Foyer && b == Room.UpstairsHall))
				{
					GameObject door = Add(null, a + "" + b + "Door", new Vector3(10 * ((int)a + (int)b), 0, 5));
					DoorTransition transition = Add(door.transform, "DoorFrame", Vector3.zero).AddComponent<DoorTransition>();
					transition.gameObject.AddComponent<BoxCollider>();
					transition.roomA = a;
					transition.roomB = b;
				}
			}
		}
		Add(null, "StairsTransitionUp", new Vector3(-5, 0, 0)).AddComponent<BoxCollider>();
		Add(null, "StairsTransitionDown", new Vector3(115, 0, 0)).AddComponent<BoxCollider>();
		for (int i = 0; i < searchables.Length; i++)
		{
			GameObject searchable = Add(null, searchables[i].name, new Vector3(20 * (int)searchables[i].room + 3 * i, 0, -5));
			searchable.AddComponent<BoxCollider>();
			searchable.AddComponent<SearchableComponent>();
		}
		GameObject frontDoor = Add(null, "FrontDoor", new Vector3(0, 0, -15));
		frontDoor.AddComponent<BoxCollider>();
		frontDoor.AddComponent<ExitDoorComponent>();
		BarkScript dog = Add(null, "Dog", new Vector3(40, 0, -10)).AddComponent<BarkScript>();
		dog.barkTimer = 20;
		dog.barks = new[] { Clip("bark1"), Clip("bark2"), Clip("bark3") };

		GameObject clickableIndicator = AddText(canvas, "ClickableIndicator", "Click").gameObject;
		GameObject leaveWarning = AddText(canvas, "LeaveWarning", "Find every woogle before you leave.").gameObject;
		leaveWarning.AddComponent<LeaveWarning>().showTime = 3;
		GameObject arthurDeathScreen = AddText(canvas, "ArthurDeathScreen", "Arthur caught you.").gameObject;
		GameObject davidDeathScreen = AddText(canvas, "DavidDeathScreen", "David caught you.").gameObject;
		arthurDeathScreen.SetActive(false);
		davidDeathScreen.SetActive(false);
		string[] help = { "Find the woogles and leave by the front door.", "Arthur is awake: keep out of his way. Space: scanner.", "DW is awake too.", "Jane and David are awake." };
		GameObject[] nightHelpTexts = help.Select((text, i) => AddText(canvas, "NightHelp" + (i + 1), text).gameObject).ToArray();
		Array.ForEach(nightHelpTexts, text => text.SetActive(false));

		Detector detector = Add(canvas, "Detector", Vector3.zero).AddComponent<Detector>();
		detector.maxPower = 30;
		detector.powerOn = Clip("powerOn");
		detector.powerOff = Clip("powerOff");
		detector.switchFloor = Clip("switchFloor");
		detector.error = Clip("error");
		detector.detectorUI = Add(detector.transform, "DetectorUI", Vector3.zero);
		detector.firstFloor = Add(detector.detectorUI.transform, "FirstFloor", Vector3.zero);
		detector.secondFloor = Add(detector.detectorUI.transform, "SecondFloor", Vector3.zero);
		for (int i = 0; i < panelNames.Length; i++)
		{
			Transform floor = (i < (int)Room.UpstairsHall ? detector.firstFloor : detector.secondFloor).transform;
			PanelComponent panel = Add(floor, panelNames[i], Vector3.zero).AddComponent<PanelComponent>();
			panel.states = new PanelMap();
			foreach (string state in new[] { "player", "arthur", "empty" })
			{
				panel.states.Add(state, Add(panel.transform, state, Vector3.zero).transform);
			}
		}
		detector.progressBarContainer = Add(detector.detectorUI.transform, "ProgressBarContainer", Vector3.zero);
		detector.progressBarContainer.AddComponent<RectTransform>().offsetMax = new Vector2(200, 0);
		detector.progressBar = Add(detector.progressBarContainer.transform, "ProgressBar", Vector3.zero);
		detector.progressBar.AddComponent<RectTransform>().offsetMax = new Vector2(200, 0);
		detector.noBattery = AddText(detector.transform, "NoBattery", "The scanner's battery is empty.").gameObject;
		detector.spacePrompt = AddText(detector.transform, "SpacePrompt", "Space: scanner").gameObject;

		GameObject controller = Add(null, "GameController", Vector3.zero);
		controller.tag = "GameController";
		DifficultyManager difficulty = controller.AddComponent<DifficultyManager>();
		difficulty.arthur = arthur.gameObject;
		difficulty.david = david.gameObject;
		difficulty.dw = Add(null, "DW", new Vector3(140, 0, 0));
		difficulty.dwSpawnPoints = Add(null, "DWSpawnPoints", Vector3.zero);
		difficulty.jane = Add(null, "Jane", new Vector3(160, 0, 0));
		difficulty.detector = detector.gameObject;
		difficulty.nightHelpTexts = nightHelpTexts;
		controller.AddComponent<IntensityManager>().intenseTime = 120;
		controller.AddComponent<WooglePlacer>().wooglesToPlace = 3;
		BackgroundAudio music = controller.AddComponent<BackgroundAudio>();
		music.normalSource = controller.AddComponent<AudioSource>();
		music.intenseSource = controller.AddComponent<AudioSource>();
		music.intenseSource.enabled = false;

		GameObject player = Add(null, "Player", Vector3.zero);
		player.tag = "Player";
		player.AddComponent<PlayerStateManager>().room = Room.Foyer;
		DoorClickerComponent clicker = player.AddComponent<DoorClickerComponent>();
		clicker.clickableIndicator = clickableIndicator;
		clicker.doorDistance = 2;
		clicker.leaveWarning = leaveWarning;
		player.AddComponent<DoorTransitionAnimator>().transitionTime = 1;
		StairsTransitionAnimator stairs = player.AddComponent<StairsTransitionAnimator>();
		stairs.transitionTime = 2;
		stairs.top = Add(null, "StairsTop", new Vector3(118, 0, 0)).transform;
		stairs.bottom = Add(null, "StairsBottom", new Vector3(-2, 0, 0)).transform;
		player.AddComponent<SearchingAnimator>().searchTime = 2;
		player.AddComponent<FirstPersonController>();
		ArthurDeathAnimator arthurDeath = player.AddComponent<ArthurDeathAnimator>();
		arthurDeath.arthurDeathScreen = arthurDeathScreen;
		arthurDeath.arthurHey = Clip("arthurHey");
		DavidDeathAnimator davidDeath = player.AddComponent<DavidDeathAnimator>();
		davidDeath.deathScreen = davidDeathScreen;
		davidDeath.hey = Clip("davidHey");
		GameObject camera = Add(player.transform, "MainCamera", Vector3.zero);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
	}

	static ArthurBehavior AddCreature(string name, Room room)
	{
		ArthurBehavior creature = Add(null, name, Vector3.zero).AddComponent<ArthurBehavior>();
		creature.room = room;
		creature.transitionTimeRange = new Vector2(10, 20);
		creature.idleTimeRange = new Vector2(2, 5);
		creature.intensityModifer = 2;
		return creature;
	}

	public static GameObject Add(Transform parent, string name, Vector3 position)
	{
		GameObject created = new GameObject(name);
		created.transform.SetParent(parent);
		created.transform.localPosition = position;
		return created;
	}

	public static Text AddText(Transform parent, string name, string text)
	{
		Text label = Add(parent, name, Vector3.zero).AddComponent<Text>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// A blank placeholder for a sound: a name and nothing else.
	/// </summary>
	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}
}
