// Stand-in for Unity's MonoBehaviour: a script whose Start and Update EngineStandIn.RunFrame calls.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			EngineStandIn.Step(routine);
		}
	}
}
