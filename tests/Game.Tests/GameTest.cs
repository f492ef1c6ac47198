using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Xml;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test as a new launch of the game: no objects, no saved settings, the scripts'
/// statics at their first values, and web requests sent to a closed port on this machine. A test
/// then plays through the example's scenes and commands, and ends with no script exception but
/// the more-games list's failure to load.
/// </summary>
public abstract class GameTest : IDisposable
{
	/// <summary>Every static of the scripts and stand-ins, as the process first had it.</summary>
	static readonly (FieldInfo, object)[] FirstValues = typeof(Jump).Assembly.GetTypes()
		.Where(t => !t.ContainsGenericParameters)
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => (f, f.GetValue(null))).ToArray();

	protected GameTest()
	{
		foreach ((FieldInfo field, object value) in FirstValues)
			field.SetValue(null, value);
		Engine.Reset();
		TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
		closed.Start();
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)closed.LocalEndpoint).Port);
		closed.Stop();
		Scenes.Register();
	}

	public void Dispose()
	{
		Assert.Empty(Engine.Errors.Where(e => !(e is XmlException)));
	}

	protected static void Load(string scene)
	{
		Engine.LoadScene(scene);
		Engine.Frame(1f / 30);
	}

	/// <summary>A boat run after the first, with no tutorial left.</summary>
	protected static void LaterRun(int firstHelp2 = 0)
	{
		PlayerPrefs.SetInt("FirstHelp1", 1);
		PlayerPrefs.SetInt("FirstHelp2", firstHelp2);
		Load("RunOnWater");
	}

	protected static void Do(string commands)
	{
		foreach (string line in commands.Split('\n'))
			Program.Command(line);
	}

	protected static GameObject Find(string path) { return GameObject.Find(path); }
	protected static Vector3 At(string path) { return Find(path).transform.localPosition; }
	protected static string Label(string path) { return Find(path).GetComponent<UILabel>().text; }
	protected static string Sprite(string path) { return Find(path).GetComponent<UISprite>().spriteName; }
	protected static string Clip(string path) { return Find(path).GetComponent<Animation>().Playing(); }
	protected static int Printed(string line) { return Engine.Log.Count(l => l == line); }
	protected static int Count(string name) { return Engine.Objects().Count(o => o.name == name); }
}
