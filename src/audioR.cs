/*
 * Keeps a single persistent audioR alive across scenes and destroys any later copy in Awake.
 */
using UnityEngine;

public class audioR : MonoBehaviour
 {

    public static audioR _instance;

    void Awake() {
        if (_instance == null) {
            _instance = this;
            DontDestroyOnLoad(this.gameObject);
        } else {
            Destroy(this.gameObject);
        }    
        
    }




}
