// Stand-in for Unity's Input: the host sets the mouse, releases and touches for the next frame,
// and a release or a touch lasts that one frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27
	}

	public enum TouchPhase
	{
		Began,
		Ended = 3,
		Canceled
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
		public int fingerId;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		private static readonly List<object> released = new List<object>();

		public static bool GetMouseButtonUp(int button)
		{
			return released.Contains(button);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return released.Contains(key);
		}

		public static void Release(int button)
		{
			released.Add(button);
		}

		public static void Release(KeyCode key)
		{
			released.Add(key);
		}

		internal static void EndFrame()
		{
			released.Clear();
			touches = new Touch[0];
		}
	}
}
