/*
 * Drives a battery-limited room detector: Space toggles it while power remains, power drains by
 * frame time while on, Tab switches between floor maps, and every frame each room panel is set to
 * show the player, a tracked character or nothing. Tracked characters are looked up by name only
 * when DifficultyManager enables them for the current night, so either reference may be null. The
 * prompt and empty-battery indicators are refreshed at the end of every frame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PanelMap : SerializableDictionary<string, Transform> { }

public class Detector : MonoBehaviour
{
	int floor;
	public GameObject firstFloor;
	public GameObject secondFloor;
	public GameObject detectorUI;
	public GameObject progressBarContainer;
	public GameObject progressBar;
	public AudioClip powerOn;
	public AudioClip powerOff;
	public AudioClip switchFloor;
	public AudioClip error;
	public float maxPower;

	/// <summary>
	/// Filled in Start from scene objects found by name; keys are rooms, values the panel objects
	/// updated each frame.
	/// </summary>
	Dictionary<Room, GameObject> panelMap;
	PlayerStateManager playerState;
	bool on;
	/// <summary>
	/// Seconds of use left; starts at maxPower and can dip slightly below zero, e.g. 0.01 minus a
	/// 0.016 frame gives -0.006, which IsPowered treats as empty.
	/// </summary>
	float power;
	public GameObject noBattery;
	public GameObject spacePrompt;

	ArthurBehavior arthur;
	ArthurBehavior david;

	// Start is called before the first frame update
	void Start()
	{
		floor = 1;
		on = false;
		power = maxPower;
		playerState = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerStateManager>();
		if (DifficultyManager.isArthurEnabled())
		{
			arthur = GameObject.Find("Arthur").GetComponent<ArthurBehavior>();
		}
		else
		{
			arthur = null;
		}
		if (DifficultyManager.isDavidEnabled())
		{
			david = GameObject.Find("David").GetComponent<ArthurBehavior>();
		}
		else
		{
			david = null;
		}

		panelMap = new Dictionary<Room, GameObject>();

		panelMap.Add(Room.Foyer, GameObject.Find("FoyerPanel"));
		panelMap.Add(Room.Den, GameObject.Find("DenPanel"));
		panelMap.Add(Room.Entryway, GameObject.Find("EntrywayPanel"));
		panelMap.Add(Room.Kitchen, GameObject.Find("KitchenPanel"));
		panelMap.Add(Room.LivingRoom, GameObject.Find("LivingRoomPanel"));
		panelMap.Add(Room.Dining, GameObject.Find("DiningRoomPanel"));
		panelMap.Add(Room.UpstairsHall, GameObject.Find("UpstairsPanel"));
		panelMap.Add(Room.DWRoom, GameObject.Find("DWPanel"));
		panelMap.Add(Room.ArthurRoom, GameObject.Find("ArthurPanel"));
		panelMap.Add(Room.Bathroom, GameObject.Find("BathroomPanel"));
		panelMap.Add(Room.ParentsRoom, GameObject.Find("ParentsPanel"));
	}

	bool IsPowered()
	{
		return power > 0;
	}

	// Update is called once per frame
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Space) && IsPowered())
		{
			on = !on;
			if (on)
			{
				AudioSource.PlayClipAtPoint(powerOn, transform.position);
			}
			else
			{
				AudioSource.PlayClipAtPoint(powerOff, transform.position);
			}
		}

		spacePrompt.SetActive(!on && IsPowered());

		// With no power, Space only plays the error clip, since the toggle above required power.
		if (Input.GetKeyDown(KeyCode.Space) && !IsPowered())
		{
			AudioSource.PlayClipAtPoint(error, transform.position);
		}

		if (on && IsPowered())
		{
			detectorUI.SetActive(true);
			power -= Time.deltaTime;

			if (Input.GetKeyDown(KeyCode.Tab))
			{
				if (floor == 1)
				{
					floor = 2;
				}
				else
				{
					floor = 1;
				}
				AudioSource.PlayClipAtPoint(switchFloor, transform.position);
			}

			if (floor == 1)
			{
				firstFloor.SetActive(true);
				secondFloor.SetActive(false);
			}
			if (floor == 2)
			{
				firstFloor.SetActive(false);
				secondFloor.SetActive(true);
			}

			// Priority per panel: the player's room first, then Arthur's, then David's; both
			// characters use the "arthur" panel state.
			foreach (KeyValuePair<Room, GameObject> pair in panelMap)
			{
				if (pair.Key == playerState.room)
				{
					pair.Value.GetComponent<PanelComponent>().GotoState("player");
				}
				else if (arthur != null && pair.Key == arthur.room)
				{
					pair.Value.GetComponent<PanelComponent>().GotoState("arthur");
				}
				else if (david != null && pair.Key == david.room)
				{
					pair.Value.GetComponent<PanelComponent>().GotoState("arthur");
				}
				else
				{
					pair.Value.GetComponent<PanelComponent>().GotoState("empty");
				}
			}

			RectTransform scaleRef = progressBarContainer.GetComponent<RectTransform>();
			RectTransform scaleSubject = progressBar.GetComponent<RectTransform>();
			float scaleFinal = scaleRef.offsetMax.x;
			// Bar width scales with remaining power: with a container offsetMax.x of 200 and power
			// at 30 of 60, the bar's offsetMax.x becomes 100.
			scaleSubject.offsetMax = new Vector2(scaleFinal * (power / maxPower), scaleSubject.offsetMax.y);
		}
		else if (on && !IsPowered())
		{
			// Running out while on switches off with the power-off clip; the UI stays up this
			// frame and the else branch hides it on the next.
			on = false;
			AudioSource.PlayClipAtPoint(powerOff, transform.position);
		}
		else
		{
			detectorUI.SetActive(false);
		}

		noBattery.SetActive(!IsPowered());
	}
}
