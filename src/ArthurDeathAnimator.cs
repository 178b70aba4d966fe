/*
 * When StartDeath is called, it shows the death screen and plays a clip at this object's position.
 * After that, Update adds frame time each frame and loads the GameOver scene once more than one
 * second has passed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class ArthurDeathAnimator : MonoBehaviour
{
    public GameObject arthurDeathScreen;
    public AudioClip arthurHey;

    float deathTimer;
    bool started;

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
            if (deathTimer > 1.0f)
            {
                SceneManager.LoadScene("GameOver");
            }
        }
    }

    public void StartDeath()
    {
        started = true;
        arthurDeathScreen.SetActive(true);
        AudioSource.PlayClipAtPoint(arthurHey, transform.position);
    }
}
