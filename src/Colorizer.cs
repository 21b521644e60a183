/*
 * Whenever TintColor differs from the color applied on the previous frame, pushes it to each child
 * renderer's _TintColor and to the first child Light.
 */
using UnityEngine;

public class Colorizer : MonoBehaviour
{
	public bool UseInstanceWhenNotEditorMode = true;
	public Color TintColor;
	private Color oldColor;

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		if (oldColor != TintColor)
			ChangeColor(gameObject, TintColor);
		oldColor = TintColor;
	}

	private void ChangeColor(GameObject effect, Color color)
	{
		var renderers = effect.GetComponentsInChildren<Renderer>();
		foreach (var renderer in renderers)
		{
			// renderer.material gives this renderer its own material instance; sharedMaterial
			// edits the material shared by every renderer using it.
			var material = UseInstanceWhenNotEditorMode
				? renderer.material
				: renderer.sharedMaterial;
			if (material == null || !material.HasProperty("_TintColor")) continue;
			// Each material keeps its own alpha, and the light then receives the alpha of the last
			// material that matched.
			color.a = material.GetColor("_TintColor").a;
			material.SetColor("_TintColor", color);
		}
		var light = effect.GetComponentInChildren<Light>();
		if (light != null)
			light.color = color;
	}

}
