using UnityEngine;

public class DoorTransition : MonoBehaviour
{
	/// <summary>
	/// Order does not matter; clicking moves the player to whichever side they are not in.
	/// </summary>
	public Room roomA;
	public Room roomB;

	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}
}
