// Stand-in for ceTe.DynamicPDF (vendor PDF library, not served by any registry), written from the
// program's callers: the document with its pages, sections (each with a template drawn on its
// pages) and outline. Draw lays every page out and writes the file with PdfPig.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ceTe.DynamicPDF.Layout;
using UglyToad.PdfPig.Outline;
using UglyToad.PdfPig.Outline.Destinations;

namespace ceTe.DynamicPDF
{
	/// <summary>A PDF document built from pages of page elements.</summary>
	public class Document
	{
		public Document()
		{
			Pages = new PageList(this);
			Sections = new SectionList();
			Outlines = new OutlineList();
		}

		public PageList Pages { get; }

		public SectionList Sections { get; }

		/// <summary>The document's bookmark tree (top level).</summary>
		public OutlineList Outlines { get; }

		/// <summary>The stand-in needs no licence key: this does nothing.</summary>
		public static void AddLicense(string license)
		{
		}

		/// <summary>Lays out every page and writes the PDF file.</summary>
		public void Draw(string filePath)
		{
			File.WriteAllBytes(filePath, Draw());
		}

		/// <summary>Lays out every page and returns the PDF bytes.</summary>
		internal byte[] Draw()
		{
			var output = new PdfOutput { PageCount = Pages.Count };
			for (int i = 0; i < Pages.Count; i++)
			{
				Page page = Pages[i];
				PageDimensions d = page.Dimensions;
				var canvas = new PdfCanvas(output, output.Builder.AddPage(d.Width, d.Height), d.Height, i + 1);
				if (page.Section != null && page.Section.Template != null)
					page.Section.Template.Elements.Draw(canvas, d.LeftMargin, d.TopMargin);
				page.Elements.Draw(canvas, d.LeftMargin, d.TopMargin);
			}
			// A PDF needs at least one page: a document given none is written with one blank page.
			// Its content stream holds one operation: PdfPig writes an empty content stream as a broken Flate stream.
			if (Pages.Count == 0)
				output.Builder.AddPage(612, 792).ResetColor();
			if (Outlines.Count > 0)
				output.Builder.Bookmarks = new Bookmarks(Outlines.ToNodes(0, output));
			return output.Builder.Build();
		}
	}

	/// <summary>The pages of a document in order.</summary>
	public class PageList
	{
		private readonly List<Page> mPages = new List<Page>();
		private readonly Document mDocument;

		internal PageList(Document document)
		{
			mDocument = document;
		}

		internal int Count { get { return mPages.Count; } }

		internal Page this[int index] { get { return mPages[index]; } }

		/// <summary>Appends a page; it takes the template of the section begun last.</summary>
		public void Add(Page page)
		{
			page.Section = mDocument.Sections.Current;
			mPages.Add(page);
		}
	}

	/// <summary>A run of pages sharing one template.</summary>
	internal class Section
	{
		internal Section(Template template)
		{
			Template = template;
		}

		internal Template Template { get; }
	}

	/// <summary>The sections of a document; pages added later belong to the one begun last.</summary>
	public class SectionList
	{
		private readonly List<Section> mSections = new List<Section>();

		internal Section Current { get { return mSections.Count > 0 ? mSections[mSections.Count - 1] : null; } }

		/// <summary>Starts a section whose pages all show the template's elements.</summary>
		public void Begin(Template template)
		{
			mSections.Add(new Section(template));
		}
	}

	/// <summary>Elements drawn on every page of a section (headers, footers, page numbers).</summary>
	public class Template
	{
		public Group Elements { get; } = new Group();
	}

	/// <summary>One page: its size, margins and elements.</summary>
	public class Page
	{
		/// <summary>A page of the given size with the same margin on all four sides.</summary>
		public Page(PageSize size, float margin)
		{
			Dimensions = new PageDimensions(size, margin);
		}

		public PageDimensions Dimensions { get; }

		/// <summary>Elements placed relative to the top-left corner of the page body (inside the margins).</summary>
		public Group Elements { get; } = new Group();

		internal Section Section { get; set; }
	}

	/// <summary>Size and margins of a page, in points.</summary>
	public class PageDimensions
	{
		internal PageDimensions(PageSize size, float margin)
		{
			// Letter is the only size the callers use.
			Width = 612;
			Height = 792;
			LeftMargin = RightMargin = TopMargin = BottomMargin = margin;
			Body = new PageBody(this);
		}

		public float Width { get; }
		internal float Height { get; }
		public float LeftMargin { get; set; }
		public float RightMargin { get; set; }
		internal float TopMargin { get; set; }
		public float BottomMargin { get; set; }

		/// <summary>The area inside the margins.</summary>
		public PageBody Body { get; }
	}

	/// <summary>The area of a page inside its margins; follows later margin changes.</summary>
	public class PageBody
	{
		private readonly PageDimensions mPage;

		internal PageBody(PageDimensions page)
		{
			mPage = page;
		}

		public float Width { get { return mPage.Width - mPage.LeftMargin - mPage.RightMargin; } }
	}

	/// <summary>Something that can be placed on a page, in a template, group or table cell.</summary>
	public abstract class PageElement
	{
		/// <summary>Draws the element with its coordinates taken from the point ox, oy.</summary>
		internal abstract void Draw(PdfCanvas canvas, float ox, float oy);

		/// <summary>Draws the element inside a table cell or area group.</summary>
		internal virtual void DrawNested(PdfCanvas canvas, float ox, float oy)
		{
			Draw(canvas, ox, oy);
		}

		/// <summary>Height the element takes inside a table cell.</summary>
		internal virtual float CellHeight { get { return 0; } }

		/// <summary>Width the element takes inside a table cell.</summary>
		internal virtual float CellWidth { get { return 0; } }
	}

	/// <summary>A list of page elements drawn in the order added.</summary>
	public class Group
	{
		private readonly List<PageElement> mElements = new List<PageElement>();

		public void Add(PageElement element)
		{
			mElements.Add(element);
		}

		internal void Draw(PdfCanvas canvas, float ox, float oy)
		{
			foreach (PageElement e in mElements)
				e.Draw(canvas, ox, oy);
		}

		internal IEnumerable<PageElement> All { get { return mElements; } }
	}

	/// <summary>A bookmark entry; its children follow it in the document outline.</summary>
	public class Outline
	{
		internal Outline(string text)
		{
			Text = text;
			Expanded = true;
			ChildOutlines = new OutlineList();
		}

		public string Text { get; set; }

		/// <summary>
		/// Whether the entry starts opened. Kept for the callers; PdfPig writes no open/closed
		/// state, so viewers use their own default.
		/// </summary>
		public bool Expanded { get; set; }

		public OutlineList ChildOutlines { get; }

		/// <summary>The page element the entry jumps to (a placed bookmark), if any.</summary>
		internal object Target { get; set; }

		internal BookmarkNode ToNode(int level, PdfOutput output)
		{
			var children = ChildOutlines.ToNodes(level + 1, output);
			ExplicitTarget t;
			if (Target != null && output.Targets.TryGetValue(Target, out t))
				return new DocumentBookmarkNode(Text, level, Destination(t), children);
			// An entry with no place of its own jumps to its first child's place.
			foreach (BookmarkNode child in children)
			{
				var doc = child as DocumentBookmarkNode;
				if (doc != null)
					return new DocumentBookmarkNode(Text, level, doc.Destination, children);
			}
			// PdfPig writes only entries with a place: an entry with no place at all jumps to the
			// top of the first page.
			return new DocumentBookmarkNode(Text, level, Destination(new ExplicitTarget { PageNumber = 1, X = 0, Y = 792 }), children);
		}

		private static ExplicitDestination Destination(ExplicitTarget t)
		{
			return new ExplicitDestination(t.PageNumber, ExplicitDestinationType.XyzCoordinates, new ExplicitDestinationCoordinates(t.X, t.Y));
		}
	}

	/// <summary>Outline entries in order.</summary>
	public class OutlineList : IEnumerable<Outline>
	{
		private readonly List<Outline> mItems = new List<Outline>();

		public int Count { get { return mItems.Count; } }

		public Outline this[int index] { get { return mItems[index]; } }

		/// <summary>Adds an entry with the given text and returns it.</summary>
		public Outline Add(string text)
		{
			var o = new Outline(text);
			mItems.Add(o);
			return o;
		}

		internal List<BookmarkNode> ToNodes(int level, PdfOutput output)
		{
			var nodes = new List<BookmarkNode>();
			foreach (Outline o in mItems)
				nodes.Add(o.ToNode(level, output));
			return nodes;
		}

		public IEnumerator<Outline> GetEnumerator() { return mItems.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
