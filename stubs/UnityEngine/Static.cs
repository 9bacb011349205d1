// Stand-in for Unity's static services: Time (a fixed frame of 1/30 s), Input (fed by the Player's commands),
// Screen (800 x 480), Application, SystemInfo, QualitySettings, Debug, and the attributes the scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal const float Frame = 1f / 30f;

		public static float timeScale { get; set; } = 1f;
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float deltaTime { get { return Frame * timeScale; } }
		public static float unscaledDeltaTime { get { return Frame; } }
	}

	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>();
		static Vector3? tilt;

		public static Vector3 acceleration { get { return tilt ?? Vector3.zero; } }
		public static int accelerationEventCount { get { return tilt.HasValue ? 1 : 0; } }
		public static bool GetKey(string name) { return held.Contains(name); }

		// The Player's part: the keys held and the device's tilt.
		public static void SetKey(string name, bool down) { if (down) held.Add(name); else held.Remove(name); }
		public static void SetTilt(float x, float y) { tilt = new Vector3(x, y, 0f); }

		internal static void Reset() { held.Clear(); tilt = null; }
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public enum SystemLanguage { English = 10 }

	public static class Application
	{
		public static int targetFrameRate { get; set; } = -1;
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
		public static void OpenURL(string url) { Console.WriteLine("open URL " + url); }
	}

	public static class SystemInfo
	{
		public static string deviceModel { get { return "UnityStandIn"; } }
		public static string processorType { get { return "StandInCPU"; } }
	}

	public enum AnisotropicFiltering { Enable = 1, ForceEnable = 2 }

	public enum BlendWeights { FourBones = 4 }

	public static class QualitySettings
	{
		public static int pixelLightCount { get; set; }
		public static int particleRaycastBudget { get; set; }
		public static BlendWeights blendWeights { get; set; }
		public static AnisotropicFiltering anisotropicFiltering { get; set; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }

		public static void DrawRay(Vector3 start, Vector3 dir) { }

		// What Unity itself reports as an error: counted, so that runs can require none.
		internal static void LogError(string message)
		{
			Engine.ErrorCount++;
			Console.WriteLine("error: " + message);
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}
}
