/*
 * Movie clip component that needs a GAFObjectsManager on the same object. When state caching is
 * on, it precomputes each object state's vertices using only the state's 2x2 transform. When
 * caching is off, it clears them.
 */
using GAF.Objects;
using GAFInternal.Core;
using GAFInternal.Data;
using GAFInternal.Objects;
using System.Collections.Generic;
using UnityEngine;

namespace GAF.Core
{
    [RequireComponent(typeof(GAFObjectsManager))]
	[AddComponentMenu("GAF/GAFMovieClip")]
	[ExecuteInEditMode]
	public class GAFMovieClip : GAFMovieClipInternal<GAFObjectsManager>
	{
		#region StateSetup
		protected override
			void setState(ref GAFObjectStateData _State, Dictionary<uint, GAFInternal.Objects.IGAFObject> _Objects)
		{
			if (settings.cacheStates)
			{
				_State.vertices = new Vector3[4];

				// Translation stays zero, so cached vertices carry only the a, b, c, d transform
				// and never the state's position.
				Matrix4x4 objectTransform = Matrix4x4.identity;

				IGAFObjectImpl strippedObject = _Objects[_State.id].impl;
				objectTransform[0, 0] = _State.a;
				objectTransform[0, 1] = _State.c;

				objectTransform[1, 0] = _State.b;
				objectTransform[1, 1] = _State.d;

				for (int i = 0; i < strippedObject.initialVertices.Length; ++i)
				{
					_State.vertices[i] = objectTransform.MultiplyPoint3x4(strippedObject.initialVertices[i]);
				}
			}
			else
			{
				// Without caching, any earlier vertices are dropped.
				_State.vertices = null;
			}
		}
		#endregion
	}
}
