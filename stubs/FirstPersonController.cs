// Stand-in for Standard Assets' FirstPersonController: walking and mouse look are not rebuilt; EngineStandIn's
// callers place the player and turn the camera.
using UnityEngine;

namespace UnityStandardAssets.Characters.FirstPerson
{
	public class FirstPersonController : MonoBehaviour
	{
		public void ResetMouseLook()
		{
		}
	}
}
