/*
 * Stores the entries of the California earned income credit form as 63 FormLine objects in one
 * array, each built from the description at the same index. Most child-related questions take
 * three consecutive slots, one per child, marked by the _1, _2 and _3 suffixes. Each initial value
 * sets the slot's type (bool, string or decimal), and the typed properties unbox that same type.
 * The class only stores values; the sums, products and thresholds that the descriptions state,
 * such as the young child credit reduction, have to be computed by whatever fills the lines.
 */
using System;

namespace west.tax.state.ca.y2021
{
    /// <summary>
    /// CaliforniaEarnedIncomeTaxCreditForm Form class
    /// </summary>
	[Serializable]
	public class Form3514 : CTaxForm
	{
		/// <summary>
		/// FormId is passed to the CTaxForm constructor and returned by Id; FormParent is empty
		/// here, so Parent returns "".
		/// </summary>
		public static readonly string FormId = "Form3514";
		public static readonly string FormType = "form";
		public static readonly string FormName = "California Earned Income Tax Credit";
		public static readonly string FormNumber = "3514";
		public static readonly string FormDescr = "";
		public static readonly string FormParent = "";
		public static readonly string CollationOrder = "40";
		/// <summary>
		/// LineCount equals the 63 entries in mLines, and the constants cover the indexes 0 to 62
		/// in array order.
		/// </summary>
		public const int LineCount = 63;
		public static readonly ushort L1 = 0;
		public static readonly ushort L2 = 1;
		public static readonly ushort L3 = 2;
		public static readonly ushort L4 = 3;
		/// <summary>
		/// Child lines use three adjacent indexes in child order, for example L7_1 = 10, L7_2 = 11,
		/// L7_3 = 12.
		/// </summary>
		public static readonly ushort L5_1 = 4;
		public static readonly ushort L5_2 = 5;
		public static readonly ushort L5_3 = 6;
		public static readonly ushort L6_1 = 7;
		public static readonly ushort L6_2 = 8;
		public static readonly ushort L6_3 = 9;
		public static readonly ushort L7_1 = 10;
		public static readonly ushort L7_2 = 11;
		public static readonly ushort L7_3 = 12;
		public static readonly ushort L8_1 = 13;
		public static readonly ushort L8_2 = 14;
		public static readonly ushort L8_3 = 15;
		public static readonly ushort L9a_1 = 16;
		public static readonly ushort L9a_2 = 17;
		public static readonly ushort L9a_3 = 18;
		public static readonly ushort L9b_1 = 19;
		public static readonly ushort L9b_2 = 20;
		public static readonly ushort L9b_3 = 21;
		public static readonly ushort L10_1 = 22;
		public static readonly ushort L10_2 = 23;
		public static readonly ushort L10_3 = 24;
		public static readonly ushort L11_1 = 25;
		public static readonly ushort L11_2 = 26;
		public static readonly ushort L11_3 = 27;
		public static readonly ushort L12a_1 = 28;
		public static readonly ushort L12a_2 = 29;
		public static readonly ushort L12a_3 = 30;
		public static readonly ushort L12b_1 = 31;
		public static readonly ushort L12b_2 = 32;
		public static readonly ushort L12b_3 = 33;
		public static readonly ushort L12c_1 = 34;
		public static readonly ushort L12c_2 = 35;
		public static readonly ushort L12c_3 = 36;
		public static readonly ushort L12d_1 = 37;
		public static readonly ushort L12d_2 = 38;
		public static readonly ushort L12d_3 = 39;
		/// <summary>
		/// From here, one index per line up to L18 = 45; indexes 46 to 50 then hold the business
		/// details, L15_c among them at 48, and L19 resumes at 51. A line number therefore does not
		/// convert to an index by any single formula, so always index through these constants.
		/// </summary>
		public static readonly ushort L13  = 40;
		public static readonly ushort L14  = 41;
		public static readonly ushort L15  = 42;
		public static readonly ushort L16  = 43;
		public static readonly ushort L17  = 44;
		public static readonly ushort L18  = 45;
		public static readonly ushort L18_a  = 46;
		public static readonly ushort L18_b  = 47;
		public static readonly ushort L15_c  = 48;
		public static readonly ushort L18_d  = 49;
		public static readonly ushort L18_e  = 50;
		public static readonly ushort L19  = 51;
		public static readonly ushort L20  = 52;
		public static readonly ushort L21  = 53;
		public static readonly ushort L22  = 54;
		public static readonly ushort L23  = 55;
		public static readonly ushort L24  = 56;
		public static readonly ushort L25  = 57;
		public static readonly ushort L26  = 58;
		public static readonly ushort L27  = 59;
		public static readonly ushort L28  = 60;
		public static readonly ushort L29  = 61;
		public static readonly ushort L30  = 62;

		public static string[] Descr = new string[] {
			"Has the IRS previously disallowed your federal Earned Income Credit (EIC)?",
			"Federal AGI (federal Form 1040 or 1040-SR, line 8b)",
			"Federal EIC (federal Form 1040 or 1040-SR, line 18a)",
			"Investment Income . See instructions for Step 2 – Investment Income",
			"First name Child 1",
			"First name Child 2",
			"First name Child 3",
			"Last name Child 1",
			"Last name Child 2",
			"Last name Child 3",
			"SSN Child 1",
			"SSN Child 2",
			"SSN Child 3",
			"Date of birth (mm/dd/yyyy) . If born after 2002 and the child is younger than you (or your spouse/RDP, if filing jointly), skip line 9a and line 9b; go to line 10 ",
			"DOB Child 2",
			"DOB Child 3",
			"Was the child under age 24 at the end of 2021, a student, and younger than you (or your spouse/RDP, if filing jointly)? If yes, go to line 10 . If no, go to line 9b . See instructions",
			"Was the... Child 2",
			"Was the... Child 3",
			"Was the child permanently and totally disabled during any part of 2021? If yes, go to line 10 . If no, stop here . The child is not a qualifying child .",
			"Was the... Child 2",
			"Was the... Child 3",
			"Child 1's relationship to you . See instructions",
			"Child 2's relationship to you . See instructions",
			"Child 3's relationship to you . See instructions",
			"Number of days child 1 lived with you in California during 2021 . Do not enter more than 365 days . See instructions",
			"Number of days child 2 lived with you in California during 2021 . Do not enter more than 365 days . See instructions",
			"Number of days child 3 lived with you in California during 2021 . Do not enter more than 365 days . See instructions",
			"Child 1's physical address during 2021 (number, street, and apt . no ./ste . no .) . See instructions",
			"Child 2's physical address during 2021 (number, street, and apt . no ./ste . no .) . See instructions",
			"Child 3's physical address during 2021 (number, street, and apt . no ./ste . no .) . See instructions",
			"Child 1's City",
			"Child 2's City",
			"Child 3's City",
			"Child 1's State",
			"Child 2's State",
			"Child 3's State",
			"Child 1's Zip Code",
			"Child 2's Zip Code",
			"Child 3's Zip Code",
			"Wages, salaries, tips, and other employee compensation, subject to California withholding . See instructions .",
			"Prison inmate wages. See instructions",
			"Pension or annuity from a nonqualified deferred compensation plan or a nongovernmental IRC Section 457 plan.",
			"Subtract line 14 and line 15 from line 13.",
			"Nontaxable combat pay. See instructions",
			"Business income or (loss). Enter amount from Worksheet 3, line 5. See instructions",
			"Business name",
			"Business address / City, state, and zip code",
			"Business license number ",
			"SEIN",
			"Business code",
			"California Earned Income. Add line 16, line 17, and line 18.",
			"California EITC. Enter amount from California Earned Income Tax Credit Worksheet, Part III, line 6. This amount should also be entered on Form 540, line 75; or Form 540 2EZ, Line 23",
			"CA Exemption Credit Percentage from Form 540NR (Long or Short), line 38",
			"Nonresident or Part-Year Resident EITC. Multiply line 20 by line 21. This amount should also be entered on Form 540NR (Long or Short), line 85 ",
			"California Earned Income. Enter the amount from form FTB 3514, line 19 ",
			"Available Young Child Tax Credit ",
			"Excess Earned Income over threshold. Subtract $25,000 from line 23",
			"Divide line 25 by 100. Enter the result as a decimal out to two decimal places, do not round",
			"Reduction amount. Multiply line 26 by $20. Enter the result as a decimal out to two decimal places, do not round.",
			"Young Child Tax Credit. ",
			"CA Exemption Credit Percentage from Form 540NR, line 38 ",
			"Nonresident or Part-Year Resident YCTC. Multiply line 29 by line 28. This amount should also be entered on Form 540NR, line 86 "
		};

		private FormLine[] mLines = {
			new FormLine("1", Descr[0], false),
			new FormLine("2", Descr[1],  Decimal.Zero),
			new FormLine("3", Descr[2],  Decimal.Zero),
			new FormLine("4", Descr[3],  Decimal.Zero),
			new FormLine("5_1", Descr[4], ""),
			new FormLine("5_2", Descr[5], ""),
			new FormLine("5_3", Descr[6], ""),
			new FormLine("6_1", Descr[7], ""),
			new FormLine("6_2", Descr[8], ""),
			new FormLine("6_3", Descr[9], ""),
			new FormLine("7_1", Descr[10], ""),
			new FormLine("7_2", Descr[11], ""),
			new FormLine("7_3", Descr[12], ""),
			new FormLine("8_1", Descr[13], ""),
			new FormLine("8_2", Descr[14], ""),
			new FormLine("8_3", Descr[15], ""),
			new FormLine("9a_1", Descr[16], false),
			new FormLine("9a_2", Descr[17], ""),
			new FormLine("9a_3", Descr[18], ""),
			new FormLine("9b_1", Descr[19], false),
			new FormLine("9b_2", Descr[20], ""),
			new FormLine("9b_3", Descr[21], ""),
			new FormLine("10_1", Descr[22], ""),
			new FormLine("10_2", Descr[23], ""),
			new FormLine("10_3", Descr[24], ""),
			new FormLine("11_1", Descr[25],  Decimal.Zero),
			new FormLine("11_2", Descr[26],  Decimal.Zero),
			new FormLine("11_3", Descr[27],  Decimal.Zero),
			new FormLine("12a_1", Descr[28],  ""),
			new FormLine("12a_2", Descr[29],  ""),
			new FormLine("12a_3", Descr[30],  ""),
			new FormLine("12b_1", Descr[31],  ""),
			new FormLine("12b_2", Descr[32],  ""),
			new FormLine("12b_3", Descr[33],  ""),
			new FormLine("12c_1", Descr[34],  ""),
			new FormLine("12c_2", Descr[35],  ""),
			new FormLine("12c_3", Descr[36],  ""),
			new FormLine("12d_1", Descr[37],  ""),
			new FormLine("12d_2", Descr[38],  ""),
			new FormLine("12d_3", Descr[39],  ""),
			new FormLine("13",  Descr[40],  Decimal.Zero),
			new FormLine("14",  Descr[41],  Decimal.Zero),
			new FormLine("15",  Descr[42],  Decimal.Zero),
			new FormLine("16",  Descr[43],  Decimal.Zero),
			new FormLine("17",  Descr[44],  Decimal.Zero),
			new FormLine("18",  Descr[45],  Decimal.Zero),
			new FormLine("18_a",  Descr[46],  ""),
			new FormLine("18_b",  Descr[47],  ""),
			new FormLine("15_c",  Descr[48],  Decimal.Zero),
			new FormLine("18_d",  Descr[49],  Decimal.Zero),
			new FormLine("18_e",  Descr[50],  Decimal.Zero),
			new FormLine("19",  Descr[51],  Decimal.Zero),
			new FormLine("20",  Descr[52],  Decimal.Zero),
			new FormLine("21",  Descr[53],  Decimal.Zero),
			new FormLine("22",  Descr[54],  Decimal.Zero),
			new FormLine("23",  Descr[55],  Decimal.Zero),
			new FormLine("24",  Descr[56],  Decimal.Zero),
			new FormLine("25",  Descr[57],  Decimal.Zero),
			new FormLine("26",  Descr[58],  Decimal.Zero),
			new FormLine("27",  Descr[59],  Decimal.Zero),
			new FormLine("28",  Descr[60],  Decimal.Zero),
			new FormLine("29",  Descr[61],  Decimal.Zero),
			new FormLine("30",  Descr[62],  Decimal.Zero),
		};

		/// <summary>
		/// Passes the form id and the tax year 2021 to CTaxForm.
		/// </summary>
		public Form3514() : base(FormId, 2021)
		{
		}

		/// <summary>
		/// Returns the backing array itself, so writes through Lines are visible through the lineN
		/// properties, and the reverse.
		/// </summary>
		public override FormLine[] Lines { get { return mLines; } }

				/// <summary>
		/// Gets the form name.
		/// </summary>
		/// <value>
		/// The form name.
		/// </value>
		public override string Name { get {return FormName; }
		}

		/// <summary>
		/// Gets the type of the form.
		/// </summary>
		/// <value>
		/// The type of the form.
		/// </value>
		public override string Type {get {return FormType;}}
		public override string Id { get {return FormId;}}
		/// <summary>
		/// Parent, Description, Number and Order are plain properties that do not override the base
		/// class, and each returns its static string.
		/// </summary>
		public string Parent {get {return FormParent;}}
		public string Description {get {return FormDescr;}}
		public string Number {get {return FormNumber;}}
		public string Order { get {return CollationOrder;}}

		//
		// TaxCaliforniaEarnedIncomeTaxCreditForm Properties
		//
		public bool line1
		{
			// Unboxes the bool that starts as false; a true here is the answer "yes" to the
			// disallowance question.
			get { return (bool) mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}
		public decimal line2
		{
			get { return (decimal) mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}
		public decimal line3
		{
			get { return (decimal) mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}
		public decimal line4
		{
			get { return (decimal) mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}
		/// <summary>
		/// The string getters return "" until set; after null is assigned they return null, because
		/// casting null to string succeeds.
		/// </summary>
		public string line5_1
		{
			get { return (string) mLines[L5_1].Value; }
			set { mLines[L5_1].Value = value; }
		}
		public string line5_2
		{
			get { return (string) mLines[L5_2].Value; }
			set { mLines[L5_2].Value = value; }
		}
		public string line5_3
		{
			get { return (string) mLines[L5_3].Value; }
			set { mLines[L5_3].Value = value; }
		}
		public string line6_1
		{
			get { return (string) mLines[L6_1].Value; }
			set { mLines[L6_1].Value = value; }
		}
		public string line6_2
		{
			get { return (string) mLines[L6_2].Value; }
			set { mLines[L6_2].Value = value; }
		}
		public string line6_3
		{
			get { return (string) mLines[L6_3].Value; }
			set { mLines[L6_3].Value = value; }
		}
		public string line7_1
		{
			get { return (string) mLines[L7_1].Value; }
			set { mLines[L7_1].Value = value; }
		}
		public string line7_2
		{
			get { return (string) mLines[L7_2].Value; }
			set { mLines[L7_2].Value = value; }
		}
		public string line7_3
		{
			get { return (string) mLines[L7_3].Value; }
			set { mLines[L7_3].Value = value; }
		}
		public string line8_1
		{
			get { return (string) mLines[L8_1].Value; }
			set { mLines[L8_1].Value = value; }
		}
		public string line8_2
		{
			get { return (string) mLines[L8_2].Value; }
			set { mLines[L8_2].Value = value; }
		}
		public string line8_3
		{
			get { return (string) mLines[L8_3].Value; }
			set { mLines[L8_3].Value = value; }
		}
		/// <summary>
		/// Only child 1's answer is a bool; children 2 and 3 take text in line9a_2 and line9a_3, so
		/// callers must write true or false here and a string there.
		/// </summary>
		public bool line9a_1
		{
			get { return (bool) mLines[L9a_1].Value; }
			set { mLines[L9a_1].Value = value; }
		}
		public string line9a_2
		{
			get { return (string) mLines[L9a_2].Value; }
			set { mLines[L9a_2].Value = value; }
		}
		public string line9a_3
		{
			get { return (string) mLines[L9a_3].Value; }
			set { mLines[L9a_3].Value = value; }
		}
		public bool line9b_1
		{
			get { return (bool) mLines[L9b_1].Value; }
			set { mLines[L9b_1].Value = value; }
		}
		public string line9b_2
		{
			get { return (string) mLines[L9b_2].Value; }
			set { mLines[L9b_2].Value = value; }
		}
		public string line9b_3
		{
			get { return (string) mLines[L9b_3].Value; }
			set { mLines[L9b_3].Value = value; }
		}
		public string line10_1
		{
			get { return (string) mLines[L10_1].Value; }
			set { mLines[L10_1].Value = value; }
		}
		public string line10_2
		{
			get { return (string) mLines[L10_2].Value; }
			set { mLines[L10_2].Value = value; }
		}
		public string line10_3
		{
			get { return (string) mLines[L10_3].Value; }
			set { mLines[L10_3].Value = value; }
		}
		/// <summary>
		/// The day counts are decimals that start at zero. The description caps them at 365, but
		/// the setter stores any value, so a count of 400 stays as 400.
		/// </summary>
		public decimal line11_1
		{
			get { return (decimal) mLines[L11_1].Value; }
			set { mLines[L11_1].Value = value; }
		}
		public decimal line11_2
		{
			get { return (decimal) mLines[L11_2].Value; }
			set { mLines[L11_2].Value = value; }
		}
		public decimal line11_3
		{
			get { return (decimal) mLines[L11_3].Value; }
			set { mLines[L11_3].Value = value; }
		}
		public string line12a_1
		{
			get { return (string) mLines[L12a_1].Value; }
			set { mLines[L12a_1].Value = value; }
		}
		public string line12a_2
		{
			get { return (string) mLines[L12a_2].Value; }
			set { mLines[L12a_2].Value = value; }
		}
		public string line12a_3
		{
			get { return (string) mLines[L12a_3].Value; }
			set { mLines[L12a_3].Value = value; }
		}
		public string line12b_1
		{
			get { return (string) mLines[L12b_1].Value; }
			set { mLines[L12b_1].Value = value; }
		}
		public string line12b_2
		{
			get { return (string) mLines[L12b_2].Value; }
			set { mLines[L12b_2].Value = value; }
		}
		public string line12b_3
		{
			get { return (string) mLines[L12b_3].Value; }
			set { mLines[L12b_3].Value = value; }
		}
		public string line12c_1
		{
			get { return (string) mLines[L12c_1].Value; }
			set { mLines[L12c_1].Value = value; }
		}
		public string line12c_2
		{
			get { return (string) mLines[L12c_2].Value; }
			set { mLines[L12c_2].Value = value; }
		}
		public string line12c_3
		{
			get { return (string) mLines[L12c_3].Value; }
			set { mLines[L12c_3].Value = value; }
		}
		public string line12d_1
		{
			get { return (string) mLines[L12d_1].Value; }
			set { mLines[L12d_1].Value = value; }
		}
		public string line12d_2
		{
			get { return (string) mLines[L12d_2].Value; }
			set { mLines[L12d_2].Value = value; }
		}
		public string line12d_3
		{
			get { return (string) mLines[L12d_3].Value; }
			set { mLines[L12d_3].Value = value; }
		}
		public decimal line13
		{
			get { return (decimal) mLines[L13].Value; }
			set { mLines[L13].Value = value; }
		}
		public decimal line14
		{
			get { return (decimal) mLines[L14].Value; }
			set { mLines[L14].Value = value; }
		}
		public decimal line15
		{
			get { return (decimal) mLines[L15].Value; }
			set { mLines[L15].Value = value; }
		}
		public decimal line16
		{
			get { return (decimal) mLines[L16].Value; }
			set { mLines[L16].Value = value; }
		}
		public decimal line17
		{
			get { return (decimal) mLines[L17].Value; }
			set { mLines[L17].Value = value; }
		}
		public decimal line18
		{
			get { return (decimal) mLines[L18].Value; }
			set { mLines[L18].Value = value; }
		}
		/// <summary>
		/// The business name and address are strings and start as "".
		/// </summary>
		public string line18_a
		{
			get { return (string) mLines[L18_a].Value; }
			set { mLines[L18_a].Value = value; }
		}
		public string line18_b
		{
			get { return (string) mLines[L18_b].Value; }
			set { mLines[L18_b].Value = value; }
		}
		/// <summary>
		/// Reads index 48, which sits between line18_b and line18_d among the business entries, not
		/// next to line15 at 42.
		/// </summary>
		public decimal line15_c
		{
			get { return (decimal) mLines[L15_c].Value; }
			set { mLines[L15_c].Value = value; }
		}
		/// <summary>
		/// SEIN and the business code are decimal slots starting at zero, so a getter returns 0
		/// until they are set.
		/// </summary>
		public decimal line18_d
		{
			get { return (decimal) mLines[L18_d].Value; }
			set { mLines[L18_d].Value = value; }
		}
		public decimal line18_e
		{
			get { return (decimal) mLines[L18_e].Value; }
			set { mLines[L18_e].Value = value; }
		}
		public decimal line19
		{
			get { return (decimal) mLines[L19].Value; }
			set { mLines[L19].Value = value; }
		}
		public decimal line20
		{
			get { return (decimal) mLines[L20].Value; }
			set { mLines[L20].Value = value; }
		}
		public decimal line21
		{
			get { return (decimal) mLines[L21].Value; }
			set { mLines[L21].Value = value; }
		}
		public decimal line22
		{
			get { return (decimal) mLines[L22].Value; }
			set { mLines[L22].Value = value; }
		}
		public decimal line23
		{
			get { return (decimal) mLines[L23].Value; }
			set { mLines[L23].Value = value; }
		}
		public decimal line24
		{
			get { return (decimal) mLines[L24].Value; }
			set { mLines[L24].Value = value; }
		}
		public decimal line25
		{
			get { return (decimal) mLines[L25].Value; }
			set { mLines[L25].Value = value; }
		}
		public decimal line26
		{
			get { return (decimal) mLines[L26].Value; }
			set { mLines[L26].Value = value; }
		}
		public decimal line27
		{
			get { return (decimal) mLines[L27].Value; }
			set { mLines[L27].Value = value; }
		}
		public decimal line28
		{
			get { return (decimal) mLines[L28].Value; }
			set { mLines[L28].Value = value; }
		}
		public decimal line29
		{
			get { return (decimal) mLines[L29].Value; }
			set { mLines[L29].Value = value; }
		}
		/// <summary>
		/// line30 uses the last index, 62. A new line needs a constant, a Descr entry and a
		/// FormLine at the same position, a higher LineCount and a property, all kept in step.
		/// </summary>
		public decimal line30
		{
			get { return (decimal) mLines[L30].Value; }
			set { mLines[L30].Value = value; }
		}
	}
}
