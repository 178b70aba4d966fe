using UnityEngine;

public class SearchableComponent : MonoBehaviour
{
	public bool hasWoogle;
	bool searched;

	public bool IsSearched()
	{
		return searched;
	}

	public void MarkSearched()
	{
		searched = true;
	}
}
