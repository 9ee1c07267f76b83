using System;
#pragma warning disable CS0169, CS0414, CS0219

namespace west.tax.state.ca.y2020
{
    /// <summary>
    /// California Resident Income Tax Return
    /// </summary>
    [Serializable]
    public class Form540 : CTaxForm
    {
    	/// <summary>
    	/// Unique ID of the form.
    	/// </summary>
    	public static readonly string FormId = "Form540";

    	/// <summary>
    	/// Type of form.
    	/// </summary>
    	public static readonly string FormType = "form";

    	/// <summary>
    	/// Name of the form.
    	/// </summary>
    	public static readonly string FormName = "California Resident Income Tax Return";

    	/// <summary>
    	/// Form number. For example: 1040.
    	/// </summary>
    	public static readonly string FormNumber = "540";

    	/// <summary>
    	/// Description of the form.
    	/// </summary>
    	public static readonly string FormDescr = "";

    	/// <summary>
    	/// Identifier for the parent TaxForm.
    	/// </summary>
    	public static readonly string FormParent = "";
    	
    	/// <summary>
    	/// Collation order for the tax form.
    	/// </summary>
    	public static readonly string CollationOrder = "32";
    	
    	/// <summary>
    	/// Ordinal position of line 1 amount is located
    	/// </summary>
    	public static readonly ushort L1 = 0;
    	
    	/// <summary>
    	/// Ordinal position of line 2 amount is located
    	/// </summary>
    	public static readonly ushort L2 = 1;
    	
    	/// <summary>
    	/// Ordinal position of line 3 amount is located
    	/// </summary>
    	public static readonly ushort L3 = 2;
    	
    	/// <summary>
    	/// Ordinal position of line 4 amount is located
    	/// </summary>
    	public static readonly ushort L4 = 3;
    	
    	/// <summary>
    	/// Ordinal position of line 5 amount is located
    	/// </summary>
    	public static readonly ushort L5 = 4;
    	
    	/// <summary>
    	/// Ordinal position of line 6 amount is located
    	/// </summary>
    	public static readonly ushort L6 = 5;
    	
    	/// <summary>
    	/// Ordinal position of line 7 amount is located
    	/// </summary>
    	public static readonly ushort L7 = 6;
    	
    	/// <summary>
    	/// Ordinal position of line 8 amount is located
    	/// </summary>
    	public static readonly ushort L8 = 7;
    	
    	/// <summary>
    	/// Ordinal position of line 9 amount is located
    	/// </summary>
    	public static readonly ushort L9 = 8;
    	
    	/// <summary>
    	/// Ordinal position of line 10 amount is located
    	/// </summary>
    	public static readonly ushort L10 = 9;
    	
    	/// <summary>
    	/// Ordinal position of line 11 amount is located
    	/// </summary>
    	public static readonly ushort L11 = 10;
    	
    	/// <summary>
    	/// Ordinal position of line 12 amount is located
    	/// </summary>
    	public static readonly ushort L12 = 11;
    	
    	/// <summary>
    	/// Ordinal position of line 13 amount is located
    	/// </summary>
    	public static readonly ushort L13 = 12;
    	
    	/// <summary>
    	/// Ordinal position of line 14 amount is located
    	/// </summary>
    	public static readonly ushort L14 = 13;
    	
    	/// <summary>
    	/// Ordinal position of line 15 amount is located
    	/// </summary>
    	public static readonly ushort L15 = 14;
    	
    	/// <summary>
    	/// Ordinal position of line 16 amount is located
    	/// </summary>
    	public static readonly ushort L16 = 15;
    	
    	/// <summary>
    	/// Ordinal position of line 17 amount is located
    	/// </summary>
    	public static readonly ushort L17 = 16;
    	
    	/// <summary>
    	/// Ordinal position of line 18 amount is located
    	/// </summary>
    	public static readonly ushort L18 = 17;
    	
    	/// <summary>
    	/// Ordinal position of line 19 amount is located
    	/// </summary>
    	public static readonly ushort L19 = 18;
    	
    	/// <summary>
    	/// Ordinal position of line 31 amount is located
    	/// </summary>
    	public static readonly ushort L31 = 19;
    	
    	/// <summary>
    	/// Ordinal position of line 32 amount is located
    	/// </summary>
    	public static readonly ushort L32 = 20;
    	
    	/// <summary>
    	/// Ordinal position of line 33 amount is located
    	/// </summary>
    	public static readonly ushort L33 = 21;
    	
    	/// <summary>
    	/// Ordinal position of line 34 amount is located
    	/// </summary>
    	public static readonly ushort L34 = 22;
    	
    	/// <summary>
    	/// Ordinal position of line 35 amount is located
    	/// </summary>
    	public static readonly ushort L35 = 23;
    	
    	/// <summary>
    	/// Ordinal position of line 40 amount is located
    	/// </summary>
    	public static readonly ushort L40 = 24;
    	
    	/// <summary>
    	/// Ordinal position of line 43 amount is located
    	/// </summary>
    	public static readonly ushort L43 = 25;
    	
    	/// <summary>
    	/// Ordinal position of line 44 amount is located
    	/// </summary>
    	public static readonly ushort L44 = 26;
    	
    	/// <summary>
    	/// Ordinal position of line 45 amount is located
    	/// </summary>
    	public static readonly ushort L45 = 27;
    	
    	/// <summary>
    	/// Ordinal position of line 46 amount is located
    	/// </summary>
    	public static readonly ushort L46 = 28;
    	
    	/// <summary>
    	/// Ordinal position of line 47 amount is located
    	/// </summary>
    	public static readonly ushort L47 = 29;
    	
    	/// <summary>
    	/// Ordinal position of line 48 amount is located
    	/// </summary>
    	public static readonly ushort L48 = 30;
    	
    	/// <summary>
    	/// Ordinal position of line 61 amount is located
    	/// </summary>
    	public static readonly ushort L61 = 31;
    	
    	/// <summary>
    	/// Ordinal position of line 62 amount is located
    	/// </summary>
    	public static readonly ushort L62 = 32;
    	
    	/// <summary>
    	/// Ordinal position of line 63 amount is located
    	/// </summary>
    	public static readonly ushort L63 = 33;
    	
    	/// <summary>
    	/// Ordinal position of line 64 amount is located
    	/// </summary>
    	public static readonly ushort L64 = 34;
    	
    	/// <summary>
    	/// Ordinal position of line 65 amount is located
    	/// </summary>
    	public static readonly ushort L65 = 35;
    	
    	/// <summary>
    	/// Ordinal position of line 71 amount is located
    	/// </summary>
    	public static readonly ushort L71 = 36;
    	
    	/// <summary>
    	/// Ordinal position of line 72 amount is located
    	/// </summary>
    	public static readonly ushort L72 = 37;
    	
    	/// <summary>
    	/// Ordinal position of line 73 amount is located
    	/// </summary>
    	public static readonly ushort L73 = 38;
    	
    	/// <summary>
    	/// Ordinal position of line 74 amount is located
    	/// </summary>
    	public static readonly ushort L74 = 39;
    	
    	/// <summary>
    	/// Ordinal position of line 75 amount is located
    	/// </summary>
    	public static readonly ushort L75 = 40;
    	
    	/// <summary>
    	/// Ordinal position of line 76 amount is located
    	/// </summary>
    	public static readonly ushort L76 = 41;
    	
    	/// <summary>
    	/// Ordinal position of line 77 amount is located
    	/// </summary>
    	public static readonly ushort L77 = 42;
    	
    	/// <summary>
    	/// Ordinal position of line 78 amount is located
    	/// </summary>
    	public static readonly ushort L78 = 43;
    	
    	/// <summary>
    	/// Ordinal position of line 91 amount is located
    	/// </summary>
    	public static readonly ushort L91 = 44;
    	
    	/// <summary>
    	/// Ordinal position of line 92 amount is located
    	/// </summary>
    	public static readonly ushort L92 = 45;
    	
    	/// <summary>
    	/// Ordinal position of line 93 amount is located
    	/// </summary>
    	public static readonly ushort L93 = 46;
    	
    	/// <summary>
    	/// Ordinal position of line 94 amount is located
    	/// </summary>
    	public static readonly ushort L94 = 47;
    	
    	/// <summary>
    	/// Ordinal position of line 95 amount is located
    	/// </summary>
    	public static readonly ushort L95 = 48;
    	
    	/// <summary>
    	/// Ordinal position of line 96 amount is located
    	/// </summary>
    	public static readonly ushort L96 = 49;
    	
    	/// <summary>
    	/// Ordinal position of line 97 amount is located
    	/// </summary>
    	public static readonly ushort L97 = 50;
    	
    	/// <summary>
    	/// Ordinal position of line 98 amount is located
    	/// </summary>
    	public static readonly ushort L98 = 51;
    	
    	/// <summary>
    	/// Ordinal position of line 99 amount is located
    	/// </summary>
    	public static readonly ushort L99 = 52;
    	
    	/// <summary>
    	/// Ordinal position of line 100 amount is located
    	/// </summary>
    	public static readonly ushort L100 = 53;
    	
    	/// <summary>
    	/// Ordinal position of line 110 amount is located
    	/// </summary>
    	public static readonly ushort L110 = 54;
    	
    	/// <summary>
    	/// Ordinal position of line 111 amount is located
    	/// </summary>
    	public static readonly ushort L111 = 55;
    	
    	/// <summary>
    	/// Ordinal position of line 112 amount is located
    	/// </summary>
    	public static readonly ushort L112 = 56;
    	
    	/// <summary>
    	/// Ordinal position of line 113 amount is located
    	/// </summary>
    	public static readonly ushort L113 = 57;
    	
    	/// <summary>
    	/// Ordinal position of line 114 amount is located
    	/// </summary>
    	public static readonly ushort L114 = 58;
    	
    	/// <summary>
    	/// Ordinal position of line 115 amount is located
    	/// </summary>
    	public static readonly ushort L115 = 59;
    	
    	/// <summary>
    	/// Ordinal position of line 116 amount is located
    	/// </summary>
    	public static readonly ushort L116 = 60;
    	
    	/// <summary>
    	/// Ordinal position of line 117 amount is located
    	/// </summary>
    	public static readonly ushort L117 = 61;

    	/// <summary>
    	/// Number of lines in the form.
    	/// </summary>
    	public const int LineCount = 62;

    	/// <summary>
    	/// Each entry's position must match the L* ordinal for the same line. Line "31" sits at
    	/// index 19 because lines 20 to 30 are not on this form, so past line 19 an ordinal is not
    	/// the line number minus one. The array length has to stay equal to LineCount (62), and
    	/// nothing checks this, so a new line needs an entry, a description, an ordinal and a
    	/// property added together. The starting value sets each line's kind: lines 1 to 6 start as
    	/// false and are read back with a bool cast, and the rest start as 0.0M and are read with a
    	/// decimal cast, so a line must keep the kind it was created with. Descr is static, so it
    	/// is filled before this instance initializer runs even though it is declared below. Each
    	/// FormLine receives its description string when it is built, so replacing an entry of
    	/// Descr afterwards does not change lines that already exist. As a static field, Descr is
    	/// not part of the serialized state, while mLines is.
    	/// </summary>
    	private FormLine[] mLines = new FormLine[]
    	{
    	new FormLine("1", Descr[0], false),
    	new FormLine("2", Descr[1], false),
    	new FormLine("3", Descr[2], false),
    	new FormLine("4", Descr[3], false),
    	new FormLine("5", Descr[4], false),
    	new FormLine("6", Descr[5], false),
    	new FormLine("7", Descr[6], 0.0M),
    	new FormLine("8", Descr[7], 0.0M),
    	new FormLine("9", Descr[8], 0.0M),
    	new FormLine("10", Descr[9], 0.0M),
    	new FormLine("11", Descr[10], 0.0M),
    	new FormLine("12", Descr[11], 0.0M),
    	new FormLine("13", Descr[12], 0.0M),
    	new FormLine("14", Descr[13], 0.0M),
    	new FormLine("15", Descr[14], 0.0M),
    	new FormLine("16", Descr[15], 0.0M),
    	new FormLine("17", Descr[16], 0.0M),
    	new FormLine("18", Descr[17], 0.0M),
    	new FormLine("19", Descr[18], 0.0M),
    	new FormLine("31", Descr[19], 0.0M),
    	new FormLine("32", Descr[20], 0.0M),
    	new FormLine("33", Descr[21], 0.0M),
    	new FormLine("34", Descr[22], 0.0M),
    	new FormLine("35", Descr[23], 0.0M),
    	new FormLine("40", Descr[24], 0.0M),
    	new FormLine("43", Descr[25], 0.0M),
    	new FormLine("44", Descr[26], 0.0M),
    	new FormLine("45", Descr[27], 0.0M),
    	new FormLine("46", Descr[28], 0.0M),
    	new FormLine("47", Descr[29], 0.0M),
    	new FormLine("48", Descr[30], 0.0M),
    	new FormLine("61", Descr[31], 0.0M),
    	new FormLine("62", Descr[32], 0.0M),
    	new FormLine("63", Descr[33], 0.0M),
    	new FormLine("64", Descr[34], 0.0M),
    	new FormLine("65", Descr[35], 0.0M),
    	new FormLine("71", Descr[36], 0.0M),
    	new FormLine("72", Descr[37], 0.0M),
    	new FormLine("73", Descr[38], 0.0M),
    	new FormLine("74", Descr[39], 0.0M),
    	new FormLine("75", Descr[40], 0.0M),
    	new FormLine("76", Descr[41], 0.0M),
    	new FormLine("77", Descr[42], 0.0M),
    	new FormLine("78", Descr[43], 0.0M),
    	new FormLine("91", Descr[44], 0.0M),
    	new FormLine("92", Descr[45], 0.0M),
    	new FormLine("93", Descr[46], 0.0M),
    	new FormLine("94", Descr[47], 0.0M),
    	new FormLine("95", Descr[48], 0.0M),
    	new FormLine("96", Descr[49], 0.0M),
    	new FormLine("97", Descr[50], 0.0M),
    	new FormLine("98", Descr[51], 0.0M),
    	new FormLine("99", Descr[52], 0.0M),
    	new FormLine("100", Descr[53], 0.0M),
    	new FormLine("110", Descr[54], 0.0M),
    	new FormLine("111", Descr[55], 0.0M),
    	new FormLine("112", Descr[56], 0.0M),
    	new FormLine("113", Descr[57], 0.0M),
    	new FormLine("114", Descr[58], 0.0M),
    	new FormLine("115", Descr[59], 0.0M),
    	new FormLine("116", Descr[60], 0.0M),
    	new FormLine("117", Descr[61], 0.0M)
    	};

    	/// <summary>
    	/// Line descriptions
    	/// </summary>
    	public static string[] Descr = new string[] 
		{
			"Single",
			"Married/RDP filing jointly. (see page 3)",
			"Married/RDP filing separately. Enter spouse's/RDP's SSN or ITIN above and full name here_________",
			"Head of household (with qualifying person). (see page 3)",
			"Qualifying widow(er) with dependent child. Enter year spouse/RDP died _____",
			"If someone can claim you (or your spouse/RDP) as a dependent, check the box here (see page 7)",
			"Personal: If you filled in 1, 3, or 4 above, enter 1 in the box. If you filled in 2 or 5, enter 2...",
			"Blind: If you (or your spouse/RDP) are visually impaired, enter 1; if both are visually impaired, enter 2",
			"Senior: If you (or your spouse/RDP) are 65 or older, enter 1; if both are 65 or older, enter 2",
			"Dependents: Enter name and relationship. Do not include yourself or your spouse/RDP.______________________",
			"Exemption amount: Add line 7 through line 10. Transfer this amount to line 32",
			"State wages from your Form(s) W-2, box 16",
			"Enter federal adjusted gross income from federal Form 1040 or Form 1040-SR, line 8b",
			"California adjustments - subtractions. Enter the amount from Schedule CA (540), line 37, column B.",
			"Subtract line 14 from line 13. If less than zero, enter the result in parentheses (see page 9)",
			"California adjustments - additions. Enter the amount from Schedule CA (540), line 37, column C",
			"California adjusted gross income. Combine line 15 and line 16",
			"Enter the larger of: Your California itemized deductions from Schedule CA (540), line 44; OR...",
			"Subtract line 18 from line 17. This is your taxable income. If less than zero, enter -0-",
			"Tax. Fill in the circle if from ()Tax Table ()Tax Rate Schedule ()FTB 3800 ()FTB 3803",
			"Exemption credits. Enter the amount from line 11. If your federal AGI is more than $194,504, see instructions",
			"Subtract line 32 from line 31. If less than zero, enter -0-",
			"Tax (see page 11). Fill in the circle if from: ()Schedule G-1 ()FTB 5870A",
			"Add line 33 and line 34",
			"Nonrefundable Child and Dependent Care Expenses Credit see instructions.",
			"Enter credit name____________________________code no________and amount",
			"Enter credit name____________________________code no________and amount",
			"To claim more than two credits, see instructions. Attach Schedule P(540)",
			"Nonrefundable renter's credit. See instructions",
			"Add line 40 through line 46. These are your total credits",
			"Subtract line 47 from line 35. If less than zero, enter -0-",
			"Alternative minimum tax. Attach Schedule P (540)",
			"Mental Health Services Tax. See instructions",
			"Other taxes and credit recapture. See instructions",
			"Excess Advance Premium Assistance Subsidy (APAS) repayment. See instructions.",
			"Add line 48, line 61, line 62, line 63, and line 64. This is your total tax",
			"California income tax withheld. See instructions",
			"2020 CA estimated tax and other payments. See instructions",
			"Withholding (Form 592-B and/or 593). See instructions",
			"Excess SDI (or VPDI) withheld. See instructions",
			"Earned Income Tax Credit (EITC)",
			"Young Child Tax Credit (YCTC). See instructions",
			"Net Premium Assistance Subsidy (PAS) See instructions",
			"Add lines 71 through 77. These are your total payments. See instructions",
			"Use Tax. Do not leave blank. See instructions",
			"Individual Shared Responsibility (ISR) Penalty. See instructions.",
			"Payments balance. If line 78 is more than line 91, subtract line 91 from line 78",
			"Use Tax balance. If line 91 is more than line 78, subtract line 78 from line 91",
			"Payments after Individual Shared Responsibility Penalty. If line 93 is more than line 92,subtract line 92 from line 93.",
			"Individual Shared Responsibility Penalty Balance. If line 92 is more than line 93, then subtract line 93 from line 92.",
			"Overpaid tax. If line 95 is more than line 65, subtract line 65 from line 95",
			"Amount of line 97 you want applied to your 2021 estimated tax",
			"Overpaid tax available this year. Subtract line 98 from line 97",
			"Tax due. If line 95 is less than line 65, subtract line 95 from line 65",
			"Add code 400 through code 429. This is your total contribution",
			"AMOUNT YOU OWE. Add line 94, line 100, and line 110. See instructions. Do not send cash",
			"Interest, late return penalties, and late payment penalties",
			"Underpayment of estimated tax. Fill in circle: ()FTB 5805 attached ()FTB 5805F attached",
			"Total amount due (see instructions). Enclose, but do not staple, any payment",
			"REFUND OR NO AMOUNT DUE. Subtract line 95 and line 110 from line 93 (see page 16)",
			"All or the following amount of my refund (line 115) is authorized for direct deposit...",
			"The remaining amount of my refund (line 115) is authorized for direct deposit..."
		};

        /// <summary>
        /// The id passed to the base is a literal that matches FormId, so renaming FormId alone
        /// leaves the two out of step. 2020 is the tax year of this form.
        /// </summary>
        public Form540() : base("Form540", 2020) {}

        /// <summary>
        /// Returns the array itself, not a copy. Writing an element's Value through Lines changes
        /// what the lineN properties read, and the index used must be an L* ordinal, not a line
        /// number.
        /// </summary>
        public override FormLine[] Lines => mLines;

        public override string Name => FormName;

        public override string Type => FormType;

        public override string Id => FormId;

        /// <summary>
        /// Parent, Description, Number and Order are declared without override, so code that holds
        /// only a CTaxForm reference does not reach them through these members.
        /// </summary>
        public string Parent => FormParent;

        public string Description => FormDescr;

        public string Number => FormNumber;

        /// <summary>
        /// CollationOrder is a string. If forms are sorted on it as text, "100" sorts before "32",
        /// so the values only order correctly while they have the same width.
        /// </summary>
        public string Order => CollationOrder;

    	/// <summary>
    	/// Filing status [.bool]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Single <br/>
    	/// </remarks>
    	public bool line1
    	{
    		// Filing status lines 1 to 5 are separate flags. Nothing here keeps exactly one of
    		// them true, so that rule rests with the caller.
    		get { return (bool)mLines[L1].Value; }
    		set { mLines[L1].Value = value; }
    	}

    	/// <summary>
    	/// Filing status [.bool]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Married/RDP filing jointly. (see page 3) <br/>
    	/// </remarks>
    	public bool line2
    	{
    		get { return (bool)mLines[L2].Value; }
    		set { mLines[L2].Value = value; }
    	}

    	/// <summary>
    	/// Filing status [.bool]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Married/RDP filing separately. Enter spouse's/RDP's SSN or ITIN above and full name here_________ <br/>
    	/// </remarks>
    	public bool line3
    	{
    		get { return (bool)mLines[L3].Value; }
    		set { mLines[L3].Value = value; }
    	}

    	/// <summary>
    	/// Filing status [.bool]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Head of household (with qualifying person). (see page 3) <br/>
    	/// </remarks>
    	public bool line4
    	{
    		get { return (bool)mLines[L4].Value; }
    		set { mLines[L4].Value = value; }
    	}

    	/// <summary>
    	/// Filing status [.bool]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Qualifying widow(er) with dependent child. Enter year spouse/RDP died _____ <br/>
    	/// </remarks>
    	public bool line5
    	{
    		get { return (bool)mLines[L5].Value; }
    		set { mLines[L5].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 6 [.bool]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: If someone can claim you (or your spouse/RDP) as a dependent, check the box here (see page 7) <br/>
    	/// </remarks>
    	public bool line6
    	{
    		get { return (bool)mLines[L6].Value; }
    		set { mLines[L6].Value = value; }
    	}

    	/// <summary>
    	/// Exemption credits [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Personal: If you filled in 1, 3, or 4 above, enter 1 in the box. If you filled in 2 or 5, enter 2... <br/>
    	/// </remarks>
    	public decimal line7
    	{
    		// Lines 7 to 10 hold counts rather than money, for example 2 on line 7 for a joint
    		// return or 1 on line 8 for one visually impaired filer. They still use the same
    		// decimal storage as amounts.
    		get { return (decimal)mLines[L7].Value; }
    		set { mLines[L7].Value = value; }
    	}

    	/// <summary>
    	/// Exemption credits [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Blind: If you (or your spouse/RDP) are visually impaired, enter 1; if both are visually impaired, enter 2 <br/>
    	/// </remarks>
    	public decimal line8
    	{
    		get { return (decimal)mLines[L8].Value; }
    		set { mLines[L8].Value = value; }
    	}

    	/// <summary>
    	/// Exemption credits [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Senior: If you (or your spouse/RDP) are 65 or older, enter 1; if both are 65 or older, enter 2 <br/>
    	/// </remarks>
    	public decimal line9
    	{
    		get { return (decimal)mLines[L9].Value; }
    		set { mLines[L9].Value = value; }
    	}

    	/// <summary>
    	/// Exemption credits [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Dependents: Enter name and relationship. Do not include yourself or your spouse/RDP.______________________ <br/>
    	/// </remarks>
    	public decimal line10
    	{
    		get { return (decimal)mLines[L10].Value; }
    		set { mLines[L10].Value = value; }
    	}

    	/// <summary>
    	/// Exemption credits [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Exemption amount: Add line 7 through line 10. Transfer this amount to line 32 <br/>
    	/// </remarks>
    	public decimal line11
    	{
    		// Per its description, line 11 is line 7 + line 8 + line 9 + line 10, and line 32
    		// takes this value. The setter stores whatever it is given and recomputes nothing.
    		get { return (decimal)mLines[L11].Value; }
    		set { mLines[L11].Value = value; }
    	}

    	/// <summary>
    	/// WAGES [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: State wages from your Form(s) W-2, box 16 <br/>
    	/// </remarks>
    	public decimal line12
    	{
    		get { return (decimal)mLines[L12].Value; }
    		set { mLines[L12].Value = value; }
    	}

    	/// <summary>
    	/// Figuring your California adjusted gross income [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Enter federal adjusted gross income from federal Form 1040 or Form 1040-SR, line 8b <br/>
    	/// </remarks>
    	public decimal line13
    	{
    		get { return (decimal)mLines[L13].Value; }
    		set { mLines[L13].Value = value; }
    	}

    	/// <summary>
    	/// Figuring your California adjusted gross income [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: California adjustments - subtractions. Enter the amount from Schedule CA (540), line 37, column B. <br/>
    	/// </remarks>
    	public decimal line14
    	{
    		get { return (decimal)mLines[L14].Value; }
    		set { mLines[L14].Value = value; }
    	}

    	/// <summary>
    	/// Figuring your California adjusted gross income [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Subtract line 14 from line 13. If less than zero, enter the result in parentheses (see page 9) <br/>
    	/// </remarks>
    	public decimal line15
    	{
    		// Line 15 is line 13 minus line 14 and may be negative. For example, 50,000 − 62,000
    		// stores −12,000, which the printed form shows in parentheses.
    		get { return (decimal)mLines[L15].Value; }
    		set { mLines[L15].Value = value; }
    	}

    	/// <summary>
    	/// Figuring your California adjusted gross income [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: California adjustments - additions. Enter the amount from Schedule CA (540), line 37, column C <br/>
    	/// </remarks>
    	public decimal line16
    	{
    		get { return (decimal)mLines[L16].Value; }
    		set { mLines[L16].Value = value; }
    	}

    	/// <summary>
    	/// Figuring your California adjusted gross income [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: California adjusted gross income. Combine line 15 and line 16 <br/>
    	/// </remarks>
    	public decimal line17
    	{
    		// Line 17 is line 15 plus line 16. With line 15 at −12,000 and line 16 at 3,000, line
    		// 17 is −9,000.
    		get { return (decimal)mLines[L17].Value; }
    		set { mLines[L17].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 18 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Enter the larger of: Your California itemized deductions from Schedule CA (540), line 44; OR... <br/>
    	/// </remarks>
    	public decimal line18
    	{
    		get { return (decimal)mLines[L18].Value; }
    		set { mLines[L18].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 19 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Subtract line 18 from line 17. This is your taxable income. If less than zero, enter -0- <br/>
    	/// </remarks>
    	public decimal line19
    	{
    		// Line 19 is line 17 minus line 18 with a floor of zero, so 40,000 − 45,000 gives 0,
    		// not −5,000. The setter stores its value as given, so whoever computes the line
    		// applies the floor.
    		get { return (decimal)mLines[L19].Value; }
    		set { mLines[L19].Value = value; }
    	}

    	/// <summary>
    	/// StateTax [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Tax. Fill in the circle if from ()Tax Table ()Tax Rate Schedule ()FTB 3800 ()FTB 3803 <br/>
    	/// </remarks>
    	public decimal line31
    	{
    		get { return (decimal)mLines[L31].Value; }
    		set { mLines[L31].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 32 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Exemption credits. Enter the amount from line 11. If your federal AGI is more than $194,504, see instructions <br/>
    	/// </remarks>
    	public decimal line32
    	{
    		// Per its description, line 32 copies line 11 unless federal AGI is above $194,504, in
    		// which case the instructions decide the figure.
    		get { return (decimal)mLines[L32].Value; }
    		set { mLines[L32].Value = value; }
    	}

    	/// <summary>
    	/// State income tax after credits [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Subtract line 32 from line 31. If less than zero, enter -0- <br/>
    	/// </remarks>
    	public decimal line33
    	{
    		// Line 33 is line 31 minus line 32, floored at zero. Tax of 1,200 less exemption
    		// credits of 1,500 gives 0.
    		get { return (decimal)mLines[L33].Value; }
    		set { mLines[L33].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 34 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Tax (see page 11). Fill in the circle if from: ()Schedule G-1 ()FTB 5870A <br/>
    	/// </remarks>
    	public decimal line34
    	{
    		get { return (decimal)mLines[L34].Value; }
    		set { mLines[L34].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 35 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Add line 33 and line 34 <br/>
    	/// </remarks>
    	public decimal line35
    	{
    		get { return (decimal)mLines[L35].Value; }
    		set { mLines[L35].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 40 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Nonrefundable Child and Dependent Care Expenses Credit see instructions. <br/>
    	/// </remarks>
    	public decimal line40
    	{
    		// Lines 41 and 42 have no slot on this form, so the line 47 total covers line 40 and
    		// lines 43 to 46 only.
    		get { return (decimal)mLines[L40].Value; }
    		set { mLines[L40].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 43 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Enter credit name____________________________code no________and amount <br/>
    	/// </remarks>
    	public decimal line43
    	{
    		get { return (decimal)mLines[L43].Value; }
    		set { mLines[L43].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 44 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Enter credit name____________________________code no________and amount <br/>
    	/// </remarks>
    	public decimal line44
    	{
    		get { return (decimal)mLines[L44].Value; }
    		set { mLines[L44].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 45 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: To claim more than two credits, see instructions. Attach Schedule P(540) <br/>
    	/// </remarks>
    	public decimal line45
    	{
    		get { return (decimal)mLines[L45].Value; }
    		set { mLines[L45].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 46 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Nonrefundable renter's credit. See instructions <br/>
    	/// </remarks>
    	public decimal line46
    	{
    		get { return (decimal)mLines[L46].Value; }
    		set { mLines[L46].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 47 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Add line 40 through line 46. These are your total credits <br/>
    	/// </remarks>
    	public decimal line47
    	{
    		get { return (decimal)mLines[L47].Value; }
    		set { mLines[L47].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 48 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Subtract line 47 from line 35. If less than zero, enter -0- <br/>
    	/// </remarks>
    	public decimal line48
    	{
    		// Line 48 is line 35 minus line 47, floored at zero. For example, 900 − 1,100 gives 0.
    		get { return (decimal)mLines[L48].Value; }
    		set { mLines[L48].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 61 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Alternative minimum tax. Attach Schedule P (540) <br/>
    	/// </remarks>
    	public decimal line61
    	{
    		get { return (decimal)mLines[L61].Value; }
    		set { mLines[L61].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 62 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Mental Health Services Tax. See instructions <br/>
    	/// </remarks>
    	public decimal line62
    	{
    		get { return (decimal)mLines[L62].Value; }
    		set { mLines[L62].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 63 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Other taxes and credit recapture. See instructions <br/>
    	/// </remarks>
    	public decimal line63
    	{
    		get { return (decimal)mLines[L63].Value; }
    		set { mLines[L63].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 64 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Excess Advance Premium Assistance Subsidy (APAS) repayment. See instructions. <br/>
    	/// </remarks>
    	public decimal line64
    	{
    		get { return (decimal)mLines[L64].Value; }
    		set { mLines[L64].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 65 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Add line 48, line 61, line 62, line 63, and line 64. This is your total tax <br/>
    	/// </remarks>
    	public decimal line65
    	{
    		// Total tax is line 48 + line 61 + line 62 + line 63 + line 64, for example 900 + 0 +
    		// 50 + 0 + 0 = 950. It is the figure that lines 97 and 100 compare against line 95.
    		get { return (decimal)mLines[L65].Value; }
    		set { mLines[L65].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 71 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: California income tax withheld. See instructions <br/>
    	/// </remarks>
    	public decimal line71
    	{
    		get { return (decimal)mLines[L71].Value; }
    		set { mLines[L71].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 72 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: 2020 CA estimated tax and other payments. See instructions <br/>
    	/// </remarks>
    	public decimal line72
    	{
    		get { return (decimal)mLines[L72].Value; }
    		set { mLines[L72].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 73 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Withholding (Form 592-B and/or 593). See instructions <br/>
    	/// </remarks>
    	public decimal line73
    	{
    		get { return (decimal)mLines[L73].Value; }
    		set { mLines[L73].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 74 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Excess SDI (or VPDI) withheld. See instructions <br/>
    	/// </remarks>
    	public decimal line74
    	{
    		get { return (decimal)mLines[L74].Value; }
    		set { mLines[L74].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 75 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Earned Income Tax Credit (EITC) <br/>
    	/// </remarks>
    	public decimal line75
    	{
    		get { return (decimal)mLines[L75].Value; }
    		set { mLines[L75].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 76 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Young Child Tax Credit (YCTC). See instructions <br/>
    	/// </remarks>
    	public decimal line76
    	{
    		get { return (decimal)mLines[L76].Value; }
    		set { mLines[L76].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 77 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Net Premium Assistance Subsidy (PAS) See instructions <br/>
    	/// </remarks>
    	public decimal line77
    	{
    		get { return (decimal)mLines[L77].Value; }
    		set { mLines[L77].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 78 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Add lines 71 through 77. These are your total payments. See instructions <br/>
    	/// </remarks>
    	public decimal line78
    	{
    		// Total payments are line 71 through line 77. Lines 93 and 94 then split the
    		// difference between this total and line 91.
    		get { return (decimal)mLines[L78].Value; }
    		set { mLines[L78].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 91 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Use Tax. Do not leave blank. See instructions <br/>
    	/// </remarks>
    	public decimal line91
    	{
    		get { return (decimal)mLines[L91].Value; }
    		set { mLines[L91].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 92 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Individual Shared Responsibility (ISR) Penalty. See instructions. <br/>
    	/// </remarks>
    	public decimal line92
    	{
    		get { return (decimal)mLines[L92].Value; }
    		set { mLines[L92].Value = value; }
    	}

    	/// <summary>
    	/// PAYMENTS BALANCE [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Payments balance. If line 78 is more than line 91, subtract line 91 from line 78 <br/>
    	/// </remarks>
    	public decimal line93
    	{
    		// Lines 93 and 94 are two sides of one comparison, and at most one of them is above
    		// zero. With line 78 at 1,000 and line 91 at 30, line 93 is 970 and line 94 is 0. With
    		// line 78 at 20 and line 91 at 30, line 93 is 0 and line 94 is 10.
    		get { return (decimal)mLines[L93].Value; }
    		set { mLines[L93].Value = value; }
    	}

    	/// <summary>
    	/// USE TAX BALANCE [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Use Tax balance. If line 91 is more than line 78, subtract line 78 from line 91 <br/>
    	/// </remarks>
    	public decimal line94
    	{
    		get { return (decimal)mLines[L94].Value; }
    		set { mLines[L94].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 95 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Payments after Individual Shared Responsibility Penalty. If line 93 is more than line 92,subtract line 92 from line 93. <br/>
    	/// </remarks>
    	public decimal line95
    	{
    		// Line 95 follows the same pattern against line 92, with line 96 as its other side.
    		// With line 93 at 970 and line 92 at 100, line 95 is 870 and line 96 is 0.
    		get { return (decimal)mLines[L95].Value; }
    		set { mLines[L95].Value = value; }
    	}

    	/// <summary>
    	/// ISR PENALTY BALANCE [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Individual Shared Responsibility Penalty Balance. If line 92 is more than line 93, then subtract line 93 from line 92. <br/>
    	/// </remarks>
    	public decimal line96
    	{
    		get { return (decimal)mLines[L96].Value; }
    		set { mLines[L96].Value = value; }
    	}

    	/// <summary>
    	/// REFUND [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Overpaid tax. If line 95 is more than line 65, subtract line 65 from line 95 <br/>
    	/// </remarks>
    	public decimal line97
    	{
    		// Lines 97 and 100 compare line 95 with line 65, and at most one of them is above
    		// zero. With line 95 at 870 and line 65 at 950, line 97 is 0 and line 100 is 80. If
    		// the two are equal, both lines are 0.
    		get { return (decimal)mLines[L97].Value; }
    		set { mLines[L97].Value = value; }
    	}

    	/// <summary>
    	/// REQUESTED ESTIMATED TAX [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Amount of line 97 you want applied to your 2021 estimated tax <br/>
    	/// </remarks>
    	public decimal line98
    	{
    		// Line 98 is a part of line 97, and line 99 is what remains. For example, 500 − 200 =
    		// 300.
    		get { return (decimal)mLines[L98].Value; }
    		set { mLines[L98].Value = value; }
    	}

    	/// <summary>
    	/// REMAINING REFUND [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Overpaid tax available this year. Subtract line 98 from line 97 <br/>
    	/// </remarks>
    	public decimal line99
    	{
    		get { return (decimal)mLines[L99].Value; }
    		set { mLines[L99].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 100 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Tax due. If line 95 is less than line 65, subtract line 95 from line 65 <br/>
    	/// </remarks>
    	public decimal line100
    	{
    		get { return (decimal)mLines[L100].Value; }
    		set { mLines[L100].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 110 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Add code 400 through code 429. This is your total contribution <br/>
    	/// </remarks>
    	public decimal line110
    	{
    		get { return (decimal)mLines[L110].Value; }
    		set { mLines[L110].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 111 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: AMOUNT YOU OWE. Add line 94, line 100, and line 110. See instructions. Do not send cash <br/>
    	/// </remarks>
    	public decimal line111
    	{
    		get { return (decimal)mLines[L111].Value; }
    		set { mLines[L111].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 112 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Interest, late return penalties, and late payment penalties <br/>
    	/// </remarks>
    	public decimal line112
    	{
    		get { return (decimal)mLines[L112].Value; }
    		set { mLines[L112].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 113 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Underpayment of estimated tax. Fill in circle: ()FTB 5805 attached ()FTB 5805F attached <br/>
    	/// </remarks>
    	public decimal line113
    	{
    		get { return (decimal)mLines[L113].Value; }
    		set { mLines[L113].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 114 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Total amount due (see instructions). Enclose, but do not staple, any payment <br/>
    	/// </remarks>
    	public decimal line114
    	{
    		get { return (decimal)mLines[L114].Value; }
    		set { mLines[L114].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 115 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: REFUND OR NO AMOUNT DUE. Subtract line 95 and line 110 from line 93 (see page 16) <br/>
    	/// </remarks>
    	public decimal line115
    	{
    		get { return (decimal)mLines[L115].Value; }
    		set { mLines[L115].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 116 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: All or the following amount of my refund (line 115) is authorized for direct deposit... <br/>
    	/// </remarks>
    	public decimal line116
    	{
    		// Lines 116 and 117 split the refund on line 115 between two deposits. Per the
    		// descriptions, line 117 takes whatever line 116 leaves.
    		get { return (decimal)mLines[L116].Value; }
    		set { mLines[L116].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 117 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: The remaining amount of my refund (line 115) is authorized for direct deposit... <br/>
    	/// </remarks>
    	public decimal line117
    	{
    		get { return (decimal)mLines[L117].Value; }
    		set { mLines[L117].Value = value; }
    	}
    }

    /// <summary>
    /// California Earned Income Tax Credit Worksheet
    /// </summary>
    [Serializable]
    public class CaEicWorksheet : CTaxForm
    {
    	/// <summary>
    	/// Unique ID of the form.
    	/// </summary>
    	public static readonly string FormId = "CaEicWorksheet";

    	/// <summary>
    	/// Type of form.
    	/// </summary>
    	public static readonly string FormType = "worksheet";

    	/// <summary>
    	/// Name of the form.
    	/// </summary>
    	public static readonly string FormName = "California Earned Income Tax Credit Worksheet";

    	/// <summary>
    	/// Form number. For example: 1040.
    	/// </summary>
    	public static readonly string FormNumber = "3514";

    	/// <summary>
    	/// Description of the form.
    	/// </summary>
    	public static readonly string FormDescr = "";

    	/// <summary>
    	/// Identifier for the parent TaxForm.
    	/// </summary>
    	public static readonly string FormParent = "";
    	
    	/// <summary>
    	/// Collation order for the tax form.
    	/// </summary>
    	public static readonly string CollationOrder = "41";
    	
    	/// <summary>
    	/// Ordinal position of line 1 amount is located
    	/// </summary>
    	public static readonly ushort L1 = 0;
    	
    	/// <summary>
    	/// Ordinal position of line 2 amount is located
    	/// </summary>
    	public static readonly ushort L2 = 1;
    	
    	/// <summary>
    	/// Ordinal position of line 3 amount is located
    	/// </summary>
    	public static readonly ushort L3 = 2;
    	
    	/// <summary>
    	/// Ordinal position of line 4 amount is located
    	/// </summary>
    	public static readonly ushort L4 = 3;
    	
    	/// <summary>
    	/// Ordinal position of line 5 amount is located
    	/// </summary>
    	public static readonly ushort L5 = 4;
    	
    	/// <summary>
    	/// Ordinal position of line 6 amount is located
    	/// </summary>
    	public static readonly ushort L6 = 5;

    	/// <summary>
    	/// Number of lines in the form.
    	/// </summary>
    	public const int LineCount = 6;

    	/// <summary>
    	/// Line 4 is the only yes/no line here. It is created with false at index 3 and read with a
    	/// bool cast, while the other five lines are money. Entry order must match L1 to L6, and
    	/// the length must stay at LineCount (6).
    	/// </summary>
    	private FormLine[] mLines = new FormLine[]
    	{
    	new FormLine("1", Descr[0], 0.0M),
    	new FormLine("2", Descr[1], 0.0M),
    	new FormLine("3", Descr[2], 0.0M),
    	new FormLine("4", Descr[3], false),
    	new FormLine("5", Descr[4], 0.0M),
    	new FormLine("6", Descr[5], 0.0M)
    	};

    	/// <summary>
    	/// Line descriptions
    	/// </summary>
    	public static string[] Descr = new string[] 
		{
			"Enter your California earned income from form FTB 3514, line 16",
			"Look up the amount on line 1 in the EITC Table to find the credit. Be sure you use the correct column for the number of qualifying children you have. Enter the credit here",
			"Enter the amount from federal Form 1040 or 1040-SR, line 8b",
			"Are the amounts on lines 1 and 3 the same? Yes Skip line 5; and enter the amount from line 2 on line 6. No Go to line 5.",
			"If you have: No qualifying children, is the amount on line 3 less than $3,290? 1 qualifying child, is the amount on line 3 less than $4,940? 2 or more qualifying children, is the amount on line 3 less than $6,935? Yes Leave line 5 blank; enter the amount from line 2 on line 6. No Look up the amount on line 3 in the EITC Table to find the credit. Be sure you use the correctcolumn for the number of qualifying children you have. Enter the credit here. Look at the amounts on line 5 and line 2, enter the smaller amount on line 6.",
			"This is your California earned income tax credit. Enter this amount on form FTB 3514, line 17."
		};

        /// <summary>
        /// The literal matches FormId, so the two must be kept in step by hand. 2020 is the tax
        /// year.
        /// </summary>
        public CaEicWorksheet() : base("CaEicWorksheet", 2020) {}

        public override FormLine[] Lines => mLines;

        public override string Name => FormName;

        public override string Type => FormType;

        public override string Id => FormId;

        public string Parent => FormParent;

        public string Description => FormDescr;

        /// <summary>
        /// FormNumber "3514" is shared with CaEicBusinessWorksheet, so Number does not tell the two
        /// apart, but FormId does. CollationOrder 41 places this worksheet before the business
        /// worksheet at 43.
        /// </summary>
        public string Number => FormNumber;

        public string Order => CollationOrder;

    	/// <summary>
    	/// Amount for line 1 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Enter your California earned income from form FTB 3514, line 16 <br/>
    	/// </remarks>
    	public decimal line1
    	{
    		get { return (decimal)mLines[L1].Value; }
    		set { mLines[L1].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 2 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Look up the amount on line 1 in the EITC Table to find the credit. Be sure you use the correct column for the number of qualifying children you have. Enter the credit here <br/>
    	/// </remarks>
    	public decimal line2
    	{
    		get { return (decimal)mLines[L2].Value; }
    		set { mLines[L2].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 3 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Enter the amount from federal Form 1040 or 1040-SR, line 8b <br/>
    	/// </remarks>
    	public decimal line3
    	{
    		get { return (decimal)mLines[L3].Value; }
    		set { mLines[L3].Value = value; }
    	}

    	/// <summary>
    	/// Yes No [.bool]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Are the amounts on lines 1 and 3 the same? Yes Skip line 5; and enter the amount from line 2 on line 6. No Go to line 5. <br/>
    	/// </remarks>
    	public bool line4
    	{
    		// Line 4 true means lines 1 and 3 are equal. In that case line 5 is skipped and keeps
    		// its starting 0.0M, and line 6 takes line 2. Nothing here sets line 4 from lines 1
    		// and 3.
    		get { return (bool)mLines[L4].Value; }
    		set { mLines[L4].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 5 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: If you have: No qualifying children, is the amount on line 3 less than $3,290? 1 qualifying child, is the amount on line 3 less than $4,940? 2 or more qualifying children, is the amount on line 3 less than $6,935? Yes Leave line 5 blank; enter the amount from line 2 on line 6. No Look up the amount on line 3 in the EITC Table to find the credit. Be sure you use the correctcolumn for the number of qualifying children you have. Enter the credit here. Look at the amounts on line 5 and line 2, enter the smaller amount on line 6. <br/>
    	/// </remarks>
    	public decimal line5
    	{
    		// Line 5 is used only when line 4 is false and line 3 is at or above the threshold for
    		// the number of qualifying children given in the description. Otherwise it stays 0,
    		// and that 0 must not be taken as the smaller amount for line 6.
    		get { return (decimal)mLines[L5].Value; }
    		set { mLines[L5].Value = value; }
    	}

    	/// <summary>
    	/// Total [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: This is your California earned income tax credit. Enter this amount on form FTB 3514, line 17. <br/>
    	/// </remarks>
    	public decimal line6
    	{
    		// When line 5 is used, line 6 is the smaller of line 5 and line 2, so line 2 at 1,200
    		// and line 5 at 900 gives 900. When line 4 is true or line 5 is left blank, line 6 is
    		// line 2 unchanged.
    		get { return (decimal)mLines[L6].Value; }
    		set { mLines[L6].Value = value; }
    	}
    }

    /// <summary>
    /// Worksheet 3 - Business Income or (Loss)
    /// </summary>
    [Serializable]
    public class CaEicBusinessWorksheet : CTaxForm
    {
    	/// <summary>
    	/// Unique ID of the form.
    	/// </summary>
    	public static readonly string FormId = "CaEicBusinessWorksheet";

    	/// <summary>
    	/// Type of form.
    	/// </summary>
    	public static readonly string FormType = "worksheet";

    	/// <summary>
    	/// Name of the form.
    	/// </summary>
    	public static readonly string FormName = "Worksheet 3 - Business Income or (Loss)";

    	/// <summary>
    	/// Form number. For example: 1040.
    	/// </summary>
    	public static readonly string FormNumber = "3514";

    	/// <summary>
    	/// Description of the form.
    	/// </summary>
    	public static readonly string FormDescr = "";

    	/// <summary>
    	/// Identifier for the parent TaxForm.
    	/// </summary>
    	public static readonly string FormParent = "";
    	
    	/// <summary>
    	/// Collation order for the tax form.
    	/// </summary>
    	public static readonly string CollationOrder = "43";
    	
    	/// <summary>
    	/// Ordinal position of line 1 amount is located
    	/// </summary>
    	public static readonly ushort L1 = 0;
    	
    	/// <summary>
    	/// Ordinal position of line 2 amount is located
    	/// </summary>
    	public static readonly ushort L2 = 1;
    	
    	/// <summary>
    	/// Ordinal position of line 3 amount is located
    	/// </summary>
    	public static readonly ushort L3 = 2;
    	
    	/// <summary>
    	/// Ordinal position of line 4 amount is located
    	/// </summary>
    	public static readonly ushort L4 = 3;
    	
    	/// <summary>
    	/// Ordinal position of line 5 amount is located
    	/// </summary>
    	public static readonly ushort L5 = 4;

    	/// <summary>
    	/// Number of lines in the form.
    	/// </summary>
    	public const int LineCount = 5;

    	/// <summary>
    	/// These are five money lines in line order. Lines 1 to 3 can hold losses, so any of them
    	/// may be negative. Entry order must match L1 to L5 and LineCount (5).
    	/// </summary>
    	private FormLine[] mLines = new FormLine[]
    	{
    	new FormLine("1", Descr[0], 0.0M),
    	new FormLine("2", Descr[1], 0.0M),
    	new FormLine("3", Descr[2], 0.0M),
    	new FormLine("4", Descr[3], 0.0M),
    	new FormLine("5", Descr[4], 0.0M)
    	};

    	/// <summary>
    	/// Line descriptions
    	/// </summary>
    	public static string[] Descr = new string[] 
		{
			"Business income or (loss). Enter the amount from federal Schedule 1 (Form 1040 or 1040-SR), line 3",
			"Farm income or (loss). Enter the amount from federal Schedule 1 (Form 1040 or 1040-SR), line 6",
			"Self-employment earnings from partnerships reported on K-1s. Enter the net pro t (or loss) from federal Schedule K-1 (Form 1065), box 14, code A; and Schedule K-1 (Form 1065-B), box 9, code J1",
			"Deductible part of self-employment tax. Enter the amount from federal Schedule 1 (Form 1040 or 1040-SR), line 14",
			"Total business income or (loss). Add line 1, line 2, line 3, and subtract line 4. Enter the amount here and on form FTB 3514, line 18 "
		};

        /// <summary>
        /// The literal matches FormId, so the two must be kept in step by hand. 2020 is the tax
        /// year.
        /// </summary>
        public CaEicBusinessWorksheet() : base("CaEicBusinessWorksheet", 2020) {}

        public override FormLine[] Lines => mLines;

        public override string Name => FormName;

        public override string Type => FormType;

        public override string Id => FormId;

        public string Parent => FormParent;

        public string Description => FormDescr;

        public string Number => FormNumber;

        public string Order => CollationOrder;

    	/// <summary>
    	/// Amount for line 1 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Business income or (loss). Enter the amount from federal Schedule 1 (Form 1040 or 1040-SR), line 3 <br/>
    	/// </remarks>
    	public decimal line1
    	{
    		get { return (decimal)mLines[L1].Value; }
    		set { mLines[L1].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 2 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Farm income or (loss). Enter the amount from federal Schedule 1 (Form 1040 or 1040-SR), line 6 <br/>
    	/// </remarks>
    	public decimal line2
    	{
    		get { return (decimal)mLines[L2].Value; }
    		set { mLines[L2].Value = value; }
    	}

    	/// <summary>
    	/// Self-employment earnings or (loss) [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Self-employment earnings from partnerships reported on K-1s. Enter the net pro t (or loss) from federal Schedule K-1 (Form 1065), box 14, code A; and Schedule K-1 (Form 1065-B), box 9, code J1 <br/>
    	/// </remarks>
    	public decimal line3
    	{
    		get { return (decimal)mLines[L3].Value; }
    		set { mLines[L3].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 4 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Deductible part of self-employment tax. Enter the amount from federal Schedule 1 (Form 1040 or 1040-SR), line 14 <br/>
    	/// </remarks>
    	public decimal line4
    	{
    		// Line 4 is subtracted in line 5, so a positive amount here lowers the total.
    		get { return (decimal)mLines[L4].Value; }
    		set { mLines[L4].Value = value; }
    	}

    	/// <summary>
    	/// Amount for line 5 [.decimal]
    	/// </summary>
    	/// <remarks>
    	/// Line Descr: Total business income or (loss). Add line 1, line 2, line 3, and subtract line 4. Enter the amount here and on form FTB 3514, line 18  <br/>
    	/// </remarks>
    	public decimal line5
    	{
    		// Line 5 is line 1 + line 2 + line 3 − line 4. For example, 10,000 + (−1,500) + 2,000
    		// − 700 = 9,800. A net loss stays negative and is carried to form FTB 3514, line 18,
    		// as it stands.
    		get { return (decimal)mLines[L5].Value; }
    		set { mLines[L5].Value = value; }
    	}
    }
}
