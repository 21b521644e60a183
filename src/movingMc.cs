using UnityEngine;

/// <summary>
/// Hold-to-act hotspot: each frame while its object is active it claims the next movingMc slot,
/// which movingMcs shows and triggers (holdComplete(act)).
/// </summary>
public class movingMc : MonoBehaviour {

	public float act;
	public int id;

	// movingMcs reads the slots in its Update and then clears them (clearMoving), so the claim
	// is made in LateUpdate, after every Update, and is read by movingMcs' next Update whatever
	// order the Updates run in.
	void LateUpdate(){
		int nb = progAll._instance.movingMcNb;
		progAll._instance.movingMcOn[nb] = 2;
		progAll._instance.movingMcX[nb] = transform.localPosition.x;
		progAll._instance.movingMcY[nb] = transform.localPosition.y;
		progAll._instance.movingMcAct[nb] = act;
		progAll._instance.movingMcID[nb] = id;
		progAll._instance.movingMcNb++;
	}
}
