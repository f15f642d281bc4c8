// Stand-in for Futile (2D scene graph): the atlases, their elements (sizes in points) and the fonts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public class FAtlasManager
{
	HashSet<string> atlases = new HashSet<string>();
	Dictionary<string, Vector2> elements = new Dictionary<string, Vector2>();
	Dictionary<string, float> fontLineHeights = new Dictionary<string, float>();

	// Reads Resources/<atlasPath>.txt beside the program: a line "element width height" per element.
	public void LoadAtlas(string atlasPath)
	{
		string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", atlasPath + ".txt"));
		atlases.Add(atlasPath);
		foreach (string line in lines)
		{
			string[] f = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (f.Length == 3)
			{
				elements[f[0]] = new Vector2(float.Parse(f[1], CultureInfo.InvariantCulture), float.Parse(f[2], CultureInfo.InvariantCulture));
			}
		}
	}

	// The font element's height is the line height.
	public void LoadFont(string name, string elementName, string configPath, float offsetX, float offsetY)
	{
		fontLineHeights[name] = GetElementSize(elementName).y;
	}

	// One atlas and one element under the name, sized in points; a name already loaded is kept.
	public void LoadAtlasFromTexture(string name, Texture2D texture)
	{
		if (atlases.Add(name))
		{
			elements[name] = new Vector2(texture.width / Futile.resourceScale, texture.height / Futile.resourceScale);
		}
	}

	public bool DoesContainAtlas(string name)
	{
		return atlases.Contains(name);
	}

	public bool DoesContainElementWithName(string name)
	{
		return elements.ContainsKey(name);
	}

	internal Vector2 GetElementSize(string name)
	{
		return elements.TryGetValue(name, out Vector2 size) ? size : throw new Exception("Couldn't find element named '" + name + "'");
	}

	internal float GetFontLineHeight(string name)
	{
		return fontLineHeights.TryGetValue(name, out float h) ? h : throw new Exception("Couldn't find font named '" + name + "'");
	}
}
