// Runs the Player in this process on typed commands, with a save folder of its own.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

class Session
{
	public readonly string SaveDir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

	public Session() { Directory.CreateDirectory(SaveDir); }

	// The Player's output for these commands; the scene stays loaded until the next run.
	public string Play(params string[] commands)
	{
		Environment.SetEnvironmentVariable("GAME_SAVE_DIR", SaveDir);
		Environment.SetEnvironmentVariable("GAME_SEED", "7");
		var output = new StringWriter();
		Program.Run(new StringReader(string.Join("\n", commands)), output);
		string text = output.ToString();
		Assert.DoesNotContain("exception:", text);
		return text;
	}

	public string Saved(string file) { return File.ReadAllText(Path.Combine(SaveDir, file)); }

	public static bool Shown(string sprite, string parent)
	{
		foreach (UISprite s in GameObject.Find(parent).GetComponentsInChildren<UISprite>())
			if (s.name == sprite) return s.enabled;
		throw new ArgumentException(sprite);
	}
}
