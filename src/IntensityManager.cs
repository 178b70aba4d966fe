using UnityEngine;

public class IntensityManager : MonoBehaviour
{
	public float intenseTime;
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
	}

	public bool IsIntense()
	{
		return time > intenseTime;
	}
}
