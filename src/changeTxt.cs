/*
 * Writes CSVReader's debug grid output into this object's UI Text once at start.
 */
using UnityEngine;

public class changeTxt : MonoBehaviour
{
    private void Start()
    {
        GetComponent<UnityEngine.UI.Text>().text = CSVReader.DebugOutputGrid(9, 40);
    }

}
