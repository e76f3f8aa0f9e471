using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

public class ShareTests
{
	[Fact]
	public void ShareUploadsTheScreenToTheServerAndOpensTheSharerForThatFile()
	{
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		string folder = Directory.CreateTempSubdirectory().FullName;
		MethodInfo server = Assembly.Load("ScreenshotServer").EntryPoint;
		new Thread(() => server.Invoke(null, new object[] { new[] { port.ToString(), folder } })) { IsBackground = true }.Start();
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);
		for (int i = 0; i < 100 && !Listening(port); i++)
		{
			Thread.Sleep(100);
		}

		Game.ToWorld();
		Game.Do("track", "straight", "straight", "track", "play", "share");
		for (int i = 0; i < 200 && Game.Count("[browser]") == 0; i++)
		{
			Thread.Sleep(50);
			Engine.Frame();
		}

		string file = Directory.GetFiles(folder).Single();
		Assert.Matches(@"screenShot_\d{6}\.png$", file);
		byte[] png = File.ReadAllBytes(file);
		Assert.Equal("PNG", System.Text.Encoding.ASCII.GetString(png, 1, 3));
		Assert.Equal(800, png[18] << 8 | png[19]);
		Assert.Equal(480, png[22] << 8 | png[23]);
		Assert.Contains("[browser] http://www.facebook.com/sharer.php?u=http%3A%2F%2Fwww.renrinex.example%2Fscreenshot%2F" + Path.GetFileName(file), Game.Printed);
	}

	static bool Listening(int port)
	{
		try
		{
			new TcpClient("127.0.0.1", port).Dispose();
			return true;
		}
		catch (SocketException)
		{
			return false;
		}
	}

	[Fact]
	public void NoShareButtonWhileShareIsOff()
	{
		Game.Start();
		Game.Do("wait 10", "OPTION", "SHARE : ON", "BACK", "PLAY", "next", "play", "track", "straight", "straight", "track", "play");
		Assert.Equal(new[] { "reset", "camera", "horn", "star", "save" }, GUI.buttons);
	}
}
