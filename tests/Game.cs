using System.Diagnostics;

// Drives the console program as a user does: a fresh process, typed commands, what it printed.
static class Game
{
	public static string Play(params string[] commands)
	{
		return Level("", commands);
	}

	// A game started from the menu with the intro skipped.
	public static string Started(params string[] commands)
	{
		return Play(new[] { "click Start", "press Esc" }.Concat(commands).ToArray());
	}

	public static string Level(string level, params string[] commands)
	{
		// A fresh process for each call means static state, such as a checkpoint flag, never
		// carries between tests.
		var start = new ProcessStartInfo("dotnet", "example.dll " + level) {
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			WorkingDirectory = AppContext.BaseDirectory
		};
		using Process process = Process.Start(start);
		process.StandardInput.Write(string.Join("\n", commands) + "\n");
		// Closing input ends the command list. Output is read to the end before waiting, so a full
		// pipe cannot stall the child.
		process.StandardInput.Close();
		string output = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		// Drops carriage returns so assertions written with \n hold on Windows.
		return output.Replace("\r", "");
	}

	// Every value that inspect printed for the field, in order.
	public static string[] Values(string output, string field)
	{
		// The + 3 skips the " = " after the field name.
		return output.Split('\n').Where(l => l.StartsWith(field + " = ")).Select(l => l.Substring(field.Length + 3)).ToArray();
	}
}
