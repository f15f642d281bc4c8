using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartShowsTheMainMenuAndTheFlowIdles()
	{
		YatzyGameControllerFull controller = Game.Start();

		string scene = UnityPlayer.Describe();
		Assert.Contains("button \"SINGLE PLAYER\"", scene);
		Assert.Contains("button \"YOU vs COMPUTER\"", scene);
		Assert.Contains("button \"PASS n PLAY\"", scene);
		Assert.Contains("button \"WORLD WIDE MULTIPLAYER\"", scene);
		Assert.True(controller.titleView.isActive);
		Assert.Equal(0, controller.flowMan.gameLogic);
	}

	[Fact]
	public void TheStartCommandShowsTheMenuAndEndsByItself()
	{
		Game.UseNewSaveFolder();
		StringWriter output = new StringWriter();

		// The script reads show, so one scene is printed, then quit, which ends the loop and sends
		// OnApplicationQuit.
		UnityPlayer.Run(new rMain(), new StringReader("show\nquit\n"), output);

		// Each button line gives its centre and then its size in whole stage points.
		Assert.Matches("button \"SINGLE PLAYER\" \\(-?\\d+, -?\\d+\\) \\d+x\\d+", output.ToString());
	}
}
