namespace west.tax.state.ca.y2013 {
   using System;
   using west.tax;
   /// <summary>
   /// Alternative Minimum Tax and Credit Limitations - Residents
   /// </summary>
   [Serializable]
   public class SchedP540 : west.tax.CTaxForm {
      /// <summary>
      /// Counts storage slots, not printed line numbers: 26 numbered lines plus the twelve
      /// sub-lines 13a to 13l give 38.
      /// </summary>
      public const int LineCount = 38;
      /// <summary>
      /// Must stay equal to the string the constructor passes to the base class.
      /// </summary>
      public static readonly string FormId = "SchedP540";
      public static readonly string FormType = "schedule";
      public static readonly string FormName = "Alternative Minimum Tax and Credit Limitations - Residents";
      /// <summary>
      /// Also "P", the same as AmtExemptWs; Id is what tells the two forms apart.
      /// </summary>
      public static readonly string FormNumber = "P";
      public static readonly string FormDescr = "";
      public static readonly string FormParent = "540";
      /// <summary>
      /// A string ordering key: "31" puts this schedule before the worksheet ("33") in string
      /// comparison.
      /// </summary>
      public static readonly string CollationOrder = "31";
      /// <summary>
      /// Zero-based indexes into mLines. They match the line number minus one only up to L13 (12).
      /// After that the sub-lines take slots 13 to 24.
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
      /// <summary>
      /// The sub-lines 13a to 13l come right after line 13 (index 12) and before line 14. They use
      /// indexes 13 to 24.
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
      /// <summary>
      /// From here the index is the line number plus 11, because the twelve sub-lines come before
      /// it. For example, L14 is 25 and L26 is 37.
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
      /// Texts in the same order as mLines, 38 entries. Descr[25] is line 14, not Descr[13], so any
      /// index used here has to be counted with the sub-lines included.
      /// </summary>
      public static string[] Descr = new string[] {
         @"If you itemized deductions, go to line 2. If you did not itemize deductions, enter your standard deduction from Form 540, line 18, and go to line 6",
         @"Medical and dental expense. Enter the smaller of Schedule A (Form 1040), line 4, or 2 1/2% (.025) of Form 1040, line 37",
         @"Personal property taxes and real property taxes. See instructions",
         @"Certain interest on a home mortgage not used to buy, build, or improve your home. See instructions",
         @"Miscellaneous itemized deductions. See instructions",
         @"Refund of personal property taxes and real property taxes. See instructions",
         @"Investment interest expense adjustment. See instructions",
         @"Post-1986 depreciation. See instructions",
         @"Adjusted gain or loss. See instructions",
         @"Incentive stock options and California qualified stock options (CQSOs). See instructions",
         @"Passive activities adjustment. See instructions",
         @"Beneficiaries of estates and trusts. Enter the amount from Schedule K-1 (541), line 12a",
         @"Other adjustment and preferences. Enter the amount, if any, for each item, a through l, and enter the total on line 13. See instructions",
         @"Circulation expenditures",
         @"Depletion",
         @"Installment sales",
         @"Intangible drilling costs",
         @"Long-term contracts",
         @"Loss limitations",
         @"Mining costs",
         @"Patron's adjustment",
         @"Pollution control facilities",
         @"Research and experimental",
         @"Tax shelter farm activities",
         @"Related adjustments",
         @"Total Adjustments and Preferences. Combine line 1 through line 13",
         @"Enter taxable income from Form 540, line 19. See instructions",
         @"Net operating loss (NOL) deductions from Schedule CA (540), line 21d and line 21e, column B. Enter as a positive amount",
         @"AMTI exclusion. See instructions",
         @"If your federal adjusted gross income (AGI) is less than the amount for your filing status (listed below), skip this line and go to line 19...",
         @"Combine line 14 through line 18",
         @"Alternative minimum tax NOL deduction. See instructions",
         @"Alternative Minimum Taxable Income. Subtract line 20 from line 19 (if married/RDP filing separately and line 21 is more than $316,481, see instructions)",
         @"Exemption Amount. (If this schedule is for a certain child under age 24, see instructions)",
         @"Subtract line 22 from line 21. If zero or less, enter -0-",
         @"Tentative Minimum Tax. Multiply line 23 by 7.0% (.07)",
         @"Regular tax before credits from Form 540, line 31",
         @"Alternative Minimum Tax. Subtract line 25 from line 24..."
      };
      /// <summary>
      /// Each FormLine pairs the printed label with Descr at the same position. Labels are strings
      /// so sub-lines such as "13a" can be stored. Entry order must match the L constants, since
      /// the lineN properties use those indexes.
      /// </summary>
      private west.tax.FormLine[] mLines = {
         new west.tax.FormLine("1",Descr[0]),
         new west.tax.FormLine("2",Descr[1]),
         new west.tax.FormLine("3",Descr[2]),
         new west.tax.FormLine("4",Descr[3]),
         new west.tax.FormLine("5",Descr[4]),
         new west.tax.FormLine("6",Descr[5]),
         new west.tax.FormLine("7",Descr[6]),
         new west.tax.FormLine("8",Descr[7]),
         new west.tax.FormLine("9",Descr[8]),
         new west.tax.FormLine("10",Descr[9]),
         new west.tax.FormLine("11",Descr[10]),
         new west.tax.FormLine("12",Descr[11]),
         new west.tax.FormLine("13",Descr[12]),
         new west.tax.FormLine("13a",Descr[13]),
         new west.tax.FormLine("13b",Descr[14]),
         new west.tax.FormLine("13c",Descr[15]),
         new west.tax.FormLine("13d",Descr[16]),
         new west.tax.FormLine("13e",Descr[17]),
         new west.tax.FormLine("13f",Descr[18]),
         new west.tax.FormLine("13g",Descr[19]),
         new west.tax.FormLine("13h",Descr[20]),
         new west.tax.FormLine("13i",Descr[21]),
         new west.tax.FormLine("13j",Descr[22]),
         new west.tax.FormLine("13k",Descr[23]),
         new west.tax.FormLine("13l",Descr[24]),
         new west.tax.FormLine("14",Descr[25]),
         new west.tax.FormLine("15",Descr[26]),
         new west.tax.FormLine("16",Descr[27]),
         new west.tax.FormLine("17",Descr[28]),
         new west.tax.FormLine("18",Descr[29]),
         new west.tax.FormLine("19",Descr[30]),
         new west.tax.FormLine("20",Descr[31]),
         new west.tax.FormLine("21",Descr[32]),
         new west.tax.FormLine("22",Descr[33]),
         new west.tax.FormLine("23",Descr[34]),
         new west.tax.FormLine("24",Descr[35]),
         new west.tax.FormLine("25",Descr[36]),
         new west.tax.FormLine("26",Descr[37])
      };
      /// <summary>
      /// Year 2013 is fixed here, matching the 7.0% rate and dollar limits in Descr.
      /// </summary>
      public SchedP540() : base ("SchedP540", 2013) {}
      /// <summary>
      /// Returns the same array the lineN properties use, so a value set through Lines is seen by
      /// lineN, and the other way round.
      /// </summary>
      public override west.tax.FormLine[] Lines { get { return mLines; } }
      public override string Name { get { return FormName; } }
      public override string Type { get { return FormType; } }
      public override string Id { get { return FormId; } }
      public string Parent { get { return FormParent; } }
      public string Description { get { return FormDescr; } }
      public string Number { get { return FormNumber; } }
      public string Order { get { return CollationOrder; } }
      // Line 1: If you itemized deductions, go to line 2. If you did not itemize
      // deductions, enter your standard deduction from Form 540, line 18, and go to
      // line 6
      public decimal line1 { get { return (decimal)mLines[L1].Value; } set { mLines[L1].Value = value; } }
      // Line 2: Medical and dental expense. Enter the smaller of Schedule A (Form 1040)
      // , line 4, or 2 1/2% (.025) of Form 1040, line 37
      public decimal line2 { get { return (decimal)mLines[L2].Value; } set { mLines[L2].Value = value; } }
      // Line 3: Personal property taxes and real property taxes. See instructions
      public decimal line3 { get { return (decimal)mLines[L3].Value; } set { mLines[L3].Value = value; } }
      // Line 4: Certain interest on a home mortgage not used to buy, build, or improve
      // your home. See instructions
      public decimal line4 { get { return (decimal)mLines[L4].Value; } set { mLines[L4].Value = value; } }
      // Line 5: Miscellaneous itemized deductions. See instructions
      public decimal line5 { get { return (decimal)mLines[L5].Value; } set { mLines[L5].Value = value; } }
      // Line 6: Refund of personal property taxes and real property taxes. See
      // instructions
      public decimal line6 { get { return (decimal)mLines[L6].Value; } set { mLines[L6].Value = value; } }
      // Line 7: Investment interest expense adjustment. See instructions
      public decimal line7 { get { return (decimal)mLines[L7].Value; } set { mLines[L7].Value = value; } }
      // Line 8: Post-1986 depreciation. See instructions
      public decimal line8 { get { return (decimal)mLines[L8].Value; } set { mLines[L8].Value = value; } }
      // Line 9: Adjusted gain or loss. See instructions
      public decimal line9 { get { return (decimal)mLines[L9].Value; } set { mLines[L9].Value = value; } }
      // Line 10: Incentive stock options and California qualified stock options (CQSOs). See
      // instructions
      public decimal line10 { get { return (decimal)mLines[L10].Value; } set { mLines[L10].Value = value; } }
      // Line 11: Passive activities adjustment. See instructions
      public decimal line11 { get { return (decimal)mLines[L11].Value; } set { mLines[L11].Value = value; } }
      // Line 12: Beneficiaries of estates and trusts. Enter the amount from Schedule K-1 (
      // 541), line 12a
      public decimal line12 { get { return (decimal)mLines[L12].Value; } set { mLines[L12].Value = value; } }
      // Line 13: Other adjustment and preferences. Enter the amount, if any, for each item,
      // a through l, and enter the total on line 13. See instructions
      public decimal line13 { get { return (decimal)mLines[L13].Value; } set { mLines[L13].Value = value; } }
      // Line 13a: Circulation expenditures
      public decimal line13a { get { return (decimal)mLines[L13a].Value; } set { mLines[L13a].Value = value; } }
      // Line 13b: Depletion
      public decimal line13b { get { return (decimal)mLines[L13b].Value; } set { mLines[L13b].Value = value; } }
      // Line 13c: Installment sales
      public decimal line13c { get { return (decimal)mLines[L13c].Value; } set { mLines[L13c].Value = value; } }
      // Line 13d: Intangible drilling costs
      public decimal line13d { get { return (decimal)mLines[L13d].Value; } set { mLines[L13d].Value = value; } }
      // Line 13e: Long-term contracts
      public decimal line13e { get { return (decimal)mLines[L13e].Value; } set { mLines[L13e].Value = value; } }
      // Line 13f: Loss limitations
      public decimal line13f { get { return (decimal)mLines[L13f].Value; } set { mLines[L13f].Value = value; } }
      // Line 13g: Mining costs
      public decimal line13g { get { return (decimal)mLines[L13g].Value; } set { mLines[L13g].Value = value; } }
      // Line 13h: Patron's adjustment
      public decimal line13h { get { return (decimal)mLines[L13h].Value; } set { mLines[L13h].Value = value; } }
      // Line 13i: Pollution control facilities
      public decimal line13i { get { return (decimal)mLines[L13i].Value; } set { mLines[L13i].Value = value; } }
      // Line 13j: Research and experimental
      public decimal line13j { get { return (decimal)mLines[L13j].Value; } set { mLines[L13j].Value = value; } }
      // Line 13k: Tax shelter farm activities
      public decimal line13k { get { return (decimal)mLines[L13k].Value; } set { mLines[L13k].Value = value; } }
      // Line 13l: Related adjustments
      public decimal line13l { get { return (decimal)mLines[L13l].Value; } set { mLines[L13l].Value = value; } }
      // Line 14: Total Adjustments and Preferences. Combine line 1 through line 13
      public decimal line14 { get { return (decimal)mLines[L14].Value; } set { mLines[L14].Value = value; } }
      // Line 15: Enter taxable income from Form 540, line 19. See instructions
      public decimal line15 { get { return (decimal)mLines[L15].Value; } set { mLines[L15].Value = value; } }
      // Line 16: Net operating loss (NOL) deductions from Schedule CA (540), line 21d and
      // line 21e, column B. Enter as a positive amount
      public decimal line16 { get { return (decimal)mLines[L16].Value; } set { mLines[L16].Value = value; } }
      // Line 17: AMTI exclusion. See instructions
      public decimal line17 { get { return (decimal)mLines[L17].Value; } set { mLines[L17].Value = value; } }
      // Line 18: If your federal adjusted gross income (AGI) is less than the amount for
      // your filing status (listed below), skip this line and go to line 19...
      public decimal line18 { get { return (decimal)mLines[L18].Value; } set { mLines[L18].Value = value; } }
      // Line 19: Combine line 14 through line 18
      public decimal line19 { get { return (decimal)mLines[L19].Value; } set { mLines[L19].Value = value; } }
      // Line 20: Alternative minimum tax NOL deduction. See instructions
      public decimal line20 { get { return (decimal)mLines[L20].Value; } set { mLines[L20].Value = value; } }
      // Line 21: Alternative Minimum Taxable Income. Subtract line 20 from line 19 (if married
      // /RDP filing separately and line 21 is more than $316,481, see instructions)
      public decimal line21 { get { return (decimal)mLines[L21].Value; } set { mLines[L21].Value = value; } }
      // Line 22: Exemption Amount. (If this schedule is for a certain child under age 24,
      // see instructions)
      public decimal line22 { get { return (decimal)mLines[L22].Value; } set { mLines[L22].Value = value; } }
      // Line 23: Subtract line 22 from line 21. If zero or less, enter -0-
      public decimal line23 { get { return (decimal)mLines[L23].Value; } set { mLines[L23].Value = value; } }
      // Line 24: Tentative Minimum Tax. Multiply line 23 by 7.0% (.07)
      public decimal line24 { get { return (decimal)mLines[L24].Value; } set { mLines[L24].Value = value; } }
      // Line 25: Regular tax before credits from Form 540, line 31
      public decimal line25 { get { return (decimal)mLines[L25].Value; } set { mLines[L25].Value = value; } }
      // Line 26: Alternative Minimum Tax. Subtract line 25 from line 24...
      public decimal line26 { get { return (decimal)mLines[L26].Value; } set { mLines[L26].Value = value; } }
   } // SchedP540
} // west.tax.state.ca.y2013
