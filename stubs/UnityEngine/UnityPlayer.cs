// Stand-in for the Unity player: starts the script, runs frames paced to the wall clock, passes taps and
// application events, and "renders" the scene as text (Describe).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

namespace UnityEngine
{
	public static class UnityPlayer
	{
		const float FrameTime = 1f / 60f;

		public static MonoBehaviour script { get; private set; }

		public static void Start(MonoBehaviour script, int pixelWidth = 1024, int pixelHeight = 768)
		{
			Screen.width = pixelWidth;
			Screen.height = pixelHeight;
			Futile.Reset();
			Go.tweens.Clear();
			UnityPlayer.script = script;
			Send("Start");
		}

		// 60 frames a second, each at its due time: the update listeners of the nodes on the stage, then the tweens.
		public static void Step(float seconds)
		{
			Stopwatch clock = Stopwatch.StartNew();
			int frames = (int)Math.Round(seconds * 60f);
			for (int i = 1; i <= frames; i++)
			{
				TimeSpan due = TimeSpan.FromSeconds(i * (double)FrameTime);
				if (due > clock.Elapsed)
				{
					Thread.Sleep(due - clock.Elapsed);
				}
				List<FNode> nodes = new List<FNode>();
				Collect(Futile.stage, nodes);
				foreach (FNode node in nodes)
				{
					foreach (Futile.FutileUpdateDelegate listener in node.updateListeners.ToArray())
					{
						listener();
					}
				}
				Go.update(FrameTime);
			}
		}

		// The first visible button from the front whose sprite holds the point (stage points) is pressed and released.
		public static void Tap(float x, float y)
		{
			FButton button = FindButton(Futile.stage, Affine.identity, x, y);
			button?.Touch();
		}

		public static void Pause()
		{
			Send("OnApplicationFocus", false);
			Send("OnApplicationPause", true);
		}

		public static void Resume()
		{
			Send("OnApplicationPause", false);
			Send("OnApplicationFocus", true);
		}

		public static void Quit()
		{
			Send("OnApplicationQuit");
		}

		// The visible scene in draw order (front-most last), one line a node, in stage points; (x, y) is the centre.
		// A button ends with its sprite's element where it is drawn (alpha above 0).
		public static string Describe()
		{
			List<string> lines = new List<string>();
			Describe(Futile.stage, Affine.identity, 1f, lines);
			return string.Join("\n", lines);
		}

		public static void Run(MonoBehaviour script, TextReader input, TextWriter output)
		{
			Start(script);
			Step(0.5f);
			string line;
			while ((line = input.ReadLine()) != null)
			{
				string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				string command = w.Length > 0 ? w[0] : "";
				float a = 0f, b = 0f;
				if (command == "quit")
				{
					break;
				}
				else if (command == "show" && w.Length == 1)
				{
					output.WriteLine(Describe());
				}
				else if (command == "tap" && w.Length == 3 && Number(w[1], out a) && Number(w[2], out b))
				{
					Tap(a, b);
				}
				else if (command == "wait" && w.Length == 2 && Number(w[1], out a))
				{
					Step(a);
				}
				else if (command == "pause" && w.Length == 1)
				{
					Pause();
				}
				else if (command == "resume" && w.Length == 1)
				{
					Resume();
				}
				else
				{
					output.WriteLine("commands: show | tap X Y | wait SECONDS | pause | resume | quit");
				}
				Step(0.5f);
			}
			Quit();
		}

		static bool Number(string s, out float f)
		{
			return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f);
		}

		// Calls the script's method of that name, private or not, if it has one, as Unity does.
		static void Send(string method, params object[] args)
		{
			MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		static void Collect(FNode node, List<FNode> nodes)
		{
			nodes.Add(node);
			if (node is FContainer c)
			{
				foreach (FNode child in c.children)
				{
					Collect(child, nodes);
				}
			}
		}

		static FButton FindButton(FNode node, Affine parent, float x, float y)
		{
			if (!node.isVisible)
			{
				return null;
			}
			Affine m = parent * Affine.Of(node);
			if (node is FContainer c)
			{
				for (int i = c.children.Count - 1; i >= 0; i--)
				{
					FButton found = FindButton(c.children[i], m, x, y);
					if (found != null)
					{
						return found;
					}
				}
			}
			if (node is FButton button)
			{
				FSprite s = button.sprite;
				Affine sm = m * Affine.Of(s);
				float det = sm.a * sm.d - sm.b * sm.c;
				if (det != 0f)
				{
					float dx = x - sm.tx, dy = y - sm.ty;
					float lx = (sm.d * dx - sm.c * dy) / det, ly = (sm.a * dy - sm.b * dx) / det;
					Rect r = SpriteRect(s);
					if (lx >= r.x && lx <= r.x + r.width && ly >= r.y && ly <= r.y + r.height)
					{
						return button;
					}
				}
			}
			return null;
		}

		static void Describe(FNode node, Affine parent, float parentAlpha, List<string> lines)
		{
			if (!node.isVisible)
			{
				return;
			}
			Affine m = parent * Affine.Of(node);
			float alpha = parentAlpha * node.alpha;
			FButton button = node as FButton;
			if (button != null)
			{
				FSprite s = button.sprite;
				string text = button.label != null ? button.label.text : "";
				string drawn = alpha * s.alpha * s.color.a > 0f ? " " + s.elementName : "";
				lines.Add("button \"" + text.Replace("\n", "\\n") + "\" " + Box(m * Affine.Of(s), s, true) + drawn);
			}
			else if (node is FSprite sprite && alpha * sprite.color.a > 0f)
			{
				lines.Add("sprite " + sprite.elementName + " " + Box(m, sprite, true));
			}
			else if (node is FLabel label && alpha * label.color.a > 0f)
			{
				Rect r = label.textRect;
				lines.Add("label \"" + label.text.Replace("\n", "\\n") + "\" " + Box(m, r, false));
			}
			if (node is FContainer c)
			{
				foreach (FNode child in c.children)
				{
					if (button == null || (child != button.sprite && child != button.label))
					{
						Describe(child, m, alpha, lines);
					}
				}
			}
		}

		static string Box(Affine m, FSprite s, bool size)
		{
			return Box(m, SpriteRect(s), size);
		}

		// The sprite's element as a box in its own space, placed by its anchor.
		static Rect SpriteRect(FSprite s)
		{
			return new Rect(-s.anchorX * s.elementSize.x, -s.anchorY * s.elementSize.y, s.elementSize.x, s.elementSize.y);
		}

		// "(x, y) WxH": the centre of the local box r and its size, in stage points.
		static string Box(Affine m, Rect r, bool size)
		{
			float w = r.width, h = r.height, cx = r.x + w / 2f, cy = r.y + h / 2f;
			string s = "(" + Round(m.a * cx + m.c * cy + m.tx) + ", " + Round(m.b * cx + m.d * cy + m.ty) + ")";
			if (size)
			{
				s += " " + Round(MathF.Sqrt(m.a * m.a + m.b * m.b) * w) + "x" + Round(MathF.Sqrt(m.c * m.c + m.d * m.d) * h);
			}
			return s;
		}

		static int Round(float f)
		{
			return (int)MathF.Round(f);
		}

		// x' = a x + c y + tx, y' = b x + d y + ty.
		struct Affine
		{
			public float a, b, c, d, tx, ty;

			public static Affine identity => new Affine { a = 1f, d = 1f };

			// Scale, then rotate (clockwise degrees, as Futile), then move.
			public static Affine Of(FNode n)
			{
				float r = -n.rotation * MathF.PI / 180f, cos = MathF.Cos(r), sin = MathF.Sin(r);
				return new Affine { a = cos * n.scaleX, b = sin * n.scaleX, c = -sin * n.scaleY, d = cos * n.scaleY, tx = n.x, ty = n.y };
			}

			public static Affine operator *(Affine p, Affine q)
			{
				return new Affine
				{
					a = p.a * q.a + p.c * q.b, b = p.b * q.a + p.d * q.b,
					c = p.a * q.c + p.c * q.d, d = p.b * q.c + p.d * q.d,
					tx = p.a * q.tx + p.c * q.ty + p.tx, ty = p.b * q.tx + p.d * q.ty + p.ty
				};
			}
		}
	}
}
