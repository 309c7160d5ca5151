// Stand-in for the maker's renderer (bririlin.unity.ui.Graphics): it draws nothing and records
// every call as a readable line instead, so that a draw can be checked.
using System.Collections.Generic;

namespace bririlin.unity.ui
{
	public class Graphics
	{
		/// <summary>
		/// One line per call: the call, its coordinates and the colour in use.
		/// </summary>
		public List<string> calls = new List<string>();
		private int color;
		private readonly Font font = new Font(12);

		public static int GetColorOfRGB(int r, int g, int b)
		{
			return (r << 16) | (g << 8) | b;
		}

		public void SetColor(int color)
		{
			this.color = color;
		}

		public void FillRect(float x, float y, float w, float h)
		{
			calls.Add($"FillRect {x},{y} {w}x{h} #{color:X6}");
		}

		public Font GetFont(object face)
		{
			return font;
		}

		public void ClipRect(int x, int y, int w, int h, bool intersect)
		{
			calls.Add($"ClipRect {x},{y} {w}x{h}");
		}

		public void PopClip()
		{
			calls.Add("PopClip");
		}

		public void DrawString(TextFormat format, string s, int x, int y, int anchor)
		{
			calls.Add($"DrawString \"{s}\" {x},{y} size {format} anchor {anchor} #{color:X6}");
		}

		public void DrawString(string s, int x, int y)
		{
			calls.Add($"DrawString \"{s}\" {x},{y} #{color:X6}");
		}

		/// <summary>
		/// Draws the part (sx, sy, sw, sh) of img stretched to (x, y, w, h).
		/// </summary>
		public void DrawImage(Image img, int sx, int sy, int sw, int sh, float x, float y, float w, float h)
		{
			calls.Add($"DrawImage {img.name} {sx},{sy} {sw}x{sh} at {x},{y} {w}x{h}");
		}
	}

	public class Font
	{
		private readonly int size;

		public Font(int size)
		{
			this.size = size;
		}

		/// <summary>
		/// Every character is as wide as the font's size.
		/// </summary>
		public int StringWidth(string s)
		{
			return s.Length * size;
		}
	}

	public class TextFormat
	{
		private readonly string spec;

		private TextFormat(string spec)
		{
			this.spec = spec;
		}

		public static TextFormat Create(string spec)
		{
			return new TextFormat(spec);
		}

		public override string ToString()
		{
			return spec;
		}
	}

	public class TextLayout
	{
		private int color;
		private int fontSize = 12;
		private string text;
		private string flushed = "";

		public void SetColor(int color)
		{
			this.color = color;
		}

		public void SetFontSize(int size)
		{
			fontSize = size;
		}

		public void SetText(string text)
		{
			this.text = text;
		}

		/// <summary>
		/// Lays out the text set so far; Draw shows what was last flushed.
		/// </summary>
		public void Flush()
		{
			flushed = text;
		}

		public void Draw(Graphics g, int x, int y)
		{
			g.SetColor(color);
			g.DrawString(TextFormat.Create(fontSize.ToString()), flushed, x, y, 17);
		}
	}
}
