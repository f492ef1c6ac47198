// Stand-in for the Unity engine: saved settings, time, input, the application, resources, random
// numbers, the console and web requests.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	/// <summary>Kept in memory for the life of the process.</summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float defaultValue) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static void SetFloat(string key, float value) { values[key] = value; }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		/// <summary>The frame's real length, whatever timeScale is.</summary>
		public static float unscaledDeltaTime { get; internal set; }
	}

	public enum KeyCode { Backspace, Return, Escape, Space, UpArrow, RightArrow, LeftArrow, A, Q, W, F7 }

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>Keys and touches hold for the one frame the engine passes them to.</summary>
	public static class Input
	{
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static Touch[] touches { get; internal set; } = new Touch[0];

		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }

		public static bool GetKeyDown(string name)
		{
			return name == "up" ? keys.Contains(KeyCode.UpArrow) : name == "space" && keys.Contains(KeyCode.Space);
		}

		public static bool GetButton(string buttonName) { return buttonName == "Jump" && keys.Contains(KeyCode.Space); }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

		/// <summary>The scene changes at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.RequestScene(name); }
		public static AsyncOperation LoadLevelAsync(string name) { return Engine.RequestScene(name); }

		public static void OpenURL(string url) { Engine.Print("OpenURL: " + url); }

		public static void Quit()
		{
			Engine.Print("Application.Quit");
			Engine.QuitRequested = true;
		}
	}

	public static class Resources
	{
		/// <summary>The asset registered under the path, or null when there is none.</summary>
		public static Object Load(string path) { return Engine.resources.TryGetValue(path, out Object asset) ? asset : null; }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		/// <summary>max is excluded.</summary>
		public static int Range(int min, int max) { return min >= max ? min : random.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print(message == null ? "Null" : message.ToString()); }
	}

	/// <summary>
	/// A real HTTP GET, finished when the constructor returns; the http_proxy setting applies. A
	/// failed request leaves the text empty.
	/// </summary>
	public class WWW
	{
		public string text { get; private set; } = "";
		public Texture2D texture { get; private set; } = new Texture2D(0, 0);

		public WWW(string url)
		{
			try
			{
				using HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
				byte[] bytes = client.GetByteArrayAsync(url).GetAwaiter().GetResult();
				text = Encoding.UTF8.GetString(bytes);
				texture.bytes = bytes;
			}
			catch (Exception)
			{
			}
		}
	}
}
