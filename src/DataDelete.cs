using UnityEngine;
using UnityEngine.SceneManagement;

public class DataDelete : MonoBehaviour
{
	private float timer;
	// Start is called before the first frame update
	void Start()
	{
		timer = 0;
	}

	// Update is called once per frame
	void Update()
	{
		if (Input.GetKey(KeyCode.Delete))
		{
			timer += Time.deltaTime;
			// Delete must be held continuously for over ten seconds; releasing resets the count.
			if (timer > 10)
			{
				// Wipes every saved key, including the night, then reloads the menu.
				PlayerPrefs.DeleteAll();
				SceneManager.LoadScene("MainMenu");
			}
		}
		else
		{
			timer = 0;
		}
	}
}
