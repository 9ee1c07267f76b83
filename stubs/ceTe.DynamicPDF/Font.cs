// Stand-in for ceTe.DynamicPDF (vendor PDF library, not served by any registry), written from the
// program's callers: the standard fonts the reports name. Widths come from the Adobe metrics that
// PdfPig ships for the standard 14 fonts; PdfPig writes the text.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UglyToad.PdfPig.Fonts;
using UglyToad.PdfPig.Fonts.AdobeFontMetrics;
using UglyToad.PdfPig.Fonts.Encodings;
using UglyToad.PdfPig.Fonts.Standard14Fonts;

namespace ceTe.DynamicPDF
{
	/// <summary>
	/// One of the standard 14 PDF fonts. Measures text and maps characters the font cannot show.
	/// </summary>
	public class Font
	{
		private readonly Dictionary<char, float> mWidths = new Dictionary<char, float>();
		private readonly AdobeFontMetrics mMetrics;

		private Font(Standard14Font font)
		{
			Standard = font;
			mMetrics = Standard14.GetAdobeFontMetrics(font);
			IsSymbolic = font == Standard14Font.ZapfDingbats;
		}

		internal Standard14Font Standard { get; }

		/// <summary>True for ZapfDingbats, whose glyphs are looked up by the dingbat names.</summary>
		internal bool IsSymbolic { get; }

		public static Font Helvetica { get; } = new Font(Standard14Font.Helvetica);
		public static Font HelveticaBold { get; } = new Font(Standard14Font.HelveticaBold);
		public static Font HelveticaOblique { get; } = new Font(Standard14Font.HelveticaOblique);
		internal static Font HelveticaBoldOblique { get; } = new Font(Standard14Font.HelveticaBoldOblique);
		public static Font TimesRoman { get; } = new Font(Standard14Font.TimesRoman);
		public static Font TimesBold { get; } = new Font(Standard14Font.TimesBold);
		public static Font TimesItalic { get; } = new Font(Standard14Font.TimesItalic);
		internal static Font TimesBoldItalic { get; } = new Font(Standard14Font.TimesBoldItalic);
		internal static Font ZapfDingbats { get; } = new Font(Standard14Font.ZapfDingbats);

		/// <summary>Width of text at the given size, in points.</summary>
		internal float GetTextWidth(string text, float size)
		{
			float w = 0;
			foreach (char c in text)
				w += CharWidth(c);
			return w * size / 1000f;
		}

		private float CharWidth(char c)
		{
			float w;
			if (mWidths.TryGetValue(c, out w))
				return w;
			string name = GlyphName(c);
			AdobeFontMetricsIndividualCharacterMetric m;
			w = name != null && mMetrics.CharacterMetrics.TryGetValue(name, out m) ? (float)m.Width.X : 0f;
			mWidths[c] = w;
			return w;
		}

		private string GlyphName(char c)
		{
			if (IsSymbolic)
				return GlyphList.ZapfDingbats.UnicodeCodePointToName(c);
			return GlyphList.AdobeGlyphList.UnicodeCodePointToName(c);
		}

		/// <summary>True when the font has a glyph for c that the PDF writer can encode.</summary>
		internal bool CanShow(char c)
		{
			string name = GlyphName(c);
			if (name == null || name == GlyphList.NotDefined || !mMetrics.CharacterMetrics.ContainsKey(name))
				return false;
			return IsSymbolic || StandardEncoding.Instance.ContainsName(name);
		}

		/// <summary>
		/// Replaces characters this font cannot show: no-break space and tab become spaces,
		/// accented letters lose their accent, anything else becomes '?'.
		/// </summary>
		internal string MakeShowable(string text)
		{
			StringBuilder sb = null;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (CanShow(c))
				{
					sb?.Append(c);
					continue;
				}
				if (sb == null)
					sb = new StringBuilder(text, 0, i, text.Length + 4);
				sb.Append(Substitute(c));
			}
			return sb == null ? text : sb.ToString();
		}

		private string Substitute(char c)
		{
			switch (c)
			{
				case '\u00A0':
				case '\t':
					return " ";
				case '\u2122':
					return "TM";
				case '\u20AC':
					return "EUR";
				case '\u2714':
					return "x";
				case '\u2751':
					return "[ ]";
			}
			string d = c.ToString().Normalize(NormalizationForm.FormD);
			if (d.Length > 0 && d[0] != c && CanShow(d[0]) && CharUnicodeInfo.GetUnicodeCategory(d[0]) != UnicodeCategory.NonSpacingMark)
				return d[0].ToString();
			return "?";
		}
	}

	/// <summary>
	/// A family of standard fonts: the regular, bold, italic and bold italic faces that the
	/// formatted text markup switches between.
	/// </summary>
	public class FontFamily
	{
		private readonly Font mRegular, mBold, mItalic, mBoldItalic;

		private FontFamily(Font regular, Font bold, Font italic, Font boldItalic)
		{
			mRegular = regular;
			mBold = bold;
			mItalic = italic;
			mBoldItalic = boldItalic;
		}

		public static FontFamily Helvetica { get; } = new FontFamily(Font.Helvetica, Font.HelveticaBold, Font.HelveticaOblique, Font.HelveticaBoldOblique);
		public static FontFamily Times { get; } = new FontFamily(Font.TimesRoman, Font.TimesBold, Font.TimesItalic, Font.TimesBoldItalic);
		public static FontFamily ZapfDingbats { get; } = new FontFamily(Font.ZapfDingbats, Font.ZapfDingbats, Font.ZapfDingbats, Font.ZapfDingbats);

		internal Font GetFont(bool bold, bool italic)
		{
			if (bold)
				return italic ? mBoldItalic : mBold;
			return italic ? mItalic : mRegular;
		}
	}
}
