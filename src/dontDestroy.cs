/*
 * Marks its GameObject to survive scene loads once Start runs.
 */
using UnityEngine;

public class dontDestroy : MonoBehaviour
{
    void Start()
    {
        DontDestroyOnLoad(this.gameObject);
    }

    void Update()
    {

    }
}
