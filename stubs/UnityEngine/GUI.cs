// Stand-in for the Unity engine's immediate-mode GUI and its renderer: each control drawn is a line on the console,
// and a Button or Toggle is clicked when Event.current is a mouse-up inside its rect.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUI
	{
		public static GUISkin skin;

		//Label
		public static void  Label (Rect position, string text, GUIStyle style)
		{
			Draw("Label", position, style, text);
		}

		//Button
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			// Any mouse-up inside the rect counts as a click with no earlier mouse-down, whereas a
			// Unity button needs a press and a release on it.
			Draw("Button", position, style, text);
			return Clicked(position);
		}

		//Toggle
		public static bool Toggle (Rect position, bool value, string text)
		{
			return Toggle(position, value, text, skin.GetStyle("toggle"));
		}

		//Toggle
		public static bool Toggle (Rect position, bool value, string text, GUIStyle style)
		{
			Draw("Toggle", position, style, value + " " + text);
			return Clicked(position) != value;
		}

		//DrawTexture
		public static void  DrawTexture (Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			Console.WriteLine("DrawTexture " + image.name + " " + position);
		}

		//Draw
		private static void  Draw (string kind, Rect position, GUIStyle style, string text)
		{
			Console.WriteLine(kind + " " + style.name + " " + position + " " + text);
		}

		//Clicked
		private static bool Clicked (Rect position)
		{
			return Event.current != null && Event.current.type == EventType.MouseUp && position.Contains(Event.current.mousePosition);
		}
	}

	public class GUISkin : Object
	{
		private readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

		public GUIStyle label { get { return GetStyle("label"); } }
		public GUIStyle button { get { return GetStyle("button"); } }

		//GetStyle
		public GUIStyle GetStyle (string styleName)
		{
			if (!styles.ContainsKey(styleName))
				styles[styleName] = new GUIStyle { name = styleName };
			return styles[styleName];
		}
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
		public Font font;
		public TextAnchor alignment;
	}

	public class Font : Object
	{
	}

	public class Texture : Object
	{
	}

	public enum TextAnchor { MiddleCenter }

	public enum ScaleMode { StretchToFill }

	public enum EventType { MouseUp }

	public class Event
	{
		public static Event current;
		public EventType type;
		public Vector2 mousePosition;
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		//Contains
		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		//ToString
		public override string ToString ()
		{
			// Prints bare rounded numbers, as the tests expect, whereas Unity's Rect.ToString
			// labels each value x:, y:, width:, height: with two decimals.
			return String.Format("({0:0}, {1:0}, {2:0}, {3:0})", x, y, width, height);
		}
	}
}
