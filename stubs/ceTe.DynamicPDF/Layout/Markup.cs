// Stand-in for ceTe.DynamicPDF (vendor PDF library, not served by any registry), written from the
// program's callers: reads the small HTML-like markup that the reports give formatted text areas.
// Tags (any case): <p Align Indent SpacingBefore SpacingAfter PreserveWhiteSpace>, <font PointSize
// Color>, <b>, <i>, <u>, <sup Displacement>, <br>; entities such as &amp; are decoded. Other tags
// are skipped; a '<' that starts no tag is text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;

namespace ceTe.DynamicPDF.Layout
{
	/// <summary>
	/// Turns text into the paragraphs that formatted text areas lay out, by scanning it tag by tag
	/// with sTag and passing each stretch of text between tags, entity-decoded, to the current
	/// paragraph. Inline tags push the style in force onto a stack and apply their change to a
	/// copy. A closing tag restores the style saved by its matching opening tag and drops any tags
	/// opened after it. A p tag starts a new paragraph, while text that comes before any p tag, or
	/// after a closing p, goes into a paragraph made only when it is first needed.
	/// </summary>
	internal static class Markup
	{
		private static readonly Regex sTag = new Regex(@"<\s*(/?)\s*([A-Za-z][A-Za-z0-9]*)((?:\s+[A-Za-z][\w-]*\s*=\s*(?:""[^""]*""|'[^']*'|[^\s>""']+))*)\s*(/?)\s*>", RegexOptions.Compiled);
		private static readonly Regex sAttr = new Regex(@"([A-Za-z][\w-]*)\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>""']+))", RegexOptions.Compiled);

		/// <summary>Plain text: one paragraph, spaces kept, new lines break.</summary>
		internal static List<Paragraph> Plain(string text, TextStyle style, TextAlign align)
		{
			var p = new Paragraph { Align = align, PreserveWhiteSpace = true, StartStyle = style, Explicit = true };
			p.AddText(text ?? "", style);
			return new List<Paragraph> { p };
		}

		/// <summary>Markup text laid out in paragraphs.</summary>
		internal static List<Paragraph> Parse(string text, TextStyle baseStyle, bool preserveWhiteSpace)
		{
			var paragraphs = new List<Paragraph>();
			var stack = new List<KeyValuePair<string, TextStyle>>();
			TextStyle style = baseStyle;
			Paragraph current = null;
			text = text ?? "";

			Func<Paragraph> ensure = () =>
			{
				if (current == null)
				{
					current = new Paragraph { Align = TextAlign.Left, PreserveWhiteSpace = preserveWhiteSpace, StartStyle = style };
					paragraphs.Add(current);
				}
				return current;
			};

			int pos = 0;
			foreach (Match m in sTag.Matches(text))
			{
				if (m.Index > pos)
					AddText(ensure, text.Substring(pos, m.Index - pos), style);
				pos = m.Index + m.Length;

				bool closing = m.Groups[1].Value == "/";
				string name = m.Groups[2].Value.ToLowerInvariant();
				Dictionary<string, string> attrs = ReadAttributes(m.Groups[3].Value);

				switch (name)
				{
					case "p":
						current = null;
						if (!closing)
						{
							current = new Paragraph
							{
								Align = ReadAlign(attrs),
								Indent = ReadFloat(attrs, "indent", 0),
								SpacingBefore = ReadFloat(attrs, "spacingbefore", 0),
								SpacingAfter = ReadFloat(attrs, "spacingafter", 0),
								PreserveWhiteSpace = ReadBool(attrs, "preservewhitespace", preserveWhiteSpace),
								StartStyle = style,
								Explicit = true
							};
							paragraphs.Add(current);
						}
						break;
					case "br":
						ensure().AddBreak(style);
						break;
					case "b":
					case "strong":
					case "i":
					case "em":
					case "u":
					case "font":
					case "sup":
						if (closing)
						{
							style = Pop(stack, name, style);
							break;
						}
						stack.Add(new KeyValuePair<string, TextStyle>(name, style));
						style = Apply(style, name, attrs);
						break;
				}
			}
			if (pos < text.Length)
				AddText(ensure, text.Substring(pos), style);

			// Loose whitespace between tags makes no paragraph of its own.
			paragraphs.RemoveAll(p => !p.Explicit && !p.HasWords);
			return paragraphs;
		}

		private static void AddText(Func<Paragraph> ensure, string raw, TextStyle style)
		{
			string s = WebUtility.HtmlDecode(raw);
			if (s.Length == 0)
				return;
			ensure().AddText(s, style);
		}

		private static TextStyle Pop(List<KeyValuePair<string, TextStyle>> stack, string name, TextStyle current)
		{
			for (int i = stack.Count - 1; i >= 0; i--)
			{
				if (Same(stack[i].Key, name))
				{
					TextStyle restored = stack[i].Value;
					// Tags opened inside the closed one are closed with it.
					stack.RemoveRange(i, stack.Count - i);
					return restored;
				}
			}
			// An unmatched closing tag changes nothing.
			return current;
		}

		private static bool Same(string a, string b)
		{
			return a == b || (a == "b" && b == "strong") || (a == "strong" && b == "b") || (a == "i" && b == "em") || (a == "em" && b == "i");
		}

		private static TextStyle Apply(TextStyle style, string name, Dictionary<string, string> attrs)
		{
			TextStyle s = style.Clone();
			switch (name)
			{
				case "b":
				case "strong":
					s.Bold = true;
					break;
				case "i":
				case "em":
					s.Italic = true;
					break;
				case "u":
					s.Underline = true;
					break;
				case "sup":
					s.Rise += ReadFloat(attrs, "displacement", style.Size / 3);
					break;
				case "font":
					s.Size = ReadFloat(attrs, "pointsize", ReadFloat(attrs, "size", s.Size));
					string c;
					if (attrs.TryGetValue("color", out c))
						s.Color = Color.Parse(c) ?? s.Color;
					break;
			}
			return s;
		}

		private static Dictionary<string, string> ReadAttributes(string text)
		{
			var d = new Dictionary<string, string>();
			foreach (Match a in sAttr.Matches(text))
			{
				string v = a.Groups[2].Success ? a.Groups[2].Value : a.Groups[3].Success ? a.Groups[3].Value : a.Groups[4].Value;
				d[a.Groups[1].Value.ToLowerInvariant()] = WebUtility.HtmlDecode(v);
			}
			return d;
		}

		private static TextAlign ReadAlign(Dictionary<string, string> attrs)
		{
			string v;
			if (!attrs.TryGetValue("align", out v))
				return TextAlign.Left;
			switch (v.Trim().ToLowerInvariant())
			{
				case "center":
					return TextAlign.Center;
				case "right":
					return TextAlign.Right;
				case "justify":
					return TextAlign.Justify;
				default:
					return TextAlign.Left;
			}
		}

		private static float ReadFloat(Dictionary<string, string> attrs, string name, float fallback)
		{
			string v;
			float f;
			if (attrs.TryGetValue(name, out v) && float.TryParse(v.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out f))
				return f;
			return fallback;
		}

		private static bool ReadBool(Dictionary<string, string> attrs, string name, bool fallback)
		{
			string v;
			bool b;
			if (attrs.TryGetValue(name, out v) && bool.TryParse(v.Trim(), out b))
				return b;
			return fallback;
		}
	}
}
