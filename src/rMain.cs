using UnityEngine;

/// <summary>
/// Unity entry point that forwards lifecycle events to mc; the null checks cover events that arrive
/// before Start.
/// </summary>
public class rMain : MonoBehaviour
{
	private O195 mc;

	private void Start()
	{
		mc = new O195();
		mc.O200();
	}

	private void OnApplicationQuit()
	{
		if (mc != null)
		{
			mc.O201();
		}
	}

	private void OnApplicationFocus(bool isFocus)
	{
		if (mc != null)
		{
			mc.O202(isFocus);
		}
	}

	private void OnApplicationPause(bool theState)
	{
		if (mc != null)
		{
			mc.O204(theState);
		}
	}
}
