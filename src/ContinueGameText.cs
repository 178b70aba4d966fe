using UnityEngine;
using UnityEngine.UI;

public class ContinueGameText : MonoBehaviour
{
	// Start is called before the first frame update
	void Start()
	{
		// Shows the stored night, or 0 when no save exists, out of four.
		GetComponent<Text>().text = "Continue Game (Night " + PlayerPrefs.GetInt("night", 0) + "/4)";
	}

	// Update is called once per frame
	void Update()
	{
	}
}
