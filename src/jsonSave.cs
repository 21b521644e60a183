/*
 * Singleton, set in Awake, that keeps savestuff as JSON under the PlayerPrefs key "savedVars";
 * loadGo replaces savestuff from the stored JSON, or on first run writes the current values.
 */
using UnityEngine;

public class jsonSave : MonoBehaviour{

	public static jsonSave _instance;

    void Awake(){
		_instance = this;
	}
   
	//vars
	public saveStuff savestuff = new saveStuff();
	public saveStuff loadStuff = new saveStuff();

	void Start(){

	}
	
	public void saveGo(){
		PlayerPrefs.SetString("savedVars",JsonUtility.ToJson(savestuff));
	}
	
	public void loadGo(){
		if(PlayerPrefs.HasKey("savedVars")){
			loadToJson();
		}else{
			PlayerPrefs.SetString("savedVars",JsonUtility.ToJson(savestuff));
		}
	}
	
	public void loadToJson(){
		savestuff = JsonUtility.FromJson<saveStuff>(PlayerPrefs.GetString("savedVars"));
	}		
}
