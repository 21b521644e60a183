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
    /// <summary>
    /// Takes the item: it goes in a slot and, for the items the cursor can carry, its state turns
    /// 2, so the level hides its picture.
    /// </summary>
    public void doIt()
    {
        progAll._instance.placeInSlot(itemNb);
        if (itemNb == 2) { progAll._instance.uv_item_2 = 2; }
        if (itemNb == 3) { progAll._instance.uv_item_3 = 2; }
        if (itemNb == 6) { progAll._instance.uv_item_6 = 2; }
        if (itemNb == 13) { progAll._instance.uv_item_13 = 2; }
        if (itemNb == 14) { progAll._instance.uv_item_14 = 2; }
        if (itemNb == 15) { progAll._instance.uv_item_15 = 2; }
        if (itemNb == 17) { progAll._instance.uv_item_17 = 2; }
        if (itemNb == 19) { progAll._instance.uv_item_19 = 2; }
        if (itemNb == 25) { progAll._instance.uv_item_25 = 2; }
        if (itemNb == 31) { progAll._instance.uv_item_31 = 2; }
        if (itemNb == 46) { progAll._instance.uv_item_46 = 2; }
        if (itemNb == 47) { progAll._instance.uv_item_47 = 2; }
        if (itemNb == 60) { progAll._instance.uv_item_60 = 2; }
        if (itemNb == 70) { progAll._instance.uv_item_70 = 2; }
        if (itemNb == 72) { progAll._instance.uv_item_72 = 2; }
        if (itemNb == 76) { progAll._instance.uv_item_76 = 2; }
        if (itemNb == 78) { progAll._instance.uv_item_78 = 2; }
        if (itemNb == 80) { progAll._instance.uv_item_80 = 2; }
        if (itemNb == 88) { progAll._instance.uv_item_88 = 2; }
        progAll._instance.checkItemState();
        deleteMe();
    }
	
	 public void deleteMe()
    {
		Destroy(this.gameObject);
	}
	
}
