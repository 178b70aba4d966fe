/*
 * Reads the saved night from PlayerPrefs to decide which characters and objects are active: static
 * checks let other scripts ask whether Arthur (night 2 and later), DW (3 and later), Jane or David
 * (4) appear, and Start deactivates the scene objects not present that night.
 */
using UnityEngine;

public class DifficultyManager : MonoBehaviour
{
	public GameObject arthur;
	public GameObject dw;
	public GameObject dwSpawnPoints;
	public GameObject jane;
	public GameObject david;
	public GameObject detector;

	public GameObject[] nightHelpTexts;

	// Start is called before the first frame update
	void Start()
	{
		// Night must be 1 to 4; otherwise the exception below fails.
		SetDifficulty(PlayerPrefs.GetInt("night"));
	}

	public static bool isArthurEnabled()
	{
		return PlayerPrefs.GetInt("night") > 1;
	}

	public static bool isDWEnabled()
	{
		return PlayerPrefs.GetInt("night") > 2;
	}

	public static bool isJaneEnabled()
	{
		return PlayerPrefs.GetInt("night") > 3;
	}

	public static bool isDavidEnabled()
	{
		return PlayerPrefs.GetInt("night") > 3;
	}

	void SetDifficulty(int night)
	{
		if (night == 1)
		{
			detector.SetActive(false);
			arthur.SetActive(false);
			dw.SetActive(false);
			dwSpawnPoints.SetActive(false);
			jane.SetActive(false);
			david.SetActive(false);
		}
		else if (night == 2)
		{
			dw.SetActive(false);
			dwSpawnPoints.SetActive(false);
			jane.SetActive(false);
			david.SetActive(false);
		}
		else if (night == 3)
		{
			jane.SetActive(false);
			david.SetActive(false);
		}
		else if (night == 4)
		{

		}
		else
		{
			throw new System.Exception("Unknown night.");
		}

		// Help text is indexed from zero, so night 3 shows nightHelpTexts[2]; the array needs at
		// least four entries.
		nightHelpTexts[night - 1].SetActive(true);
	}
}
