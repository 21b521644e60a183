/*
 * Serializable textures resource type that adds nothing to its internal GAF base class.
 */
using UnityEngine;

namespace GAF.Assets
{
	[System.Serializable]
	public class GAFTexturesResource : GAFInternal.Assets.GAFTexturesResourceInternal
	{
	}
}
