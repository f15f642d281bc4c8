// Stand-in for Futile (2D scene graph): the entry point, its start-up parameters and the screen.
using System.Collections.Generic;
using UnityEngine;

public class Futile
{
	public delegate void FutileUpdateDelegate();

	public static Futile instance;
	public static FStage stage;
	public static FScreen screen;
	public static FAtlasManager atlasManager;
	public static float resourceScale;

	static Futile()
	{
		Reset();
	}

	// A fresh engine, as at the start of a run: Unity's screen at display scale 1 until Init picks a level.
	internal static void Reset()
	{
		instance = new Futile();
		stage = new FStage();
		atlasManager = new FAtlasManager();
		screen = new FScreen { pixelWidth = Screen.width, pixelHeight = Screen.height, width = Screen.width, height = Screen.height };
		resourceScale = 1f;
	}

	// Picks the first level (by maxLength) that holds the screen's longer side, else the largest.
	public void Init(FutileParams p)
	{
		List<FResolutionLevel> levels = new List<FResolutionLevel>(p.resLevels);
		levels.Sort((a, b) => a.maxLength.CompareTo(b.maxLength));
		float longer = System.Math.Max(Screen.width, Screen.height);
		FResolutionLevel level = levels.Find(l => l.maxLength >= longer) ?? levels[levels.Count - 1];
		resourceScale = level.resourceScale;
		screen.pixelWidth = Screen.width;
		screen.pixelHeight = Screen.height;
		screen.width = Screen.width / level.displayScale;
		screen.height = Screen.height / level.displayScale;
	}
}

public class FutileParams
{
	internal List<FResolutionLevel> resLevels = new List<FResolutionLevel>();
	public Vector2 origin;
	public Color backgroundColor;

	public FutileParams(bool supportsLandscapeLeft, bool supportsLandscapeRight, bool supportsPortrait, bool supportsPortraitUpsideDown)
	{
	}

	public void AddResolutionLevel(float maxLength, float displayScale, float resourceScale, string resourceSuffix)
	{
		resLevels.Add(new FResolutionLevel { maxLength = maxLength, displayScale = displayScale, resourceScale = resourceScale });
	}
}

class FResolutionLevel
{
	public float maxLength, displayScale, resourceScale;
}

public class FScreen
{
	public float width { get; internal set; }
	public float height { get; internal set; }
	public int pixelWidth { get; internal set; }
	public int pixelHeight { get; internal set; }
}
