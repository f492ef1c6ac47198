using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Plays the Unity player's part: loads a scene, then runs frames and passes on the commands typed
/// on standard input, one a line.
/// </summary>
public static class Program
{
	const float FrameLength = 1f / 30;

	static void Main(string[] args)
	{
		Scenes.Register();
		Engine.LoadScene(args.Length > 0 ? args[0] : "MenuScene");
		Engine.Frame(FrameLength);
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
			Command(line);
	}

	/// <summary>Runs one typed command; a blank line or one starting with # does nothing.</summary>
	public static void Command(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		if (words[0].Length == 0 || words[0].StartsWith("#"))
			return;
		try
		{
			Run(words[0], words.Length > 1 ? words[1].Trim() : "");
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			Console.WriteLine("Bad arguments: " + line.Trim());
		}
	}

	static void Run(string command, string arg)
	{
		CultureInfo c = CultureInfo.InvariantCulture;
		switch (command)
		{
			case "wait":
				for (int i = (int)Math.Round(float.Parse(arg, c) * 30); i > 0 && !Engine.QuitRequested; i--)
					Engine.Frame(FrameLength);
				return;
			case "key":
				if (!Enum.TryParse(arg, out KeyCode key))
				{
					Console.WriteLine("Unknown key: " + arg);
					return;
				}
				Engine.PressKey(key);
				break;
			case "swipe":
				string[] d = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				Vector2 end = new Vector2(float.Parse(d[0], c), float.Parse(d[1], c));
				Engine.Touch(TouchPhase.Began, new Vector2(0, 0));
				Engine.Frame(FrameLength);
				Engine.Touch(TouchPhase.Moved, end);
				Engine.Frame(FrameLength);
				Engine.Touch(TouchPhase.Ended, end);
				break;
			case "tap":
				GameObject button = Find(arg);
				if (button == null)
					return;
				foreach (UIEventTrigger trigger in button.GetComponents<UIEventTrigger>())
					foreach (EventDelegate handler in trigger.onClick.ToArray())
					{
						try
						{
							handler.Execute();
						}
						catch (Exception e)
						{
							Engine.Report(e, arg + " onClick");
						}
					}
				break;
			case "suspend":
			case "resume":
				Engine.ApplicationPause(command == "suspend");
				break;
			case "show":
				Show();
				return;
			case "where":
				GameObject go = Find(arg);
				if (go != null)
					Console.WriteLine(arg + " at " + go.transform.position + ", y angle " + go.transform.eulerAngles.y.ToString("0.0", c));
				return;
			default:
				Console.WriteLine("Unknown command: " + command);
				return;
		}
		Engine.Frame(FrameLength);
	}

	static GameObject Find(string path)
	{
		GameObject go = GameObject.Find(path);
		if (go == null)
			Console.WriteLine("No object: " + path);
		return go;
	}

	/// <summary>The scene, the time scale, and what each object shows.</summary>
	static void Show()
	{
		CultureInfo c = CultureInfo.InvariantCulture;
		Console.WriteLine("Scene " + Application.loadedLevelName + ", timeScale " + Time.timeScale.ToString(c));
		foreach (GameObject go in Engine.Objects())
		{
			string path = go.name;
			for (Transform t = go.transform.parent; t != null; t = t.parent)
				path = t.gameObject.name + "/" + path;
			foreach (UILabel l in go.GetComponents<UILabel>())
				Console.WriteLine("  " + path + ": label \"" + l.text + "\"");
			foreach (UISprite s in go.GetComponents<UISprite>())
				Console.WriteLine("  " + path + ": sprite " + s.spriteName);
			foreach (UISlider s in go.GetComponents<UISlider>())
				Console.WriteLine("  " + path + ": slider " + s.value.ToString("0.000", c));
			foreach (AudioSource a in go.GetComponents<AudioSource>())
				Console.WriteLine("  " + path + ": sound " + (a.mute ? "muted" : "on"));
			foreach (Animation a in go.GetComponents<Animation>())
				Console.WriteLine("  " + path + ": clip " + (a.Playing() ?? "none"));
			if (go.GetComponent<SpringPanel>() != null)
				Console.WriteLine("  " + path + ": at " + go.transform.localPosition);
		}
	}
}
