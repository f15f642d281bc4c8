using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game from rMain in the player stand-in, as Unity would, with its own save folder,
/// and taps nodes where they stand on the stage.
/// </summary>
static class Game
{
	public static YatzyGameControllerFull controller;

	public static YatzyGameControllerFull Start()
	{
		UseNewSaveFolder();
		UnityPlayer.Start(new rMain());
		UnityPlayer.Step(0.5f);
		YatzyMain main = Field<YatzyMain>(UnityPlayer.script, "mc");
		controller = Field<YatzyGameControllerFull>(main, "yatzyController");
		return controller;
	}

	static string saveFolder;

	/// <summary>
	/// A new empty save folder; the one made before it is removed.
	/// </summary>
	public static string UseNewSaveFolder()
	{
		if(saveFolder != null && Directory.Exists(saveFolder)) {
			Directory.Delete(saveFolder, true);
		}
		string folder = Path.Combine(Path.GetTempPath(), "yatzy-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		Application.persistentDataPath = folder;
		saveFolder = folder;
		return folder;
	}

	public static T Field<T>(object target, string name)
	{
		FieldInfo field = target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		return (T)field.GetValue(target);
	}

	/// <summary>
	/// Taps the button that the scene lists with this label text.
	/// </summary>
	public static void TapButton(string text)
	{
		Match m = Regex.Match(UnityPlayer.Describe(), "button \"" + Regex.Escape(text) + "\" \\((-?\\d+), (-?\\d+)\\)", RegexOptions.RightToLeft);
		Assert.True(m.Success, "no button " + text + " on the stage");
		UnityPlayer.Tap(float.Parse(m.Groups[1].Value), float.Parse(m.Groups[2].Value));
	}

	/// <summary>
	/// Taps at the node's origin in stage points (its parents are moved and scaled, not turned).
	/// </summary>
	public static void Tap(FNode node)
	{
		float x = 0, y = 0;
		for(FNode n = node; n != null; n = n.container) {
			x = x*n.scaleX + n.x;
			y = y*n.scaleY + n.y;
		}
		UnityPlayer.Tap(x, y);
	}

	public static void SinglePlayer()
	{
		TapButton("SINGLE PLAYER");
		UnityPlayer.Step(0.3f);
		Assert.Equal(10400, controller.flowMan.gameLogic);
	}

	/// <summary>
	/// Taps the cup and waits until the dice have landed and the card shows them.
	/// </summary>
	public static void Roll()
	{
		Tap(controller.diceCup);
		UnityPlayer.Step(1.2f);
	}
}
