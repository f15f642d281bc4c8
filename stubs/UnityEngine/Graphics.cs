// Stand-in for Unity's engine: textures and colours.
using System;

namespace UnityEngine
{
	public enum FilterMode { Point, Bilinear, Trilinear }

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r; this.g = g; this.b = b; this.a = a;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b) : this(r, g, b, 1f)
		{
		}

		public Color(float r, float g, float b, float a)
		{
			this.r = r; this.g = g; this.b = b; this.a = a;
		}

		public static Color white => new Color(1f, 1f, 1f);
	}

	// Pixels row-major, bottom row first (index = y * width + x), as Unity stores them.
	public class Texture2D
	{
		Color32[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color32[width * height];
		}

		public int width { get; }
		public int height { get; }
		public FilterMode filterMode { get; set; }

		public void SetPixels32(Color32[] colors)
		{
			Array.Copy(colors, pixels, pixels.Length);
		}

		public Color32[] GetPixels32()
		{
			return (Color32[])pixels.Clone();
		}

		// Unity uploads the pixels to the graphics card here; there is no card, so the pixels stay as set.
		public void Apply()
		{
		}
	}
}
