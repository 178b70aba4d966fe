using System.Collections.Generic;
using UnityEngine;

public class WooglePlacer : MonoBehaviour
{
	public int wooglesToPlace;

	// Start is called before the first frame update
	void Start()
	{
		// Each woogle goes into a different searchable object, picked at random.
		List<SearchableComponent> searchables = new List<SearchableComponent>(FindObjectsOfType<SearchableComponent>());
		for (int i = 0; i < wooglesToPlace; i++)
		{
			int index = Random.Range(0, searchables.Count);
			searchables[index].hasWoogle = true;
			searchables.RemoveAt(index);
		}
	}
}
