using UnityEngine;

/// <summary>
/// Scene item with an item number. deleteMe removes its whole GameObject.
/// </summary>
public class takeItem : MonoBehaviour
{
    public int itemNb;
    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {

	}
	void OnMouseDown()
    {
        Debug.Log("asfsd");
    }
    public void doIt()
    { progAll._instance.placeInSlot(itemNb); deleteMe(); }
	
	 public void deleteMe()
    {
		Destroy(this.gameObject);
	}
	
}
