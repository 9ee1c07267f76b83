using System;
using west.tax;
using west.support.state.ca;

namespace west.tax.state.ca.y2009 {
	[Serializable]
	public class Form540 : CTaxForm {
		/// <summary>
		/// Must equal the length of mLines and Descr: 75 entries, because the printed form skips
		/// numbers (20–30, 36–39, 49–60, and so on).
		/// </summary>
		public const int LineCount=75;

		#region FORM DEFINITION
		public static readonly string FormName = "Form 540";
		public static readonly string FormType = "form";
		public static readonly string FormDescr = "";

		/// <summary>
		/// These constants are array positions, not form line numbers. They match the line number
		/// only up to L5. L5A takes position 5, so L6 through L19 sit at their own number, and from
		/// L31 on the gap widens: L31 is 20 and L117 is 74. Always index with the constant, never
		/// with the printed number.
		/// </summary>
		public static readonly UInt16 L1 = 0;
		public static readonly UInt16 L2 = 1;
		public static readonly UInt16 L3 = 2;
		public static readonly UInt16 L4 = 3;
		public static readonly UInt16 L5 = 4;
		/// <summary>
		/// Line 5a has no number of its own, so it takes the slot after L5 and everything after it
		/// shifts by one.
		/// </summary>
		public static readonly UInt16 L5A = 5;
		public static readonly UInt16 L6 = 6;
		public static readonly UInt16 L7 = 7;
		public static readonly UInt16 L8 = 8;
		public static readonly UInt16 L9 = 9;
		public static readonly UInt16 L10 = 10;
		public static readonly UInt16 L11 = 11;
		public static readonly UInt16 L12 = 12;
		public static readonly UInt16 L13 = 13;
		public static readonly UInt16 L14 = 14;
		public static readonly UInt16 L15 = 15;
		public static readonly UInt16 L16 = 16;
		public static readonly UInt16 L17 = 17;
		public static readonly UInt16 L18 = 18;
		public static readonly UInt16 L19 = 19;
		/// <summary>
		/// The form jumps from line 19 to line 31, so the positions stay consecutive while the
		/// names leap: L19 is 19, L31 is 20.
		/// </summary>
		public static readonly UInt16 L31 = 20;
		public static readonly UInt16 L32 = 21;
		public static readonly UInt16 L33 = 22;
		public static readonly UInt16 L34 = 23;
		public static readonly UInt16 L35 = 24;
		public static readonly UInt16 L40 = 25;
		public static readonly UInt16 L41 = 26;
		public static readonly UInt16 L42 = 27;
		public static readonly UInt16 L43 = 28;
		public static readonly UInt16 L44 = 29;
		public static readonly UInt16 L45 = 30;
		public static readonly UInt16 L46 = 31;
		public static readonly UInt16 L47 = 32;
		public static readonly UInt16 L48 = 33;
		public static readonly UInt16 L61 = 34;
		public static readonly UInt16 L62 = 35;
		public static readonly UInt16 L63 = 36;
		public static readonly UInt16 L64 = 37;
		public static readonly UInt16 L71 = 38;
		public static readonly UInt16 L72 = 39;
		public static readonly UInt16 L73 = 40;
		public static readonly UInt16 L74 = 41;
		public static readonly UInt16 L75 = 42;
		public static readonly UInt16 L76 = 43;
		public static readonly UInt16 L77 = 44;
		public static readonly UInt16 L78 = 45;
		public static readonly UInt16 L79 = 46;
		public static readonly UInt16 L91 = 47;
		public static readonly UInt16 L92 = 48;
		public static readonly UInt16 L93 = 49;
		public static readonly UInt16 L94 = 50;
		public static readonly UInt16 L95 = 51;
		/// <summary>
		/// The voluntary contribution codes 400–414 sit here, before L110–L117, because that is
		/// their order on the printed form, not their numeric order. Sorting by name would break
		/// every index from here on.
		/// </summary>
		public static readonly UInt16 L400 = 52;
		public static readonly UInt16 L401 = 53;
		public static readonly UInt16 L402 = 54;
		public static readonly UInt16 L403 = 55;
		public static readonly UInt16 L404 = 56;
		public static readonly UInt16 L405 = 57;
		public static readonly UInt16 L406 = 58;
		public static readonly UInt16 L407 = 59;
		public static readonly UInt16 L408 = 60;
		public static readonly UInt16 L409 = 61;
		public static readonly UInt16 L410 = 62;
		public static readonly UInt16 L411 = 63;
		public static readonly UInt16 L412 = 64;
		public static readonly UInt16 L413 = 65;
		public static readonly UInt16 L414 = 66;
		/// <summary>
		/// L110 through L117 follow the contribution codes at positions 67–74. The last one, 74, is
		/// LineCount minus one.
		/// </summary>
		public static readonly UInt16 L110 = 67;
		public static readonly UInt16 L111 = 68;
		public static readonly UInt16 L112 = 69;
		public static readonly UInt16 L113 = 70;
		public static readonly UInt16 L114 = 71;
		public static readonly UInt16 L115 = 72;
		public static readonly UInt16 L116 = 73;
		public static readonly UInt16 L117 = 74;
		#endregion

		/// <summary>
		/// The initial value fixes the type each accessor casts to. Lines 1–6 and 5A start as false
		/// and are read as Boolean. Lines 75 and 76 start as the integer 0 and are read as int. All
		/// others start as decimal. Changing a starting value's type, or storing another type
		/// through Lines, makes the matching accessor throw on read.
		/// </summary>
		private FormLine[] mLines = new FormLine[] {
			new FormLine( "1", Descr[L1], false ) ,  // 1  Single (s)
			new FormLine( "2", Descr[L2], false ) ,  // 2  Married/RDP filing jointly. (See page 4) (mfj)
			new FormLine( "3", Descr[L3], false ) ,  // 3  Married/RDP filing separately. Enter spouse's/RDP's SSN or ITIN above and full name here________________________ (mfs)
			new FormLine( "4", Descr[L4], false ) ,  // 4  Head of household (with qualifying person). (See page 4) (hh)
			new FormLine( "5", Descr[L5], false ) ,  // 5  Qualifying widow(er) with dependent child. Enter year spouse/RDP died _____ (qwdc)
			new FormLine( "5A", Descr[L5A], false ) ,  // 5a If your California filing status is different from your federal filing status, fill in the circle here (fschg)
			new FormLine( "6", Descr[L6], false ) ,  // 6  If someone can claim you (or your spouse/RDP) as a dependent, fill in the circle here (see page 7) (dg)
			new FormLine( "7", Descr[L7], (decimal) 0.00 ) ,  // 7  Personal: If you filled in 1, 3, or 4 above, enter 1 in the box. If you filled in 2 or 5, enter 2...
			new FormLine( "8", Descr[L8], (decimal) 0.00 ) ,  // 8  Blind: If you (or your spouse/RDP) are visually impaired, enter 1; if both are visually impaired, enter 2
			new FormLine( "9", Descr[L9], (decimal) 0.00 ) ,  // 9  Senior: If you (or your spouse/RDP) are 65 or older, enter 1; if both are 65 or older, enter 2
			new FormLine( "10", Descr[L10], (decimal) 0.00 ) ,  // 10 Dependents: Enter name and relationship. Do not include yourself or your spouse/RDP.______________________________________
			new FormLine( "11", Descr[L11], (decimal) 0.00 ) ,  // 11 Exemption amount: Add line 7 through line 10. Transfer this amount to line 32
			new FormLine( "12", Descr[L12], (decimal) 0.00 ) ,  // 12 State wages from your Form(s) W-2, box 16
			new FormLine( "13", Descr[L13], (decimal) 0.00 ) ,  // 13 Enter federal adjusted gross income from Form 1040, line 37; 1040A, line 21; or 1040EZ, line 4
			new FormLine( "14", Descr[L14], (decimal) 0.00 ) ,  // 14 California adjustments - subtractions. Enter the amount from Schedule CA (540), line 37, column B.
			new FormLine( "15", Descr[L15], (decimal) 0.00 ) ,  // 15 Subtract line 14 from line 13. If less than zero, enter the result in parentheses (see page 9)
			new FormLine( "16", Descr[L16], (decimal) 0.00 ) ,  // 16 California adjustments - additions. Enter the amount from Schedule CA (540), line 37, column C
			new FormLine( "17", Descr[L17], (decimal) 0.00 ) ,  // 17 California adjusted gross income. Combine line 15 and line 16
			new FormLine( "18", Descr[L18], (decimal) 0.00 ) ,  // 18 Enter the larger of: Your California itemized deductions from Schedule CA (540), line 44; OR...
			new FormLine( "19", Descr[L19], (decimal) 0.00 ) ,  // 19 Subtract line 18 from line 17. This is your taxable income. If less than zero, enter -0-
			new FormLine( "31", Descr[L31], (decimal) 0.00 ) ,  // 31 Tax. Fill in the circle if from ()Tax Table ()Tax Rate Schedule ()FTB 3800 ()FTB 3803
			new FormLine( "32", Descr[L32], (decimal) 0.00 ) ,  // 32 Exemption credits. Enter the amount from line 11. If your federal AGI is more than $160,739, see page 10
			new FormLine( "33", Descr[L33], (decimal) 0.00 ) ,  // 33 Subtract line 32 from line 31. If less than zero, enter -0-
			new FormLine( "34", Descr[L34], (decimal) 0.00 ) ,  // 34 Tax (see page 11). Fill in the circle if from: ()Schedule G-1 ()FTB 5870A
			new FormLine( "35", Descr[L35], (decimal) 0.00 ) ,  // 35 Add line 33 and line 34
			new FormLine( "40", Descr[L40], (decimal) 0.00 ) ,  // 40 Enter the amount from Side 1, line 35
			new FormLine( "41", Descr[L41], (decimal) 0.00 ) ,  // 41 New jobs credit, amount generated (see page 11)
			new FormLine( "42", Descr[L42], (decimal) 0.00 ) ,  // 42 New jobs credit, amount claimed (see page 11)
			new FormLine( "43", Descr[L43], (decimal) 0.00 ) ,  // 43 Enter credit name____________________________code no________and amount
			new FormLine( "44", Descr[L44], (decimal) 0.00 ) ,  // 44 Enter credit name____________________________code no________and amount
			new FormLine( "45", Descr[L45], (decimal) 0.00 ) ,  // 45 To claim more than two credits (see page 11)
			new FormLine( "46", Descr[L46], (decimal) 0.00 ) ,  // 46 Nonrefundable renter's credit (see page 12)
			new FormLine( "47", Descr[L47], (decimal) 0.00 ) ,  // 47 Add line 42 through line 46. These are your total credits
			new FormLine( "48", Descr[L48], (decimal) 0.00 ) ,  // 48 Subtract line 47 from line 40. If less than zero, enter -0-
			new FormLine( "61", Descr[L61], (decimal) 0.00 ) ,  // 61 Alternative minimum tax. Attach Schedule P (540)
			new FormLine( "62", Descr[L62], (decimal) 0.00 ) ,  // 62 Mental Health Services Tax (see page 12)
			new FormLine( "63", Descr[L63], (decimal) 0.00 ) ,  // 63 Other taxes and credit recapture (see page 13)
			new FormLine( "64", Descr[L64], (decimal) 0.00 ) ,  // 64 Add line 48, line 61, line 62, and line 63. This is your total tax
			new FormLine( "71", Descr[L71], (decimal) 0.00 ) ,  // 71 California income tax withheld (see page 13)
			new FormLine( "72", Descr[L72], (decimal) 0.00 ) ,  // 72 2009 CA estimated tax and other payments (see page 13)
			new FormLine( "73", Descr[L73], (decimal) 0.00 ) ,  // 73 Real estate and other withholding (see page 13)
			new FormLine( "74", Descr[L74], (decimal) 0.00 ) ,  // 74 Excess SDI (or VPDI) withheld (see page 13)
			new FormLine( "75", Descr[L75], 0 ) ,  // 75 Qualifying person's social security number
			new FormLine( "76", Descr[L76], 0 ) ,  // 76 Qualifying person's social security number
			new FormLine( "77", Descr[L77], (decimal) 0.00 ) ,  // 77 Enter the amount from form FTB 3506, Part III, line 8
			new FormLine( "78", Descr[L78], (decimal) 0.00 ) ,  // 78 Child and Dependent Care Expenses Credit from form FTB 3506, Part III, line 12
			new FormLine( "79", Descr[L79], (decimal) 0.00 ) ,  // 79 Add line 71, line 72, line 73, line 74, and line 78. These are your total payments (see page 14)
			new FormLine( "91", Descr[L91], (decimal) 0.00 ) ,  // 91 Overpaid tax. If line 79 is more than line 64, subtract line 64 from line 79
			new FormLine( "92", Descr[L92], (decimal) 0.00 ) ,  // 92 Amount of line 91 you want applied to your 2010 estimated tax
			new FormLine( "93", Descr[L93], (decimal) 0.00 ) ,  // 93 Overpaid tax available this year. Subtract line 92 from line 91
			new FormLine( "94", Descr[L94], (decimal) 0.00 ) ,  // 94 Tax due. If line 79 is less than line 64, subtract line 79 from line 64
			new FormLine( "95", Descr[L95], (decimal) 0.00 ) ,  // 95 Use Tax. This is not a total line (see page 14)
			new FormLine( "400", Descr[L400], (decimal) 0.00 ) ,  // 400 California Seniors Special Fund (see page 22)
			new FormLine( "401", Descr[L401], (decimal) 0.00 ) ,  // 401 Alzheimer's Disease/Related Disorders Fund
			new FormLine( "402", Descr[L402], (decimal) 0.00 ) ,  // 402 California Fund for Senior Citizens
			new FormLine( "403", Descr[L403], (decimal) 0.00 ) ,  // 403 Rare and Endangered Species Preservation Program
			new FormLine( "404", Descr[L404], (decimal) 0.00 ) ,  // 404 State Children's Trust Fund for the Prevention of Child Abuse
			new FormLine( "405", Descr[L405], (decimal) 0.00 ) ,  // 405 California Breast Cancer Research Fund
			new FormLine( "406", Descr[L406], (decimal) 0.00 ) ,  // 406 California Firefighters' Memorial Fund
			new FormLine( "407", Descr[L407], (decimal) 0.00 ) ,  // 407 Emergency Food For Families Fund
			new FormLine( "408", Descr[L408], (decimal) 0.00 ) ,  // 408 California Peace Officer Memorial Foundation Fund
			new FormLine( "409", Descr[L409], (decimal) 0.00 ) ,  // 409 California Military Family Relief Fund
			new FormLine( "410", Descr[L410], (decimal) 0.00 ) ,  // 410 California Sea Otter Fund
			new FormLine( "411", Descr[L411], (decimal) 0.00 ) ,  // 411 California Ovarian Cancer Research Fund
			new FormLine( "412", Descr[L412], (decimal) 0.00 ) ,  // 412 Municipal Shelter Spay-Neuter Fund
			new FormLine( "413", Descr[L413], (decimal) 0.00 ) ,  // 413 California Cancer Research Fund
			new FormLine( "414", Descr[L414], (decimal) 0.00 ) ,  // 414 ALS/Lou Gehrig's Disease Research Fund
			new FormLine( "110", Descr[L110], (decimal) 0.00 ) ,  // 110 Add code 400 through code 414. These is your total contribution
			new FormLine( "111", Descr[L111], (decimal) 0.00 ) ,  // 111 AMOUNT YOU OWE. Add line 94, line 95, and line 110 (see page 15). DO NOT SEND CASH
			new FormLine( "112", Descr[L112], (decimal) 0.00 ) ,  // 112 Interest, late return penalties, and late payment penalties
			new FormLine( "113", Descr[L113], (decimal) 0.00 ) ,  // 113 Underpayment of estimated tax. Fill in circle: ()FTB 5805 attached ()FTB 5805F attached
			new FormLine( "114", Descr[L114], (decimal) 0.00 ) ,  // 114 Total amount due (see page 16). Enclose, but do not staple, any payment
			new FormLine( "115", Descr[L115], (decimal) 0.00 ) ,  // 115 REFUND OR NO AMOUNT DUE. Subtract line 95 and line 110 from line 93 (see page 16)
			new FormLine( "116", Descr[L116], (decimal) 0.00 ) ,  // 116 All or the following amount of my refund (line 115) is authorized for direct deposit...
			new FormLine( "117", Descr[L117], (decimal) 0.00 ) ,  // 117 The remaining amount of my refund (line 115) is authorized for direct deposit...
		};

		/// <summary>
		/// Static, so it exists before any instance builds mLines from it. Entries must stay in the
		/// same order as the L constants. Inserting a description without a matching constant and
		/// FormLine shifts every later label onto the wrong line.
		/// </summary>
		public static string[] Descr = new string[] {
			"Single",
			"Married/RDP filing jointly. (see page 4)",
			"Married/RDP filing separately. Enter spouse's/RDP's SSN or ITIN above and full name here________________________",
			"Head of household (with qualifying person). (see page 4)",
			"Qualifying widow(er) with dependent child. Enter year spouse/RDP died _____",
			"If your California filing status is different from your federal filing status, fill in the circle here",
			"If someone can claim you (or your spouse/RDP) as a dependent, fill in the circle here (see page 7)",
			"Personal: If you filled in 1, 3, or 4 above, enter 1 in the box. If you filled in 2 or 5, enter 2...",
			"Blind: If you (or your spouse/RDP) are visually impaired, enter 1; if both are visually impaired, enter 2",
			"Senior: If you (or your spouse/RDP) are 65 or older, enter 1; if both are 65 or older, enter 2",
			"Dependents: Enter name and relationship. Do not include yourself or your spouse/RDP.______________________________________",
			"Exemption amount: Add line 7 through line 10. Transfer this amount to line 32",
			"State wages from your Form(s) W-2, box 16",
			"Enter federal adjusted gross income from Form 1040, line 37; 1040A, line 21; or 1040EZ, line 4",
			"California adjustments - subtractions. Enter the amount from Schedule CA (540), line 37, column B.",
			"Subtract line 14 from line 13. If less than zero, enter the result in parentheses (see page 9)",
			"California adjustments - additions. Enter the amount from Schedule CA (540), line 37, column C",
			"California adjusted gross income. Combine line 15 and line 16",
			"Enter the larger of: Your California itemized deductions from Schedule CA (540), line 44; OR...",
			"Subtract line 18 from line 17. This is your taxable income. If less than zero, enter -0-",
			"Tax. Fill in the circle if from ()Tax Table ()Tax Rate Schedule ()FTB 3800 ()FTB 3803",
			"Exemption credits. Enter the amount from line 11. If your federal AGI is more than $160,739, see page 10",
			"Subtract line 32 from line 31. If less than zero, enter -0-",
			"Tax (see page 11). Fill in the circle if from: ()Schedule G-1 ()FTB 5870A",
			"Add line 33 and line 34",
			"Enter the amount from Side 1, line 35",
			"New jobs credit, amount generated (see page 11)",
			"New jobs credit, amount claimed (see page 11)",
			"Enter credit name____________________________code no________and amount",
			"Enter credit name____________________________code no________and amount",
			"To claim more than two credits (see page 11)",
			"Nonrefundable renter's credit (see page 12)",
			"Add line 42 through line 46. These are your total credits",
			"Subtract line 47 from line 40. If less than zero, enter -0-",
			"Alternative minimum tax. Attach Schedule P (540)",
			"Mental Health Services Tax (see page 12)",
			"Other taxes and credit recapture (see page 13)",
			"Add line 48, line 61, line 62, and line 63. This is your total tax",
			"California income tax withheld (see page 13)",
			"2009 CA estimated tax and other payments (see page 13)",
			"Real estate and other withholding (see page 13)",
			"Excess SDI (or VPDI) withheld (see page 13)",
			"Qualifying person's social security number",
			"Qualifying person's social security number",
			"Enter the amount from form FTB 3506, Part III, line 8",
			"Child and Dependent Care Expenses Credit from form FTB 3506, Part III, line 12",
			"Add line 71, line 72, line 73, line 74, and line 78. These are your total payments (see page 14)",
			"Overpaid tax. If line 79 is more than line 64, subtract line 64 from line 79",
			"Amount of line 91 you want applied to your 2010 estimated tax",
			"Overpaid tax available this year. Subtract line 92 from line 91",
			"Tax due. If line 79 is less than line 64, subtract line 79 from line 64",
			"Use Tax. This is not a total line (see page 14)",
			"California Seniors Special Fund (see page 22)",
			"Alzheimer's Disease/Related Disorders Fund",
			"California Fund for Senior Citizens",
			"Rare and Endangered Species Preservation Program",
			"State Children's Trust Fund for the Prevention of Child Abuse",
			"California Breast Cancer Research Fund",
			"California Firefighters' Memorial Fund",
			"Emergency Food For Families Fund",
			"California Peace Officer Memorial Foundation Fund",
			"California Military Family Relief Fund",
			"California Sea Otter Fund",
			"California Ovarian Cancer Research Fund",
			"Municipal Shelter Spay-Neuter Fund",
			"California Cancer Research Fund",
			"ALS/Lou Gehrig's Disease Research Fund",
			"Add code 400 through code 414. These is your total contribution",
			"AMOUNT YOU OWE. Add line 94, line 95, and line 110 (see page 15). DO NOT SEND CASH",
			"Interest, late return penalties, and late payment penalties",
			"Underpayment of estimated tax. Fill in circle: ()FTB 5805 attached ()FTB 5805F attached",
			"Total amount due (see page 16). Enclose, but do not staple, any payment",
			"REFUND OR NO AMOUNT DUE. Subtract line 95 and line 110 from line 93 (see page 16)",
			"All or the following amount of my refund (line 115) is authorized for direct deposit...",
			"The remaining amount of my refund (line 115) is authorized for direct deposit...",
		};


		#region CONSTRUCTOR
		/// <summary>
		/// Tied to tax year 2009. Nothing is computed here: every amount stays zero and every
		/// checkbox false until the computation fills them.
		/// </summary>
		public Form540() : base(2009) {
		}
		#endregion

		#region ITAXFORM IMPLEMENTATION
		/// <summary>
		/// This exposes the live array, so changes made through it are seen by the typed accessors
		/// below, and the reverse.
		/// </summary>
		public override FormLine[] Lines {
			get { return mLines; }
		}
		public override string Name {
			get { return FormName; }
		}
		public override string Type {
			get { return FormType; }
		}
		#endregion

		#region ACCESSORS
		#region PAGE 1
		/// <summary>
		/// Filing-status checkboxes (lines 1–5, 5a, 6) are Boolean. Nothing here keeps them
		/// mutually exclusive. Setting two statuses at once is left to the caller.
		/// </summary>
		public Boolean line1 { get {
			return (Boolean) mLines[L1].Value;
		} set {
			mLines[L1].Value = value;
		} }
		public Boolean line2 { get {
			return (Boolean) mLines[L2].Value;
		} set {
			mLines[L2].Value = value;
		} }
		public Boolean line3 { get {
			return (Boolean) mLines[L3].Value;
		} set {
			mLines[L3].Value = value;
		} }
		public Boolean line4 { get {
			return (Boolean) mLines[L4].Value;
		} set {
			mLines[L4].Value = value;
		} }
		public Boolean line5 { get {
			return (Boolean) mLines[L5].Value;
		} set {
			mLines[L5].Value = value;
		} }
		public Boolean line5A { get {
			return (Boolean) mLines[L5A].Value;
		} set {
			mLines[L5A].Value = value;
		} }
		public Boolean line6 { get {
			return (Boolean) mLines[L6].Value;
		} set {
			mLines[L6].Value = value;
		} }
		/// <summary>
		/// Decimal accessors cover amounts and exemption counts alike, because lines 7–11 were
		/// created with decimal zero.
		/// </summary>
		public Decimal line7 { get {
			return (Decimal) mLines[L7].Value;
		} set {
			mLines[L7].Value = value;
		} }
		public Decimal line8 { get {
			return (Decimal) mLines[L8].Value;
		} set {
			mLines[L8].Value = value;
		} }
		public Decimal line9 { get {
			return (Decimal) mLines[L9].Value;
		} set {
			mLines[L9].Value = value;
		} }
		public Decimal line10 { get {
			return (Decimal) mLines[L10].Value;
		} set {
			mLines[L10].Value = value;
		} }
		public Decimal line11 { get {
			return (Decimal) mLines[L11].Value;
		} set {
			mLines[L11].Value = value;
		} }
		public Decimal line12 { get {
			return (Decimal) mLines[L12].Value;
		} set {
			mLines[L12].Value = value;
		} }
		public Decimal line13 { get {
			return (Decimal) mLines[L13].Value;
		} set {
			mLines[L13].Value = value;
		} }
		public Decimal line14 { get {
			return (Decimal) mLines[L14].Value;
		} set {
			mLines[L14].Value = value;
		} }
		public Decimal line15 { get {
			return (Decimal) mLines[L15].Value;
		} set {
			mLines[L15].Value = value;
		} }
		public Decimal line16 { get {
			return (Decimal) mLines[L16].Value;
		} set {
			mLines[L16].Value = value;
		} }
		public Decimal line17 { get {
			return (Decimal) mLines[L17].Value;
		} set {
			mLines[L17].Value = value;
		} }
		public Decimal line18 { get {
			return (Decimal) mLines[L18].Value;
		} set {
			mLines[L18].Value = value;
		} }
		public Decimal line19 { get {
			return (Decimal) mLines[L19].Value;
		} set {
			mLines[L19].Value = value;
		} }
		/// <summary>
		/// The property is named after the printed line. The index constant maps it to position 20,
		/// not 31.
		/// </summary>
		public Decimal line31 { get {
			return (Decimal) mLines[L31].Value;
		} set {
			mLines[L31].Value = value;
		} }
		public Decimal line32 { get {
			return (Decimal) mLines[L32].Value;
		} set {
			mLines[L32].Value = value;
		} }
		public Decimal line33 { get {
			return (Decimal) mLines[L33].Value;
		} set {
			mLines[L33].Value = value;
		} }
		public Decimal line34 { get {
			return (Decimal) mLines[L34].Value;
		} set {
			mLines[L34].Value = value;
		} }
		public Decimal line35 { get {
			return (Decimal) mLines[L35].Value;
		} set {
			mLines[L35].Value = value;
		} }
		public Decimal line40 { get {
			return (Decimal) mLines[L40].Value;
		} set {
			mLines[L40].Value = value;
		} }
		public Decimal line41 { get {
			return (Decimal) mLines[L41].Value;
		} set {
			mLines[L41].Value = value;
		} }
		public Decimal line42 { get {
			return (Decimal) mLines[L42].Value;
		} set {
			mLines[L42].Value = value;
		} }
		public Decimal line43 { get {
			return (Decimal) mLines[L43].Value;
		} set {
			mLines[L43].Value = value;
		} }
		public Decimal line44 { get {
			return (Decimal) mLines[L44].Value;
		} set {
			mLines[L44].Value = value;
		} }
		public Decimal line45 { get {
			return (Decimal) mLines[L45].Value;
		} set {
			mLines[L45].Value = value;
		} }
		public Decimal line46 { get {
			return (Decimal) mLines[L46].Value;
		} set {
			mLines[L46].Value = value;
		} }
		public Decimal line47 { get {
			return (Decimal) mLines[L47].Value;
		} set {
			mLines[L47].Value = value;
		} }
		public Decimal line48 { get {
			return (Decimal) mLines[L48].Value;
		} set {
			mLines[L48].Value = value;
		} }
		/// <summary>
		/// Line 61 is the alternative minimum tax. TaxPackage reads it for Amt and UsingAmt, so it
		/// must be set before those are queried.
		/// </summary>
		public Decimal line61 { get {
			return (Decimal) mLines[L61].Value;
		} set {
			mLines[L61].Value = value;
		} }
		public Decimal line62 { get {
			return (Decimal) mLines[L62].Value;
		} set {
			mLines[L62].Value = value;
		} }
		public Decimal line63 { get {
			return (Decimal) mLines[L63].Value;
		} set {
			mLines[L63].Value = value;
		} }
		/// <summary>
		/// Line 64 is total tax. TaxPackage.IncomeTax is derived from it.
		/// </summary>
		public Decimal line64 { get {
			return (Decimal) mLines[L64].Value;
		} set {
			mLines[L64].Value = value;
		} }
		public Decimal line71 { get {
			return (Decimal) mLines[L71].Value;
		} set {
			mLines[L71].Value = value;
		} }
		public Decimal line72 { get {
			return (Decimal) mLines[L72].Value;
		} set {
			mLines[L72].Value = value;
		} }
		public Decimal line73 { get {
			return (Decimal) mLines[L73].Value;
		} set {
			mLines[L73].Value = value;
		} }
		public Decimal line74 { get {
			return (Decimal) mLines[L74].Value;
		} set {
			mLines[L74].Value = value;
		} }
		/// <summary>
		/// Lines 75 and 76 hold identification numbers as int, not decimal, to match their starting
		/// value of 0. Assigning a decimal here is a compile error, and a decimal stored through
		/// Lines would fail this cast.
		/// </summary>
		public int line75 { get {
			return (int) mLines[L75].Value;
		} set {
			mLines[L75].Value = value;
		} }
		public int line76 { get {
			return (int) mLines[L76].Value;
		} set {
			mLines[L76].Value = value;
		} }
		public Decimal line77 { get {
			return (Decimal) mLines[L77].Value;
		} set {
			mLines[L77].Value = value;
		} }
		public Decimal line78 { get {
			return (Decimal) mLines[L78].Value;
		} set {
			mLines[L78].Value = value;
		} }
		public Decimal line79 { get {
			return (Decimal) mLines[L79].Value;
		} set {
			mLines[L79].Value = value;
		} }
		public Decimal line91 { get {
			return (Decimal) mLines[L91].Value;
		} set {
			mLines[L91].Value = value;
		} }
		public Decimal line92 { get {
			return (Decimal) mLines[L92].Value;
		} set {
			mLines[L92].Value = value;
		} }
		public Decimal line93 { get {
			return (Decimal) mLines[L93].Value;
		} set {
			mLines[L93].Value = value;
		} }
		/// <summary>
		/// Line 94 is tax due. It feeds IncomeTaxDue, TaxLiability and the "incomeTax" JSON field.
		/// </summary>
		public Decimal line94 { get {
			return (Decimal) mLines[L94].Value;
		} set {
			mLines[L94].Value = value;
		} }
		public Decimal line95 { get {
			return (Decimal) mLines[L95].Value;
		} set {
			mLines[L95].Value = value;
		} }
		/// <summary>
		/// Codes 400–414 sit at positions 52–66. Their property names are the printed code numbers.
		/// </summary>
		public Decimal line400 { get {
			return (Decimal) mLines[L400].Value;
		} set {
			mLines[L400].Value = value;
		} }
		public Decimal line401 { get {
			return (Decimal) mLines[L401].Value;
		} set {
			mLines[L401].Value = value;
		} }
		public Decimal line402 { get {
			return (Decimal) mLines[L402].Value;
		} set {
			mLines[L402].Value = value;
		} }
		public Decimal line403 { get {
			return (Decimal) mLines[L403].Value;
		} set {
			mLines[L403].Value = value;
		} }
		public Decimal line404 { get {
			return (Decimal) mLines[L404].Value;
		} set {
			mLines[L404].Value = value;
		} }
		public Decimal line405 { get {
			return (Decimal) mLines[L405].Value;
		} set {
			mLines[L405].Value = value;
		} }
		public Decimal line406 { get {
			return (Decimal) mLines[L406].Value;
		} set {
			mLines[L406].Value = value;
		} }
		public Decimal line407 { get {
			return (Decimal) mLines[L407].Value;
		} set {
			mLines[L407].Value = value;
		} }
		public Decimal line408 { get {
			return (Decimal) mLines[L408].Value;
		} set {
			mLines[L408].Value = value;
		} }
		public Decimal line409 { get {
			return (Decimal) mLines[L409].Value;
		} set {
			mLines[L409].Value = value;
		} }
		public Decimal line410 { get {
			return (Decimal) mLines[L410].Value;
		} set {
			mLines[L410].Value = value;
		} }
		public Decimal line411 { get {
			return (Decimal) mLines[L411].Value;
		} set {
			mLines[L411].Value = value;
		} }
		public Decimal line412 { get {
			return (Decimal) mLines[L412].Value;
		} set {
			mLines[L412].Value = value;
		} }
		public Decimal line413 { get {
			return (Decimal) mLines[L413].Value;
		} set {
			mLines[L413].Value = value;
		} }
		public Decimal line414 { get {
			return (Decimal) mLines[L414].Value;
		} set {
			mLines[L414].Value = value;
		} }
		/// <summary>
		/// Line 110 is positioned after line 414 (index 67), matching the printed order rather than
		/// numeric order.
		/// </summary>
		public Decimal line110 { get {
			return (Decimal) mLines[L110].Value;
		} set {
			mLines[L110].Value = value;
		} }
		public Decimal line111 { get {
			return (Decimal) mLines[L111].Value;
		} set {
			mLines[L111].Value = value;
		} }
		public Decimal line112 { get {
			return (Decimal) mLines[L112].Value;
		} set {
			mLines[L112].Value = value;
		} }
		public Decimal line113 { get {
			return (Decimal) mLines[L113].Value;
		} set {
			mLines[L113].Value = value;
		} }
		public Decimal line114 { get {
			return (Decimal) mLines[L114].Value;
		} set {
			mLines[L114].Value = value;
		} }
		public Decimal line115 { get {
			return (Decimal) mLines[L115].Value;
		} set {
			mLines[L115].Value = value;
		} }
		public Decimal line116 { get {
			return (Decimal) mLines[L116].Value;
		} set {
			mLines[L116].Value = value;
		} }
		public Decimal line117 { get {
			return (Decimal) mLines[L117].Value;
		} set {
			mLines[L117].Value = value;
		} }
		#endregion
		#endregion
	}
}
