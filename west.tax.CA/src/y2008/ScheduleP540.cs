using System;
using west.tax;
namespace west.tax.state.ca.y2008
{
// ##########################################################################################################
// ##########################################################################################################
[Serializable()]
public class ScheduleP540 : CTaxForm
{

	// ##########################################################################################################
	// ##########################################################################################################
	// ##########################################################################################################
    // region for OffIce definitions
	public readonly static string FormName            = "Schedule P 540";
	/// <summary>
	/// FormType is "form" here and "worksheet" in the other three classes; Type returns it
	/// unchanged.
	/// </summary>
	public readonly static string FormType            = "form";
	public readonly static string FormDescr           = "" ; // entity or description
	// ##########################################################################################################
	// all the variable names have to start with "line" for auto import to work
	public ScheduleP540() : base((System.Int16)2008) {}
	
	// ##########################################################################################################
	// required helper definitions
    public const int LineCount = 41;
    public readonly static ushort	L1	  = 0;
    public readonly static ushort	L2	  = 1;
    public readonly static ushort	L3	  = 2;
    public readonly static ushort	L4	  = 3;
    public readonly static ushort	L5	  = 4;
    public readonly static ushort	L6	  = 5;
    public readonly static ushort	L7	  = 6;
    public readonly static ushort	L8	  = 7;
    public readonly static ushort	L9	  = 8;
    public readonly static ushort	L10	  = 9;
    public readonly static ushort	L11	  = 10;
    public readonly static ushort	L12	  = 11;
    public readonly static ushort	L13	  = 12;
    public readonly static ushort	L13a  = 13;
    public readonly static ushort	L13b  = 14;
    public readonly static ushort	L13c  = 15;
    public readonly static ushort	L13d  = 16;
    public readonly static ushort	L13e  = 17;
    public readonly static ushort	L13f  = 18;
    public readonly static ushort	L13g  = 19;
    public readonly static ushort	L13h  = 20;
    public readonly static ushort	L13i  = 21;
    public readonly static ushort	L13j  = 22;
    public readonly static ushort	L13k  = 23;
    public readonly static ushort	L13l  = 24;
    public readonly static ushort	L13m  = 25;
    public readonly static ushort	L13n  = 26;
    public readonly static ushort	L13o  = 27;
    public readonly static ushort	L14	  = 28;
    public readonly static ushort	L15	  = 29;
    public readonly static ushort	L16	  = 30;
    public readonly static ushort	L17	  = 31;
    public readonly static ushort	L18	  = 32;
    public readonly static ushort	L19	  = 33;
    public readonly static ushort	L20	  = 34;
    public readonly static ushort	L21	  = 35;
    public readonly static ushort	L22	  = 36;
    public readonly static ushort	L23	  = 37;
    public readonly static ushort	L24	  = 38;
    public readonly static ushort	L25	  = 39;
    /// <summary>
    /// L26 = 40 is the last index; LineCount = 41 counts 26 numbered lines plus 15 lettered ones.
    /// </summary>
    public readonly static ushort	L26	  = 40;
    /// <summary>
    /// Entries must stay in the same order as Descr and the index constants: entry 13 is label
    /// "13a" with Descr[13], and entry 28 is label "14" with Descr[28]. Every value starts at 0.00M
    /// in each new instance.
    /// </summary>
    private FormLine[] mLines = new FormLine[] {

        new FormLine("1",  Descr[0],  0.00M),
        new FormLine("2",  Descr[1],  0.00M),
        new FormLine("3",  Descr[2],  0.00M),
        new FormLine("4",  Descr[3],  0.00M),
        new FormLine("5",  Descr[4],  0.00M),
        new FormLine("6",  Descr[5],  0.00M),
        new FormLine("7",  Descr[6],  0.00M),
        new FormLine("8",  Descr[7],  0.00M),
        new FormLine("9",  Descr[8],  0.00M),
        new FormLine("10",  Descr[9],  0.00M),

        new FormLine("11",  Descr[10],  0.00M),
        new FormLine("12",  Descr[11],  0.00M),
        new FormLine("13",  Descr[12],  0.00M),
        new FormLine("13a",  Descr[13],  0.00M),
        new FormLine("13b",  Descr[14],  0.00M),
        new FormLine("13c",  Descr[15],  0.00M),
        new FormLine("13d",  Descr[16],  0.00M),
        new FormLine("13e",  Descr[17],  0.00M),
        new FormLine("13f",  Descr[18],  0.00M),
        new FormLine("13g",  Descr[19],  0.00M),
        new FormLine("13h",  Descr[20],  0.00M),
        new FormLine("13i",  Descr[21],  0.00M),
        new FormLine("13j",  Descr[22],  0.00M),
        new FormLine("13k",  Descr[23],  0.00M),
        new FormLine("13l",  Descr[24],  0.00M),
        new FormLine("13m",  Descr[25],  0.00M),
        new FormLine("13n",  Descr[26],  0.00M),
        new FormLine("13o",  Descr[27],  0.00M),
        new FormLine("14",  Descr[28],  0.00M),
        new FormLine("15",  Descr[29],  0.00M),
        new FormLine("16",  Descr[30],  0.00M),
        new FormLine("17",  Descr[31],  0.00M),
        new FormLine("18",  Descr[32],  0.00M),
        new FormLine("19",  Descr[33],  0.00M),
        new FormLine("20",  Descr[34],  0.00M),
        new FormLine("21",  Descr[35],  0.00M),
        new FormLine("22",  Descr[36],  0.00M),
        new FormLine("23",  Descr[37],  0.00M),
        new FormLine("24",  Descr[38],  0.00M),
        new FormLine("25",  Descr[39],  0.00M),
        new FormLine("26",  Descr[40],  0.00M),
		};
	
	// ##########################################################################################################
	public static string[]
	Descr
	=	{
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
			"If your federal adjusted gross income (AGI) is less than the amount for your filing status (listed below), skip this line and go to line 19. If you itemized deductions and your federal AGI is more than the amount for your filing status, see instructions", 
			"Combine line 14 through line 18", 
			"Alternative minimum tax NOL deduction. See instructions", 
			"Alternative Minimum Taxable Income. Subtract line 20 from line 19 (if married/RDP filing separately and line 21 is more than $310,060, see instructions)",
			"Exemption Amount. (If this schedule is for a child under age 14, see instructions.)", 
			"Subtract line 22 from line 21. If zero or less, enter -0-", 
			"Tentative Minimum Tax. Multiply line 23 by 7.0% (.07)",
			"Regular tax before credits from Form 540, line 20", 
			"Alternative Minimum Tax."
		};

	// =========== START Main Code for Class ================
    public override FormLine[] Lines        { get { return mLines; } }

    /// <summary>
    /// Name returns the static FormName, so every ScheduleP540 reports the same name.
    /// </summary>
    public override string Name             { get { return FormName; } }
    public override string Type             { get { return FormType; } }
    /// <summary>
    /// Lines returns mLines itself, so writes through Lines and through these properties act on the
    /// same FormLine objects, and no property caches a value.
    /// </summary>
    public decimal line1
    {
		get { return (decimal) mLines[L1].Value; }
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
    public decimal line5
    {
		get { return (decimal) mLines[L5].Value; }
		set { mLines[L5].Value = value; }
	}
    public decimal line6
    {
		get { return (decimal) mLines[L6].Value; }
		set { mLines[L6].Value = value; }
	}
    public decimal line7
    {
		get { return (decimal) mLines[L7].Value; }
		set { mLines[L7].Value = value; }
	}
    public decimal line8
    {
		get { return (decimal) mLines[L8].Value; }
		set { mLines[L8].Value = value; }
	}
    public decimal line9
    {
		get { return (decimal) mLines[L9].Value; }
		set { mLines[L9].Value = value; }
	}
    public decimal line10
    {
		get { return (decimal) mLines[L10].Value; }
		set { mLines[L10].Value = value; }
	}
    public decimal line11
    {
		get { return (decimal) mLines[L11].Value; }
		set { mLines[L11].Value = value; }
	}
    public decimal line12
    {
		get { return (decimal) mLines[L12].Value; }
		set { mLines[L12].Value = value; }
	}
    /// <summary>
    /// Per Descr, line13 is the total of 13a to 13o, but it is stored like any other line: with
    /// line13c = 1,000 and line13m = 500, a caller must set line13 to 1,500 itself.
    /// </summary>
    public decimal line13
    {
		get { return (decimal) mLines[L13].Value; }
		set { mLines[L13].Value = value; }
	}
    /// <summary>
    /// The lettered properties use the lettered constants, so line13a reads index 13 while line13
    /// reads index 12.
    /// </summary>
    public decimal line13a
    {
		get { return (decimal) mLines[L13a].Value; }
		set { mLines[L13a].Value = value; }
	}
    public decimal line13b
    {
		get { return (decimal) mLines[L13b].Value; }
		set { mLines[L13b].Value = value; }
	}
    public decimal line13c
    {
		get { return (decimal) mLines[L13c].Value; }
		set { mLines[L13c].Value = value; }
	}
    public decimal line13d
    {
		get { return (decimal) mLines[L13d].Value; }
		set { mLines[L13d].Value = value; }
	}
    public decimal line13e
    {
		get { return (decimal) mLines[L13e].Value; }
		set { mLines[L13e].Value = value; }
	}
    public decimal line13f
    {
		get { return (decimal) mLines[L13f].Value; }
		set { mLines[L13f].Value = value; }
	}
    public decimal line13g
    {
		get { return (decimal) mLines[L13g].Value; }
		set { mLines[L13g].Value = value; }
	}
    public decimal line13h
    {
		get { return (decimal) mLines[L13h].Value; }
		set { mLines[L13h].Value = value; }
	}
    public decimal line13i
    {
		get { return (decimal) mLines[L13i].Value; }
		set { mLines[L13i].Value = value; }
	}
    public decimal line13j
    {
		get { return (decimal) mLines[L13j].Value; }
		set { mLines[L13j].Value = value; }
	}
    public decimal line13k
    {
		get { return (decimal) mLines[L13k].Value; }
		set { mLines[L13k].Value = value; }
	}
    public decimal line13l
    {
		get { return (decimal) mLines[L13l].Value; }
		set { mLines[L13l].Value = value; }
	}
    public decimal line13m
    {
		get { return (decimal) mLines[L13m].Value; }
		set { mLines[L13m].Value = value; }
	}
    public decimal line13n
    {
		get { return (decimal) mLines[L13n].Value; }
		set { mLines[L13n].Value = value; }
	}
    /// <summary>
    /// line13o is the last lettered line, at index 27, directly before line14 at index 28.
    /// </summary>
    public decimal line13o
    {
		get { return (decimal) mLines[L13o].Value; }
		set { mLines[L13o].Value = value; }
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
    /// <summary>
    /// line21 = line19 − line20, so 300,000 when line20 is 0; the AMTI worksheet's line6 is
    /// described as replacing this amount, and the AMT worksheet's line2 reads it.
    /// </summary>
    public decimal line21
    {
		get { return (decimal) mLines[L21].Value; }
		set { mLines[L21].Value = value; }
	}
    /// <summary>
    /// line22 is the exemption that the AMT worksheet's line10 is described as feeding; with line22
    /// = 60,014, line23 = 300,000 − 60,014 = 239,986, floored at zero per Descr.
    /// </summary>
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
    /// <summary>
    /// line24 = line23 × 0.07, so 239,986 gives 16,799.02; decimal arithmetic keeps the cents
    /// exactly.
    /// </summary>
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
    /// <summary>
    /// Descr gives line26 no formula of its own; like every line it stays 0.00M until set.
    /// </summary>
    public decimal line26
    {
		get { return (decimal) mLines[L26].Value; }
		set { mLines[L26].Value = value; }
	}
}
// ##########################################################################################################

}
