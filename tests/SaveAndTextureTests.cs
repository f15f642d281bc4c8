/*
 * Tests save data, drawn textures, the button factory and IntRect. Settings sets two defaults, or
 * three with extraKey, and marks the end of a remote load. Serve answers one HTTP request on the
 * loopback address from a background task, and PollUntilLoaded calls update until that mark is
 * set. At checks pixels counted from the top row, though the texture stores its bottom row first.
 * The save tests share the save folder that Game.UseNewSaveFolder sets.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class SaveAndTextureTests
{
	/// <summary>
	/// Save data as the game's code uses it: a subclass sets its defaults; printAllValues tells that a remote load ended.
	/// </summary>
	class Settings : YatzySaveData
	{
		/// <summary>
		/// With extraKey set, the default D = 9 is added, to show that a key new to the defaults
		/// joins a file saved without it.
		/// </summary>
		public bool extraKey;
		public bool loadEnded;

		public override void setAllDefaultValues()
		{
			setLong("A", 1);
			setDouble("B", 0.5);
			if(extraKey) {
				setLong("D", 9);
			}
		}

		public override void printAllValues()
		{
			loadEnded = true;
		}
	}

	static Settings Open(string remote = null, bool extraKey = false)
	{
		Settings data = new Settings { extraKey = extraKey };
		// The file goes in the save folder (the first test finds it there); with a null remote no
		// load is started.
		data.init("TEST", "settings.txt", remote);
		return data;
	}

	/// <summary>
	/// Answers one GET on 127.0.0.1 (a port of its own) with this status and body; returns the URL.
	/// </summary>
	static string Serve(string status, string body, out Task served)
	{
		// Port 0 lets the system choose a free port, read back just after.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		served = Task.Run(async () => {
			try {
				// The five-second token stops a test that never sends its request from hanging,
				// and the finally block frees the port.
				using(CancellationTokenSource timeout = new CancellationTokenSource(5000))
				using(TcpClient client = await listener.AcceptTcpClientAsync(timeout.Token)) {
					NetworkStream stream = client.GetStream();
					StreamReader reader = new StreamReader(stream, Encoding.ASCII);
					// Reads header lines up to the blank line that ends the request head; a GET
					// has no body to read.
					while(!string.IsNullOrEmpty(await reader.ReadLineAsync(timeout.Token))) {
					}
					byte[] bytes = Encoding.UTF8.GetBytes(body);
					// Content-Length counts the UTF-8 bytes of the body, not its characters.
					string head = "HTTP/1.1 " + status + "\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n";
					await stream.WriteAsync(Encoding.ASCII.GetBytes(head), timeout.Token);
					await stream.WriteAsync(bytes, timeout.Token);
				}
			} finally {
				listener.Stop();
			}
		});
		return "http://127.0.0.1:" + port + "/settings.txt";
	}

	static void PollUntilLoaded(Settings data)
	{
		Stopwatch clock = Stopwatch.StartNew();
		while(!data.loadEnded) {
			Assert.True(clock.Elapsed < TimeSpan.FromSeconds(5), "the remote load did not end");
			// update drives the load forward; printAllValues sets loadEnded when it ends, and the
			// test fails after five seconds.
			data.update();
			Thread.Sleep(10);
		}
	}

	/// <summary>
	/// A texture's pixel counted from the top-left corner (Unity keeps the bottom row first).
	/// </summary>
	static Color32 At(Texture2D texture, int x, int yFromTop)
	{
		// Example: in a texture 20 high, yFromTop 0 is stored row 19, so the index is 19 * width +
		// x.
		return texture.GetPixels32()[(texture.height - 1 - yFromTop) * texture.width + x];
	}

	static void AssertColor(byte r, byte g, byte b, byte a, Color32 c)
	{
		Assert.Equal((r, g, b, a), (c.r, c.g, c.b, c.a));
	}

	[Fact]
	public void SaveDataWritesDefaultsAndReadsSavedValuesBackOverThem()
	{
		string folder = Game.UseNewSaveFolder();
		Settings first = Open();
		Assert.True(File.Exists(Path.Combine(folder, "settings.txt")));
		Assert.Equal(1, first.getLong("A"));

		first.setLong("A", 7);
		first.setDouble("B", 2.25);
		first.save();
		// A and B come back from the file over the defaults, while D, which the file lacks, takes
		// its new default.
		Settings second = Open(extraKey: true);

		Assert.Equal(7, second.getLong("A"));
		Assert.Equal(2.25, second.getDouble("B"));
		Assert.Equal(9, second.getLong("D"));
		// A key that is neither in the defaults nor in the file throws.
		Assert.Throws<KeyNotFoundException>(() => second.getLong("missing"));
	}

	[Fact]
	public void RemoteSettingsMergeOverTheFileAndAFailedLoadChangesNothing()
	{
		string folder = Game.UseNewSaveFolder();
		Settings local = Open();
		local.setDouble("B", 3.5);
		local.save();

		// The remote body sets A to 8 and adds C; B = 3.5 stays as the file has it.
		Settings remote = Open(Serve("200 OK", "A=8\nC=12\n", out Task served));
		PollUntilLoaded(remote);
		// Waiting for the server task makes sure its request is over before the next Serve.
		Assert.True(served.Wait(5000));
		Assert.Equal(8, remote.getLong("A"));
		Assert.Equal(3.5, remote.getDouble("B"));
		Assert.Equal(12, remote.getLong("C"));
		// A later plain Open reads C = 12, so the merged values were written to the file.
		Assert.Equal(12, Open().getLong("C"));

		string saved = File.ReadAllText(Path.Combine(folder, "settings.txt"));
		Settings failed = Open(Serve("404 Not Found", "A=99\n", out served));
		PollUntilLoaded(failed);
		Assert.True(served.Wait(5000));
		// After a 404, A keeps the 8 from the file and the file is byte for byte the same.
		// loadEnded is still set, so a failed load also ends with printAllValues.
		Assert.Equal(8, failed.getLong("A"));
		Assert.Equal(saved, File.ReadAllText(Path.Combine(folder, "settings.txt")));
	}

	[Fact]
	public void PaintersGiveTexturesOfTheAskedSizeWithTheirLayersInPlace()
	{
		TextureMaker painter = new TextureMaker();

		Texture2D rounded = painter.createWhiteBoxTexture(40, 20);
		Assert.Equal((40, 20), (rounded.width, rounded.height));
		// Rounded: the corners are clear and the centre of the 40x20 box is white.
		AssertColor(0, 0, 0, 0, At(rounded, 0, 0));
		AssertColor(0, 0, 0, 0, At(rounded, 39, 19));
		AssertColor(255, 255, 255, 255, At(rounded, 20, 10));

		// The first colour fills the top row and the second the bottom row.
		Texture2D gradient = painter.createGradientTexture(255, 0, 0, 255, 0, 0, 255, 255);
		AssertColor(255, 0, 0, 255, At(gradient, 10, 0));
		AssertColor(0, 0, 255, 255, At(gradient, 10, gradient.height - 1));

		// createPanelTexture at 100x100: the green panel lies 15 in from each side; the grey gloss covers its top 45 rows.
		Texture2D layered = painter.createPanelTexture(100, 100);
		Assert.Equal((100, 100), (layered.width, layered.height));
		// Row 75 lies inside the panel (rows 15 to 85) and below the gloss (rows 15 to 59), so it
		// is plain green.
		AssertColor(0, 165, 80, 255, At(layered, 50, 75));

		// createRingedDiscTexture at 100: a black disc, a half-colour ring 3 to 6 in, the full colour inside.
		Texture2D disc = painter.createRingedDiscTexture(100, 200, 100, 50);
		Assert.Equal((100, 100), (disc.width, disc.height));
		AssertColor(0, 0, 0, 0, At(disc, 0, 0));
		// Row 1 is on the black edge, row 4 is in the ring at half of (200, 100, 50), and the
		// centre has the full colour.
		AssertColor(0, 0, 0, 255, At(disc, 50, 1));
		AssertColor(100, 50, 25, 255, At(disc, 50, 4));
		AssertColor(200, 100, 50, 255, At(disc, 50, 50));
	}

	[Fact]
	public void ButtonFactoryRegistersItsTexturesAndSizesButtonsInPoints()
	{
		Game.Start();

		// The texture names join the colour's parts: (10, 120, 200) gives the suffix 10120200.
		FButton color = ButtonFactory.CreateColorButton("PAINTED", 100, 40, new Vector3(10, 120, 200));
		color.x = 300;
		color.y = -300;
		Futile.stage.AddChild(color);
		// A colour of its own, drawn at resourceScale 2, so its elements are 100x40 points and the sprite is not scaled.
		Assert.Equal(1f, color.sprite.scale);
		Assert.True(Futile.atlasManager.DoesContainElementWithName("SwitchCardUP10120200"));
		string pressed = null;
		color.SignalPress += b => pressed = b.sprite.elementName;
		UnityPlayer.Tap(300, -300);
		// The press handler sees the DOWN element, so the sprite switches before SignalPress
		// fires.
		Assert.Equal("SwitchCardDOWN10120200", pressed);

		FButton image = ButtonFactory.CreateImageButton("IMAGE", 30, 0.6f);
		Futile.stage.AddChild(image);

		string scene = UnityPlayer.Describe();
		Assert.Contains("button \"PAINTED\" (300, -300) 100x40", scene);
		// The image button was not moved, so it is centred on the stage origin.
		Assert.Contains("button \"IMAGE\" (0, 0) 100x30", scene);
	}

	[Fact]
	public void IntRectInsetsAndSaveDataNumbersFollowTheirRules()
	{
		IntRect rect = new IntRect(10, 6);
		rect.Inset(2);
		// Inset(2) takes 2 from each side: 10 - 4 = 6 wide and 6 - 4 = 2 high.
		Assert.Equal((2, 2, 6, 2), (rect.x, rect.y, rect.width, rect.height));
		rect.Inset(1, 2);
		// Height may go below zero: 2 - 2 * 2 = -2.
		Assert.Equal((3, 4, 4, -2), (rect.x, rect.y, rect.width, rect.height));

		IntRect relative = new IntRect(10, 100);
		relative.InsetRelative(0.27f, 0.001f);
		// The test expects 2 from 10 * 0.27 = 2.7 and 1 from 100 * 0.001 = 0.1.
		Assert.Equal((2, 1, 6, 98), (relative.x, relative.y, relative.width, relative.height));
		IntRect byMinSide = new IntRect(30, 8);
		byMinSide.InsetByMinSide(0.01f);
		// The shorter side, 8, sets the inset: 8 * 0.01 = 0.08 gives 1 on every side.
		Assert.Equal((1, 1, 28, 6), (byMinSide.x, byMinSide.y, byMinSide.width, byMinSide.height));

		Assert.Equal(10, new IntRect(200, 40).ScaledMaxSide(0.05f));
		// 10 * 0.01 = 0.1 still gives 1.
		Assert.Equal(1, new IntRect(10, 4).ScaledMaxSide(0.01f));

		YatzySaveData data = new YatzySaveData();
		data.setLong("long", 5);
		data.setDouble("double", 2.0);
		data.data["int"] = 3;
		// A long can be read as a double and a double as a long, and an int put straight into data
		// can be read as either.
		Assert.Equal(5.0, data.getDouble("long"));
		Assert.Equal(2, data.getLong("double"));
		Assert.Equal(3, data.getLong("int"));
		Assert.Equal(3.0, data.getDouble("int"));
	}
}
