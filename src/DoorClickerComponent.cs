/*
 * Handles the player's click interactions by casting a ray from the main camera each frame and
 * checking what it hits: doors between rooms, the exit, the two stair triggers and unsearched
 * searchables. A click on one within doorDistance records any destination in PlayerStateManager,
 * disables movement and this component, and hands off to an animator, passing whether Arthur or
 * David is in the target room. The completion methods at the end restore control and commit
 * nextRoom as the current room.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Characters.FirstPerson;

public class DoorClickerComponent : MonoBehaviour
{
	public GameObject clickableIndicator;
	public float doorDistance;
	public GameObject leaveWarning;

	PlayerStateManager playerState;
	WooglePlacer wooglePlacer;
	ArthurBehavior arthur;
	ArthurBehavior david;

	// Start is called before the first frame update
	void Start()
	{
		playerState = GetComponent<PlayerStateManager>();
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
		wooglePlacer = GameObject.FindGameObjectWithTag("GameController").GetComponent<WooglePlacer>();
	}

	void Update()
	{
		// Cleared each frame so the indicator shows only while some branch below finds a target in
		// reach.
		clickableIndicator.SetActive(false);

		RaycastHit hit;
		Transform camera = Camera.main.transform;
		// The hit is checked against every kind of target in turn, not exclusively, so an object
		// carrying more than one matching component could trigger several branches.
		if (Physics.Raycast(camera.position, camera.forward, out hit))
		{
			DoorTransition doorTransition = hit.collider.gameObject.GetComponent<DoorTransition>();
			if (doorTransition)
			{
				// Distance uses only x and z, so height differences between camera and hit point
				// are ignored.
				if (Vector2.Distance(new Vector2(camera.position.x, camera.position.z), new Vector2(hit.point.x, hit.point.z)) < doorDistance)
				{
					clickableIndicator.SetActive(true);
					if (Input.GetMouseButtonDown(0))
					{
						// The door links two rooms; the destination is whichever side the player
						// is not in. A door touching neither room throws.
						if (doorTransition.roomA == playerState.room)
						{
							playerState.nextRoom = doorTransition.roomB;
						}
						else if (doorTransition.roomB == playerState.room)
						{
							playerState.nextRoom = doorTransition.roomA;
						}
						else
						{
							throw new System.Exception("Room Transition Error.");
						}
						gameObject.GetComponent<FirstPersonController>().enabled = false;
						enabled = false;
						DoorTransitionAnimator animator = gameObject.GetComponent<DoorTransitionAnimator>();
						GameObject door = doorTransition.transform.parent.gameObject;
						// Unity's object-to-bool conversion makes a null or destroyed reference
						// false, so characters not enabled tonight never count as waiting in the
						// next room.
						animator.StartTransition(door, arthur && arthur.room == playerState.nextRoom, david && david.room == playerState.nextRoom);
						clickableIndicator.SetActive(false);
					}
				}
			}

			ExitDoorComponent exitDoor = hit.collider.gameObject.GetComponent<ExitDoorComponent>();
			if (exitDoor)
			{
				if (Vector2.Distance(new Vector2(camera.position.x, camera.position.z), new Vector2(hit.point.x, hit.point.z)) < doorDistance)
				{
					clickableIndicator.SetActive(true);

					if (Input.GetMouseButtonDown(0))
					{
						// Leaving is refused with a warning until the player holds at least as
						// many woogles as wooglePlacer requires, e.g. holding 3 of 5 shows the
						// warning.
						if (playerState.woogles < wooglePlacer.wooglesToPlace)
						{
							leaveWarning.GetComponent<LeaveWarning>().ShowWarning();
						}
						else
						{
							SceneManager.LoadScene("LevelEnd");
						}
					}
				}
			}

			if (hit.collider.name == "StairsTransitionUp")
			{
				if (Vector2.Distance(new Vector2(camera.position.x, camera.position.z), new Vector2(hit.point.x, hit.point.z)) < doorDistance)
				{
					clickableIndicator.SetActive(true);

					if (Input.GetMouseButtonDown(0))
					{
						// The upward stairs always lead to UpstairsHall and the downward ones to
						// Foyer, regardless of the current room.
						playerState.nextRoom = Room.UpstairsHall;
						gameObject.GetComponent<FirstPersonController>().enabled = false;
						enabled = false;
						StairsTransitionAnimator animator = gameObject.GetComponent<StairsTransitionAnimator>();
						animator.StartStairsUp(arthur && arthur.room == playerState.nextRoom, david && david.room == playerState.nextRoom);
						clickableIndicator.SetActive(false);
					}
				}
			}

			if (hit.collider.name == "StairsTransitionDown")
			{
				if (Vector2.Distance(new Vector2(camera.position.x, camera.position.z), new Vector2(hit.point.x, hit.point.z)) < doorDistance)
				{
					clickableIndicator.SetActive(true);

					if (Input.GetMouseButtonDown(0))
					{
						playerState.nextRoom = Room.Foyer;
						gameObject.GetComponent<FirstPersonController>().enabled = false;
						enabled = false;
						StairsTransitionAnimator animator = gameObject.GetComponent<StairsTransitionAnimator>();
						animator.StartStairsDown(arthur && arthur.room == playerState.nextRoom, david && david.room == playerState.nextRoom);
						clickableIndicator.SetActive(false);
					}
				}
			}

			SearchableComponent searchable = hit.collider.gameObject.GetComponent<SearchableComponent>();
			if (searchable && !searchable.IsSearched())
			{
				if (Vector2.Distance(new Vector2(camera.position.x, camera.position.z), new Vector2(hit.point.x, hit.point.z)) < doorDistance)
				{
					clickableIndicator.SetActive(true);

					if (Input.GetMouseButtonDown(0))
					{
						gameObject.GetComponent<FirstPersonController>().enabled = false;
						enabled = false;
						clickableIndicator.SetActive(false);
						gameObject.GetComponent<SearchingAnimator>().StartAnimation(searchable);
					}
				}
			}
		}
	}

	/// <summary>
	/// Restores movement and this component, then marks the object searched so it no longer shows
	/// as clickable.
	/// </summary>
	void SearchComplete(SearchableComponent searchable)
	{
		gameObject.GetComponent<FirstPersonController>().enabled = true;
		enabled = true;
		searchable.MarkSearched();
	}

	void DoorTransitionComplete()
	{
		Debug.Log("Player Move " + playerState.room + " -> " + playerState.nextRoom);
		// nextRoom is nullable and .Value throws when it is null, so this expects a click to have
		// set it before the transition started.
		playerState.room = playerState.nextRoom.Value;
		playerState.nextRoom = null;
		gameObject.GetComponent<FirstPersonController>().ResetMouseLook();
		gameObject.GetComponent<FirstPersonController>().enabled = true;
		enabled = true;
	}

	void StairsUpTransitionComplete()
	{
		Debug.Log("Player Move " + playerState.room + " -> " + playerState.nextRoom);
		playerState.room = playerState.nextRoom.Value;
		playerState.nextRoom = null;
		gameObject.GetComponent<FirstPersonController>().ResetMouseLook();
		gameObject.GetComponent<FirstPersonController>().enabled = true;
		enabled = true;
	}

	void StairsDownTransitionComplete()
	{
		Debug.Log("Player Move " + playerState.room + " -> " + playerState.nextRoom);
		playerState.room = playerState.nextRoom.Value;
		playerState.nextRoom = null;
		gameObject.GetComponent<FirstPersonController>().ResetMouseLook();
		gameObject.GetComponent<FirstPersonController>().enabled = true;
		enabled = true;
	}
}
