using System;
using west.tax;

namespace west.tax.state.ca.y2023 {
	#region 2023 SchedP540
	[Serializable]
	public class SchedP540 : CTaxForm {
		/// <summary>
		/// FormId is static, so it holds its value before the base constructor receives it together
		/// with the year 2023.
		/// </summary>
		public SchedP540() : base( FormId, 2023 ) { }
		#region schedule specific data
		public const int LineCount = 38;
		/// <summary>
		/// Every entry starts at the decimal 0m, which matches the decimal cast in every line
		/// property. The first argument is the printed label, kept as text so that sub-line labels
		/// such as 13a fit. Descr is static and so is ready before this instance initializer
		/// indexes it.
		/// </summary>
		private FormLine[] mLines = {
			new FormLine( "1", Descr[L1], 0m ),
			new FormLine( "2", Descr[L2], 0m ),
			new FormLine( "3", Descr[L3], 0m ),
			new FormLine( "4", Descr[L4], 0m ),
			new FormLine( "5", Descr[L5], 0m ),
			new FormLine( "6", Descr[L6], 0m ),
			new FormLine( "7", Descr[L7], 0m ),
			new FormLine( "8", Descr[L8], 0m ),
			new FormLine( "9", Descr[L9], 0m ),
			new FormLine( "10", Descr[L10], 0m ),
			new FormLine( "11", Descr[L11], 0m ),
			new FormLine( "12", Descr[L12], 0m ),
			new FormLine( "13", Descr[L13], 0m ),
			new FormLine( "13a", Descr[L13a], 0m ),
			new FormLine( "13b", Descr[L13b], 0m ),
			new FormLine( "13c", Descr[L13c], 0m ),
			new FormLine( "13d", Descr[L13d], 0m ),
			new FormLine( "13e", Descr[L13e], 0m ),
			new FormLine( "13f", Descr[L13f], 0m ),
			new FormLine( "13g", Descr[L13g], 0m ),
			new FormLine( "13h", Descr[L13h], 0m ),
			new FormLine( "13i", Descr[L13i], 0m ),
			new FormLine( "13j", Descr[L13j], 0m ),
			new FormLine( "13k", Descr[L13k], 0m ),
			new FormLine( "13l", Descr[L13l], 0m ),
			new FormLine( "14", Descr[L14], 0m ),
			new FormLine( "15", Descr[L15], 0m ),
			new FormLine( "16", Descr[L16], 0m ),
			new FormLine( "17", Descr[L17], 0m ),
			new FormLine( "18", Descr[L18], 0m ),
			new FormLine( "19", Descr[L19], 0m ),
			new FormLine( "20", Descr[L20], 0m ),
			new FormLine( "21", Descr[L21], 0m ),
			new FormLine( "22", Descr[L22], 0m ),
			new FormLine( "23", Descr[L23], 0m ),
			new FormLine( "24", Descr[L24], 0m ),
			new FormLine( "25", Descr[L25], 0m ),
			new FormLine( "26", Descr[L26], 0m ) };
			/// <summary>
			/// Passed to the base constructor and also returned by Id.
			/// </summary>
			public static readonly string FormId = "SchedP540";
			public override FormLine[] Lines { get { return mLines; } }
			public static readonly string FormType = "schedule";
			public override string Name { get { return FormName; } }
			public static readonly string FormName = "Alternative Minimum Tax and Credit Limitations - Residents";
			public override string Type { get { return FormType; } }
			public override string Id { get { return FormId; } }
			/// <summary>
			/// Together with FormParent, these values tie the schedule to letter P under form 540.
			/// The worksheet above leaves both empty.
			/// </summary>
			public static readonly string FormNumber = "P";
			public static readonly string FormDescr = "";
			public string Parent { get { return FormParent; } }
			public static readonly string FormParent = "540";
			public string Description { get { return FormDescr; } }
			public string Number { get { return FormNumber; } }
			/// <summary>
			/// Stored as text and returned by Order; the worksheet uses "44" for the same purpose.
			/// </summary>
			public static readonly string CollationOrder = "35";
			public string Order { get { return CollationOrder; } }
			#region line properties
			public static readonly ushort L1 = 0; 
			/// <summary>
			/// Reading casts the stored Value to decimal, and writing stores the decimal in the
			/// same array entry. The property and Lines[L1] therefore expose one shared value.
			/// </summary>
			public decimal line1 { get { return (decimal)mLines[L1].Value; } set { mLines[L1].Value = value; } }
			public static readonly ushort L2 = 1; 
			public decimal line2 { get { return (decimal)mLines[L2].Value; } set { mLines[L2].Value = value; } }
			public static readonly ushort L3 = 2; 
			public decimal line3 { get { return (decimal)mLines[L3].Value; } set { mLines[L3].Value = value; } }
			public static readonly ushort L4 = 3; 
			public decimal line4 { get { return (decimal)mLines[L4].Value; } set { mLines[L4].Value = value; } }
			public static readonly ushort L5 = 4; 
			public decimal line5 { get { return (decimal)mLines[L5].Value; } set { mLines[L5].Value = value; } }
			public static readonly ushort L6 = 5; 
			public decimal line6 { get { return (decimal)mLines[L6].Value; } set { mLines[L6].Value = value; } }
			public static readonly ushort L7 = 6; 
			public decimal line7 { get { return (decimal)mLines[L7].Value; } set { mLines[L7].Value = value; } }
			public static readonly ushort L8 = 7; 
			public decimal line8 { get { return (decimal)mLines[L8].Value; } set { mLines[L8].Value = value; } }
			public static readonly ushort L9 = 8; 
			public decimal line9 { get { return (decimal)mLines[L9].Value; } set { mLines[L9].Value = value; } }
			public static readonly ushort L10 = 9; 
			public decimal line10 { get { return (decimal)mLines[L10].Value; } set { mLines[L10].Value = value; } }
			public static readonly ushort L11 = 10; 
			public decimal line11 { get { return (decimal)mLines[L11].Value; } set { mLines[L11].Value = value; } }
			public static readonly ushort L12 = 11; 
			public decimal line12 { get { return (decimal)mLines[L12].Value; } set { mLines[L12].Value = value; } }
			public static readonly ushort L13 = 12; 
			public decimal line13 { get { return (decimal)mLines[L13].Value; } set { mLines[L13].Value = value; } }
			public static readonly ushort L13a = 13; 
			public decimal line13a { get { return (decimal)mLines[L13a].Value; } set { mLines[L13a].Value = value; } }
			public static readonly ushort L13b = 14; 
			public decimal line13b { get { return (decimal)mLines[L13b].Value; } set { mLines[L13b].Value = value; } }
			public static readonly ushort L13c = 15; 
			public decimal line13c { get { return (decimal)mLines[L13c].Value; } set { mLines[L13c].Value = value; } }
			public static readonly ushort L13d = 16; 
			public decimal line13d { get { return (decimal)mLines[L13d].Value; } set { mLines[L13d].Value = value; } }
			public static readonly ushort L13e = 17; 
			public decimal line13e { get { return (decimal)mLines[L13e].Value; } set { mLines[L13e].Value = value; } }
			public static readonly ushort L13f = 18; 
			public decimal line13f { get { return (decimal)mLines[L13f].Value; } set { mLines[L13f].Value = value; } }
			public static readonly ushort L13g = 19; 
			public decimal line13g { get { return (decimal)mLines[L13g].Value; } set { mLines[L13g].Value = value; } }
			public static readonly ushort L13h = 20; 
			public decimal line13h { get { return (decimal)mLines[L13h].Value; } set { mLines[L13h].Value = value; } }
			public static readonly ushort L13i = 21; 
			public decimal line13i { get { return (decimal)mLines[L13i].Value; } set { mLines[L13i].Value = value; } }
			public static readonly ushort L13j = 22; 
			public decimal line13j { get { return (decimal)mLines[L13j].Value; } set { mLines[L13j].Value = value; } }
			public static readonly ushort L13k = 23; 
			public decimal line13k { get { return (decimal)mLines[L13k].Value; } set { mLines[L13k].Value = value; } }
			public static readonly ushort L13l = 24; 
			public decimal line13l { get { return (decimal)mLines[L13l].Value; } set { mLines[L13l].Value = value; } }
			public static readonly ushort L14 = 25; 
			public decimal line14 { get { return (decimal)mLines[L14].Value; } set { mLines[L14].Value = value; } }
			public static readonly ushort L15 = 26; 
			public decimal line15 { get { return (decimal)mLines[L15].Value; } set { mLines[L15].Value = value; } }
			public static readonly ushort L16 = 27; 
			public decimal line16 { get { return (decimal)mLines[L16].Value; } set { mLines[L16].Value = value; } }
			public static readonly ushort L17 = 28; 
			public decimal line17 { get { return (decimal)mLines[L17].Value; } set { mLines[L17].Value = value; } }
			public static readonly ushort L18 = 29; 
			public decimal line18 { get { return (decimal)mLines[L18].Value; } set { mLines[L18].Value = value; } }
			public static readonly ushort L19 = 30; 
			public decimal line19 { get { return (decimal)mLines[L19].Value; } set { mLines[L19].Value = value; } }
			public static readonly ushort L20 = 31; 
			public decimal line20 { get { return (decimal)mLines[L20].Value; } set { mLines[L20].Value = value; } }
			public static readonly ushort L21 = 32; 
			public decimal line21 { get { return (decimal)mLines[L21].Value; } set { mLines[L21].Value = value; } }
			public static readonly ushort L22 = 33; 
			public decimal line22 { get { return (decimal)mLines[L22].Value; } set { mLines[L22].Value = value; } }
			public static readonly ushort L23 = 34; 
			public decimal line23 { get { return (decimal)mLines[L23].Value; } set { mLines[L23].Value = value; } }
			public static readonly ushort L24 = 35; 
			public decimal line24 { get { return (decimal)mLines[L24].Value; } set { mLines[L24].Value = value; } }
			public static readonly ushort L25 = 36; 
			public decimal line25 { get { return (decimal)mLines[L25].Value; } set { mLines[L25].Value = value; } }
			/// <summary>
			/// The last index, 37, is LineCount minus one. Adding a line after it needs a new array
			/// entry, a new constant, a new property and a new Descr string, all in the same
			/// position.
			/// </summary>
			public static readonly ushort L26 = 37; 
			public decimal line26 { get { return (decimal)mLines[L26].Value; } set { mLines[L26].Value = value; } }
			#endregion
		#region line Descriptions
		public static String[] Descr = { 
		"If you itemized deductions, go to line 2. If you did not itemize deductions, enter your standard deduction from Form 540, line 18, and go to line 6", //1
		"Medical and dental expenses. Enter the smaller of Schedule A (Form 1040 or 1040-SR), line 4, or 2½% (.025) of Form 1040 or 1040-SR, line 8b", //2
		"Personal property taxes and real property taxes. See instructions", //3
		"Certain interest on a home mortgage not used to buy, build, or improve your home. See instructions", //4
		"Miscellaneous itemized deductions. See instructions", //5
		"Refund of personal property taxes and real property taxes. See instructions", //6
		"Investment interest expense adjustment. See instructions", //7
		"Post-1986 depreciation. See instructions", //8
		"Adjusted gain or loss. See instructions", //9
		"Incentive stock options and California qualified stock options (CQSOs). See instructions", //10
		"Passive activities adjustment. See instructions", //11
		"Beneficiaries of estates and trusts. Enter the amount from Schedule K-1 (541), line 12a", //12
		"Other adjustment and preferences. Enter the amount, if any, for each item, a through l, and enter the total on line 13. See instructions", //13
		"Circulation expenditures", //13a
		"Depletion", //13b
		"Installment sales", //13c
		"Intangible drilling costs", //13d
		"Long-term contracts", //13e
		"Loss limitations", //13f
		"Mining costs", //13g
		"Patron's adjustment", //13h
		"Pollution control facilities", //13i
		"Research and experimental", //13j
		"Tax shelter farm activities", //13k
		"Related adjustments", //13l
		"Total Adjustments and Preferences. Combine line 1 through line 13", //14
		"Enter taxable income from Form 540, line 19. See instructions", //15
		"Net operating loss (NOL) deductions from Schedule CA (540), Part I, Section B, line 9b1, line 9b2, and line 9b3, column B. Enter as a positive amount.", //16
		"AMTI exclusion. See instructions", //17
		"If your federal adjusted gross income (AGI) is less than the amount for your filing status (listed below), skip this line and go to line 19...", //18
		"Combine line 14 through line 18", //19
		"Alternative minimum tax NOL deduction. See instructions", //20
		"Alternative Minimum Taxable Income. Subtract line 20 from line 19 (if married/RDP filing separately and line 21 is more than $316,481, see instructions)", //21
		"Exemption Amount. (If this schedule is for a certain child under age 24, see instructions)", //22
		"Subtract line 22 from line 21. If zero or less, enter -0-", //23
		"Tentative Minimum Tax. Multiply line 23 by 7.0% (.07)", //24
		"Regular tax before credits from Form 540, line 31", //25
		"Alternative Minimum Tax. Subtract line 25 from line 24..." //26
		};
		#endregion
		#endregion
	}
	#endregion
}
