using System;
using UnityEngine;

/// <summary>
/// RGBA canvas that TextureMaker paints with: four bytes a pixel, rows from the top down (origin
/// top-left, y down). Zero or negative sizes make an empty canvas.
/// </summary>
public class PixelCanvas
{
	int w;
	int h;
	byte[] p;

	public PixelCanvas(int width, int height)
	{
		w = Math.Max(width, 0);
		h = Math.Max(height, 0);
		p = new byte[w * h * 4];
	}

	public void Fill(byte r, byte g, byte b, byte a)
	{
		for(int i = 0; i < p.Length; i += 4)
		{
			Set(p, i, r, g, b, a);
		}
	}

	public void FillGradient(byte r1, byte g1, byte b1, byte r2, byte g2, byte b2)
	{
		Gradient(r1, g1, b1, 255, r2, g2, b2, 255, false);
	}

	public void BlendGradient(byte r1, byte g1, byte b1, byte a1, byte r2, byte g2, byte b2, byte a2)
	{
		Gradient(r1, g1, b1, a1, r2, g2, b2, a2, true);
	}

	/// <summary>
	/// Top row is the first colour, bottom row the second; each row is either set or blended over.
	/// </summary>
	void Gradient(byte r1, byte g1, byte b1, byte a1, byte r2, byte g2, byte b2, byte a2, bool blend)
	{
		for(int y = 0; y < h; y++)
		{
			float t = h > 1 ? (float)y / (h - 1) : 0f;
			byte r = (byte)(r1 + (r2 - r1) * t + 0.5f);
			byte g = (byte)(g1 + (g2 - g1) * t + 0.5f);
			byte b = (byte)(b1 + (b2 - b1) * t + 0.5f);
			byte a = (byte)(a1 + (a2 - a1) * t + 0.5f);
			int end = (y + 1) * w * 4;
			for(int i = y * w * 4; i < end; i += 4)
			{
				if(blend)
				{
					Blend(p, i, r, g, b, a);
				}
				else
				{
					Set(p, i, r, g, b, a);
				}
			}
		}
	}

	static void Set(byte[] d, int i, byte r, byte g, byte b, byte a)
	{
		d[i] = r;
		d[i + 1] = g;
		d[i + 2] = b;
		d[i + 3] = a;
	}

	/// <summary>
	/// Source-over: the colour r,g,b at alpha a goes over the pixel at index i of d.
	/// </summary>
	static void Blend(byte[] d, int i, byte r, byte g, byte b, byte a)
	{
		if(a == 0)
		{
			return;
		}
		int da = d[i + 3];
		if(a == 255 || da == 0)
		{
			Set(d, i, r, g, b, a);
			return;
		}
		if(da == 255)
		{
			// Over an opaque pixel the result stays opaque; division by the constant is cheap.
			int inv = 255 - a;
			d[i] = (byte)((r * a + d[i] * inv + 127) / 255);
			d[i + 1] = (byte)((g * a + d[i + 1] * inv + 127) / 255);
			d[i + 2] = (byte)((b * a + d[i + 2] * inv + 127) / 255);
			return;
		}
		int sw = a * 255;
		int dw = da * (255 - a);
		int total = sw + dw;
		d[i] = (byte)((r * sw + d[i] * dw + total / 2) / total);
		d[i + 1] = (byte)((g * sw + d[i + 1] * dw + total / 2) / total);
		d[i + 2] = (byte)((b * sw + d[i + 2] * dw + total / 2) / total);
		d[i + 3] = (byte)((total + 127) / 255);
	}

	/// <summary>
	/// Clears the pixels whose centres lie outside a quarter circle in each corner. The radius is
	/// held to half the shorter side, so a short strip keeps a pill shape.
	/// </summary>
	public void RoundCorners(int radius)
	{
		int r = Math.Min(radius, Math.Min(w, h) / 2);
		float rr = (float)r * r;
		for(int y = 0; y < r; y++)
		{
			float dy = r - y - 0.5f;
			for(int x = 0; x < r; x++)
			{
				float dx = r - x - 0.5f;
				if(dx * dx + dy * dy > rr)
				{
					Clear(x, y);
					Clear(w - 1 - x, y);
					Clear(x, h - 1 - y);
					Clear(w - 1 - x, h - 1 - y);
				}
			}
		}
	}

	void Clear(int x, int y)
	{
		Array.Clear(p, (y * w + x) * 4, 4);
	}

	public void BlendImage(PixelCanvas other, int x, int y)
	{
		Place(other, x, y, true);
	}

	public void CopyImage(PixelCanvas other, int x, int y)
	{
		Place(other, x, y, false);
	}

	/// <summary>
	/// Puts other's pixels over this at x,y, blended or copied, clipped to this canvas.
	/// </summary>
	void Place(PixelCanvas other, int x, int y, bool blend)
	{
		int x0 = Math.Max(x, 0);
		int x1 = Math.Min(x + other.w, w);
		int y0 = Math.Max(y, 0);
		int y1 = Math.Min(y + other.h, h);
		if(x0 >= x1)
		{
			return;
		}
		for(int row = y0; row < y1; row++)
		{
			int s = ((row - y) * other.w + (x0 - x)) * 4;
			int d = (row * w + x0) * 4;
			int n = (x1 - x0) * 4;
			if(!blend)
			{
				Buffer.BlockCopy(other.p, s, p, d, n);
				continue;
			}
			byte[] sp = other.p;
			for(int k = 0; k < n; k += 4)
			{
				Blend(p, d + k, sp[s + k], sp[s + k + 1], sp[s + k + 2], sp[s + k + 3]);
			}
		}
	}

	public Texture2D ToTexture()
	{
		Color32[] pixels = new Color32[w * h];
		for(int y = 0; y < h; y++)
		{
			int i = y * w * 4;
			int o = (h - 1 - y) * w;
			for(int x = 0; x < w; x++, i += 4)
			{
				pixels[o + x] = new Color32(p[i], p[i + 1], p[i + 2], p[i + 3]);
			}
		}
		Texture2D texture = new Texture2D(w, h);
		texture.SetPixels32(pixels);
		texture.Apply();
		return texture;
	}
}
