/*
 * Unity entry component that creates and starts YatzyMain in Start. It forwards quit, focus and
 * pause events to it, ignoring them until it exists.
 */
using UnityEngine;

public class rMain : MonoBehaviour
{
	private YatzyMain mc;

	private void Start()
	{
		mc = new YatzyMain();
		mc.start();
	}

	private void OnApplicationQuit()
	{
		if (mc != null)
		{
			mc.onApplicationQuit();
		}
	}

	private void OnApplicationFocus(bool isFocus)
	{
		if (mc != null)
		{
			mc.onApplicationFocus(isFocus);
		}
	}

	private void OnApplicationPause(bool theState)
	{
		if (mc != null)
		{
			mc.onApplicationPause(theState);
		}
	}
}
