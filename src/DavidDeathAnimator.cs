/*
 * Runs a one-shot death sequence: StartDeath freezes player movement and door transitions, shows
 * the death screen and plays a clip, then Update adds frame time and loads GameOver once more than
 * one second has passed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Characters.FirstPerson;

public class DavidDeathAnimator : MonoBehaviour
{
	public GameObject deathScreen;
	public AudioClip hey;
	bool started;
	float deathTimer;

	void Start()
	{
		started = false;
		deathTimer = 0;
	}

	// Update is called once per frame
	void Update()
	{
		if (started)
		{
			deathTimer += Time.deltaTime;
			if (deathTimer > 1)
			{
				SceneManager.LoadScene("GameOver");
			}
		}
	}

	public bool hasStarted()
	{
		return started;
	}

	public void StartDeath()
	{
		// The started guard makes repeat calls no-ops, so the clip plays once.
		if (!started)
		{
			started = true;
			GetComponent<FirstPersonController>().enabled = false;
			GetComponent<DoorTransitionAnimator>().enabled = false;
			deathScreen.SetActive(true);
			AudioSource.PlayClipAtPoint(hey, transform.position);
		}
	}
}
