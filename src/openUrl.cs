using UnityEngine;

/// <summary>
/// Holds a link string; urlGo does nothing as shown.
/// </summary>
public class openUrl : MonoBehaviour
{
    public string urlString;
    
    public void urlGo(){
	}
    
}
