// Stand-in for the game engine's input, which cannot be had here: the host feeds each frame's touches and keys.
// The mouse follows the first touch, as on a phone.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public enum KeyCode
	{
		Escape
	}

	public struct Touch
	{
		public Touch(TouchPhase phase, Vector2 position)
		{
			this.phase = phase;
			this.position = position;
		}

		public TouchPhase phase { get; }

		public Vector2 position { get; }
	}

	public static class Input
	{
		private static Touch[] touches = new Touch[0];

		private static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		private static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; private set; }

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && touches.Length > 0 && touches[0].phase == TouchPhase.Began;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && touches.Length > 0 && touches[0].phase == TouchPhase.Ended;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return keysUp.Contains(key);
		}

		/// <summary>
		/// The fingers on the screen for the next frame.
		/// </summary>
		public static void SetTouches(params Touch[] frameTouches)
		{
			touches = frameTouches;
			if (frameTouches.Length > 0)
			{
				mousePosition = frameTouches[0].position;
			}
		}

		/// <summary>
		/// A key goes down (or up) in the next frame.
		/// </summary>
		public static void SetKey(KeyCode key, bool down)
		{
			(down ? keysDown : keysUp).Add(key);
		}

		internal static void EndFrame()
		{
			touches = new Touch[0];
			keysDown.Clear();
			keysUp.Clear();
		}
	}
}
