// Stand-in for Unity's engine: the script base class, the log, the application, the screen and the device.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Out.WriteLine(message);
		}
	}

	public static class Application
	{
		static string path;

		public static bool isWebPlayer => false;

		public static bool runInBackground { get; set; }

		// PERSISTENT_DATA_PATH where set, else a folder under the user's local application data; made when read.
		public static string persistentDataPath
		{
			get
			{
				string p = path ?? Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(p))
				{
					p = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Yatzy");
				}
				Directory.CreateDirectory(p);
				return p;
			}
			set { path = value; }
		}
	}

	public static class Screen
	{
		public static int width { get; set; }
		public static int height { get; set; }
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class SystemInfo
	{
		// The MD5 of the machine id (or of the machine's name where there is none): stable for this machine.
		public static string deviceUniqueIdentifier
		{
			get
			{
				string id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
				return Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(id)));
			}
		}
	}
}
