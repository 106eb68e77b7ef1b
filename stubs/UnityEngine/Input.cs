// Stand-in for UnityEngine.Input: the player or a test queues input, which takes effect on the next frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		static readonly Dictionary<KeyCode, int> heldUntil = new Dictionary<KeyCode, int>();
		static readonly HashSet<KeyCode> queuedKeys = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
		static readonly HashSet<int> queuedButtons = new HashSet<int>();
		static readonly HashSet<int> buttons = new HashSet<int>();
		static Vector3 mouse;
		static float lastMouseX;
		static float mouseDeltaX;
		static string queuedClick;
		static (int n, string text)? queuedType;

		internal static string click;

		internal static (int n, string text)? typed;

		public static Vector3 mousePosition
		{
			get { return mouse; }
		}

		internal static void Reset()
		{
			heldUntil.Clear();
			queuedKeys.Clear();
			down.Clear();
			up.Clear();
			queuedButtons.Clear();
			buttons.Clear();
			mouse = Vector3.zero;
			lastMouseX = mouseDeltaX = 0f;
			queuedClick = click = null;
			queuedType = typed = null;
		}

		/// <summary>Moves the mouse to a screen point, y up from the bottom.</summary>
		public static void SetMouse(float x, float y)
		{
			mouse = new Vector3(x, y, 0f);
		}

		public static void PressMouse(int button)
		{
			queuedButtons.Add(button);
		}

		/// <summary>Taps a key (seconds 0) or holds it for that long.</summary>
		public static void Key(string name, float seconds = 0f)
		{
			KeyCode key = KeyFor(name);
			queuedKeys.Add(key);
			heldUntil[key] = Engine.frameCount + 1 + Math.Max(1, (int)Math.Round(seconds / Engine.FrameTime));
		}

		/// <summary>Clicks the first button on screen with that text.</summary>
		public static void Click(string text)
		{
			queuedClick = text;
		}

		/// <summary>Types text into the n-th text field on screen, counted from 1.</summary>
		public static void Type(int n, string text)
		{
			queuedType = (n, text);
		}

		internal static void NextFrame()
		{
			down.Clear();
			up.Clear();
			buttons.Clear();
			down.UnionWith(queuedKeys);
			queuedKeys.Clear();
			foreach (KeyValuePair<KeyCode, int> held in new List<KeyValuePair<KeyCode, int>>(heldUntil))
				if (held.Value <= Engine.frameCount)
				{
					up.Add(held.Key);
					heldUntil.Remove(held.Key);
				}
			buttons.UnionWith(queuedButtons);
			queuedButtons.Clear();
			mouseDeltaX = mouse.x - lastMouseX;
			lastMouseX = mouse.x;
			click = queuedClick;
			typed = queuedType;
			queuedClick = null;
			queuedType = null;
		}

		internal static EventType? GUIEventType()
		{
			if (click != null)
				return EventType.MouseUp;
			if (typed != null)
				return EventType.KeyDown;
			return null;
		}

		static KeyCode KeyFor(string name)
		{
			switch (name.ToLowerInvariant())
			{
				case "up": return KeyCode.UpArrow;
				case "down": return KeyCode.DownArrow;
				default: return (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
			}
		}

		public static bool GetKey(KeyCode key)
		{
			return heldUntil.ContainsKey(key);
		}

		public static bool GetKey(string name)
		{
			return GetKey(KeyFor(name));
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return up.Contains(key);
		}

		public static bool GetButtonUp(string buttonName)
		{
			return buttonName == "Jump" && GetKeyUp(KeyCode.Space);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return buttons.Contains(button);
		}

		public static float GetAxis(string axisName)
		{
			// The mouse axis scales the pixel delta by its sensitivity, 0.1 as Unity's input settings have it.
			if (axisName == "Mouse X")
				return mouseDeltaX * 0.1f;
			if (axisName == "Vertical")
				return (GetKey(KeyCode.W) || GetKey(KeyCode.UpArrow) ? 1f : 0f) - (GetKey(KeyCode.S) || GetKey(KeyCode.DownArrow) ? 1f : 0f);
			return 0f;
		}
	}
}
