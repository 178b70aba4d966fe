using System.Collections.Generic;
using UnityEngine;

public class PanelComponent : MonoBehaviour
{
	public PanelMap states;

	/// <summary>
	/// Leaves only the named state's object active.
	/// </summary>
	public void GotoState(string name)
	{
		foreach (KeyValuePair<string, Transform> state in states)
		{
			state.Value.gameObject.SetActive(state.Key == name);
		}
	}
}
