// Stand-in for Futile (2D scene graph): the sound player; there is no audio device, so it prints the sound's name.
using System;

public static class FSoundManager
{
	public static void PlaySound(string name)
	{
		Console.Out.WriteLine("[sound] " + name);
	}
}
