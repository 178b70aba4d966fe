using UnityEngine;
using UnityEngine.UI;

public class GameVersionText : MonoBehaviour
{
	// Start is called before the first frame update
	void Start()
	{
		// Shows the application version set in player settings.
		GetComponent<Text>().text = "v" + Application.version;
	}

	// Update is called once per frame
	void Update()
	{
	}
}
