using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Tests
{
	/// <summary>
	/// Runs the player in its own process, since the scripts keep their state in static fields,
	/// in a fresh working folder, with the commands on standard input.
	/// </summary>
	static class PlayerRun
	{
		/// <summary>
		/// Each command is a line, or an array of lines.
		/// </summary>
		public static string RunIn(string dataFolder, string scene, params object[] commands)
		{
			var start = new ProcessStartInfo("dotnet")
			{
				WorkingDirectory = dataFolder,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				StandardOutputEncoding = System.Text.Encoding.UTF8,
			};
			start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Assembly-CSharp.dll"));
			start.ArgumentList.Add(scene);
			using var process = Process.Start(start);
			foreach (object command in commands)
				process.StandardInput.Write(string.Join("\n", command as string[] ?? new[] { (string)command }) + "\n");
			process.StandardInput.Close();
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return output;
		}

		public static string Run(string scene, params object[] commands)
		{
			return RunIn(NewFolder(), scene, commands);
		}

		/// <summary>
		/// level_one's + icon, then the editor's number and name fields and 完成.
		/// </summary>
		public static string[] AddPlayer(string number, string name)
		{
			return new[] { "click 380 60", "click 290 350", "type " + number, "click 270 414", "type " + name, "click 260 486" };
		}

		/// <summary>
		/// From main, through the given entry click, five starters P1..P5 numbered from first, then
		/// the close icon back to main.
		/// </summary>
		public static string[] Roster(string entry, int first)
		{
			var commands = new List<string> { entry };
			for (int i = 0; i < 5; i++)
				commands.AddRange(AddPlayer((first + i).ToString(), "P" + (first + i)));
			commands.Add("click 60 60");
			return commands.ToArray();
		}

		public static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "player-" + Guid.NewGuid());
			Directory.CreateDirectory(folder);
			return folder;
		}
	}
}
