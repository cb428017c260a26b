using System;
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
		public static string Run(string scene, string dataFolder, params string[] commands)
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
			process.StandardInput.Write(string.Join("\n", commands) + "\n");
			process.StandardInput.Close();
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return output;
		}

		public static string Run(string scene, params string[] commands)
		{
			return Run(scene, NewFolder(), commands);
		}

		public static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "player-" + Guid.NewGuid());
			Directory.CreateDirectory(folder);
			return folder;
		}
	}
}
