/*
 * Exercises the main menu: its music and sound toggles, its link buttons and the MoreGames slide,
 * the icon list it fetches over HTTP, and the step into a run. The icon test sends HttpClient
 * through a local TcpListener acting as proxy, which answers the list request and every icon
 * request on a background thread. Without such a listener the download fails, and the failure test
 * checks that the menu logs the failure and keeps responding.
 */
using System;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MusicAndSoundButtonsFlipAndAreRestoredOnTheNextLaunch()
	{
		Load("MenuScene");
		Do("tap MusicButton\ntap SoundButton");
		Assert.Equal("MMute", Sprite("MusicButton"));
		Assert.Equal("SMute", Sprite("SoundButton"));
		Assert.True(Find("MenuMusic").GetComponent<AudioSource>().mute);

		// Setting both flags to 1 before reloading checks that the loaded scene restores the muted
		// sprites from those flags.
		GUIMenuScript.IsMusic = GUIMenuScript.IsSound = 1;
		Load("MenuScene");
		Assert.Equal("MMute", Sprite("MusicButton"));
		Assert.Equal("SMute", Sprite("SoundButton"));
		Do("tap MusicButton");
		Assert.False(Find("MenuMusic").GetComponent<AudioSource>().mute);
	}

	[Fact]
	public void LinksPrintTheirAddressesAndMoreGamesSlidesInAndOut()
	{
		Load("MenuScene");
		// Each link tap must print its own OpenURL line exactly once, and the wait lets MoreGames
		// finish sliding in.
		Do("tap FacebookButton\ntap GooglePlayButton\ntap MusicLinkButton\ntap MoreGamesButton\nwait 3");
		Assert.Equal(1, Printed("OpenURL: https://www.facebook.com/dappugames"));
		Assert.Equal(1, Printed("OpenURL: https://play.google.com/store/apps/developer?id=Elrolix"));
		Assert.Equal(1, Printed("OpenURL: http://www.freesfx.com/"));
		Assert.Equal(new Vector3(0, -137, 0), At("MoreGames"));
		Do("tap BackButton\nwait 3");
		Assert.Equal(new Vector3(-525, -137, 0), At("MoreGames"));
	}

	[Fact]
	public void TheMoreGamesListFetchesItsIconsAndEachIconOpensItsLink()
	{
		// Port 0 lets the system pick a free port, which is read back from LocalEndpoint to build
		// the proxy address.
		TcpListener server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
		// Four apps named a to d; the asserts show that Icon1 opens a's link and Icon4 opens d's.
		string list = "<?xml version=\"1.0\"?><apps>" + string.Concat(new[] { "a", "b", "c", "d" }.Select(n =>
			"<app><name>" + n + "</name><link>http://games.test/" + n + "</link><icon>http://games.test/" + n + ".png</icon></app>")) + "</apps>";
		// As a background thread, the blocked accept loop can't keep the test process running.
		new Thread(() => Answer(server, list)) { IsBackground = true }.Start();

		Load("MenuScene");
		Do("wait 0.2\ntap Icon1\ntap Icon4");
		// Stopping the listener makes the blocked AcceptTcpClient throw, which ends the answering
		// loop.
		server.Stop();
		Assert.Equal(1, Printed("OpenURL: http://games.test/a"));
		Assert.Equal(1, Printed("OpenURL: http://games.test/d"));
		Assert.NotNull(Find("Icon3/UITexture"));
	}

	/// <summary>Answers each request through the proxy: the list for .xml, else an icon's bytes.</summary>
	static void Answer(TcpListener server, string list)
	{
		try
		{
			while (true)
				using (TcpClient client = server.AcceptTcpClient())
				{
					NetworkStream stream = client.GetStream();
					StreamReader reader = new StreamReader(stream);
					string request = reader.ReadLine();
					// Reads and discards the request headers up to the blank line before replying.
					while (reader.ReadLine() != "")
					{
					}
					// A request line naming .xml gets the list; every other request gets a short
					// body that stands as the icon.
					byte[] body = Encoding.UTF8.GetBytes(request.Contains(".xml") ? list : "icon");
					// Content-Length and Connection: close let the client read the whole body and
					// finish on this single connection.
					stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n"));
					stream.Write(body);
				}
		}
		catch (Exception)
		{
			// The test stopped the server.
		}
	}

	[Fact]
	public void WithNoServerTheFailureIsPrintedAndTheMenuGoesOn()
	{
		Load("MenuScene");
		Do("wait 0.2\ntap MusicButton");
		// The download fails to parse as XML and is recorded as exactly one error; the later music
		// tap shows the menu still reacts.
		Assert.IsType<XmlException>(Assert.Single(Engine.Errors));
		Assert.Contains("XmlException in XmlTest.FinishDownload: Root element is missing.", Engine.Log);
		Assert.Equal("MMute", Sprite("MusicButton"));
		Assert.Null(Find("Icon1/UITexture"));
	}

	[Fact]
	public void PlayGoesThroughTheLoadingScreenToTheRun()
	{
		Load("MenuScene");
		Do("tap PlayButton");
		Assert.Equal("LoadingScreen", Application.loadedLevelName);
		// The loading screen must have moved on to RunOnWater within 0.03 seconds.
		Do("wait 0.03");
		Assert.Equal("RunOnWater", Application.loadedLevelName);
	}
}
