/*
 * Holds an inspector number and an object array; Start and Update do nothing.
 */
using UnityEngine;

public class chapterLock : MonoBehaviour
{
    public int nb;
    public GameObject[] boxx;
    void Start()
    {

    }

    private void Update()
    {

    }
}
