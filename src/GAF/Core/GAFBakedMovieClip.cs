/*
 * Movie clip component that needs a GAFBakedObjectsManager on the same object. When state caching
 * is on, it precomputes each object state's vertices. It applies the state's 2x2 transform, then a
 * translation built from the scaled local position, the object's serialized offset and the pivot
 * offset. When caching is off, it clears the vertices.
 */
using System.Collections.Generic;
using GAF.Objects;
using GAFInternal.Core;
using GAFInternal.Data;
using GAFInternal.Objects;
using UnityEngine;

namespace GAF.Core
{
    [RequireComponent(typeof(GAFBakedObjectsManager))]
	[AddComponentMenu("GAF/GAFBakedMovieClip")]
	[ExecuteInEditMode]
	public class GAFBakedMovieClip : GAFMovieClipInternal<GAFBakedObjectsManager>
	{
		#region StateSetup
		protected override
			void setState(ref GAFObjectStateData _State, Dictionary<uint, GAFInternal.Objects.IGAFObject> _Objects)
		{
			if (settings.cacheStates)
			{
				_State.vertices = new Vector3[4];

				// Converts local position into units, e.g. pixelsPerUnit 100 and scale 1 give 100,
				// so an x of 250 becomes 2.5.
				float scalingFactor = settings.pixelsPerUnit / settings.scale;

				Matrix4x4 objectTransform = Matrix4x4.identity;

				// The dictionary indexer throws KeyNotFoundException if the state's id is not
				// among _Objects.
				IGAFObjectImpl strippedObject = _Objects[_State.id].impl;
				// Rows become (a, c, tx) and (b, d, ty), so x' = a*x + c*y + tx and y' = b*x + d*y
				// + ty.
				objectTransform[0, 0] = _State.a;
				objectTransform[0, 1] = _State.c;

				objectTransform[1, 0] = _State.b;
				objectTransform[1, 1] = _State.d;

				objectTransform[0, 3] = _State.localPosition.x / scalingFactor +
				                        strippedObject.serializedProperties.offset.x + settings.pivotOffset.x;
				                        
				// Y is negated, so a larger local y moves the vertices down.
				objectTransform[1, 3] = -_State.localPosition.y / scalingFactor +
				                        strippedObject.serializedProperties.offset.y + settings.pivotOffset.y;
				objectTransform[2, 3] = 0;
				
				for (int i = 0; i < strippedObject.initialVertices.Length; ++i)
				{
					_State.vertices[i] = objectTransform.MultiplyPoint3x4(strippedObject.initialVertices[i]);
				}
			}
			else
			{
				// Without caching, vertices from an earlier call on this state are dropped.
				_State.vertices = null;
			}
		}
		#endregion
	}
}
