	using System;

	namespace west.tax.state.ca.y2009
	{
		/// <summary>
		/// Serializable carries the per-instance amounts. The static label text and slot constants
		/// are not serialized with the object.
		/// </summary>
		[Serializable]
		public class ScheduleP540 : CTaxForm
		{
			/// <summary>
			/// Counts every slot, sub-lines included: 26 numbered lines plus 15 lettered ones make
			/// 41. It must equal the length of mLines and Descr.
			/// </summary>
			public const int LineCount = 41;

			public static readonly string FormName = "Schedule P 540";

			/// <summary>
			/// Unlike the worksheets, this schedule reports its Type as "form".
			/// </summary>
			public static readonly string FormType = "form";

			public static readonly string FormDescr = "";
			
			/// <summary>
			/// Labels are strings because sub-lines such as "13a" are not plain numbers. From "13a"
			/// onward, a label's number no longer matches its slot, so slots should be looked up
			/// through the L constants rather than worked out from the label.
			/// </summary>
			private west.tax.FormLine[] mLines = new west.tax.FormLine[]{
new west.tax.FormLine( "1", Descr[0], 0.0M),
new west.tax.FormLine( "2", Descr[1], 0.0M),
new west.tax.FormLine( "3", Descr[2], 0.0M),
new west.tax.FormLine( "4", Descr[3], 0.0M),
new west.tax.FormLine( "5", Descr[4], 0.0M),
new west.tax.FormLine( "6", Descr[5], 0.0M),
new west.tax.FormLine( "7", Descr[6], 0.0M),
new west.tax.FormLine( "8", Descr[7], 0.0M),
new west.tax.FormLine( "9", Descr[8], 0.0M),
new west.tax.FormLine("10", Descr[9], 0.0M),
new west.tax.FormLine("11", Descr[10], 0.0M),
new west.tax.FormLine("12", Descr[11], 0.0M),
new west.tax.FormLine("13", Descr[12], 0.0M),
new west.tax.FormLine("13a", Descr[13], 0.0M),
new west.tax.FormLine("13b", Descr[14], 0.0M),
new west.tax.FormLine("13c", Descr[15], 0.0M),
new west.tax.FormLine("13d", Descr[16], 0.0M),
new west.tax.FormLine("13e", Descr[17], 0.0M),
new west.tax.FormLine("13f", Descr[18], 0.0M),
new west.tax.FormLine("13g", Descr[19], 0.0M),
new west.tax.FormLine("13h", Descr[20], 0.0M),
new west.tax.FormLine("13i", Descr[21], 0.0M),
new west.tax.FormLine("13j", Descr[22], 0.0M),
new west.tax.FormLine("13k", Descr[23], 0.0M),
new west.tax.FormLine("13l", Descr[24], 0.0M),
new west.tax.FormLine("13m", Descr[25], 0.0M),
new west.tax.FormLine("13n", Descr[26], 0.0M),
new west.tax.FormLine("13o", Descr[27], 0.0M),
new west.tax.FormLine("14", Descr[28], 0.0M),
new west.tax.FormLine("15", Descr[29], 0.0M),
new west.tax.FormLine("16", Descr[30], 0.0M),
new west.tax.FormLine("17", Descr[31], 0.0M),
new west.tax.FormLine("18", Descr[32], 0.0M),
new west.tax.FormLine("19", Descr[33], 0.0M),
new west.tax.FormLine("20", Descr[34], 0.0M),
new west.tax.FormLine("21", Descr[35], 0.0M),
new west.tax.FormLine("22", Descr[36], 0.0M),
new west.tax.FormLine("23", Descr[37], 0.0M),
new west.tax.FormLine("24", Descr[38], 0.0M),
new west.tax.FormLine("25", Descr[39], 0.0M),
new west.tax.FormLine("26", Descr[40], 0.0M)
			};
			/// <summary>
			/// Instance field initializers run before the base constructor, so mLines is already
			/// filled with 41 lines when CTaxForm's constructor runs with 2009.
			/// </summary>
			public ScheduleP540() : base(2009) {}
			
			/// <summary>
			/// Exposes the array itself, so a write through Lines[L21] and a write to line21 land
			/// on the same FormLine.
			/// </summary>
			public override west.tax.FormLine[] Lines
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
/// <summary>
/// This is the first lettered sub-line, and from here on the slot is no longer the printed number
/// minus one.
/// </summary>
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
			
			public decimal line1
			{
				get
				{
					return (decimal)mLines[L1].Value;
				}
				set
				{
					mLines[L1].Value = value;
				}
			}
public decimal line2
			{
				get
				{
					return (decimal)mLines[L2].Value;
				}
				set
				{
					mLines[L2].Value = value;
				}
			}
public decimal line3
			{
				get
				{
					return (decimal)mLines[L3].Value;
				}
				set
				{
					mLines[L3].Value = value;
				}
			}
public decimal line4
			{
				get
				{
					return (decimal)mLines[L4].Value;
				}
				set
				{
					mLines[L4].Value = value;
				}
			}
public decimal line5
			{
				get
				{
					return (decimal)mLines[L5].Value;
				}
				set
				{
					mLines[L5].Value = value;
				}
			}
public decimal line6
			{
				get
				{
					return (decimal)mLines[L6].Value;
				}
				set
				{
					mLines[L6].Value = value;
				}
			}
public decimal line7
			{
				get
				{
					return (decimal)mLines[L7].Value;
				}
				set
				{
					mLines[L7].Value = value;
				}
			}
public decimal line8
			{
				get
				{
					return (decimal)mLines[L8].Value;
				}
				set
				{
					mLines[L8].Value = value;
				}
			}
public decimal line9
			{
				get
				{
					return (decimal)mLines[L9].Value;
				}
				set
				{
					mLines[L9].Value = value;
				}
			}
public decimal line10
			{
				get
				{
					return (decimal)mLines[L10].Value;
				}
				set
				{
					mLines[L10].Value = value;
				}
			}
public decimal line11
			{
				get
				{
					return (decimal)mLines[L11].Value;
				}
				set
				{
					mLines[L11].Value = value;
				}
			}
public decimal line12
			{
				get
				{
					return (decimal)mLines[L12].Value;
				}
				set
				{
					mLines[L12].Value = value;
				}
			}
public decimal line13
			{
				get
				{
					return (decimal)mLines[L13].Value;
				}
				set
				{
					mLines[L13].Value = value;
				}
			}
public decimal line13a
			{
				get
				{
					return (decimal)mLines[L13a].Value;
				}
				set
				{
					mLines[L13a].Value = value;
				}
			}
public decimal line13b
			{
				get
				{
					return (decimal)mLines[L13b].Value;
				}
				set
				{
					mLines[L13b].Value = value;
				}
			}
public decimal line13c
			{
				get
				{
					return (decimal)mLines[L13c].Value;
				}
				set
				{
					mLines[L13c].Value = value;
				}
			}
public decimal line13d
			{
				get
				{
					return (decimal)mLines[L13d].Value;
				}
				set
				{
					mLines[L13d].Value = value;
				}
			}
public decimal line13e
			{
				get
				{
					return (decimal)mLines[L13e].Value;
				}
				set
				{
					mLines[L13e].Value = value;
				}
			}
public decimal line13f
			{
				get
				{
					return (decimal)mLines[L13f].Value;
				}
				set
				{
					mLines[L13f].Value = value;
				}
			}
public decimal line13g
			{
				get
				{
					return (decimal)mLines[L13g].Value;
				}
				set
				{
					mLines[L13g].Value = value;
				}
			}
public decimal line13h
			{
				get
				{
					return (decimal)mLines[L13h].Value;
				}
				set
				{
					mLines[L13h].Value = value;
				}
			}
public decimal line13i
			{
				get
				{
					return (decimal)mLines[L13i].Value;
				}
				set
				{
					mLines[L13i].Value = value;
				}
			}
public decimal line13j
			{
				get
				{
					return (decimal)mLines[L13j].Value;
				}
				set
				{
					mLines[L13j].Value = value;
				}
			}
public decimal line13k
			{
				get
				{
					return (decimal)mLines[L13k].Value;
				}
				set
				{
					mLines[L13k].Value = value;
				}
			}
public decimal line13l
			{
				get
				{
					return (decimal)mLines[L13l].Value;
				}
				set
				{
					mLines[L13l].Value = value;
				}
			}
public decimal line13m
			{
				get
				{
					return (decimal)mLines[L13m].Value;
				}
				set
				{
					mLines[L13m].Value = value;
				}
			}
public decimal line13n
			{
				get
				{
					return (decimal)mLines[L13n].Value;
				}
				set
				{
					mLines[L13n].Value = value;
				}
			}
public decimal line13o
			{
				get
				{
					return (decimal)mLines[L13o].Value;
				}
				set
				{
					mLines[L13o].Value = value;
				}
			}
public decimal line14
			{
				get
				{
					return (decimal)mLines[L14].Value;
				}
				set
				{
					mLines[L14].Value = value;
				}
			}
public decimal line15
			{
				get
				{
					return (decimal)mLines[L15].Value;
				}
				set
				{
					mLines[L15].Value = value;
				}
			}
public decimal line16
			{
				get
				{
					return (decimal)mLines[L16].Value;
				}
				set
				{
					mLines[L16].Value = value;
				}
			}
public decimal line17
			{
				get
				{
					return (decimal)mLines[L17].Value;
				}
				set
				{
					mLines[L17].Value = value;
				}
			}
public decimal line18
			{
				get
				{
					return (decimal)mLines[L18].Value;
				}
				set
				{
					mLines[L18].Value = value;
				}
			}
public decimal line19
			{
				get
				{
					return (decimal)mLines[L19].Value;
				}
				set
				{
					mLines[L19].Value = value;
				}
			}
public decimal line20
			{
				get
				{
					return (decimal)mLines[L20].Value;
				}
				set
				{
					mLines[L20].Value = value;
				}
			}
public decimal line21
			{
				get
				{
					return (decimal)mLines[L21].Value;
				}
				set
				{
					mLines[L21].Value = value;
				}
			}
public decimal line22
			{
				get
				{
					return (decimal)mLines[L22].Value;
				}
				set
				{
					mLines[L22].Value = value;
				}
			}
public decimal line23
			{
				get
				{
					return (decimal)mLines[L23].Value;
				}
				set
				{
					mLines[L23].Value = value;
				}
			}
public decimal line24
			{
				get
				{
					return (decimal)mLines[L24].Value;
				}
				set
				{
					mLines[L24].Value = value;
				}
			}
public decimal line25
			{
				get
				{
					return (decimal)mLines[L25].Value;
				}
				set
				{
					mLines[L25].Value = value;
				}
			}
public decimal line26
			{
				get
				{
					return (decimal)mLines[L26].Value;
				}
				set
				{
					mLines[L26].Value = value;
				}
			}
			
			public static string[] Descr = new string[]{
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
"Alternative Minimum Taxable Income. Subtract line 20 from line 19 (if married/RDP filing separately and line 21 is more than $305,409, see instructions)",
"Exemption Amount. (If this schedule is for a child under age 14, see instructions)",
"Subtract line 22 from line 21. If zero or less, enter -0-",
"Tentative Minimum Tax. Multiply line 23 by 7.25% (.0725)",
"Regular tax before credits from Form 540, line 31",
"Alternative Minimum Tax. Subtract line 25 from line 24..."
			};
		}
	}
