using System;

namespace west.tax.state.ca.y2018
{
  /// <summary>
  /// Holds the California earned income tax credit lines as one array of FormLine entries, each
  /// with a label, a description and a typed default value. The base class is constructed with this
  /// form's id and the tax year 2018.
  /// </summary>
  [Serializable]
  public class Form3514: CTaxForm
  {
    /// <summary>
    /// These static strings identify the form. The instance properties Name, Type, Id, Parent,
    /// Description, Number and Order return them unchanged.
    /// </summary>
    public  static readonly string FormId = "Form3514";
    public  static readonly string FormType = "form";
    public  static readonly string FormName = "California Earned Income Tax Credit";
    public  static readonly string FormNumber = "3514";
    public  static readonly string FormDescr = "";
    public  static readonly string FormParent = "";
		
    /// <summary>
    /// The collation order is kept as a string, so any ordering done on it is textual, not numeric.
    /// </summary>
    public  static readonly string CollationOrder = "40";
                
    /// <summary>
    /// Each L constant is an index into both mLines and Descr. The two arrays must stay in exactly
    /// this order, because the line at position n is built from Descr[n]. Inserting or removing a
    /// line means renumbering every constant after it and updating LineCount.
    /// </summary>
    public  static readonly ushort L1 = 0;        // Has the IRS previously disallowed your federal Earned Income Credit (EIC)?
    public  static readonly ushort L2 = 1;        // Federal AGI (federal Form 1040 or 1040-SR, line 8b)
    public  static readonly ushort L3 = 2;        // Federal EIC (federal Form 1040 or 1040-SR, line 18a)
    public  static readonly ushort L4 = 3;        // Investment Income . See instructions for Step 2 – Investment Income
    public  static readonly ushort L5_1 = 4;        // First name Child 1
    public  static readonly ushort L5_2 = 5;        // First name Child 2
    public  static readonly ushort L5_3 = 6;        // First name Child 3
    public  static readonly ushort L6_1 = 7;        // Last name Child 1
    public  static readonly ushort L6_2 = 8;        // Last name Child 2
    public  static readonly ushort L6_3 = 9;        // Last name Child 3
    public  static readonly ushort L7_1 = 10;        // SSN Child 1
    public  static readonly ushort L7_2 = 11;        // SSN Child 2
    public  static readonly ushort L7_3 = 12;        // SSN Child 3
    public  static readonly ushort L8_1 = 13;        // Date of birth (mm/dd/yyyy) . If born after 1999 and the child is younger than you (or your spouse/RDP, if filing jointly), skip line 9a and line 9b; go to line 10 
    public  static readonly ushort L8_2 = 14;        // DOB Child 2
    public  static readonly ushort L8_3 = 15;        // DOB Child 3
    /// <summary>
    /// Only child 1 has a bool default for lines 9a and 9b. Children 2 and 3 default to an
    /// empty string and are exposed as string properties, so the same question takes a different
    /// type depending on which child it is for.
    /// </summary>
    public  static readonly ushort L9a_1 = 16;        // Was the child under age 24 at the end of 2018, a student, and younger than you (or your spouse/RDP, if filing jointly)? If yes, go to line 10 . If no, go to line 9b . See instructions
    public  static readonly ushort L9a_2 = 17;        // Was the... Child 2
    public  static readonly ushort L9a_3 = 18;        // Was the... Child 3
    public  static readonly ushort L9b_1 = 19;        // Was the child permanently and totally disabled during any part of 2018? If yes, go to line 10 . If no, stop here . The child is not a qualifying child .
    public  static readonly ushort L9b_2 = 20;        // Was the... Child 2
    public  static readonly ushort L9b_3 = 21;        // Was the... Child 3
    public  static readonly ushort L10_1 = 22;        // Child 1's relationship to you . See instructions
    public  static readonly ushort L10_2 = 23;        // Child 2's relationship to you . See instructions
    public  static readonly ushort L10_3 = 24;        // Child 3's relationship to you . See instructions
    /// <summary>
    /// The 365-day limit appears only in the description text. Nothing in this class stops a larger
    /// value from being stored.
    /// </summary>
    public  static readonly ushort L11_1 = 25;        // Number of days child 1 lived with you in California during 2018 . Do not enter more than 365 days . See instructions
    public  static readonly ushort L11_2 = 26;        // Number of days child 2 lived with you in California during 2018 . Do not enter more than 365 days . See instructions
    public  static readonly ushort L11_3 = 27;        // Number of days child 3 lived with you in California during 2018 . Do not enter more than 365 days . See instructions
    public  static readonly ushort L12a_1 = 28;        // Child 1's physical address during 2018 (number, street, and apt . no ./ste . no .) . See instructions
    public  static readonly ushort L12a_2 = 29;        // Child 2's physical address during 2018 (number, street, and apt . no ./ste . no .) . See instructions
    public  static readonly ushort L12a_3 = 30;        // Child 3's physical address during 2018 (number, street, and apt . no ./ste . no .) . See instructions
    public  static readonly ushort L12b_1 = 31;        // Child 1's City
    public  static readonly ushort L12b_2 = 32;        // Child 2's City
    public  static readonly ushort L12b_3 = 33;        // Child 3's City
    public  static readonly ushort L12c_1 = 34;        // Child 1's State
    public  static readonly ushort L12c_2 = 35;        // Child 2's State
    public  static readonly ushort L12c_3 = 36;        // Child 3's State
    public  static readonly ushort L12d_1 = 37;        // Child 1's Zip Code
    public  static readonly ushort L12d_2 = 38;        // Child 2's Zip Code
    public  static readonly ushort L12d_3 = 39;        // Child 3's Zip Code
    public  static readonly ushort L13 = 40;        // Wages, salaries, tips, and other employee compensation, subject to California withholding . See instructions .
    public  static readonly ushort L14 = 41;        // Prison inmate wages. See instructions
    public  static readonly ushort L15 = 42;        // Pension or annuity from a nonqualified deferred compensation plan or a nongovernmental IRC Section 457 plan.
    public  static readonly ushort L16 = 43;        // Subtract line 14 and line 15 from line 13.
    public  static readonly ushort L17 = 44;        // Nontaxable combat pay. See instructions
    public  static readonly ushort L18 = 45;        // Business income or (loss). Enter amount from Worksheet 3, line 5. See instructions
    /// <summary>
    /// Lines 18_a and 18_b hold the business name and address as text; 15_c through 18_e default
    /// to 0M and are read back as decimal.
    /// </summary>
    public  static readonly ushort L18_a = 46;        // Business name
    public  static readonly ushort L18_b = 47;        // Business address / City, state, and zip code
    /// <summary>
    /// This entry is named 15_c but sits among the line 18 business details at index 48. Its label,
    /// constant and property all use that name, so code that looks it up by label has to use
    /// "15_c".
    /// </summary>
    public  static readonly ushort L15_c = 48;        // Business license number 
    public  static readonly ushort L18_d = 49;        // SEIN
    public  static readonly ushort L18_e = 50;        // Business code
    /// <summary>
    /// Line 19 is the sum of lines 16, 17 and 18, and line 16 is line 13 minus lines 14 and 15.
    /// Neither value is computed here, so they have to be set explicitly after their inputs change.
    /// For example, wages of 20000 with 1000 of inmate wages and 0 of pension give line 16 = 19000.
    /// Adding 500 of combat pay and 0 business income then gives line 19 = 19500.
    /// </summary>
    public  static readonly ushort L19 = 51;        // California Earned Income. Add line 16, line 17, and line 18.
    public  static readonly ushort L20 = 52;        // California EITC. Enter amount from California Earned Income Tax Credit Worksheet, Part III, line 6. This amount should also be entered on Form 540, line 75; or Form 540 2EZ, Line 23
    public  static readonly ushort L21 = 53;        // CA Exemption Credit Percentage from Form 540NR (Long or Short), line 38
    /// <summary>
    /// Line 22 is line 20 times line 21 and is not computed here. Line 21 is a percentage, so
    /// whether it is stored as 0.80 or as 80 decides the result. For example, an EITC of 1000 at
    /// 0.80 gives 800.
    /// </summary>
    public  static readonly ushort L22 = 54;        // Nonresident or Part-Year Resident EITC. Multiply line 20 by line 21. This amount should also be entered on Form 540NR (Long or Short), line 85 
    /// <summary>
    /// The type of each default becomes the type that the matching property casts to. A property's
    /// type and its default here must match, or the first read throws InvalidCastException.
    /// </summary>
    private FormLine[] mLines = new FormLine[] {
     new FormLine("1", Descr[L1],false),
     new FormLine("2", Descr[L2],0M),
     new FormLine("3", Descr[L3],0M),
     new FormLine("4", Descr[L4],0M),
     new FormLine("5_1", Descr[L5_1],""),
     new FormLine("5_2", Descr[L5_2],""),
     new FormLine("5_3", Descr[L5_3],""),
     new FormLine("6_1", Descr[L6_1],""),
     new FormLine("6_2", Descr[L6_2],""),
     new FormLine("6_3", Descr[L6_3],""),
     new FormLine("7_1", Descr[L7_1],""),
     new FormLine("7_2", Descr[L7_2],""),
     new FormLine("7_3", Descr[L7_3],""),
     new FormLine("8_1", Descr[L8_1],""),
     new FormLine("8_2", Descr[L8_2],""),
     new FormLine("8_3", Descr[L8_3],""),
     new FormLine("9a_1", Descr[L9a_1],false),
     new FormLine("9a_2", Descr[L9a_2],""),
     new FormLine("9a_3", Descr[L9a_3],""),
     new FormLine("9b_1", Descr[L9b_1],false),
     new FormLine("9b_2", Descr[L9b_2],""),
     new FormLine("9b_3", Descr[L9b_3],""),
     new FormLine("10_1", Descr[L10_1],""),
     new FormLine("10_2", Descr[L10_2],""),
     new FormLine("10_3", Descr[L10_3],""),
     new FormLine("11_1", Descr[L11_1],0M),
     new FormLine("11_2", Descr[L11_2],0M),
     new FormLine("11_3", Descr[L11_3],0M),
     new FormLine("12a_1", Descr[L12a_1],""),
     new FormLine("12a_2", Descr[L12a_2],""),
     new FormLine("12a_3", Descr[L12a_3],""),
     new FormLine("12b_1", Descr[L12b_1],""),
     new FormLine("12b_2", Descr[L12b_2],""),
     new FormLine("12b_3", Descr[L12b_3],""),
     new FormLine("12c_1", Descr[L12c_1],""),
     new FormLine("12c_2", Descr[L12c_2],""),
     new FormLine("12c_3", Descr[L12c_3],""),
     new FormLine("12d_1", Descr[L12d_1],""),
     new FormLine("12d_2", Descr[L12d_2],""),
     new FormLine("12d_3", Descr[L12d_3],""),
     new FormLine("13", Descr[L13],0M),
     new FormLine("14", Descr[L14],0M),
     new FormLine("15", Descr[L15],0M),
     new FormLine("16", Descr[L16],0M),
     new FormLine("17", Descr[L17],0M),
     new FormLine("18", Descr[L18],0M),
     new FormLine("18_a", Descr[L18_a],""),
     new FormLine("18_b", Descr[L18_b],""),
     new FormLine("15_c", Descr[L15_c],0M),
     new FormLine("18_d", Descr[L18_d],0M),
     new FormLine("18_e", Descr[L18_e],0M),
     new FormLine("19", Descr[L19],0M),
     new FormLine("20", Descr[L20],0M),
     new FormLine("21", Descr[L21],0M),
     new FormLine("22", Descr[L22],0M),
    };
      
    /// <summary>
    /// This has to equal the number of entries in mLines. The value is not checked against the
    /// array.
    /// </summary>
    public const int LineCount = 55;
    public Form3514(): base("Form3514",2018)
    {}
    
    public override FormLine[] Lines { get { return mLines; } }
    public override string Name		{ get { return FormName; } }		 
    public override string Type 	{ get { return FormType; } }
    public override string Id		{ get { return FormId; } }
    public string Parent			{ get { return FormParent; } }
    public string Description		{ get { return FormDescr; } }
    public string Number			{ get { return FormNumber; } }
    public string Order				{ get { return CollationOrder; } }

    /// <summary>
    /// Each property unboxes the stored object with a direct cast. A setter on FormLine.Value that
    /// accepts any object could store a mismatched type, which would fail on the next get, not on
    /// the set.
    /// </summary>
    public bool line1 { get { return (bool)mLines[L1].Value; } set { mLines[L1].Value = value; } }
    public decimal line2 { get { return (decimal)mLines[L2].Value; } set { mLines[L2].Value = value; } }
    public decimal line3 { get { return (decimal)mLines[L3].Value; } set { mLines[L3].Value = value; } }
    public decimal line4 { get { return (decimal)mLines[L4].Value; } set { mLines[L4].Value = value; } }
    public string line5_1 { get { return (string)mLines[L5_1].Value; } set { mLines[L5_1].Value = value; } }
    public string line5_2 { get { return (string)mLines[L5_2].Value; } set { mLines[L5_2].Value = value; } }
    public string line5_3 { get { return (string)mLines[L5_3].Value; } set { mLines[L5_3].Value = value; } }
    public string line6_1 { get { return (string)mLines[L6_1].Value; } set { mLines[L6_1].Value = value; } }
    public string line6_2 { get { return (string)mLines[L6_2].Value; } set { mLines[L6_2].Value = value; } }
    public string line6_3 { get { return (string)mLines[L6_3].Value; } set { mLines[L6_3].Value = value; } }
    public string line7_1 { get { return (string)mLines[L7_1].Value; } set { mLines[L7_1].Value = value; } }
    public string line7_2 { get { return (string)mLines[L7_2].Value; } set { mLines[L7_2].Value = value; } }
    public string line7_3 { get { return (string)mLines[L7_3].Value; } set { mLines[L7_3].Value = value; } }
    public string line8_1 { get { return (string)mLines[L8_1].Value; } set { mLines[L8_1].Value = value; } }
    public string line8_2 { get { return (string)mLines[L8_2].Value; } set { mLines[L8_2].Value = value; } }
    public string line8_3 { get { return (string)mLines[L8_3].Value; } set { mLines[L8_3].Value = value; } }
    public bool line9a_1 { get { return (bool)mLines[L9a_1].Value; } set { mLines[L9a_1].Value = value; } }
    public string line9a_2 { get { return (string)mLines[L9a_2].Value; } set { mLines[L9a_2].Value = value; } }
    public string line9a_3 { get { return (string)mLines[L9a_3].Value; } set { mLines[L9a_3].Value = value; } }
    public bool line9b_1 { get { return (bool)mLines[L9b_1].Value; } set { mLines[L9b_1].Value = value; } }
    public string line9b_2 { get { return (string)mLines[L9b_2].Value; } set { mLines[L9b_2].Value = value; } }
    public string line9b_3 { get { return (string)mLines[L9b_3].Value; } set { mLines[L9b_3].Value = value; } }
    public string line10_1 { get { return (string)mLines[L10_1].Value; } set { mLines[L10_1].Value = value; } }
    public string line10_2 { get { return (string)mLines[L10_2].Value; } set { mLines[L10_2].Value = value; } }
    public string line10_3 { get { return (string)mLines[L10_3].Value; } set { mLines[L10_3].Value = value; } }
    /// <summary>
    /// Day counts are held as decimal, not int, matching their 0M defaults.
    /// </summary>
    public decimal line11_1 { get { return (decimal)mLines[L11_1].Value; } set { mLines[L11_1].Value = value; } }
    public decimal line11_2 { get { return (decimal)mLines[L11_2].Value; } set { mLines[L11_2].Value = value; } }
    public decimal line11_3 { get { return (decimal)mLines[L11_3].Value; } set { mLines[L11_3].Value = value; } }
    public string line12a_1 { get { return (string)mLines[L12a_1].Value; } set { mLines[L12a_1].Value = value; } }
    public string line12a_2 { get { return (string)mLines[L12a_2].Value; } set { mLines[L12a_2].Value = value; } }
    public string line12a_3 { get { return (string)mLines[L12a_3].Value; } set { mLines[L12a_3].Value = value; } }
    public string line12b_1 { get { return (string)mLines[L12b_1].Value; } set { mLines[L12b_1].Value = value; } }
    public string line12b_2 { get { return (string)mLines[L12b_2].Value; } set { mLines[L12b_2].Value = value; } }
    public string line12b_3 { get { return (string)mLines[L12b_3].Value; } set { mLines[L12b_3].Value = value; } }
    public string line12c_1 { get { return (string)mLines[L12c_1].Value; } set { mLines[L12c_1].Value = value; } }
    public string line12c_2 { get { return (string)mLines[L12c_2].Value; } set { mLines[L12c_2].Value = value; } }
    public string line12c_3 { get { return (string)mLines[L12c_3].Value; } set { mLines[L12c_3].Value = value; } }
    public string line12d_1 { get { return (string)mLines[L12d_1].Value; } set { mLines[L12d_1].Value = value; } }
    public string line12d_2 { get { return (string)mLines[L12d_2].Value; } set { mLines[L12d_2].Value = value; } }
    public string line12d_3 { get { return (string)mLines[L12d_3].Value; } set { mLines[L12d_3].Value = value; } }
    public decimal line13 { get { return (decimal)mLines[L13].Value; } set { mLines[L13].Value = value; } }
    public decimal line14 { get { return (decimal)mLines[L14].Value; } set { mLines[L14].Value = value; } }
    public decimal line15 { get { return (decimal)mLines[L15].Value; } set { mLines[L15].Value = value; } }
    public decimal line16 { get { return (decimal)mLines[L16].Value; } set { mLines[L16].Value = value; } }
    public decimal line17 { get { return (decimal)mLines[L17].Value; } set { mLines[L17].Value = value; } }
    public decimal line18 { get { return (decimal)mLines[L18].Value; } set { mLines[L18].Value = value; } }
    public string line18_a { get { return (string)mLines[L18_a].Value; } set { mLines[L18_a].Value = value; } }
    public string line18_b { get { return (string)mLines[L18_b].Value; } set { mLines[L18_b].Value = value; } }
    public decimal line15_c { get { return (decimal)mLines[L15_c].Value; } set { mLines[L15_c].Value = value; } }
    public decimal line18_d { get { return (decimal)mLines[L18_d].Value; } set { mLines[L18_d].Value = value; } }
    public decimal line18_e { get { return (decimal)mLines[L18_e].Value; } set { mLines[L18_e].Value = value; } }
    public decimal line19 { get { return (decimal)mLines[L19].Value; } set { mLines[L19].Value = value; } }
    public decimal line20 { get { return (decimal)mLines[L20].Value; } set { mLines[L20].Value = value; } }
    public decimal line21 { get { return (decimal)mLines[L21].Value; } set { mLines[L21].Value = value; } }
    public decimal line22 { get { return (decimal)mLines[L22].Value; } set { mLines[L22].Value = value; } }

    /// <summary>
    /// These descriptions are read by the mLines field initializer through Descr[...]. That works
    /// only because static fields are initialized before any instance is constructed.
    /// </summary>
    public  static string[] Descr = {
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
     "Date of birth (mm/dd/yyyy) . If born after 1999 and the child is younger than you (or your spouse/RDP, if filing jointly), skip line 9a and line 9b; go to line 10 ",
     "DOB Child 2",
     "DOB Child 3",
     "Was the child under age 24 at the end of 2018, a student, and younger than you (or your spouse/RDP, if filing jointly)? If yes, go to line 10 . If no, go to line 9b . See instructions",
     "Was the... Child 2",
     "Was the... Child 3",
     "Was the child permanently and totally disabled during any part of 2018? If yes, go to line 10 . If no, stop here . The child is not a qualifying child .",
     "Was the... Child 2",
     "Was the... Child 3",
     "Child 1's relationship to you . See instructions",
     "Child 2's relationship to you . See instructions",
     "Child 3's relationship to you . See instructions",
     "Number of days child 1 lived with you in California during 2018 . Do not enter more than 365 days . See instructions",
     "Number of days child 2 lived with you in California during 2018 . Do not enter more than 365 days . See instructions",
     "Number of days child 3 lived with you in California during 2018 . Do not enter more than 365 days . See instructions",
     "Child 1's physical address during 2018 (number, street, and apt . no ./ste . no .) . See instructions",
     "Child 2's physical address during 2018 (number, street, and apt . no ./ste . no .) . See instructions",
     "Child 3's physical address during 2018 (number, street, and apt . no ./ste . no .) . See instructions",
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
     "Nonresident or Part-Year Resident EITC. Multiply line 20 by line 21. This amount should also be entered on Form 540NR (Long or Short), line 85 "
};
  }
}
