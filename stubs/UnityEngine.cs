// Stand-in for the Unity engine: a plain replacement, not Unity itself. It holds only the
// UnityEngine members that the scripts in src/ call; the immediate-mode GUI records what each
// frame draws, and Player.cs (the engine's part) runs the frames, hit-tests clicks and prints
// the screen. PNG encoding is handed to StbImageWriteSharp.
using System;
using System.Collections.Generic;
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains(float px, float py)
		{
			return px >= x && px < x + width && py >= y && py < y + height;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class Texture
	{
		public string name = string.Empty;
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		Color32[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color32[width * height];
		}

		public void SetPixels32(Color32[] colors)
		{
			colors.CopyTo(pixels, 0);
		}

		/// <summary>
		/// Empty here, while in Unity Apply uploads the changed pixels to the GPU; EncodeToPNG
		/// reads the pixel array directly.
		/// </summary>
		public void Apply()
		{
		}

		// Unity's pixel arrays start at the bottom row; a PNG starts at the top.
		public byte[] EncodeToPNG()
		{
			var rgba = new byte[width * height * 4];
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
				{
					Color32 c = pixels[(height - 1 - y) * width + x];
					int i = (y * width + x) * 4;
					rgba[i] = c.r;
					rgba[i + 1] = c.g;
					rgba[i + 2] = c.b;
					rgba[i + 3] = c.a;
				}
			using var stream = new MemoryStream();
			new ImageWriter().WritePng(rgba, width, height, ColorComponents.RedGreenBlueAlpha, stream);
			return stream.ToArray();
		}
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin
	{
		public GUIStyle box = new GUIStyle(), label = new GUIStyle(), button = new GUIStyle(), toggle = new GUIStyle(),
			window = new GUIStyle(), textField = new GUIStyle(), textArea = new GUIStyle();
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 800, unlike Unity, which reports the real window height.
		/// </summary>
		public static int height => 800;
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		internal static Vector3 position;
		internal static bool down, held, up;
		internal static KeyCode? key;

		public static Vector3 mousePosition => position;

		/// <summary>
		/// Only button 0 can ever read as pressed in this stub; Unity also reports the other mouse
		/// buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && down;

		public static bool GetMouseButton(int button) => button == 0 && held;

		public static bool GetMouseButtonUp(int button) => button == 0 && up;

		public static bool GetKeyDown(KeyCode code) => key == code;
	}

	public static class Time
	{
		/// <summary>
		/// A fixed 0.1 s, while Unity gives the measured time of the last frame.
		/// </summary>
		public static float deltaTime => 0.1f;
	}

	public static class Application
	{
		internal static string levelToLoad;
		internal static bool quitting;

		public static string dataPath => Directory.GetCurrentDirectory();

		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}

		public static void Quit()
		{
			quitting = true;
		}
	}

	/// <summary>
	/// Immediate-mode GUI: each call adds an item to the frame's list; the control that the player
	/// hit-tested in the last frame (same kind, same place) answers the click.
	/// </summary>
	public static class GUI
	{
		public delegate void WindowFunction(int id);

		internal class Item
		{
			public string kind, text, state;
			public Rect rect;
			public Item window;
		}

		static readonly GUISkin defaultSkin = new GUISkin();
		static GUISkin current;
		static Item window;
		internal static List<Item> items = new List<Item>();
		internal static Item target, focus;
		internal static string typed;

		public static GUISkin skin
		{
			get => current ?? defaultSkin;
			set => current = value;
		}

		static Item Add(string kind, Rect rect, string text)
		{
			if (window != null)
			{
				rect.x += window.rect.x;
				rect.y += window.rect.y;
			}
			var item = new Item { kind = kind, rect = rect, text = text, window = window };
			items.Add(item);
			return item;
		}

		static bool Same(Item a, Item b)
		{
			return a != null && b != null && a.kind == b.kind && a.rect.Equals(b.rect);
		}

		static bool Hit(Item item)
		{
			if (!Same(item, target))
				return false;
			target = null;
			return true;
		}

		public static bool Button(Rect position, string text)
		{
			return Hit(Add("button", position, text));
		}

		public static bool Toggle(Rect position, bool value, string text)
		{
			var item = Add("toggle", position, text);
			if (Hit(item))
				value = !value;
			item.state = value ? "on" : "off";
			return value;
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			var item = Add("textfield", position, text);
			if (typed != null && Same(item, focus))
			{
				text += typed;
				if (text.Length > maxLength)
					text = text.Substring(0, maxLength);
				typed = null;
			}
			item.text = text;
			return text;
		}

		public static void Label(Rect position, string text)
		{
			Add("label", position, text);
		}

		public static void Box(Rect position, string text)
		{
			Add("box", position, text);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			if (image != null)
				Add("texture", position, image.name != string.Empty ? image.name : image.width + "x" + image.height);
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			var outer = window;
			window = Add("window", clientRect, text);
			func(id);
			window = outer;
			return clientRect;
		}
	}
}
