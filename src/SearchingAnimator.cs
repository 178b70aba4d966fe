using UnityEngine;

public class SearchingAnimator : MonoBehaviour
{
	public float searchTime;
	SearchableComponent searchable;
	float timer;

	// Update is called once per frame
	void Update()
	{
		if (searchable)
		{
			timer += Time.deltaTime;
			if (timer > searchTime)
			{
				if (searchable.hasWoogle)
				{
					GetComponent<PlayerStateManager>().woogles++;
				}
				SearchableComponent searched = searchable;
				searchable = null;
				SendMessage("SearchComplete", searched);
			}
		}
	}

	public void StartAnimation(SearchableComponent searchable)
	{
		this.searchable = searchable;
		timer = 0;
	}
}
