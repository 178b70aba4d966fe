/*
 * Plays a death sequence as a coroutine: StartDeath shows the death screen and a scream clip,
 * waits one second, then loads GameOver. Each call starts a separate coroutine, with no guard
 * against repeats.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Characters.FirstPerson;

public class DeathAnimator : MonoBehaviour
{
	public GameObject deathScreen;
	public AudioClip scream;
	// Start is called before the first frame update
	void Start()
	{

	}

	IEnumerator DeathAnimation()
	{
		deathScreen.SetActive(true);
		AudioSource.PlayClipAtPoint(scream, transform.position);

		yield return new WaitForSeconds(1f);

		SceneManager.LoadScene("GameOver");
	}

	public void StartDeath()
	{
		StartCoroutine(DeathAnimation());
	}
}
