using UnityEngine;


public class CompletionStar : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Only the presence of the "complete" key is checked, not its value.
        if(!PlayerPrefs.HasKey("complete"))
        {
            gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
