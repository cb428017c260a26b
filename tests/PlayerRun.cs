using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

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
		/// In level_one, for each player numbered from first: the + icon, then the editor's number
		/// and name (P and the number) and 完成.
		/// </summary>
		public static string[] AddPlayers(int first, int count)
		{
			return Enumerable.Range(first, count).SelectMany(n => new[]
				{ "click 380 60", "click 290 350", "type " + n, "click 270 414", "type P" + n, "click 260 486" }).ToArray();
		}

		/// <summary>
		/// From main, through the given entry click, five starters numbered from first, then the
		/// close icon back to main.
		/// </summary>
		public static string[] Roster(string entry, int first)
		{
			return AddPlayers(first, 5).Prepend(entry).Append("click 60 60").ToArray();
		}

		public static int Count(string text, string part)
		{
			return text.Split(part).Length - 1;
		}

		public static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "player-" + Guid.NewGuid());
			Directory.CreateDirectory(folder);
			return folder;
		}
	}
}
