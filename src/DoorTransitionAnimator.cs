using UnityEngine;

public class DoorTransitionAnimator : MonoBehaviour
{
	public float transitionTime;
	GameObject door;
	bool arthurInRoom, davidInRoom;
	float timer;

	// Update is called once per frame
	void Update()
	{
		if (door)
		{
			timer += Time.deltaTime;
			if (timer > transitionTime)
			{
				// The player ends on the door's far side: the start mirrored through the door on x and z.
				Vector3 doorPosition = door.transform.position;
				transform.position = new Vector3(2 * doorPosition.x - transform.position.x, transform.position.y, 2 * doorPosition.z - transform.position.z);
				door = null;
				EnterRoom(arthurInRoom, davidInRoom, "DoorTransitionComplete");
			}
		}
	}

	/// <summary>
	/// Ends a move into the next room, the stairs' too: Arthur or David there catches the player, else the
	/// completion message goes to the player's own object.
	/// </summary>
	public void EnterRoom(bool arthurInRoom, bool davidInRoom, string completeMessage)
	{
		if (arthurInRoom)
		{
			GetComponent<ArthurDeathAnimator>().StartDeath();
		}
		else if (davidInRoom)
		{
			GetComponent<DavidDeathAnimator>().StartDeath();
		}
		else
		{
			SendMessage(completeMessage);
		}
	}

	public void StartTransition(GameObject door, bool arthurInRoom, bool davidInRoom)
	{
		this.door = door;
		this.arthurInRoom = arthurInRoom;
		this.davidInRoom = davidInRoom;
		timer = 0;
	}
}
