// Stand-in for ceTe.DynamicPDF (vendor PDF library, not served by any registry), written from the
// program's callers: the text engine behind text areas, formatted text areas, labels and table
// cells. Text is cut into words, wrapped greedily to the width, aligned per paragraph and drawn.
using System.Collections.Generic;

namespace ceTe.DynamicPDF.Layout
{
	/// <summary>The look of a stretch of text.</summary>
	internal sealed class TextStyle
	{
		internal FontFamily Family;
		internal bool Bold;
		internal bool Italic;
		/// <summary>A fixed font (plain text) wins over Family, Bold and Italic.</summary>
		internal Font FixedFont;
		internal float Size;
		internal Color Color;
		internal bool Underline;
		/// <summary>Raise of the baseline in points (superscript).</summary>
		internal float Rise;

		internal Font Font { get { return FixedFont ?? Family.GetFont(Bold, Italic); } }

		internal TextStyle Clone()
		{
			return (TextStyle)MemberwiseClone();
		}

		internal static TextStyle Plain(Font font, float size, Color color)
		{
			return new TextStyle { FixedFont = font, Size = size, Color = color };
		}
	}

	internal enum AtomKind
	{
		Word,
		Space,
		Break
	}

	/// <summary>A piece of text in one style.</summary>
	internal sealed class Piece
	{
		internal string Text;
		internal TextStyle Style;

		internal float Width { get { return Style.Font.GetTextWidth(Text, Style.Size); } }
	}

	/// <summary>
	/// A word (pieces with no break between them, possibly in several styles), a space, or a
	/// forced line break.
	/// </summary>
	internal sealed class Atom
	{
		internal AtomKind Kind;
		internal List<Piece> Pieces = new List<Piece>();
		/// <summary>Style of a space or break (a break's line height comes from it).</summary>
		internal TextStyle Style;

		internal float Width
		{
			get
			{
				float w = 0;
				foreach (Piece p in Pieces)
					w += p.Width;
				return w;
			}
		}
	}

	/// <summary>A paragraph: its atoms and its alignment, indent and spacing.</summary>
	internal sealed class Paragraph
	{
		internal List<Atom> Atoms = new List<Atom>();
		internal TextAlign Align;
		/// <summary>Shift of every line of the paragraph; negative moves it left.</summary>
		internal float Indent;
		internal float SpacingBefore;
		internal float SpacingAfter;
		internal bool PreserveWhiteSpace;
		/// <summary>Style at the paragraph's start: gives the height of an empty paragraph.</summary>
		internal TextStyle StartStyle;
		/// <summary>Opened by a tag (kept even when empty), not by loose text.</summary>
		internal bool Explicit;

		internal bool HasWords
		{
			get
			{
				foreach (Atom a in Atoms)
					if (a.Kind == AtomKind.Word)
						return true;
				return false;
			}
		}

		internal Paragraph CloneFrom(List<Atom> atoms, int atomIndex)
		{
			var p = (Paragraph)MemberwiseClone();
			p.Atoms = new List<Atom>();
			for (int i = atomIndex; i < atoms.Count; i++)
				p.Atoms.Add(atoms[i]);
			return p;
		}

		/// <summary>Adds text in a style: whitespace is collapsed unless the paragraph preserves it.</summary>
		internal void AddText(string text, TextStyle style)
		{
			foreach (char c in text)
			{
				if (c == '\r')
					continue;
				if (c == '\n' && PreserveWhiteSpace)
				{
					AddBreak(style);
					continue;
				}
				if (char.IsWhiteSpace(c) && c != '\u00A0')
				{
					Atom last = Atoms.Count > 0 ? Atoms[Atoms.Count - 1] : null;
					if (!PreserveWhiteSpace && (last == null || last.Kind != AtomKind.Word))
						continue;
					Atoms.Add(new Atom { Kind = AtomKind.Space, Style = style, Pieces = { new Piece { Text = " ", Style = style } } });
					continue;
				}
				AddChar(c, style);
			}
		}

		private void AddChar(char c, TextStyle style)
		{
			// ZapfDingbats has no letters: characters it cannot show are set in Helvetica.
			if (style.Font.IsSymbolic && !style.Font.CanShow(c))
			{
				style = style.Clone();
				style.FixedFont = null;
				style.Family = FontFamily.Helvetica;
			}
			Atom last = Atoms.Count > 0 ? Atoms[Atoms.Count - 1] : null;
			if (last == null || last.Kind != AtomKind.Word)
			{
				last = new Atom { Kind = AtomKind.Word, Style = style };
				Atoms.Add(last);
			}
			Piece lp = last.Pieces.Count > 0 ? last.Pieces[last.Pieces.Count - 1] : null;
			if (lp != null && SameLook(lp.Style, style))
				lp.Text += c;
			else
				last.Pieces.Add(new Piece { Text = c.ToString(), Style = style });
		}

		internal void AddBreak(TextStyle style)
		{
			Atoms.Add(new Atom { Kind = AtomKind.Break, Style = style });
		}

		private static bool SameLook(TextStyle a, TextStyle b)
		{
			return a == b || (a.Font == b.Font && a.Size == b.Size && a.Color == b.Color && a.Underline == b.Underline && a.Rise == b.Rise);
		}
	}

	/// <summary>A piece placed on a line, x measured from the line's start.</summary>
	internal struct Placed
	{
		internal Piece Piece;
		internal float X;
		internal bool IsSpace;
	}

	/// <summary>One laid-out line.</summary>
	internal sealed class Line
	{
		internal List<Placed> Items = new List<Placed>();
		internal int Paragraph;
		internal int AtomStart;
		/// <summary>Top of the line from the top of the text, paragraph spacing included.</summary>
		internal float Top;
		internal float Height;
		internal float MaxSize;
		internal float Indent;
		internal float Available;
		internal TextAlign Align;
		/// <summary>Last line of its paragraph or ended by a break: never justified.</summary>
		internal bool Ends;
		internal float Bottom { get { return Top + Height; } }

		internal float ContentWidth
		{
			get
			{
				for (int i = Items.Count - 1; i >= 0; i--)
					if (!Items[i].IsSpace)
						return Items[i].X + Items[i].Piece.Width;
				return 0;
			}
		}
	}

	/// <summary>Paragraphs laid out at one width.</summary>
	internal sealed class TextBlock
	{
		internal const float Leading = 1.2f;

		internal readonly List<Paragraph> Paragraphs;
		internal readonly List<Line> Lines = new List<Line>();
		/// <summary>Each paragraph's atoms as laid out (over-long words cut).</summary>
		private readonly List<List<Atom>> mAtoms = new List<List<Atom>>();
		internal float Height;

		internal TextBlock(List<Paragraph> paragraphs, float width)
		{
			Paragraphs = paragraphs;
			float y = 0;
			for (int pi = 0; pi < paragraphs.Count; pi++)
			{
				Paragraph p = paragraphs[pi];
				y += p.SpacingBefore;
				y = LayoutParagraph(pi, p, width, y);
				y += p.SpacingAfter;
			}
			Height = y;
		}

		private float LayoutParagraph(int pi, Paragraph p, float width, float y)
		{
			float avail = width - p.Indent;
			Line line = NewLine(pi, 0, p, avail, y);
			float x = 0;
			var pending = new List<Atom>();
			// A copy: cutting over-long words must not change the paragraph for other widths.
			var atoms = new List<Atom>(p.Atoms);
			mAtoms.Add(atoms);
			for (int i = 0; i < atoms.Count; i++)
			{
				Atom a = atoms[i];
				if (a.Kind == AtomKind.Break)
				{
					if (line.Items.Count == 0)
						line.MaxSize = a.Style.Size;
					line.Ends = true;
					y = Finish(line);
					line = NewLine(pi, i + 1, p, avail, y);
					x = 0;
					pending.Clear();
					continue;
				}
				if (a.Kind == AtomKind.Space)
				{
					if (line.Items.Count == 0 && !p.PreserveWhiteSpace)
						continue;
					pending.Add(a);
					continue;
				}
				float w = a.Width;
				float sw = 0;
				foreach (Atom s in pending)
					sw += s.Width;
				if (line.Items.Count > 0 && x + sw + w > avail + 0.01f)
				{
					// Wrap: the spaces at the wrap point are dropped.
					y = Finish(line);
					line = NewLine(pi, i, p, avail, y);
					x = 0;
					pending.Clear();
					sw = 0;
				}
				foreach (Atom s in pending)
					x = Place(line, s.Pieces[0], x, true);
				pending.Clear();
				if (line.Items.Count == 0 && w > avail + 0.01f && a.Pieces.Count > 0)
				{
					// A word wider than the whole line is cut where it stops fitting.
					Atom head, rest;
					if (SplitToFit(a, avail - x, out head, out rest))
					{
						atoms[i] = a = head;
						atoms.Insert(i + 1, rest);
					}
				}
				foreach (Piece pc in a.Pieces)
					x = Place(line, pc, x, false);
			}
			// The last line, unless a break already ended the paragraph; an empty paragraph still
			// takes one empty line.
			if (line.Items.Count > 0 || !HasLineOf(pi))
			{
				line.Ends = true;
				if (line.Items.Count == 0 && line.MaxSize == 0)
					line.MaxSize = p.StartStyle.Size;
				y = Finish(line);
			}
			return y;
		}

		private bool HasLineOf(int pi)
		{
			return Lines.Count > 0 && Lines[Lines.Count - 1].Paragraph == pi;
		}

		private static Line NewLine(int pi, int atomStart, Paragraph p, float avail, float y)
		{
			return new Line { Paragraph = pi, AtomStart = atomStart, Indent = p.Indent, Available = avail, Align = p.Align, Top = y };
		}

		private static float Place(Line line, Piece piece, float x, bool isSpace)
		{
			line.Items.Add(new Placed { Piece = piece, X = x, IsSpace = isSpace });
			if (piece.Style.Size > line.MaxSize)
				line.MaxSize = piece.Style.Size;
			return x + piece.Width;
		}

		private float Finish(Line line)
		{
			line.Height = line.MaxSize * Leading;
			Lines.Add(line);
			return line.Top + line.Height;
		}

		/// <summary>
		/// Cuts a word where it stops fitting in width; at least one character stays in the head.
		/// False when the whole word fits.
		/// </summary>
		private static bool SplitToFit(Atom word, float width, out Atom head, out Atom rest)
		{
			head = rest = null;
			float x = 0;
			for (int pi = 0; pi < word.Pieces.Count; pi++)
			{
				Piece p = word.Pieces[pi];
				for (int ci = 0; ci < p.Text.Length; ci++)
				{
					float cw = p.Style.Font.GetTextWidth(p.Text[ci].ToString(), p.Style.Size);
					if (x + cw > width && (pi > 0 || ci > 0))
					{
						head = new Atom { Kind = AtomKind.Word, Style = word.Style };
						rest = new Atom { Kind = AtomKind.Word, Style = word.Style };
						for (int k = 0; k < pi; k++)
							head.Pieces.Add(word.Pieces[k]);
						if (ci > 0)
						{
							head.Pieces.Add(new Piece { Text = p.Text.Substring(0, ci), Style = p.Style });
							rest.Pieces.Add(new Piece { Text = p.Text.Substring(ci), Style = p.Style });
						}
						else
							rest.Pieces.Add(p);
						for (int k = pi + 1; k < word.Pieces.Count; k++)
							rest.Pieces.Add(word.Pieces[k]);
						return true;
					}
					x += cw;
				}
			}
			return false;
		}

		/// <summary>
		/// How many lines fit in height: a line fits when its bottom is within the height; the first
		/// line always counts so that a too-small area still shows its start.
		/// </summary>
		internal int FittingLines(float height)
		{
			int n = 0;
			while (n < Lines.Count && (n == 0 || Lines[n].Bottom <= height + 0.01f))
				n++;
			return n;
		}

		/// <summary>The paragraphs from line n on, to continue the text elsewhere.</summary>
		internal List<Paragraph> RestFrom(int n)
		{
			var rest = new List<Paragraph>();
			Line first = Lines[n];
			Paragraph p0 = Paragraphs[first.Paragraph].CloneFrom(mAtoms[first.Paragraph], first.AtomStart);
			p0.SpacingBefore = 0;
			while (p0.Atoms.Count > 0 && p0.Atoms[0].Kind == AtomKind.Space && !p0.PreserveWhiteSpace)
				p0.Atoms.RemoveAt(0);
			rest.Add(p0);
			for (int i = first.Paragraph + 1; i < Paragraphs.Count; i++)
				rest.Add(Paragraphs[i]);
			return rest;
		}

		/// <summary>Draws the first count lines with the text's top-left corner at x, y.</summary>
		internal void Draw(PdfCanvas canvas, float x, float y, int count)
		{
			for (int li = 0; li < count && li < Lines.Count; li++)
			{
				Line line = Lines[li];
				float content = line.ContentWidth;
				float free = line.Available - content;
				float start = x + line.Indent;
				float spaceExtra = 0;
				switch (line.Align)
				{
					case TextAlign.Center:
						start += free / 2;
						break;
					case TextAlign.Right:
						start += free;
						break;
					case TextAlign.Justify:
						if (!line.Ends && free > 0)
						{
							int gaps = 0;
							for (int i = 0; i < line.Items.Count; i++)
								if (line.Items[i].IsSpace && i < LastWord(line))
									gaps++;
							if (gaps > 0)
								spaceExtra = free / gaps;
						}
						break;
				}
				float baseline = y + line.Top + (line.Height - line.MaxSize) / 2 + 0.8f * line.MaxSize;
				float shift = 0;
				int lastWord = LastWord(line);
				for (int i = 0; i < line.Items.Count && i <= lastWord; i++)
				{
					Placed pl = line.Items[i];
					TextStyle st = pl.Piece.Style;
					float px = start + pl.X + shift;
					float w = pl.Piece.Width;
					if (pl.IsSpace)
						shift += spaceExtra;
					else
						canvas.Text(pl.Piece.Text, st.Font, st.Size, px, baseline - st.Rise, st.Color);
					if (st.Underline)
					{
						float uy = baseline - st.Rise + st.Size * 0.12f;
						canvas.Line(px, uy, px + w + (pl.IsSpace ? spaceExtra : 0), uy, st.Size * 0.06f, st.Color);
					}
				}
			}
		}

		private static int LastWord(Line line)
		{
			for (int i = line.Items.Count - 1; i >= 0; i--)
				if (!line.Items[i].IsSpace)
					return i;
			return -1;
		}
	}
}
