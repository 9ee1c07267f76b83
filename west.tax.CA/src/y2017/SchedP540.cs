/*
 * Holds the 38 entry lines of the 2017 California Schedule P (540) as an array of FormLine
 * objects, each made from a label, a description and a starting value of zero. The static line
 * constants are indexes into that array, and the Descr table is in the same order, so constant,
 * description and FormLine entry all share one position. Each typed lineN property reads or writes
 * the Value of the entry at its constant's index. The schedule stores values only: it computes no
 * totals, subtractions or percentages, so callers set every line, including ones the descriptions
 * define as sums.
 */
using west.tax;
using static west.tax.state.ca.y2017.SchedP540;

namespace west.tax.state.ca.y2017
{
	using System;

	/// <summary>
	/// <b>ALTERNATIVE MINIMUM TAX AND CREDIT LIMITATIONS - RESIDENTS</b><br/>
	/// </summary>
	[Serializable()]
	public class SchedP540 : CTaxForm
	{
		/// <summary>
		/// FormId, FormType, FormName and the other metadata strings are static, so every instance
		/// shares them, and the Id, Name, Type, Parent, Description, Number and Order properties
		/// simply return them.
		/// </summary>
		public static readonly string FormId = "SchedP540";
		public static readonly string FormType = "schedule";
		public static readonly string FormName = "Alternative Minimum Tax and Credit Limitations - Residents";
		public static readonly string FormNumber = "P";
		public static readonly string FormDescr = "";
		/// <summary>
		/// Parent form number; the Parent property exposes this value as is.
		/// </summary>
		public static readonly string FormParent = "540";
		/// <summary>
		/// Kept as a string, so any sorting done on it is text-based and not numeric.
		/// </summary>
		public static readonly string CollationOrder = "35";


		// line constants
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
		/// <summary>
		/// Index 25. As a worked example, line14 reads mLines[25], whose label is "14" and whose
		/// description is Descr[25], the total of adjustments and preferences.
		/// </summary>
		public static readonly ushort L14 = 25;
		public static readonly ushort L15 = 26;
		public static readonly ushort L16 = 27;
		public static readonly ushort L17 = 28;
		public static readonly ushort L18 = 29;
		public static readonly ushort L19 = 30;
		public static readonly ushort L20 = 31;
		public static readonly ushort L21 = 32;
		public static readonly ushort L22 = 33;
		public static readonly ushort L23 = 34;
		public static readonly ushort L24 = 35;
		public static readonly ushort L25 = 36;
		public static readonly ushort L26 = 37;

		/// <summary>
		/// The new modifier hides any inherited member named Descr. Entry i is the description for
		/// the line whose constant is i, and mLines reads these entries by literal index, so both
		/// arrays have to be changed together.
		/// </summary>
		public new static string[] Descr = new string[] {
			/*  L1 */ "If you itemized deductions, go to line 2. If you did not itemize deductions, enter your standard deduction from Form 540, line 18, and go to line 6",
			/*  L2 */ "Medical and dental expenses. Enter the smaller of Schedule A (Form 1040 or 1040-SR), line 4, or 2½% (.025) of Form 1040 or 1040-SR, line 8b",
			/*  L3 */ "Personal property taxes and real property taxes. See instructions",
			/*  L4 */ "Certain interest on a home mortgage not used to buy, build, or improve your home. See instructions",
			/*  L5 */ "Miscellaneous itemized deductions. See instructions",
			/*  L6 */ "Refund of personal property taxes and real property taxes. See instructions",
			/*  L7 */ "Investment interest expense adjustment. See instructions",
			/*  L8 */ "Post-1986 depreciation. See instructions",
			/*  L9 */ "Adjusted gain or loss. See instructions",
			/* L10 */ "Incentive stock options and California qualified stock options (CQSOs). See instructions",
			/* L11 */ "Passive activities adjustment. See instructions",
			/* L12 */ "Beneficiaries of estates and trusts. Enter the amount from Schedule K-1 (541), line 12a",
			/* L13 */ "Other adjustment and preferences. Enter the amount, if any, for each item, a through l, and enter the total on line 13. See instructions",
			/* L13a */ "Circulation expenditures",
			/* L13b */ "Depletion",
			/* L13c */ "Installment sales",
			/* L13d */ "Intangible drilling costs",
			/* L13e */ "Long-term contracts",
			/* L13f */ "Loss limitations",
			/* L13g */ "Mining costs",
			/* L13h */ "Patron's adjustment",
			/* L13i */ "Pollution control facilities",
			/* L13j */ "Research and experimental",
			/* L13k */ "Tax shelter farm activities",
			/* L13l */ "Related adjustments",
			/* L14 */ "Total Adjustments and Preferences. Combine line 1 through line 13",
			/* L15 */ "Enter taxable income from Form 540, line 19. See instructions",
			/* L16 */ "Net operating loss (NOL) deductions from Schedule CA (540), line 21d and line 21e, column B. Enter as a positive amount",
			/* L17 */ "AMTI exclusion. See instructions",
			/* L18 */ "If your federal adjusted gross income (AGI) is less than the amount for your filing status (listed below), skip this line and go to line 19...",
			/* L19 */ "Combine line 14 through line 18",
			/* L20 */ "Alternative minimum tax NOL deduction. See instructions",
			/* L21 */ "Alternative Minimum Taxable Income. Subtract line 20 from line 19 (if married/RDP filing separately and line 21 is more than $316,481, see instructions)",
			/* L22 */ "Exemption Amount. (If this schedule is for a certain child under age 24, see instructions)",
			/* L23 */ "Subtract line 22 from line 21. If zero or less, enter -0-",
			/* L24 */ "Tentative Minimum Tax. Multiply line 23 by 7.0% (.07)",
			/* L25 */ "Regular tax before credits from Form 540, line 31",
			/* L26 */ "Alternative Minimum Tax. Subtract line 25 from line 24..."
		};

		/// <summary>
		/// Matches the 38 entries in Descr and mLines and the highest constant, L26 = 37, plus one;
		/// nothing here checks that they agree.
		/// </summary>
		public const int LineCount = 38;
		/// <summary>
		/// The static Descr array is fully initialised before any instance exists, so this instance
		/// initializer can safely read it. Each schedule object gets its own FormLine objects, and
		/// every value starts at 0m.
		/// </summary>
		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1", Descr[0], 0m),
			new FormLine("2", Descr[1], 0m),
			new FormLine("3", Descr[2], 0m),
			new FormLine("4", Descr[3], 0m),
			new FormLine("5", Descr[4], 0m),
			new FormLine("6", Descr[5], 0m),
			new FormLine("7", Descr[6], 0m),
			new FormLine("8", Descr[7], 0m),
			new FormLine("9", Descr[8], 0m),
			new FormLine("10", Descr[9], 0m),
			new FormLine("11", Descr[10], 0m),
			new FormLine("12", Descr[11], 0m),
			new FormLine("13", Descr[12], 0m),
			new FormLine("13a", Descr[13], 0m),
			new FormLine("13b", Descr[14], 0m),
			new FormLine("13c", Descr[15], 0m),
			new FormLine("13d", Descr[16], 0m),
			new FormLine("13e", Descr[17], 0m),
			new FormLine("13f", Descr[18], 0m),
			new FormLine("13g", Descr[19], 0m),
			new FormLine("13h", Descr[20], 0m),
			new FormLine("13i", Descr[21], 0m),
			new FormLine("13j", Descr[22], 0m),
			new FormLine("13k", Descr[23], 0m),
			new FormLine("13l", Descr[24], 0m),
			new FormLine("14", Descr[25], 0m),
			new FormLine("15", Descr[26], 0m),
			new FormLine("16", Descr[27], 0m),
			new FormLine("17", Descr[28], 0m),
			new FormLine("18", Descr[29], 0m),
			new FormLine("19", Descr[30], 0m),
			new FormLine("20", Descr[31], 0m),
			new FormLine("21", Descr[32], 0m),
			new FormLine("22", Descr[33], 0m),
			new FormLine("23", Descr[34], 0m),
			new FormLine("24", Descr[35], 0m),
			new FormLine("25", Descr[36], 0m),
			new FormLine("26", Descr[37], 0m) };

		/// <summary>
		/// Passes the form id and the year 2017, which matches the namespace year, to the base
		/// constructor. The line array is already set by its field initializer, so the body has
		/// nothing to do.
		/// </summary>
		public SchedP540() : base("SchedP540", 2017)
		{
		}

		#region "Public Properties generated by AM42"


		/// <summary>
		/// Returns the stored array itself and not a copy, so any change made through Lines is seen
		/// by the lineN properties, and the other way round.
		/// </summary>
		public override FormLine[] Lines
		{
			get
			{
				return mLines;
			}
		}

		public override string Name
		{
			get
			{
				return FormName;
			}
		}

		public override string Type
		{
			get
			{
				return FormType;
			}
		}

		public override string Id
		{
			get
			{
				return FormId;
			}
		}

		/// <summary>
		/// Parent, Description, Number and Order are not overrides; they are reachable only through
		/// a SchedP540 reference, not through the base type.
		/// </summary>
		public string Parent
		{
			get
			{
				return FormParent;
			}
		}

		public string Description
		{
			get
			{
				return FormDescr;
			}
		}

		public string Number
		{
			get
			{
				return FormNumber;
			}
		}

		public string Order
		{
			get
			{
				return CollationOrder;
			}
		}


		/// <summary>
		/// Every lineN property follows this pattern: the getter casts the Value at the constant's
		/// index to decimal, and the setter stores the value with no rounding, sign check or range
		/// check.
		/// </summary>
		public decimal line1
		{
			get	{ return (decimal) mLines[L1].Value; }
			set	{ mLines[L1].Value = value; }
		}
		
		public decimal line2
		{
			get	{ return (decimal) mLines[L2].Value; }
			set	{ mLines[L2].Value = value; }
		}
		
		public decimal line3
		{
			get	{ return (decimal) mLines[L3].Value; }
			set	{ mLines[L3].Value = value; }
		}
		
		public decimal line4
		{
			get	{ return (decimal) mLines[L4].Value; }
			set	{ mLines[L4].Value = value; }
		}
		
		public decimal line5
		{
			get	{ return (decimal) mLines[L5].Value; }
			set	{ mLines[L5].Value = value; }
		}
		
		public decimal line6
		{
			get	{ return (decimal) mLines[L6].Value; }
			set	{ mLines[L6].Value = value; }
		}
		
		public decimal line7
		{
			get	{ return (decimal) mLines[L7].Value; }
			set	{ mLines[L7].Value = value; }
		}
		
		public decimal line8
		{
			get	{ return (decimal) mLines[L8].Value; }
			set	{ mLines[L8].Value = value; }
		}
		
		public decimal line9
		{
			get	{ return (decimal) mLines[L9].Value; }
			set	{ mLines[L9].Value = value; }
		}
		
		public decimal line10
		{
			get	{ return (decimal) mLines[L10].Value; }
			set	{ mLines[L10].Value = value; }
		}
		
		public decimal line11
		{
			get	{ return (decimal) mLines[L11].Value; }
			set	{ mLines[L11].Value = value; }
		}
		
		public decimal line12
		{
			get	{ return (decimal) mLines[L12].Value; }
			set	{ mLines[L12].Value = value; }
		}
		
		public decimal line13
		{
			get	{ return (decimal) mLines[L13].Value; }
			set	{ mLines[L13].Value = value; }
		}
		
		public decimal line13a
		{
			get	{ return (decimal) mLines[L13a].Value; }
			set	{ mLines[L13a].Value = value; }
		}
		
		public decimal line13b
		{
			get	{ return (decimal) mLines[L13b].Value; }
			set	{ mLines[L13b].Value = value; }
		}
		
		public decimal line13c
		{
			get	{ return (decimal) mLines[L13c].Value; }
			set	{ mLines[L13c].Value = value; }
		}
		
		public decimal line13d
		{
			get	{ return (decimal) mLines[L13d].Value; }
			set	{ mLines[L13d].Value = value; }
		}
		
		public decimal line13e
		{
			get	{ return (decimal) mLines[L13e].Value; }
			set	{ mLines[L13e].Value = value; }
		}
		
		public decimal line13f
		{
			get	{ return (decimal) mLines[L13f].Value; }
			set	{ mLines[L13f].Value = value; }
		}
		
		public decimal line13g
		{
			get	{ return (decimal) mLines[L13g].Value; }
			set	{ mLines[L13g].Value = value; }
		}
		
		public decimal line13h
		{
			get	{ return (decimal) mLines[L13h].Value; }
			set	{ mLines[L13h].Value = value; }
		}
		
		public decimal line13i
		{
			get	{ return (decimal) mLines[L13i].Value; }
			set	{ mLines[L13i].Value = value; }
		}
		
		public decimal line13j
		{
			get	{ return (decimal) mLines[L13j].Value; }
			set	{ mLines[L13j].Value = value; }
		}
		
		public decimal line13k
		{
			get	{ return (decimal) mLines[L13k].Value; }
			set	{ mLines[L13k].Value = value; }
		}
		
		public decimal line13l
		{
			get	{ return (decimal) mLines[L13l].Value; }
			set	{ mLines[L13l].Value = value; }
		}
		
		public decimal line14
		{
			get	{ return (decimal) mLines[L14].Value; }
			set	{ mLines[L14].Value = value; }
		}
		
		public decimal line15
		{
			get	{ return (decimal) mLines[L15].Value; }
			set	{ mLines[L15].Value = value; }
		}
		
		public decimal line16
		{
			get	{ return (decimal) mLines[L16].Value; }
			set	{ mLines[L16].Value = value; }
		}
		
		public decimal line17
		{
			get	{ return (decimal) mLines[L17].Value; }
			set	{ mLines[L17].Value = value; }
		}
		
		public decimal line18
		{
			get	{ return (decimal) mLines[L18].Value; }
			set	{ mLines[L18].Value = value; }
		}
		
		public decimal line19
		{
			get	{ return (decimal) mLines[L19].Value; }
			set	{ mLines[L19].Value = value; }
		}
		
		public decimal line20
		{
			get	{ return (decimal) mLines[L20].Value; }
			set	{ mLines[L20].Value = value; }
		}
		
		public decimal line21
		{
			get	{ return (decimal) mLines[L21].Value; }
			set	{ mLines[L21].Value = value; }
		}
		
		public decimal line22
		{
			get	{ return (decimal) mLines[L22].Value; }
			set	{ mLines[L22].Value = value; }
		}
		
		/// <summary>
		/// A negative result is not raised to zero here; the caller has to apply the "if zero or
		/// less, enter -0-" rule before assigning it.
		/// </summary>
		public decimal line23
		{
			get	{ return (decimal) mLines[L23].Value; }
			set	{ mLines[L23].Value = value; }
		}
		
		/// <summary>
		/// The 7% rate in the description is not applied here. For example, a line23 of 10,000 has
		/// to be turned into 700 by the caller and assigned to line24.
		/// </summary>
		public decimal line24
		{
			get	{ return (decimal) mLines[L24].Value; }
			set	{ mLines[L24].Value = value; }
		}
		
		public decimal line25
		{
			get	{ return (decimal) mLines[L25].Value; }
			set	{ mLines[L25].Value = value; }
		}
		
		public decimal line26
		{
			get	{ return (decimal) mLines[L26].Value; }
			set	{ mLines[L26].Value = value; }
		}
		#endregion // "Public Properties generated by AM42"
	}
}
