// Stand-in for Prime31's Etcetera Android plug-in: keeps the low-profile flag of the system bars.
public static class EtceteraAndroid
{
	internal static bool lowProfile;

	public static void setSystemUiVisibilityToLowProfile(bool useLowProfile)
	{
		lowProfile = useLowProfile;
	}
}
