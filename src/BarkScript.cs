using UnityEngine;

public class BarkScript : MonoBehaviour
{
    public float barkTimer;
    public AudioClip[] barks;
    float time;
    // Start is called before the first frame update
    void Start()
    {
        time = 0;
    }

    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;
        if (time > barkTimer)
        {
            // Resetting to zero drops any overshoot, so intervals run slightly longer than
            // barkTimer.
            time = 0;
            // An empty barks array throws here.
            AudioClip bark = barks[UnityEngine.Random.Range(0, barks.Length)];
            AudioSource.PlayClipAtPoint(bark, transform.position);
        }
    }
}
