/// <summary>
/// Plays the game's sounds through Futile while sound is switched on (the settings view flips it).
/// </summary>
public static class YatzySoundSpiderMan
{
	public static bool soundOn = true;

	public static void playSound(string name)
	{
		if(soundOn)
		{
			FSoundManager.PlaySound(name);
		}
	}

	public static void playClick()
	{
		playSound("snd_button");
	}

	public static void playCloseSound()
	{
		playSound("snd_close");
	}

	public static void playErrorSound()
	{
		playSound("snd_error");
	}
}
