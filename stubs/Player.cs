// Stand-in for the Unity player, the engine's part: it holds the scenes as a table, loads them,
// runs the frames (Start, Update, OnGUI), takes a user's clicks, drags, typing and keys as
// commands on standard input, and prints what the last frame drew.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	static class Player
	{
		static readonly Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]>
		{
			["main"] = new[] { typeof(Times), typeof(Plan), typeof(share) },
			["level_one"] = new[] { typeof(Players) },
			["QR_Code"] = new[] { typeof(QR_Code) },
		};
		static List<MonoBehaviour> behaviours;
		static bool starting;

		static void Main(string[] args)
		{
			Console.InputEncoding = Console.OutputEncoding = new UTF8Encoding(false);
			Load(args.Length > 0 ? args[0] : "main");
			Frame();
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				string[] words = line.Trim().Split(' ', 2);
				string arg = words.Length > 1 ? words[1] : string.Empty;
				switch (words[0])
				{
					case "click":
						Point(arg);
						GUI.target = HitTest();
						GUI.focus = GUI.target?.kind == "textfield" ? GUI.target : null;
						Input.down = Input.held = Input.up = true;
						Frame();
						Input.held = false;
						break;
					case "press":
						Point(arg);
						Input.down = Input.held = true;
						Frame();
						break;
					case "move":
						Point(arg);
						Frame();
						break;
					case "release":
						Input.up = true;
						Input.held = false;
						Frame();
						break;
					case "type":
						GUI.typed = arg;
						Frame();
						break;
					case "key":
						Input.key = Enum.Parse<KeyCode>(arg);
						Frame();
						break;
					case "wait":
						for (int i = (int)Math.Round(float.Parse(arg, CultureInfo.InvariantCulture) / Time.deltaTime); i > 1; i--)
							Frame();
						break;
					case "show":
						Show();
						continue;
					default:
						Console.Error.WriteLine("unknown command: " + line);
						continue;
				}
				Input.down = Input.up = false;
				Input.key = null;
				GUI.target = null;
				GUI.typed = null;
				Frame();
			}
		}

		static void Load(string scene)
		{
			behaviours = new List<MonoBehaviour>();
			foreach (Type type in scenes[scene])
			{
				var behaviour = (MonoBehaviour)Activator.CreateInstance(type);
				foreach (FieldInfo field in type.GetFields().Where(f => !f.IsStatic && f.FieldType == typeof(Texture)))
					field.SetValue(behaviour, new Texture { name = field.Name });
				behaviours.Add(behaviour);
			}
			starting = true;
		}

		static void Call(string method)
		{
			foreach (MonoBehaviour behaviour in behaviours)
				behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
		}

		/// <summary>
		/// Each frame calls Update and then OnGUI once per behaviour; Unity calls OnGUI several
		/// times a frame, once for each GUI event such as layout and repaint.
		/// </summary>
		static void Frame()
		{
			if (starting)
				Call("Start");
			starting = false;
			GUI.items = new List<GUI.Item>();
			Call("Update");
			Call("OnGUI");
			if (Application.levelToLoad != null)
				Load(Application.levelToLoad);
			Application.levelToLoad = null;
			if (Application.quitting)
				Environment.Exit(0);
		}

		static void Point(string arg)
		{
			float[] xy = arg.Split(' ').Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
			Input.position = new Vector3(xy[0], Screen.height - xy[1], 0);
		}

		// The latest-drawn window under the point takes the click, else the main layer does; the
		// first control there that holds the point gets it.
		static GUI.Item HitTest()
		{
			float x = Input.position.x, y = Screen.height - Input.position.y;
			GUI.Item layer = GUI.items.LastOrDefault(i => i.kind == "window" && i.rect.Contains(x, y));
			return GUI.items.FirstOrDefault(i => i.window == layer && i.kind is "button" or "toggle" or "textfield" && i.rect.Contains(x, y));
		}

		static void Show()
		{
			foreach (GUI.Item item in GUI.items)
			{
				Rect r = item.rect;
				string text = item.kind == "texture" ? item.text : "\"" + item.text.Replace("\n", "\\n") + "\"";
				Console.WriteLine($"{(item.window != null ? "  " : "")}{item.kind} {Math.Round(r.x)},{Math.Round(r.y)} {Math.Round(r.width)}x{Math.Round(r.height)} {text}{(item.state != null ? " " + item.state : "")}");
			}
		}
	}
}
