using UnityEngine;

/// <summary>
/// This only holds the boxx array; Start and Update do nothing.
/// </summary>
public class tutorials : MonoBehaviour
{

    public GameObject[] boxx;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       
    }
}
