using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

/// <summary>
/// The game's shared helpers: random numbers, the clock, textures and pops in Futile, label
/// heights, saved key=value files and digests.
/// </summary>
public static class Futilities
{
	static System.Random random = new System.Random();

	// One pop a sprite, so a new pop stops the last one's tween and starts from the same place.
	static Dictionary<FSprite, SpritePop> pops = new Dictionary<FSprite, SpritePop>();

	public static void init()
	{
		random = new System.Random((int)DateTime.UtcNow.Ticks);
	}

	public static uint GetUINT()
	{
		return (uint)random.NextInt64(1L << 32);
	}

	public static double GetDouble()
	{
		return random.NextDouble();
	}

	public static double getTimeSeconds()
	{
		return (DateTime.UtcNow - DateTime.UnixEpoch).TotalSeconds;
	}

	public static string addTextureElement(string name, Texture2D texture)
	{
		Futile.atlasManager.LoadAtlasFromTexture(name, texture);
		return name;
	}

	public static void popInSprite(FSprite sprite, float scale)
	{
		SpritePop pop;
		if(!pops.TryGetValue(sprite, out pop))
		{
			pop = new SpritePop();
			pop.sprite = sprite;
			pop.position = sprite.GetPosition();
			pops[sprite] = pop;
		}
		pop.scale = scale;
		pop.PopIn();
	}

	public static void InstantiateTween(FNode node, float duration)
	{
		node.alpha = 0;
		TweenConfig config = new TweenConfig();
		config.floatProp("alpha", 1f);
		Go.to(node, duration, config);
	}

	public static void setTextHeight(this FLabel label, float h)
	{
		label.scale = h / label.textRect.height;
	}

	public static float getTextHeight(this FLabel label)
	{
		return label.textRect.height * label.scale;
	}

	public static string getFilePath(string name)
	{
		return Path.Combine(Application.persistentDataPath, name);
	}

	public static bool fileExists(string path)
	{
		return File.Exists(path);
	}

	public static void saveDictionary(Dictionary<string,object> dict, string path)
	{
		StringBuilder text = new StringBuilder();
		foreach(KeyValuePair<string,object> pair in dict)
		{
			text.Append(pair.Key).Append('=').Append(Convert.ToString(pair.Value, CultureInfo.InvariantCulture)).Append('\n');
		}
		File.WriteAllText(path, text.ToString());
	}

	/// <summary>
	/// Reads key=value lines; a value becomes a long, else a double, else stays a string. Lines
	/// without '=' are skipped.
	/// </summary>
	public static Dictionary<string,object> parseDictionary(string text)
	{
		Dictionary<string,object> dict = new Dictionary<string,object>();
		foreach(string line in text.Split('\n'))
		{
			int split = line.IndexOf('=');
			if(split < 0)
			{
				continue;
			}
			string key = line.Substring(0, split).Trim();
			string value = line.Substring(split + 1).Trim();
			long whole;
			double real;
			if(long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out whole))
			{
				dict[key] = whole;
			}
			else if(double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out real))
			{
				dict[key] = real;
			}
			else
			{
				dict[key] = value;
			}
		}
		return dict;
	}

	public static Dictionary<string,object> loadDictionary(Dictionary<string,object> defaults, string path)
	{
		return mergeDictionaries(defaults, parseDictionary(File.ReadAllText(path)));
	}

	public static Dictionary<string,object> mergeDictionaries(Dictionary<string,object> a, Dictionary<string,object> b)
	{
		Dictionary<string,object> merged = new Dictionary<string,object>(a);
		foreach(KeyValuePair<string,object> pair in b)
		{
			merged[pair.Key] = pair.Value;
		}
		return merged;
	}

	public static string getDigest(string s)
	{
		return Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(s)));
	}

	/// <summary>
	/// The digest's first eight hex digits, less the sign bit.
	/// </summary>
	public static int getHash(string s)
	{
		return (int)(Convert.ToUInt32(getDigest(s).Substring(0, 8), 16) & 0x7fffffff);
	}
}
