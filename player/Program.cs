// The start: does Unity's part for the game's scripts. It builds the scene, runs the frames and feeds them the
// player's input from commands read one a line (see README.md), until "quit" or the end of the input.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static int Main()
	{
		return Run(Console.In, Console.Out);
	}

	public static int Run(TextReader input, TextWriter output)
	{
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try
		{
			Start();
			string line;
			while ((line = input.ReadLine()) != null && line.Trim() != "quit") Command(line.Trim());
			Console.WriteLine("exceptions and errors logged: " + Engine.ErrorCount);
			return Engine.ErrorCount == 0 ? 0 : 1;
		}
		finally
		{
			Console.SetOut(console);
		}
	}

	// As Unity at the start of play: the game's static state is new, then the scene loads.
	static void Start()
	{
		foreach (Type t in typeof(Ana).Assembly.GetTypes())
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, null);
		Engine.Reset();
		Scene.Build();
		Engine.Load();
	}

	static void Command(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return;
		switch (w[0])
		{
			case "frames":
				for (int i = int.Parse(w[1]); i > 0; i--) Engine.Frame();
				break;
			case "click":
				if (w.Length >= 4) UICamera.lastWorldPosition = new Vector3(Number(w[2]), Number(w[3]), 0f);
				Tap(w[1], "OnClick", null);
				break;
			case "press":
				Tap(w[1], "OnPress", true);
				break;
			case "release":
				Tap(w[1], "OnPress", false);
				break;
			case "slide":
				Active(w[1])?.GetComponent<UISlider>().value = Number(w[2]);
				break;
			case "pick":
				Active(w[1])?.GetComponent<UIPopupList>().value = line.Substring(line.IndexOf(w[1]) + w[1].Length).Trim();
				break;
			case "tilt":
				Input.SetTilt(Number(w[1]), Number(w[2]));
				break;
			case "key":
				Input.SetKey(w[1], true);
				break;
			case "unkey":
				Input.SetKey(w[1], false);
				break;
			case "touch":
				GameObject a = Active(w[1]), b = Active(w[2]);
				if (a != null && b != null && !Engine.Contact(a, b)) Console.WriteLine("no contact: a collider is missing or disabled");
				break;
			case "show":
				Show();
				break;
			default:
				Console.WriteLine("unknown command: " + w[0]);
				break;
		}
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static GameObject Active(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) Console.WriteLine("no active object " + name);
		return go;
	}

	// NGUI's part of a tap: the UI camera handles it and the tapped object's scripts get the event.
	static void Tap(string name, string method, object arg)
	{
		GameObject go = Active(name);
		if (go == null) return;
		UICamera.currentCamera = GameObject.Find("CameraMenu").GetComponent<Camera>();
		Engine.Notify(go, method, arg);
	}

	// The screen: each active panel, and each active label in it with its text.
	static void Show()
	{
		foreach (UIPanel panel in UnityEngine.Object.FindObjectsOfType<UIPanel>())
		{
			Console.WriteLine("panel " + panel.name);
			foreach (UILabel label in panel.GetComponentsInChildren<UILabel>())
				if (label.enabled && label.GetComponentInParent<UIPanel>() == panel) Console.WriteLine("label " + label.name + ": " + label.text);
		}
	}
}
