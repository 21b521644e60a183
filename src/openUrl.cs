using UnityEngine;

/// <summary>
/// Holds a link string; urlGo opens it.
/// </summary>
public class openUrl : MonoBehaviour
{
    public string urlString;
    
    public void urlGo(){
		Application.OpenURL(urlString);
	}
    
}
