/// <summary>
/// The debug menu's text: this device's id, its digest and its hash.
/// </summary>
public static class O1002
{
	public static string O1008()
	{
		return "DEVICE ID: " + O667.O670() + "\n"
			+ "DIGEST: " + O667.O671() + "\n"
			+ "HASH: " + O667.O672() + "\n";
	}
}
