/*
 * Holds the 41 lines of a 2010 tax schedule as FormLine entries. Each entry pairs a printed label
 * with description text, and the lines are exposed both as an array and as one decimal property
 * per line. Static ushort index fields map each line to one position, and that position is used in
 * both the description array and the line array, so the three lists must stay in step. Every line
 * starts at 0M and is only stored and read here; no member of the class combines lines as the
 * descriptions direct. A lineN property and the array returned by Lines reach the same FormLine
 * objects, so a change through one is seen through the other.
 */
using System;

namespace west.tax.state.ca.y2010
{
	/// <summary>
	/// Serializable lets an instance, including its mLines array of line values, go through the
	/// runtime's serializer. The static labels, descriptions and index fields belong to the type
	/// and are not part of that data.
	/// </summary>
	[Serializable]
	public class SchedP540: CTaxForm
	{
		/// <summary>
		/// Passes the form id and the tax year 2010 to the base class. The string matches FormId,
		/// so the two must be changed together.
		/// </summary>
		public SchedP540()
			: base("SchedP540", 2010)
		{
		}

		/// <summary>
		/// The Id, Name and Type overrides below return these static values, so every instance
		/// reports the same identity.
		/// </summary>
		public static readonly string FormId = "SchedP540";
		public static readonly string FormName = "Alternative Minimum Tax and Credit Limitations - Residents";
		public static readonly string FormType = "form";
		public static readonly string FormDescr = "";

		public const int LineCount = 41;

		/// <summary>
		/// Returns the instance's own array rather than a copy, so a caller that replaces an
		/// element or sets a Value changes what the lineN properties read.
		/// </summary>
		public override FormLine[] Lines
		{
			get { return mLines; }
		}

		public override string Name
		{
			get { return FormName; }
		}

		public override string Type
		{
			get { return FormType; }
		}

		public override string Id
		{
			get { return FormId; }
		}

		/// <summary>
		/// This instance field initializer runs on construction, after the type's static fields
		/// have been set, so the Descr entries and L index fields it reads are already filled in.
		/// Each instance gets its own FormLine objects, all starting at 0M, in the same order as
		/// Descr. The first argument is the printed label, which differs from the array position
		/// once the lettered sub-lines begin; for example, label "14" sits at index 28.
		/// </summary>
		FormLine[] mLines = new FormLine[]
		{
			new FormLine("1", Descr[L1], 0M),
			new FormLine("2", Descr[L2], 0M),
			new FormLine("3", Descr[L3], 0M),
			new FormLine("4", Descr[L4], 0M),
			new FormLine("5", Descr[L5], 0M),
			new FormLine("6", Descr[L6], 0M),
			new FormLine("7", Descr[L7], 0M),
			new FormLine("8", Descr[L8], 0M),
			new FormLine("9", Descr[L9], 0M),
			new FormLine("10", Descr[L10], 0M),
			new FormLine("11", Descr[L11], 0M),
			new FormLine("12", Descr[L12], 0M),
			new FormLine("13", Descr[L13], 0M),
			new FormLine("13a", Descr[L13a], 0M),
			new FormLine("13b", Descr[L13b], 0M),
			new FormLine("13c", Descr[L13c], 0M),
			new FormLine("13d", Descr[L13d], 0M),
			new FormLine("13e", Descr[L13e], 0M),
			new FormLine("13f", Descr[L13f], 0M),
			new FormLine("13g", Descr[L13g], 0M),
			new FormLine("13h", Descr[L13h], 0M),
			new FormLine("13i", Descr[L13i], 0M),
			new FormLine("13j", Descr[L13j], 0M),
			new FormLine("13k", Descr[L13k], 0M),
			new FormLine("13l", Descr[L13l], 0M),
			new FormLine("13m", Descr[L13m], 0M),
			new FormLine("13n", Descr[L13n], 0M),
			new FormLine("13o", Descr[L13o], 0M),
			new FormLine("14", Descr[L14], 0M),
			new FormLine("15", Descr[L15], 0M),
			new FormLine("16", Descr[L16], 0M),
			new FormLine("17", Descr[L17], 0M),
			new FormLine("18", Descr[L18], 0M),
			new FormLine("19", Descr[L19], 0M),
			new FormLine("20", Descr[L20], 0M),
			new FormLine("21", Descr[L21], 0M),
			new FormLine("22", Descr[L22], 0M),
			new FormLine("23", Descr[L23], 0M),
			new FormLine("24", Descr[L24], 0M),
			new FormLine("25", Descr[L25], 0M),
			new FormLine("26", Descr[L26], 0M),
		};

		/// <summary>
		/// Holds the description text, indexed by the L fields in the same order as mLines. For
		/// example, Descr[L13c] is Descr[15], the "Depletion" entry. The array is public and its
		/// entries can be replaced, but an instance already built keeps the string its FormLine
		/// received at construction.
		/// </summary>
		public static string[] Descr = new string[]
		{
			"If you itemized deductions, go to line 2. If you did not itemize deductions, enter your standard deduction from Form 540, line 18, and go to line 6",
			"Medical and dental expense. Enter the smaller of Schedule A (Form 1040), line 4, or 2 1/2% (.025) of Form 1040, line 37",
			"Personal property taxes and real property taxes. See instructions",
			"Certain interest on a home mortgage not used to buy, build, or improve your home. See instructions",
			"Miscellaneous itemized deductions. See instructions",
			"Refund of personal property taxes and real property taxes. See instructions",
			"Investment interest expense adjustment. See instructions",
			"Post-1986 depreciation. See instructions",
			"Adjusted gain or loss. See instructions",
			"Incentive stock options and California qualified stock options (CQSOs). See instructions",
			"Passive activities adjustment. See instructions",
			"Beneficiaries of estates and trusts. Enter the amount from Schedule K-1 (541), line 12a",
			"Other adjustment and preferences. Enter the amount, if any, for each item, a through o, and enter the total on line 13. See instructions",
			"Appreciated contribution carryover",
			"Circulation expenditures",
			"Depletion",
			"Depreciation (pre-1987)",
			"Installment sales",
			"Intangible drilling costs",
			"Long-term contracts",
			"Loss limitations",
			"Mining costs",
			"Patron's adjustment",
			"Pollution control facilities",
			"Qualified small business stock",
			"Research and experimental",
			"Tax shelter farm activities",
			"Related adjustments",
			"Total Adjustments and Preferences. Combine line 1 through line 13",
			"Enter taxable income from Form 540, line 19. See instructions",
			"Net operating loss (NOL) deductions from Schedule CA (540), line 21d and line 21e, column B. Enter as a positive amount",
			"AMTI exclusion. See instructions",
			"If your federal adjusted gross income (AGI) is less than the amount for your filing status (listed below), skip this line and go to line 19...",
			"Combine line 14 through line 18",
			"Alternative minimum tax NOL deduction. See instructions",
			"Alternative Minimum Taxable Income. Subtract line 20 from line 19 (if married/RDP filing separately and line 21 is more than $308,159, see instructions)",
			"Exemption Amount. (If this schedule is for a certain child under age 24, see instructions)",
			"Subtract line 22 from line 21. If zero or less, enter -0-",
			"Tentative Minimum Tax. Multiply line 23 by 7.25% (.0725)",
			"Regular tax before credits from Form 540, line 31",
			"Alternative Minimum Tax. Subtract line 25 from line 24...",
		};
		/// <summary>
		/// Zero-based positions of each line in both mLines and Descr. They are static readonly
		/// rather than const, so they hold these values only once the type's static initialization
		/// has run. That happens before any instance field initializer, which is why mLines can
		/// index Descr with them.
		/// </summary>
		public static readonly ushort L1 = 0;
		public static readonly ushort L2 = 1;
		public static readonly ushort L3 = 2;
		public static readonly ushort L4 = 3;
		public static readonly ushort L5 = 4;
		public static readonly ushort L6 = 5;
		public static readonly ushort L7 = 6;
		public static readonly ushort L8 = 7;
		public static readonly ushort L9 = 8;
		public static readonly ushort L10 = 9;
		public static readonly ushort L11 = 10;
		public static readonly ushort L12 = 11;
		public static readonly ushort L13 = 12;
	
		public static readonly ushort L13a = 13;
		public static readonly ushort L13b = 14;
		public static readonly ushort L13c = 15;
		public static readonly ushort L13d = 16;
		public static readonly ushort L13e = 17;
		public static readonly ushort L13f = 18;
		public static readonly ushort L13g = 19;
		public static readonly ushort L13h = 20;
		public static readonly ushort L13i = 21;
		public static readonly ushort L13j = 22;
		public static readonly ushort L13k = 23;
		public static readonly ushort L13l = 24;
		public static readonly ushort L13m = 25;
		public static readonly ushort L13n = 26;
		public static readonly ushort L13o = 27;
		public static readonly ushort L14 = 28;
		public static readonly ushort L15 = 29;
		public static readonly ushort L16 = 30;
		public static readonly ushort L17 = 31;
		public static readonly ushort L18 = 32;
		public static readonly ushort L19 = 33;
		public static readonly ushort L20 = 34;
		public static readonly ushort L21 = 35;
		public static readonly ushort L22 = 36;
		public static readonly ushort L23 = 37;
		public static readonly ushort L24 = 38;
		public static readonly ushort L25 = 39;
		public static readonly ushort L26 = 40;
		/// <summary>
		/// Each lineN property reads and writes the Value of the FormLine at its L index. The
		/// getter casts Value to decimal, and the setter stores the decimal as given. The property
		/// itself applies no rounding or range check, so negative or fractional amounts pass
		/// through unchanged.
		/// </summary>
		public decimal line1
		{
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}
		public decimal line2
		{
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}
		public decimal line3
		{
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}
		public decimal line4
		{
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}
		public decimal line5
		{
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}
		public decimal line6
		{
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}
		public decimal line7
		{
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}
		public decimal line8
		{
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}
		public decimal line9
		{
			get { return (decimal)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}
		public decimal line10
		{
			get { return (decimal)mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}
		public decimal line11
		{
			get { return (decimal)mLines[L11].Value; }
			set { mLines[L11].Value = value; }
		}
		public decimal line12
		{
			get { return (decimal)mLines[L12].Value; }
			set { mLines[L12].Value = value; }
		}
		public decimal line13
		{
			get { return (decimal)mLines[L13].Value; }
			set { mLines[L13].Value = value; }
		}
		/// <summary>
		/// line13a through line13o address positions 13 to 27. Setting them does not update line13,
		/// whose description asks for their total.
		/// </summary>
		public decimal line13a
		{
			get { return (decimal)mLines[L13a].Value; }
			set { mLines[L13a].Value = value; }
		}
		public decimal line13b
		{
			get { return (decimal)mLines[L13b].Value; }
			set { mLines[L13b].Value = value; }
		}
		public decimal line13c
		{
			get { return (decimal)mLines[L13c].Value; }
			set { mLines[L13c].Value = value; }
		}
		public decimal line13d
		{
			get { return (decimal)mLines[L13d].Value; }
			set { mLines[L13d].Value = value; }
		}
		public decimal line13e
		{
			get { return (decimal)mLines[L13e].Value; }
			set { mLines[L13e].Value = value; }
		}
		public decimal line13f
		{
			get { return (decimal)mLines[L13f].Value; }
			set { mLines[L13f].Value = value; }
		}
		public decimal line13g
		{
			get { return (decimal)mLines[L13g].Value; }
			set { mLines[L13g].Value = value; }
		}
		public decimal line13h
		{
			get { return (decimal)mLines[L13h].Value; }
			set { mLines[L13h].Value = value; }
		}
		public decimal line13i
		{
			get { return (decimal)mLines[L13i].Value; }
			set { mLines[L13i].Value = value; }
		}
		public decimal line13j
		{
			get { return (decimal)mLines[L13j].Value; }
			set { mLines[L13j].Value = value; }
		}
		public decimal line13k
		{
			get { return (decimal)mLines[L13k].Value; }
			set { mLines[L13k].Value = value; }
		}
		public decimal line13l
		{
			get { return (decimal)mLines[L13l].Value; }
			set { mLines[L13l].Value = value; }
		}
		public decimal line13m
		{
			get { return (decimal)mLines[L13m].Value; }
			set { mLines[L13m].Value = value; }
		}
		public decimal line13n
		{
			get { return (decimal)mLines[L13n].Value; }
			set { mLines[L13n].Value = value; }
		}
		public decimal line13o
		{
			get { return (decimal)mLines[L13o].Value; }
			set { mLines[L13o].Value = value; }
		}
		public decimal line14
		{
			get { return (decimal)mLines[L14].Value; }
			set { mLines[L14].Value = value; }
		}
		public decimal line15
		{
			get { return (decimal)mLines[L15].Value; }
			set { mLines[L15].Value = value; }
		}
		public decimal line16
		{
			get { return (decimal)mLines[L16].Value; }
			set { mLines[L16].Value = value; }
		}
		public decimal line17
		{
			get { return (decimal)mLines[L17].Value; }
			set { mLines[L17].Value = value; }
		}
		public decimal line18
		{
			get { return (decimal)mLines[L18].Value; }
			set { mLines[L18].Value = value; }
		}
		public decimal line19
		{
			get { return (decimal)mLines[L19].Value; }
			set { mLines[L19].Value = value; }
		}
		public decimal line20
		{
			get { return (decimal)mLines[L20].Value; }
			set { mLines[L20].Value = value; }
		}
		public decimal line21
		{
			get { return (decimal)mLines[L21].Value; }
			set { mLines[L21].Value = value; }
		}
		public decimal line22
		{
			get { return (decimal)mLines[L22].Value; }
			set { mLines[L22].Value = value; }
		}
		public decimal line23
		{
			get { return (decimal)mLines[L23].Value; }
			set { mLines[L23].Value = value; }
		}
		public decimal line24
		{
			get { return (decimal)mLines[L24].Value; }
			set { mLines[L24].Value = value; }
		}
		public decimal line25
		{
			get { return (decimal)mLines[L25].Value; }
			set { mLines[L25].Value = value; }
		}
		/// <summary>
		/// line26 reads the last slot, index 40, so mLines needs all 41 entries for this property
		/// to work. With a shorter array, this access throws IndexOutOfRangeException.
		/// </summary>
		public decimal line26
		{
			get { return (decimal)mLines[L26].Value; }
			set { mLines[L26].Value = value; }
		}
	}
}
