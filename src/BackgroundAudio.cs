using UnityEngine;

public class BackgroundAudio : MonoBehaviour
{
    public AudioSource normalSource, intenseSource;
    IntensityManager intensity;
    // Start is called before the first frame update
    void Start()
    {
        intensity = GameObject.FindGameObjectWithTag("GameController").GetComponent<IntensityManager>();
    }

    // Update is called once per frame
    void Update()
    {
        // The switch is one-way, and nothing re-enables the normal track afterward.
        if (intensity.IsIntense())
        {
            intenseSource.enabled = true;
            normalSource.enabled = false;
        }
    }
}
