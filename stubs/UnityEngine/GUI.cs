// Stand-in for UnityEngine's immediate-mode GUI: what a Repaint pass draws is kept as the screen (Engine.screen).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GUISkin : Object
	{
	}

	public class Event
	{
		public EventType type;

		public static Event current = new Event { type = EventType.Repaint };
	}

	public sealed class GUILayoutOption
	{
		internal float width;
	}

	public static class GUI
	{
		/// <summary>A group, area or layout run: its origin on screen and where the next element goes.</summary>
		class Run
		{
			public Vector2 origin;
			public Vector2 cursor;
			public Vector2 extent;
			public bool horizontal;
		}

		static readonly Stack<Run> runs = new Stack<Run>();
		static bool clicked;
		static int textFields;

		public static GUISkin skin;

		public static bool changed;

		internal static void BeginPass()
		{
			clicked = false;
			textFields = 0;
		}

		internal static void BeginComponent()
		{
			runs.Clear();
			runs.Push(new Run());
		}

		static Vector2 Origin
		{
			get { return runs.Count == 0 ? Vector2.zero : runs.Peek().origin; }
		}

		internal static void Push(Rect rect, bool layout, bool horizontal)
		{
			Vector2 at = layout ? Place(0f, 0f, false) : Origin + new Vector2(rect.x, rect.y);
			runs.Push(new Run { origin = at, horizontal = horizontal });
		}

		internal static void Pop(bool layout)
		{
			Run run = runs.Pop();
			if (layout && runs.Count > 0)
				Advance(runs.Peek(), Math.Max(run.extent.x, 1f), Math.Max(run.extent.y, 1f));
		}

		/// <summary>Where the next layout element of that size goes.</summary>
		static Vector2 Place(float width, float height, bool advance)
		{
			if (runs.Count == 0)
				runs.Push(new Run());
			Run run = runs.Peek();
			Vector2 at = run.origin + run.cursor;
			if (advance)
				Advance(run, width, height);
			return at;
		}

		static void Advance(Run run, float width, float height)
		{
			if (run.horizontal)
				run.cursor.x += width + 4f;
			else
				run.cursor.y += height + 2f;
			run.extent = new Vector2(Math.Max(run.extent.x, run.cursor.x + (run.horizontal ? 0f : width)), Math.Max(run.extent.y, run.cursor.y + (run.horizontal ? height : 0f)));
		}

		internal static Vector2 PlaceLayout(string text, GUILayoutOption[] options)
		{
			GUILayoutOption sized = options?.FirstOrDefault(o => o.width > 0f);
			// Widths are 8 pixels per character of the longest line plus 10, and heights are 20
			// per line, rather than measured with the skin's font as in Unity.
			float width = sized != null ? sized.width : 8f * (text ?? string.Empty).Split('\n').Max(l => l.Length) + 10f;
			return Place(width, 20f * (text ?? string.Empty).Split('\n').Length, true);
		}

		internal static void Draw(string kind, string text, Vector2 at)
		{
			if (Event.current.type == EventType.Repaint)
				Engine.screen.Add(new ScreenItem { kind = kind, text = text, x = (int)at.x, y = (int)at.y });
		}

		/// <summary>True in the click pass for the first button on screen with the clicked text.</summary>
		internal static bool Pressed(string kind, string text, Vector2 at)
		{
			Draw(kind, text, at);
			if (Event.current.type != EventType.MouseUp || clicked || Input.click != text)
				return false;
			clicked = true;
			return true;
		}

		/// <summary>The n-th text field of the typing pass returns the typed text and sets changed.</summary>
		internal static string Edited(string text, Vector2 at)
		{
			Draw("textfield", text, at);
			textFields++;
			if (Event.current.type != EventType.KeyDown || Input.typed == null || Input.typed.Value.n != textFields)
				return text;
			changed = true;
			return Input.typed.Value.text;
		}

		static Vector2 At(Rect position)
		{
			return Origin + new Vector2(position.x, position.y);
		}

		public static void Label(Rect position, string text)
		{
			Draw("label", text, At(position));
		}

		public static void Box(Rect position, string text)
		{
			Draw("box", text, At(position));
		}

		public static string TextField(Rect position, string text)
		{
			return Edited(text, At(position));
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
		{
			// The scale mode is ignored and only the texture's name is recorded, where Unity
			// scales the image into the rectangle.
			Draw("texture", image ? image.name : string.Empty, At(position));
		}

		public static void BeginGroup(Rect position)
		{
			Push(position, false, false);
		}

		public static void EndGroup()
		{
			Pop(false);
		}
	}

	public static class GUILayout
	{
		public static void Label(string text, params GUILayoutOption[] options)
		{
			GUI.Draw("label", text, GUI.PlaceLayout(text, options));
		}

		public static bool Button(string text, params GUILayoutOption[] options)
		{
			return GUI.Pressed("button", text, GUI.PlaceLayout(text, options));
		}

		public static string TextField(string text, params GUILayoutOption[] options)
		{
			return GUI.Edited(text, GUI.PlaceLayout(text, options));
		}

		public static void BeginArea(Rect screenRect)
		{
			GUI.Push(screenRect, false, false);
		}

		public static void EndArea()
		{
			GUI.Pop(false);
		}

		public static void BeginVertical(params GUILayoutOption[] options)
		{
			GUI.Push(default(Rect), true, false);
		}

		public static void EndVertical()
		{
			GUI.Pop(true);
		}

		public static void BeginHorizontal(params GUILayoutOption[] options)
		{
			GUI.Push(default(Rect), true, true);
		}

		public static void EndHorizontal()
		{
			GUI.Pop(true);
		}

		public static GUILayoutOption Width(float width)
		{
			return new GUILayoutOption { width = width };
		}

		/// <summary>
		/// MaxWidth and ExpandWidth return options that have no effect here; Unity applies them
		/// when laying out the element.
		/// </summary>
		public static GUILayoutOption MaxWidth(float maxWidth)
		{
			return new GUILayoutOption();
		}

		public static GUILayoutOption ExpandWidth(bool expand)
		{
			return new GUILayoutOption();
		}
	}
}
