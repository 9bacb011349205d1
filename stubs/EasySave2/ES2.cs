// Stand-in for Easy Save 2, a working replacement: ES2Writer writes tagged values to a file in the save folder
// (GAME_SAVE_DIR, else the current folder) and ES2Reader reads them back, throwing for a missing tag.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

public static class ES2
{
	public static bool Exists(string file) { return File.Exists(Path(file)); }

	internal static string Path(string file)
	{
		string dir = Environment.GetEnvironmentVariable("GAME_SAVE_DIR");
		return string.IsNullOrEmpty(dir) ? file : System.IO.Path.Combine(dir, file);
	}
}

public class ES2Reader : IDisposable
{
	readonly Dictionary<string, string> values = new Dictionary<string, string>();

	public static ES2Reader Create(string file)
	{
		var reader = new ES2Reader();
		foreach (string line in File.ReadAllLines(ES2.Path(file)))
		{
			int tab = line.IndexOf('\t');
			if (tab > 0) reader.values[line.Substring(0, tab)] = line.Substring(tab + 1);
		}
		return reader;
	}

	public T Read<T>(string tag)
	{
		if (!values.TryGetValue(tag, out string v)) throw new KeyNotFoundException("ES2: no tag \"" + tag + "\" in this file");
		// Read back with Convert.ChangeType, so only simple convertible values such as numbers,
		// bools and strings work here, unlike Easy Save 2, which also saves arrays and Unity
		// types.
		return (T)Convert.ChangeType(v, typeof(T), CultureInfo.InvariantCulture);
	}

	public void Dispose() { }
}

public class ES2Writer : IDisposable
{
	readonly string path;
	readonly Dictionary<string, string> values = new Dictionary<string, string>();

	ES2Writer(string path) { this.path = path; }

	public static ES2Writer Create(string file) { return new ES2Writer(ES2.Path(file)); }

	public void Write<T>(T value, string tag) { values[tag] = Convert.ToString(value, CultureInfo.InvariantCulture); }

	public void Save()
	{
		var lines = new List<string>();
		foreach (KeyValuePair<string, string> v in values) lines.Add(v.Key + "\t" + v.Value);
		File.WriteAllLines(path, lines);
	}

	public void Dispose() { }
}
