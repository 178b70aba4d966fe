using UnityEngine;

public class PlayerStateManager : MonoBehaviour
{
	public Room room;
	/// <summary>
	/// The room on the other side of a door or stairs while the player goes through, otherwise null.
	/// </summary>
	public Room? nextRoom;
	public int woogles;
}
