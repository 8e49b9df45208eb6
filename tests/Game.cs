using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

// Runs the built host as a new player would: a new process, in a folder that starts empty.
public static class Game {

	public static string NewFolder () {
		return Directory.CreateTempSubdirectory ("carrace").FullName;
	}

	public static string Run (string commands, string folder = null) {
		ProcessStartInfo start = new ProcessStartInfo ("dotnet", Path.Combine (AppContext.BaseDirectory, "Host.dll")) {
			WorkingDirectory = folder ?? NewFolder (),
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
		};
		using Process host = Process.Start (start);
		host.StandardInput.Write (commands);
		host.StandardInput.Close ();
		string output = host.StandardOutput.ReadToEnd ();
		host.WaitForExit ();
		return output;
	}

	// What each `look` printed: the scene's line, then one line for each shown object.
	public static List<List<string>> Looks (string output) {
		List<List<string>> looks = new List<List<string>> ();
		foreach (string line in output.Split ('\n')) {
			if (line.StartsWith ("Scene ")) {
				looks.Add (new List<string> { line });
			} else if (line.StartsWith ("  ") && looks.Count > 0) {
				looks [looks.Count - 1].Add (line.Trim ());
			}
		}
		return looks;
	}

	public static void Shows (List<string> look, params string[] lines) {
		Xunit.Assert.Superset (lines.ToHashSet (), look.ToHashSet ());
	}

	public static void Hides (List<string> look, params string[] names) {
		Xunit.Assert.Empty (names.Intersect (look));
	}

	public static string[] Prefs (string folder) {
		return File.ReadAllLines (Path.Combine (folder, "PlayerPrefs.txt"));
	}
}
