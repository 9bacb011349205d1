// Runs the Player in this process on typed commands, with a save folder of its own. A step may also be an action
// of the test's own (e.g. placing an animal), run between two commands.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

class Session
{
	/// <summary>
	/// A folder of its own per session, so saves never leak between tests.
	/// </summary>
	public readonly string SaveDir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

	public Session() { Directory.CreateDirectory(SaveDir); }

	// The Player's output for these steps; the scene stays loaded until the next run.
	public string Play(params object[] steps)
	{
		// Set on every run, since another session may have changed them; the seed is the same for
		// every run.
		Environment.SetEnvironmentVariable("GAME_SAVE_DIR", SaveDir);
		Environment.SetEnvironmentVariable("GAME_SEED", "7");
		var output = new StringWriter();
		Program.Run(new Steps(steps), output);
		string text = output.ToString();
		// The Player writes its error count last; any logged exception fails the test.
		Assert.EndsWith("exceptions and errors logged: 0", text.TrimEnd());
		return text;
	}

	public string Saved(string file) { return File.ReadAllText(Path.Combine(SaveDir, file)); }

	public static bool Shown(string sprite, string parent)
	{
		foreach (UISprite s in GameObject.Find(parent).GetComponentsInChildren<UISprite>())
			if (s.name == sprite) return s.enabled;
		// A sprite not under the parent throws rather than reading as hidden.
		throw new ArgumentException(sprite);
	}

	// The last text shown on a label.
	public static string Label(string screen, string name)
	{
		string text = null;
		// The last match wins; null when the label was never shown, which tests assert on.
		foreach (string line in screen.Split('\n'))
			if (line.StartsWith("label " + name + ": ")) text = line.Substring(("label " + name + ": ").Length).Trim();
		return text;
	}

	class Steps : TextReader
	{
		readonly Queue<object> steps;

		public Steps(object[] steps) { this.steps = new Queue<object>(steps); }

		/// <summary>
		/// Actions run as soon as they are reached, before the next command is handed out; null
		/// ends the input.
		/// </summary>
		public override string ReadLine()
		{
			while (steps.Count > 0)
			{
				object step = steps.Dequeue();
				if (step is Action action) action();
				else return (string)step;
			}
			return null;
		}
	}
}
