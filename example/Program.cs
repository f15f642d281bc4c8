using System;
using UnityEngine;

// The start: Unity's part and no more. The player reads commands from standard input.
public static class Program
{
	public static void Main()
	{
		UnityPlayer.Run(new rMain(), Console.In, Console.Out);
	}
}
