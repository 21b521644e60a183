// Stand-in for Unity's input and immediate-mode GUI: the host sets the pointer, the left button and
// keys; edges (went down / went up) are worked out per frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		static bool held, wasHeld;
		static readonly HashSet<string> keys = new HashSet<string>(), lastKeys = new HashSet<string>();
		static readonly HashSet<string> keysDown = new HashSet<string>(), keysUp = new HashSet<string>();
		static bool down, up;

		/// <summary>Pointer in screen pixels, origin bottom left.</summary>
		public static Vector3 mousePosition { get; set; }

		/// <summary>Host side: holds or releases the left button.</summary>
		public static void SetButton(bool pressed) { held = pressed; }

		/// <summary>Host side: holds or releases a key by name ("space", "escape").</summary>
		public static void SetKey(string name, bool pressed)
		{
			if (pressed) keys.Add(name); else keys.Remove(name);
		}

		public static bool GetMouseButton(int button) => button == 0 && held;
		public static bool GetMouseButtonDown(int button) => button == 0 && down;
		public static bool GetMouseButtonUp(int button) => button == 0 && up;
		public static bool GetKeyDown(string name) => keysDown.Contains(name);
		public static bool GetKeyUp(string name) => keysUp.Contains(name);

		internal static void BeginFrame()
		{
			down = held && !wasHeld;
			up = !held && wasHeld;
			keysDown.Clear();
			keysUp.Clear();
			foreach (var k in keys) if (!lastKeys.Contains(k)) keysDown.Add(k);
			foreach (var k in lastKeys) if (!keys.Contains(k)) keysUp.Add(k);
		}

		internal static void EndFrame()
		{
			wasHeld = held;
			lastKeys.Clear();
			lastKeys.UnionWith(keys);
			down = up = false;
			keysDown.Clear();
			keysUp.Clear();
		}

		internal static void Reset()
		{
			held = wasHeld = false;
			keys.Clear();
			EndFrame();
			mousePosition = new Vector3();
		}
	}

	public static class GUI
	{
		/// <summary>True when the left button went up this frame inside the rect (GUI space: origin top left).</summary>
		public static bool Button(Rect position, string text) =>
			Input.GetMouseButtonUp(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
	}
}
