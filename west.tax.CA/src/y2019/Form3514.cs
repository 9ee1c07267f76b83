using west.tax;
using System;

namespace west.tax.state.ca.y2019
{
	/// <summary>
	/// This class holds form 3514 as a fixed, indexed list of typed lines. It is marked
	/// Serializable so that a return's values can be saved and restored with the form.
	/// </summary>
	[Serializable]
	public class Form3514 : CTaxForm
	{
		/// <summary>
		/// The id passed to the base class and the year must match FormId and the 2019 tax year
		/// this form belongs to.
		/// </summary>
		public Form3514() : base("Form3514",2019){}
		
		public static readonly string FormId = "Form3514";
		public static readonly string FormType = "form";
		public static readonly string FormName = "California Earned Income Tax Credit";
		public static readonly string FormNumber = "3514";
		public static readonly string FormDescr = "";
		public static readonly string FormParent = "";
		/// <summary>
		/// The collation order is kept as a string, so any comparison that uses it is textual,
		/// where "40" sorts before "5".
		/// </summary>
		public static readonly string CollationOrder = "40";

		/// <summary>
		/// Index constants are positions into mLines, numbered from 0 without gaps. The suffix _1,
		/// _2 or _3 selects the child, one to three, for the per-child lines 5 through 12.
		/// </summary>
		public static readonly ushort L1 = 0;	// Has the IRS previously disallowed your federal Earned Income Credit (EIC)?
		public static readonly ushort L2 = 1;	// Federal AGI (federal Form 1040 or 1040-SR, line 8b)
		public static readonly ushort L3 = 2;	// Federal EIC (federal Form 1040 or 1040-SR, line 18a)
		public static readonly ushort L4 = 3;	// Investment Income . See instructions for Step 2 – Investment Income
		public static readonly ushort L5_1 = 4;	// First name Child 1
		public static readonly ushort L5_2 = 5;	// First name Child 2
		public static readonly ushort L5_3 = 6;	// First name Child 3
		public static readonly ushort L6_1 = 7;	// Last name Child 1
		public static readonly ushort L6_2 = 8;	// Last name Child 2
		public static readonly ushort L6_3 = 9;	// Last name Child 3
		public static readonly ushort L7_1 = 10;	// SSN Child 1
		public static readonly ushort L7_2 = 11;	// SSN Child 2
		public static readonly ushort L7_3 = 12;	// SSN Child 3
		/// <summary>
		/// Dates of birth are held as free text in mm/dd/yyyy form, so nothing here parses or
		/// checks them.
		/// </summary>
		public static readonly ushort L8_1 = 13;	// Date of birth (mm/dd/yyyy) . If born after 2000 and the child is younger than you (or your spouse/RDP, if filing jointly), skip line 9a and line 9b; go to line 10 
		public static readonly ushort L8_2 = 14;	// DOB Child 2
		public static readonly ushort L8_3 = 15;	// DOB Child 3
		public static readonly ushort L9a_1 = 16;	// Was the child under age 24 at the end of 2019, a student, and younger than you (or your spouse/RDP, if filing jointly)? If yes, go to line 10 . If no, go to line 9b . See instructions
		public static readonly ushort L9a_2 = 17;	// Was the... Child 2
		public static readonly ushort L9a_3 = 18;	// Was the... Child 3
		public static readonly ushort L9b_1 = 19;	// Was the child permanently and totally disabled during any part of 2019? If yes, go to line 10 . If no, stop here . The child is not a qualifying child .
		public static readonly ushort L9b_2 = 20;	// Was the... Child 2
		public static readonly ushort L9b_3 = 21;	// Was the... Child 3
		public static readonly ushort L10_1 = 22;	// Child 1's relationship to you . See instructions
		public static readonly ushort L10_2 = 23;	// Child 2's relationship to you . See instructions
		public static readonly ushort L10_3 = 24;	// Child 3's relationship to you . See instructions
		/// <summary>
		/// Days are held as decimal values, and the form caps each child's days at 365.
		/// </summary>
		public static readonly ushort L11_1 = 25;	// Number of days child 1 lived with you in California during 2019 . Do not enter more than 365 days . See instructions
		public static readonly ushort L11_2 = 26;	// Number of days child 2 lived with you in California during 2019 . Do not enter more than 365 days . See instructions
		public static readonly ushort L11_3 = 27;	// Number of days child 3 lived with you in California during 2019 . Do not enter more than 365 days . See instructions
		public static readonly ushort L12a_1 = 28;	// Child 1's physical address during 2019 (number, street, and apt . no ./ste . no .) . See instructions
		public static readonly ushort L12a_2 = 29;	// Child 2's physical address during 2019 (number, street, and apt . no ./ste . no .) . See instructions
		public static readonly ushort L12a_3 = 30;	// Child 3's physical address during 2019 (number, street, and apt . no ./ste . no .) . See instructions
		public static readonly ushort L12b_1 = 31;	// Child 1's City
		public static readonly ushort L12b_2 = 32;	// Child 2's City
		public static readonly ushort L12b_3 = 33;	// Child 3's City
		public static readonly ushort L12c_1 = 34;	// Child 1's State
		public static readonly ushort L12c_2 = 35;	// Child 2's State
		public static readonly ushort L12c_3 = 36;	// Child 3's State
		public static readonly ushort L12d_1 = 37;	// Child 1's Zip Code
		public static readonly ushort L12d_2 = 38;	// Child 2's Zip Code
		public static readonly ushort L12d_3 = 39;	// Child 3's Zip Code
		public static readonly ushort L13 = 40;	// Wages, salaries, tips, and other employee compensation, subject to California withholding . See instructions .
		public static readonly ushort L14 = 41;	// Prison inmate wages. See instructions
		public static readonly ushort L15 = 42;	// Pension or annuity from a nonqualified deferred compensation plan or a nongovernmental IRC Section 457 plan.
		/// <summary>
		/// Line 16 is line 13 minus lines 14 and 15. For example, $30,000 − $1,000 − $2,000 =
		/// $27,000.
		/// </summary>
		public static readonly ushort L16 = 43;	// Subtract line 14 and line 15 from line 13.
		public static readonly ushort L17 = 44;	// Nontaxable combat pay. See instructions
		public static readonly ushort L18 = 45;	// Business income or (loss). Enter amount from Worksheet 3, line 5. See instructions
		public static readonly ushort L18_a = 46;	// Business name
		public static readonly ushort L18_b = 47;	// Business address / City, state, and zip code
		public static readonly ushort L15_c = 48;	// Business license number 
		public static readonly ushort L18_d = 49;	// SEIN
		public static readonly ushort L18_e = 50;	// Business code
		/// <summary>
		/// Line 19 adds lines 16, 17 and 18. A business loss on line 18 is negative and lowers the
		/// total.
		/// </summary>
		public static readonly ushort L19 = 51;	// California Earned Income. Add line 16, line 17, and line 18.
		public static readonly ushort L20 = 52;	// California EITC. Enter amount from California Earned Income Tax Credit Worksheet, Part III, line 6. This amount should also be entered on Form 540, line 75; or Form 540 2EZ, Line 23
		public static readonly ushort L21 = 53;	// CA Exemption Credit Percentage from Form 540NR (Long or Short), line 38
		/// <summary>
		/// Line 22 is line 20 multiplied by the percentage on line 21. For example, an EITC of $500
		/// at 0.6000 gives $300.
		/// </summary>
		public static readonly ushort L22 = 54;	// Nonresident or Part-Year Resident EITC. Multiply line 20 by line 21. This amount should also be entered on Form 540NR (Long or Short), line 85 
		/// <summary>
		/// Line 23 takes its value from line 19 of this same form, so the young-child part starts
		/// from the earned income worked out above.
		/// </summary>
		public static readonly ushort L23 = 55;	// California Earned Income. Enter the amount from form FTB 3514, line 19 
		public static readonly ushort L24 = 56;	// Available Young Child Tax Credit 
		/// <summary>
		/// Lines 25 to 27 reduce the young-child credit by $20 for each full $100 of earned income
		/// over $25,000. For example, with line 23 at $27,000: line 25 is $2,000, line 26 is 20.00,
		/// and line 27 is 20.00 × $20 = $400.00.
		/// </summary>
		public static readonly ushort L25 = 57;	// Excess Earned Income over threshold. Subtract $25,000 from line 23
		/// <summary>
		/// The form says to truncate to two decimal places, not round. For example, $2,050.99 / 100
		/// gives 20.5099, which is entered as 20.50, not 20.51.
		/// </summary>
		public static readonly ushort L26 = 58;	// Divide line 25 by 100. Enter the result as a decimal out to two decimal places, do not round
		public static readonly ushort L27 = 59;	// Reduction amount. Multiply line 26 by $20. Enter the result as a decimal out to two decimal places, do not round.
		public static readonly ushort L28 = 60;	// Young Child Tax Credit. 
		public static readonly ushort L29 = 61;	// CA Exemption Credit Percentage from Form 540NR, line 38 
		/// <summary>
		/// Line 30 works the same way as line 22 but applies to the young-child credit on line 28.
		/// </summary>
		public static readonly ushort L30 = 62;	// Nonresident or Part-Year Resident YCTC. Multiply line 29 by line 28. This amount should also be entered on Form 540NR, line 86 

		/// <summary>
		/// LineCount must equal the length of mLines and Descr, 63 here. Every index from L1
		/// through L30 must be below it, so adding or removing a line means changing all three
		/// together.
		/// </summary>
		public const int LineCount = 63;
		/// <summary>
		/// Each entry's position must equal the index constant of the same line, because the
		/// accessors read mLines[Lx] by position and not by label. Inserting an entry in the middle
		/// shifts every later accessor onto the wrong line.
		/// </summary>
		FormLine[] mLines = new FormLine[]{
			new FormLine("1",Descr[0],false),
			new FormLine("2",Descr[1],Decimal.Zero),
			new FormLine("3",Descr[2],Decimal.Zero),
			new FormLine("4",Descr[3],Decimal.Zero),
			new FormLine("5_1",Descr[4],""),
			new FormLine("5_2",Descr[5],""),
			new FormLine("5_3",Descr[6],""),
			new FormLine("6_1",Descr[7],""),
			new FormLine("6_2",Descr[8],""),
			new FormLine("6_3",Descr[9],""),
			new FormLine("7_1",Descr[10],""),
			new FormLine("7_2",Descr[11],""),
			new FormLine("7_3",Descr[12],""),
			new FormLine("8_1",Descr[13],""),
			new FormLine("8_2",Descr[14],""),
			new FormLine("8_3",Descr[15],""),
			new FormLine("9a_1",Descr[16],false),
			new FormLine("9a_2",Descr[17],""),
			new FormLine("9a_3",Descr[18],""),
			new FormLine("9b_1",Descr[19],false),
			new FormLine("9b_2",Descr[20],""),
			new FormLine("9b_3",Descr[21],""),
			new FormLine("10_1",Descr[22],""),
			new FormLine("10_2",Descr[23],""),
			new FormLine("10_3",Descr[24],""),
			new FormLine("11_1",Descr[25],Decimal.Zero),
			new FormLine("11_2",Descr[26],Decimal.Zero),
			new FormLine("11_3",Descr[27],Decimal.Zero),
			new FormLine("12a_1",Descr[28],""),
			new FormLine("12a_2",Descr[29],""),
			new FormLine("12a_3",Descr[30],""),
			new FormLine("12b_1",Descr[31],""),
			new FormLine("12b_2",Descr[32],""),
			new FormLine("12b_3",Descr[33],""),
			new FormLine("12c_1",Descr[34],""),
			new FormLine("12c_2",Descr[35],""),
			new FormLine("12c_3",Descr[36],""),
			new FormLine("12d_1",Descr[37],""),
			new FormLine("12d_2",Descr[38],""),
			new FormLine("12d_3",Descr[39],""),
			new FormLine("13",Descr[40],Decimal.Zero),
			new FormLine("14",Descr[41],Decimal.Zero),
			new FormLine("15",Descr[42],Decimal.Zero),
			new FormLine("16",Descr[43],Decimal.Zero),
			new FormLine("17",Descr[44],Decimal.Zero),
			new FormLine("18",Descr[45],Decimal.Zero),
			new FormLine("18_a",Descr[46],""),
			new FormLine("18_b",Descr[47],""),
			new FormLine("15_c",Descr[48],Decimal.Zero),
			new FormLine("18_d",Descr[49],Decimal.Zero),
			new FormLine("18_e",Descr[50],Decimal.Zero),
			new FormLine("19",Descr[51],Decimal.Zero),
			new FormLine("20",Descr[52],Decimal.Zero),
			new FormLine("21",Descr[53],Decimal.Zero),
			new FormLine("22",Descr[54],Decimal.Zero),
			new FormLine("23",Descr[55],Decimal.Zero),
			new FormLine("24",Descr[56],Decimal.Zero),
			new FormLine("25",Descr[57],Decimal.Zero),
			new FormLine("26",Descr[58],Decimal.Zero),
			new FormLine("27",Descr[59],Decimal.Zero),
			new FormLine("28",Descr[60],Decimal.Zero),
			new FormLine("29",Descr[61],Decimal.Zero),
			new FormLine("30",Descr[62],Decimal.Zero),
		};

		/// <summary>
		/// The descriptions are listed in the same order as the index constants. Descr[i] describes
		/// the line at index i, and the comment beside each constant repeats the same text, so an
		/// edit to one should be copied to the other.
		/// </summary>
		public static string[] Descr = new string[]{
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
			 "Date of birth (mm/dd/yyyy) . If born after 2000 and the child is younger than you (or your spouse/RDP, if filing jointly), skip line 9a and line 9b; go to line 10 ",
			 "DOB Child 2",
			 "DOB Child 3",
			 "Was the child under age 24 at the end of 2019, a student, and younger than you (or your spouse/RDP, if filing jointly)? If yes, go to line 10 . If no, go to line 9b . See instructions",
			 "Was the... Child 2",
			 "Was the... Child 3",
			 "Was the child permanently and totally disabled during any part of 2019? If yes, go to line 10 . If no, stop here . The child is not a qualifying child .",
			 "Was the... Child 2",
			 "Was the... Child 3",
			 "Child 1's relationship to you . See instructions",
			 "Child 2's relationship to you . See instructions",
			 "Child 3's relationship to you . See instructions",
			 "Number of days child 1 lived with you in California during 2019 . Do not enter more than 365 days . See instructions",
			 "Number of days child 2 lived with you in California during 2019 . Do not enter more than 365 days . See instructions",
			 "Number of days child 3 lived with you in California during 2019 . Do not enter more than 365 days . See instructions",
			 "Child 1's physical address during 2019 (number, street, and apt . no ./ste . no .) . See instructions",
			 "Child 2's physical address during 2019 (number, street, and apt . no ./ste . no .) . See instructions",
			 "Child 3's physical address during 2019 (number, street, and apt . no ./ste . no .) . See instructions",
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
			 "Nonresident or Part-Year Resident YCTC. Multiply line 29 by line 28. This amount should also be entered on Form 540NR, line 86 ",
		};

		/// <summary>
		/// This returns the live array, not a copy, so writes made through Lines are seen by the
		/// typed accessors.
		/// </summary>
		public override FormLine[] Lines { get { return mLines; } }

		public override string Name{
			get{ return FormName; }
		}

		public override string Type{
			get{ return FormType; }
		}

		public override string Id{
			get{ return FormId; }
		}

		public string Parent{
			get{ return FormParent; }
		}

		public string Description{
			get{ return FormDescr; }
		}

		public string Number{
			get{ return FormNumber; }
		}

		public string Order{
			get{ return CollationOrder; }
		}

		/// <summary>
		/// Each accessor reads or writes one slot of mLines through its index constant. The getter
		/// unboxes with a cast, so its type must match the value actually stored in that slot.
		/// </summary>
		public bool line1{
			get{ return(bool)mLines[L1].Value; }
			set{ mLines[L1].Value=value; }
		}

		public decimal line2{
			get{ return(decimal)mLines[L2].Value; }
			set{ mLines[L2].Value=value; }
		}

		public decimal line3{
			get{ return(decimal)mLines[L3].Value; }
			set{ mLines[L3].Value=value; }
		}

		public decimal line4{
			get{ return(decimal)mLines[L4].Value; }
			set{ mLines[L4].Value=value; }
		}

		public string line5_1{
			get{ return(string)mLines[L5_1].Value; }
			set{ mLines[L5_1].Value=value; }
		}

		public string line5_2{
			get{ return(string)mLines[L5_2].Value; }
			set{ mLines[L5_2].Value=value; }
		}

		public string line5_3{
			get{ return(string)mLines[L5_3].Value; }
			set{ mLines[L5_3].Value=value; }
		}

		public string line6_1{
			get{ return(string)mLines[L6_1].Value; }
			set{ mLines[L6_1].Value=value; }
		}

		public string line6_2{
			get{ return(string)mLines[L6_2].Value; }
			set{ mLines[L6_2].Value=value; }
		}

		public string line6_3{
			get{ return(string)mLines[L6_3].Value; }
			set{ mLines[L6_3].Value=value; }
		}

		public string line7_1{
			get{ return(string)mLines[L7_1].Value; }
			set{ mLines[L7_1].Value=value; }
		}

		public string line7_2{
			get{ return(string)mLines[L7_2].Value; }
			set{ mLines[L7_2].Value=value; }
		}

		public string line7_3{
			get{ return(string)mLines[L7_3].Value; }
			set{ mLines[L7_3].Value=value; }
		}

		public string line8_1{
			get{ return(string)mLines[L8_1].Value; }
			set{ mLines[L8_1].Value=value; }
		}

		public string line8_2{
			get{ return(string)mLines[L8_2].Value; }
			set{ mLines[L8_2].Value=value; }
		}

		public string line8_3{
			get{ return(string)mLines[L8_3].Value; }
			set{ mLines[L8_3].Value=value; }
		}

		public bool line9a_1{
			get{ return(bool)mLines[L9a_1].Value; }
			set{ mLines[L9a_1].Value=value; }
		}

		public string line9a_2{
			get{ return(string)mLines[L9a_2].Value; }
			set{ mLines[L9a_2].Value=value; }
		}

		public string line9a_3{
			get{ return(string)mLines[L9a_3].Value; }
			set{ mLines[L9a_3].Value=value; }
		}

		public bool line9b_1{
			get{ return(bool)mLines[L9b_1].Value; }
			set{ mLines[L9b_1].Value=value; }
		}

		public string line9b_2{
			get{ return(string)mLines[L9b_2].Value; }
			set{ mLines[L9b_2].Value=value; }
		}

		public string line9b_3{
			get{ return(string)mLines[L9b_3].Value; }
			set{ mLines[L9b_3].Value=value; }
		}

		public string line10_1{
			get{ return(string)mLines[L10_1].Value; }
			set{ mLines[L10_1].Value=value; }
		}

		public string line10_2{
			get{ return(string)mLines[L10_2].Value; }
			set{ mLines[L10_2].Value=value; }
		}

		public string line10_3{
			get{ return(string)mLines[L10_3].Value; }
			set{ mLines[L10_3].Value=value; }
		}

		public decimal line11_1{
			get{ return(decimal)mLines[L11_1].Value; }
			set{ mLines[L11_1].Value=value; }
		}

		public decimal line11_2{
			get{ return(decimal)mLines[L11_2].Value; }
			set{ mLines[L11_2].Value=value; }
		}

		public decimal line11_3{
			get{ return(decimal)mLines[L11_3].Value; }
			set{ mLines[L11_3].Value=value; }
		}

		public string line12a_1{
			get{ return(string)mLines[L12a_1].Value; }
			set{ mLines[L12a_1].Value=value; }
		}

		public string line12a_2{
			get{ return(string)mLines[L12a_2].Value; }
			set{ mLines[L12a_2].Value=value; }
		}

		public string line12a_3{
			get{ return(string)mLines[L12a_3].Value; }
			set{ mLines[L12a_3].Value=value; }
		}

		public string line12b_1{
			get{ return(string)mLines[L12b_1].Value; }
			set{ mLines[L12b_1].Value=value; }
		}

		public string line12b_2{
			get{ return(string)mLines[L12b_2].Value; }
			set{ mLines[L12b_2].Value=value; }
		}

		public string line12b_3{
			get{ return(string)mLines[L12b_3].Value; }
			set{ mLines[L12b_3].Value=value; }
		}

		public string line12c_1{
			get{ return(string)mLines[L12c_1].Value; }
			set{ mLines[L12c_1].Value=value; }
		}

		public string line12c_2{
			get{ return(string)mLines[L12c_2].Value; }
			set{ mLines[L12c_2].Value=value; }
		}

		public string line12c_3{
			get{ return(string)mLines[L12c_3].Value; }
			set{ mLines[L12c_3].Value=value; }
		}

		public string line12d_1{
			get{ return(string)mLines[L12d_1].Value; }
			set{ mLines[L12d_1].Value=value; }
		}

		public string line12d_2{
			get{ return(string)mLines[L12d_2].Value; }
			set{ mLines[L12d_2].Value=value; }
		}

		public string line12d_3{
			get{ return(string)mLines[L12d_3].Value; }
			set{ mLines[L12d_3].Value=value; }
		}

		public decimal line13{
			get{ return(decimal)mLines[L13].Value; }
			set{ mLines[L13].Value=value; }
		}

		public decimal line14{
			get{ return(decimal)mLines[L14].Value; }
			set{ mLines[L14].Value=value; }
		}

		public decimal line15{
			get{ return(decimal)mLines[L15].Value; }
			set{ mLines[L15].Value=value; }
		}

		public decimal line16{
			get{ return(decimal)mLines[L16].Value; }
			set{ mLines[L16].Value=value; }
		}

		public decimal line17{
			get{ return(decimal)mLines[L17].Value; }
			set{ mLines[L17].Value=value; }
		}

		public decimal line18{
			get{ return(decimal)mLines[L18].Value; }
			set{ mLines[L18].Value=value; }
		}

		public string line18_a{
			get{ return(string)mLines[L18_a].Value; }
			set{ mLines[L18_a].Value=value; }
		}

		public string line18_b{
			get{ return(string)mLines[L18_b].Value; }
			set{ mLines[L18_b].Value=value; }
		}

		public decimal line15_c{
			get{ return(decimal)mLines[L15_c].Value; }
			set{ mLines[L15_c].Value=value; }
		}

		public decimal line18_d{
			get{ return(decimal)mLines[L18_d].Value; }
			set{ mLines[L18_d].Value=value; }
		}

		public decimal line18_e{
			get{ return(decimal)mLines[L18_e].Value; }
			set{ mLines[L18_e].Value=value; }
		}

		public decimal line19{
			get{ return(decimal)mLines[L19].Value; }
			set{ mLines[L19].Value=value; }
		}

		public decimal line20{
			get{ return(decimal)mLines[L20].Value; }
			set{ mLines[L20].Value=value; }
		}

		public decimal line21{
			get{ return(decimal)mLines[L21].Value; }
			set{ mLines[L21].Value=value; }
		}

		public decimal line22{
			get{ return(decimal)mLines[L22].Value; }
			set{ mLines[L22].Value=value; }
		}

		public decimal line23{
			get{ return(decimal)mLines[L23].Value; }
			set{ mLines[L23].Value=value; }
		}

		public decimal line24{
			get{ return(decimal)mLines[L24].Value; }
			set{ mLines[L24].Value=value; }
		}

		public decimal line25{
			get{ return(decimal)mLines[L25].Value; }
			set{ mLines[L25].Value=value; }
		}

		public decimal line26{
			get{ return(decimal)mLines[L26].Value; }
			set{ mLines[L26].Value=value; }
		}

		public decimal line27{
			get{ return(decimal)mLines[L27].Value; }
			set{ mLines[L27].Value=value; }
		}

		public decimal line28{
			get{ return(decimal)mLines[L28].Value; }
			set{ mLines[L28].Value=value; }
		}

		public decimal line29{
			get{ return(decimal)mLines[L29].Value; }
			set{ mLines[L29].Value=value; }
		}

		public decimal line30{
			get{ return(decimal)mLines[L30].Value; }
			set{ mLines[L30].Value=value; }
		}
	}
}
