// Stand-in for Unity's Color and ColorUtility (plain: RGBA floats 0..1).
using System;

namespace UnityEngine
{
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1f; }
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color black { get { return new Color(0f, 0f, 0f); } }
		public static Color white { get { return new Color(1f, 1f, 1f); } }

		public override string ToString() { return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
	}

	public static class ColorUtility
	{
		static int Byte(float v) { return (int)Math.Round(Math.Clamp(v, 0f, 1f) * 255f); }

		// "RRGGBB", as used in NGUI colour tags.
		public static string ToHtmlStringRGB(Color color) { return string.Format("{0:X2}{1:X2}{2:X2}", Byte(color.r), Byte(color.g), Byte(color.b)); }
	}
}
