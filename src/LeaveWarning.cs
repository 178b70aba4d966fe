using UnityEngine;
using UnityEngine.UI;

public class LeaveWarning : MonoBehaviour
{
	public float showTime;
	float timer;

	// Start is called before the first frame update
	void Start()
	{
		GetComponent<Text>().enabled = false;
	}

	// Update is called once per frame
	void Update()
	{
		if (timer > 0)
		{
			timer -= Time.deltaTime;
			if (timer <= 0)
			{
				GetComponent<Text>().enabled = false;
			}
		}
	}

	public void ShowWarning()
	{
		timer = showTime;
		GetComponent<Text>().enabled = true;
	}
}
