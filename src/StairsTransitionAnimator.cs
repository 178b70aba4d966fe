using UnityEngine;

public class StairsTransitionAnimator : MonoBehaviour
{
	public float transitionTime;
	public Transform top, bottom;
	Transform destination;
	string completeMessage;
	bool arthurInRoom, davidInRoom;
	float timer;

	// Update is called once per frame
	void Update()
	{
		if (destination)
		{
			timer += Time.deltaTime;
			if (timer > transitionTime)
			{
				transform.position = destination.position;
				destination = null;
				GetComponent<DoorTransitionAnimator>().EnterRoom(arthurInRoom, davidInRoom, completeMessage);
			}
		}
	}

	public void StartStairsUp(bool arthurInRoom, bool davidInRoom)
	{
		StartStairs(top, "StairsUpTransitionComplete", arthurInRoom, davidInRoom);
	}

	public void StartStairsDown(bool arthurInRoom, bool davidInRoom)
	{
		StartStairs(bottom, "StairsDownTransitionComplete", arthurInRoom, davidInRoom);
	}

	void StartStairs(Transform destination, string completeMessage, bool arthurInRoom, bool davidInRoom)
	{
		this.destination = destination;
		this.completeMessage = completeMessage;
		this.arthurInRoom = arthurInRoom;
		this.davidInRoom = davidInRoom;
		timer = 0;
	}
}
