using UnityEngine;

/// <summary>
/// Marks the front door's collider; DoorClickerComponent lets the player leave through it.
/// </summary>
public class ExitDoorComponent : MonoBehaviour
{
}
