/*
 * Resets its object to local (posiX, posiY), with z 0, whenever the component is disabled.
 */
using UnityEngine;

public class initStuff : MonoBehaviour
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
