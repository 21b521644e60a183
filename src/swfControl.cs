using UnityEngine;

/// <summary>
/// Singleton handle. The last instance to run Awake wins.
/// </summary>
public class swfControl : MonoBehaviour
{
    public static swfControl _instance;
    public GameObject swf_resultLines;
    // Use this for initialization
    void Awake ()
    {
        _instance = this;
	}
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
    {

    }
}
