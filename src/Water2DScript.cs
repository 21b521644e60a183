/*
 * Scrolls the material's texture offset by speed per second, so the surface appears to move.
 */
using UnityEngine;

public class Water2DScript : MonoBehaviour {
	
	//scroll speed control
	public Vector2 speed = new Vector2 (0.01f, 0);
	private Renderer rend;
	private Material mat;

	private void Awake() {
		rend = GetComponent<Renderer> ();
		mat = rend.material;
	}
	
	private void LateUpdate() {
		mat.mainTextureOffset += speed * Time.deltaTime;
	}
}
