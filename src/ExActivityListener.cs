/*
 * Receives string messages from Android Java code, logs each one and forwards it to
 * AdsManagerInfo.Instance.
 */
using UnityEngine;

public class ExActivityListener : AndroidJavaProxy {

    public ExActivityListener() : base("com.quaterel.wpsm.ExActivityListener") { }

    public void sendToUnity(string message) {
        Debug.Log("=============="+message);
        AdsManagerInfo.Instance.ReceiveJavaMessage(message);
    }

}
