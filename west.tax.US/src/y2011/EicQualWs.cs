/*
 * Holds the answers of a 23-line eligibility worksheet in one array of FormLine entries and
 * exposes each entry as a typed property. Each property reads or writes the Value of the array
 * slot named by its static index, casting the stored object to bool or decimal. For that reason
 * the index constants, the Descr texts and the array initializer must all stay in the same order.
 * Each instance builds its own array from the static Descr strings, and callers reach it either
 * through the typed properties or through the Lines override.
 */
using System;
using west.tax;

namespace west.tax.us.y2011
{
	/// <summary>
	/// Binary serialization of this class includes the instance field mLines, so the answers travel
	/// with the object, while the static index constants and Descr are left out.
	/// </summary>
	[Serializable]
	public class EicQualWs : CTaxForm
	{
		/// <summary>
		/// Sizes mLines, so the array initializer must supply exactly this many entries or
		/// compilation fails, and the largest index constant, L6_1 = 22, must stay below it.
		/// </summary>
		public const int LineCount = 23;
		public static readonly string FormId = "EicQualWs";
		public static readonly string FormName = "Earned Income Credit";
		public static readonly string FormType = "form";
		public static readonly string FormDescr = "";

		/// <summary>
		/// Returns the live array rather than a copy, so a change made through Lines shows up in
		/// the typed properties, and a change made through a property shows up in Lines.
		/// </summary>
		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		/// <summary>
		/// Each index gives a position both in mLines and in Descr, so L1_1 = 0 reaches the entry
		/// labelled "1-1", which was built from Descr[0].
		/// </summary>
		public static readonly ushort L1_1 = 0;
		public bool line1_1
		{
			// Unboxes the stored object; if a value of another type, such as an int, has been put
			// into this slot through Lines, the cast throws InvalidCastException.
			get { return (bool)mLines[L1_1].Value; }
			set { mLines[L1_1].Value = (Object)value; }
		}

		public static readonly ushort L1_2 = 1;
		public bool line1_2
		{
			get { return (bool)mLines[L1_2].Value; }
			set { mLines[L1_2].Value = (Object)value; }
		}

		public static readonly ushort L1_3 = 2;
		public bool line1_3
		{
			get { return (bool)mLines[L1_3].Value; }
			set { mLines[L1_3].Value = (Object)value; }
		}

		public static readonly ushort L1_4 = 3;
		public bool line1_4
		{
			get { return (bool)mLines[L1_4].Value; }
			set { mLines[L1_4].Value = (Object)value; }
		}

		public static readonly ushort L1_5 = 4;
		public bool line1_5
		{
			get { return (bool)mLines[L1_5].Value; }
			set { mLines[L1_5].Value = (Object)value; }
		}

		public static readonly ushort L2_1 = 5;
		/// <summary>
		/// One of only two decimal lines, the other being line5_2; its slot starts as 0m, and
		/// unboxing needs the stored object to be exactly a decimal, so a boxed int 0 in this slot
		/// would make the getter throw.
		/// </summary>
		public decimal line2_1
		{
			get { return (decimal)mLines[L2_1].Value; }
			set { mLines[L2_1].Value = (Object)value; }
		}

		public static readonly ushort L2_2 = 6;
		public bool line2_2
		{
			get { return (bool)mLines[L2_2].Value; }
			set { mLines[L2_2].Value = (Object)value; }
		}

		public static readonly ushort L2_3 = 7;
		public bool line2_3
		{
			get { return (bool)mLines[L2_3].Value; }
			set { mLines[L2_3].Value = (Object)value; }
		}

		public static readonly ushort L2_4 = 8;
		public bool line2_4
		{
			get { return (bool)mLines[L2_4].Value; }
			set { mLines[L2_4].Value = (Object)value; }
		}

		public static readonly ushort L3_1 = 9;
		public bool line3_1
		{
			get { return (bool)mLines[L3_1].Value; }
			set { mLines[L3_1].Value = (Object)value; }
		}

		public static readonly ushort L3_2 = 10;
		public bool line3_2
		{
			get { return (bool)mLines[L3_2].Value; }
			set { mLines[L3_2].Value = (Object)value; }
		}

		public static readonly ushort L3_3 = 11;
		public bool line3_3
		{
			get { return (bool)mLines[L3_3].Value; }
			set { mLines[L3_3].Value = (Object)value; }
		}

		public static readonly ushort L4_1 = 12;
		public bool line4_1
		{
			get { return (bool)mLines[L4_1].Value; }
			set { mLines[L4_1].Value = (Object)value; }
		}

		public static readonly ushort L4_2 = 13;
		public bool line4_2
		{
			get { return (bool)mLines[L4_2].Value; }
			set { mLines[L4_2].Value = (Object)value; }
		}

		public static readonly ushort L4_3 = 14;
		public bool line4_3
		{
			get { return (bool)mLines[L4_3].Value; }
			set { mLines[L4_3].Value = (Object)value; }
		}

		public static readonly ushort L4_4 = 15;
		public bool line4_4
		{
			get { return (bool)mLines[L4_4].Value; }
			set { mLines[L4_4].Value = (Object)value; }
		}

		public static readonly ushort L4_5 = 16;
		public bool line4_5
		{
			get { return (bool)mLines[L4_5].Value; }
			set { mLines[L4_5].Value = (Object)value; }
		}

		public static readonly ushort L4_6 = 17;
		public bool line4_6
		{
			get { return (bool)mLines[L4_6].Value; }
			set { mLines[L4_6].Value = (Object)value; }
		}

		public static readonly ushort L5_1 = 18;
		public bool line5_1
		{
			get { return (bool)mLines[L5_1].Value; }
			set { mLines[L5_1].Value = (Object)value; }
		}

		public static readonly ushort L5_2 = 19;
		public decimal line5_2
		{
			get { return (decimal)mLines[L5_2].Value; }
			set { mLines[L5_2].Value = (Object)value; }
		}

		public static readonly ushort L5_3 = 20;
		public bool line5_3
		{
			get { return (bool)mLines[L5_3].Value; }
			set { mLines[L5_3].Value = (Object)value; }
		}

		public static readonly ushort L5_4 = 21;
		public bool line5_4
		{
			get { return (bool)mLines[L5_4].Value; }
			set { mLines[L5_4].Value = (Object)value; }
		}

		public static readonly ushort L6_1 = 22;
		/// <summary>
		/// Last slot, index 22, which is LineCount minus one; a new line needs a new index, a Descr
		/// text and an initializer entry, plus a larger LineCount.
		/// </summary>
		public bool line6_1
		{
			get { return (bool)mLines[L6_1].Value; }
			set { mLines[L6_1].Value = (Object)value; }
		}

		/// <summary>
		/// Passes the id and the year 2011 to the base constructor; C# runs the mLines field
		/// initializer before the base constructor, so Lines already returns the filled array if
		/// the base constructor reads it.
		/// </summary>
		public EicQualWs() : base( "EicQualWs", 2011 ) { }

		/// <summary>
		/// Prompt texts in index order, where entry i describes slot i; inserting a text shifts the
		/// description of every later line unless the initializer's Descr indices change with it.
		/// </summary>
		public static string[] Descr = {
			"If, in 2011: 3 or more children lived with you, is the amount on Form 1040, line 38, less than $40,964 ($46,044 if married filing jointly)?...",
			"Do you, and your spouse if filing a joint return, have a social security number that allows you to work or is valid for EIC purposes?...",
			"Is your filing status married filing separately?...",
			"Are you filing Form 2555 or 2555-EZ (relating to foreign earned income)?...",
			"Were you or your spouse a nonresident alien for any part of 2011?...",
			"Add the amounts from Form 1040: Line 8a + Line 8b + Line 9a + Line 13*",
			"Is your investment income more than $3,150?...",
			"Are you filing Form 4797 (relating to sales of business property)?",
			"Do any of the following apply for 2011? You are filing Schedule E...",
			"Do you have at least one child who meets the conditions to be your qualifying child?...",
			"Are you filing a joint return for 2011?",
			"Could you be a qualifying child of another person in 2011?...",
			"Is the amount on Form 1040, line 38, less than $13,660 ($18,740 if married filing jointly)?...",
			"Were you, or your spouse if filing a joint return, at least age 25 but under age 65 at the end of 2011?...",
			"Was your main home, and your spouse's if filing a joint return, in the United States for more than half of 2011?...",
			"Are you filing a joint return for 2011?...",
			"Could you be a qualifying child of another person in 2011?",
			"Can you be claimed as a dependent on someone else's 2011 tax return?",
			"Are you filing Schedule SE because you were a member of the clergy or you had church employee income of $108.28 or more?...",
			"Figure earned income:",
			"Were you self-employed at any time in 2011, or are you filing Schedule SE because you were a member of the clergy or...",
			"If you have: 3 or more qualifying children, is your earned income less than $43,998 ($49,078 if married filing jointly)?...",
			"Do you want the IRS to figure the credit for you?..."
		};

		/// <summary>
		/// Static Descr is initialized before any instance exists, so this initializer can read it.
		/// Each entry's third argument has the same type as the cast in its property's getter:
		/// false for the bool lines and 0m for the two decimal lines, 2-1 and 5-2.
		/// </summary>
		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine( "1-1", Descr[0], false ),
			new FormLine( "1-2", Descr[1], false ),
			new FormLine( "1-3", Descr[2], false ),
			new FormLine( "1-4", Descr[3], false ),
			new FormLine( "1-5", Descr[4], false ),
			new FormLine( "2-1", Descr[5], 0m ),
			new FormLine( "2-2", Descr[6], false ),
			new FormLine( "2-3", Descr[7], false ),
			new FormLine( "2-4", Descr[8], false ),
			new FormLine( "3-1", Descr[9], false ),
			new FormLine( "3-2", Descr[10], false ),
			new FormLine( "3-3", Descr[11], false ),
			new FormLine( "4-1", Descr[12], false ),
			new FormLine( "4-2", Descr[13], false ),
			new FormLine( "4-3", Descr[14], false ),
			new FormLine( "4-4", Descr[15], false ),
			new FormLine( "4-5", Descr[16], false ),
			new FormLine( "4-6", Descr[17], false ),
			new FormLine( "5-1", Descr[18], false ),
			new FormLine( "5-2", Descr[19], 0m ),
			new FormLine( "5-3", Descr[20], false ),
			new FormLine( "5-4", Descr[21], false ),
			new FormLine( "6-1", Descr[22], false ),
		};
	}
}
