// Stand-in for the GAF animation runtime, written from its callers: an asset holds named sequences
// and per-frame object states; a clip plays a sequence frame by frame and hands each applied state
// to its setState override. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;
using GAFInternal.Data;
using GAFInternal.Objects;

namespace GAFInternal.Data
{
	public class GAFSequenceData
	{
		public string name;
		public uint startFrame, endFrame;
		public float fps = 30;
	}

	/// <summary>One object's state in one frame: its 2x2 matrix, position and computed corners.</summary>
	public class GAFObjectStateData
	{
		public uint id;
		public float a = 1, b, c, d = 1;
		public Vector2 localPosition;
		public Vector3[] vertices;
	}
}

namespace GAFInternal.Objects
{
	public class GAFSerializedProperties
	{
		public Vector2 offset;
	}

	public interface IGAFObjectImpl
	{
		Vector3[] initialVertices { get; }
		GAFSerializedProperties serializedProperties { get; }
	}

	public interface IGAFObject
	{
		IGAFObjectImpl impl { get; }
	}

	/// <summary>An animated object: its corners before any state and its offset.</summary>
	public class GAFObject : IGAFObject, IGAFObjectImpl
	{
		public Vector3[] initialVertices { get; set; }
		public GAFSerializedProperties serializedProperties { get; set; } = new GAFSerializedProperties();
		public IGAFObjectImpl impl => this;
	}
}

namespace GAFInternal.Assets
{
	public class GAFAnimationAssetInternal : Object
	{
		public List<GAFSequenceData> sequences = new List<GAFSequenceData>();
		public Dictionary<uint, IGAFObject> objects = new Dictionary<uint, IGAFObject>();
		/// <summary>Object states by frame number.</summary>
		public Dictionary<uint, List<GAFObjectStateData>> frames = new Dictionary<uint, List<GAFObjectStateData>>();
	}

	public class GAFTexturesResourceInternal : Object { }
}

namespace GAFInternal.Core
{
	public enum GAFWrapMode { Once, Loop }

	public class GAFMovieClipSettings
	{
		public bool cacheStates = true;
		public float pixelsPerUnit = 100, scale = 1;
		public Vector2 pivotOffset;
	}

	public class GAFMovieClipInternal<TManager> : MonoBehaviour where TManager : Component
	{
		public GAFInternal.Assets.GAFAnimationAssetInternal asset;
		public GAFMovieClipSettings settings = new GAFMovieClipSettings();
		GAFSequenceData sequence;
		GAFWrapMode wrapMode = GAFWrapMode.Loop;
		float elapsed;

		public uint currentFrameNumber { get; private set; } = 1;
		public bool isPlaying { get; private set; }

		public GAFSequenceData currentSequence => sequence ??= asset?.sequences.Count > 0 ? asset.sequences[0] : null;

		/// <summary>Goes to the sequence's start frame; an unknown name leaves the clip as it is.</summary>
		public void setSequence(string name, bool play)
		{
			var s = asset?.sequences.Find(q => q.name == name);
			if (s is null) return;
			sequence = s;
			goTo(s.startFrame, play);
		}

		public void setAnimationWrapMode(GAFWrapMode mode) { wrapMode = mode; }
		public void gotoAndPlay(uint frame) => goTo(frame, true);
		public void gotoAndStop(uint frame) => goTo(frame, false);

		/// <summary>Nothing is drawn, so the tint is not kept.</summary>
		public void setColorAndOffset(Color color, Vector4 offset) { }

		void goTo(uint frame, bool play)
		{
			currentFrameNumber = frame;
			isPlaying = play;
			elapsed = 0;
			applyFrame();
		}

		void applyFrame()
		{
			if (asset is null || !asset.frames.TryGetValue(currentFrameNumber, out var states)) return;
			foreach (var state in states)
			{
				var s = state;
				setState(ref s, asset.objects);
			}
		}

		protected virtual void setState(ref GAFObjectStateData _State, Dictionary<uint, IGAFObject> _Objects) { }

		/// <summary>Advances at the sequence's frame rate: Once stops at its end frame, Loop goes back to its start.</summary>
		void Update()
		{
			var s = currentSequence;
			if (!isPlaying || s is null) return;
			elapsed += Time.deltaTime;
			while (isPlaying && elapsed >= 1 / s.fps)
			{
				elapsed -= 1 / s.fps;
				if (currentFrameNumber < s.endFrame) currentFrameNumber++;
				else if (wrapMode == GAFWrapMode.Loop) currentFrameNumber = s.startFrame;
				else isPlaying = false;
				applyFrame();
			}
		}
	}
}

namespace GAF.Objects
{
	public class GAFObjectsManager : MonoBehaviour { }
	public class GAFBakedObjectsManager : MonoBehaviour { }
}
