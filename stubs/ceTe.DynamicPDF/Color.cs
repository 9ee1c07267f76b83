// Stand-in for ceTe.DynamicPDF (vendor PDF library, not served by any registry), written from the
// program's callers: the colours the reports name (RgbColor statics and WebColor hex strings).
using System;
using System.Globalization;

namespace ceTe.DynamicPDF
{
	/// <summary>A colour for text, lines and backgrounds.</summary>
	public abstract class Color
	{
		internal abstract byte R { get; }
		internal abstract byte G { get; }
		internal abstract byte B { get; }

		/// <summary>
		/// Reads "#RRGGBB", "#RGB" or one of the named colours used in markup; null when the text
		/// is no colour.
		/// </summary>
		internal static Color Parse(string text)
		{
			if (string.IsNullOrWhiteSpace(text))
				return null;
			string s = text.Trim();
			if (s.StartsWith("#"))
				s = s.Substring(1);
			int v;
			if (s.Length == 3 && int.TryParse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v))
				return new RgbColor((byte)(((v >> 8) & 0xF) * 17), (byte)(((v >> 4) & 0xF) * 17), (byte)((v & 0xF) * 17));
			if (s.Length == 6 && int.TryParse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v))
				return new RgbColor((byte)(v >> 16), (byte)(v >> 8), (byte)v);
			switch (s.ToLowerInvariant())
			{
				case "black": return RgbColor.Black;
				case "blue": return RgbColor.Blue;
				case "red": return RgbColor.Red;
				case "lightgrey":
				case "lightgray": return RgbColor.LightGrey;
				case "white": return RgbColor.White;
			}
			return null;
		}
	}

	/// <summary>A colour given by its red, green and blue parts (0 to 255).</summary>
	public class RgbColor : Color
	{
		private readonly byte mR, mG, mB;

		internal RgbColor(byte red, byte green, byte blue)
		{
			mR = red;
			mG = green;
			mB = blue;
		}

		internal override byte R { get { return mR; } }
		internal override byte G { get { return mG; } }
		internal override byte B { get { return mB; } }

		public static RgbColor Black { get; } = new RgbColor(0, 0, 0);
		public static RgbColor Blue { get; } = new RgbColor(0, 0, 255);
		public static RgbColor Red { get; } = new RgbColor(255, 0, 0);
		public static RgbColor LightGrey { get; } = new RgbColor(211, 211, 211);
		internal static RgbColor White { get; } = new RgbColor(255, 255, 255);
	}

	/// <summary>A colour given as a web hex string such as "#808080".</summary>
	public class WebColor : RgbColor
	{
		public WebColor(string webColor) : this(Parse(webColor) ?? throw new ArgumentException("Not a web colour: " + webColor, nameof(webColor)))
		{
		}

		private WebColor(Color c) : base(c.R, c.G, c.B)
		{
		}
	}
}
