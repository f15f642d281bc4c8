/// <summary>
/// The debug menu's text: this device's id, its digest and its hash.
/// </summary>
public static class DebugInfo
{
	public static string getText()
	{
		return "DEVICE ID: " + DeviceId.getId() + "\n"
			+ "DIGEST: " + DeviceId.getDigest() + "\n"
			+ "HASH: " + DeviceId.getHash() + "\n";
	}
}
