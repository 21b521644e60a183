/*
 * Empty behaviour: its Start and Update do nothing when the engine calls them.
 */
using UnityEngine;

public class hideShow : MonoBehaviour
{

    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
