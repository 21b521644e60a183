/*
 * Snaps its object back to local (posiX, posiY), with z 0, each time it is disabled.
 */
using UnityEngine;

public class initPosi : MonoBehaviour
{
    public float posiX;
    public float posiY;

    private void OnDisable()
    {
        transform.localPosition = new Vector2(posiX, posiY);
    }

    void Update()
    {
        
    }
}
