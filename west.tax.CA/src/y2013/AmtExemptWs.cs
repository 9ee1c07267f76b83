namespace west.tax.state.ca.y2013 {
   using System;
   using west.tax;
   /// <summary>
   /// Form Exemption Worksheet
   /// </summary>
   [Serializable]
   public class AmtExemptWs : west.tax.CTaxForm {
      /// <summary>
      /// Number of entries in Lines; it must match the length of both Descr and mLines, and every L
      /// constant must stay below it.
      /// </summary>
      public const int LineCount = 10;
      /// <summary>
      /// Same string the constructor passes to the base class, so Id and the base identity agree;
      /// change both together.
      /// </summary>
      public static readonly string FormId = "AmtExemptWs";
      public static readonly string FormType = "worksheet";
      public static readonly string FormName = "Form Exemption Worksheet";
      /// <summary>
      /// Shares the number "P" with SchedP540, so Number alone does not tell this worksheet from
      /// the schedule; use Id to tell them apart.
      /// </summary>
      public static readonly string FormNumber = "P";
      public static readonly string FormDescr = "";
      public static readonly string FormParent = "540";
      /// <summary>
      /// Kept as a string, so it sorts by text: "33" places this after SchedP540 ("31") only while
      /// both keep two digits.
      /// </summary>
      public static readonly string CollationOrder = "33";
      /// <summary>
      /// Each L constant is a zero-based index into mLines, one less than the printed line number,
      /// so L10 is 9.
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
      /// <summary>
      /// Instruction texts in line order; mLines takes Descr[i] for line i+1, so inserting or
      /// removing an entry shifts every later line's text.
      /// </summary>
      public static string[] Descr = new string[] {
         @"Enter $62,420 if single or head of household; $83,225 if married/RDP filing jointly or qualifying widow(er); $41,612 if married/RDP filing separately",
         @"Enter your AMTI from Schedule P (540), Part I, line 21",
         @"Enter $234,072 if single or head of household; $312,095 if married/RDP filing jointly or qualifying widow(er); $156,047 if married/RDP filing separately",
         @"Subtract line 3 from line 2. If zero or less, enter -0-",
         @"Multiply line 4 by 25% (.25)",
         @"Subtract line 5 from line 1. If zero or less, enter -0-...",
         @"Minimum exemption amount for certain children under age 24...$6,950",
         @"Enter your earned income, if any. Refer to the instructions for federal Form 6251 for more information",
         @"Add line 7 and line 8.",
         @"Enter the smaller of line 6 or line 9 here and on Schedule P (540), Part II, line 22"
      };
      /// <summary>
      /// Per-instance line storage holding the amounts; the text comes from the shared Descr array.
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
         new west.tax.FormLine("10",Descr[9])
      };
      /// <summary>
      /// Tax year 2013 is fixed here, matching the dollar amounts written into Descr.
      /// </summary>
      public AmtExemptWs() : base ("AmtExemptWs", 2013) {}
      public override west.tax.FormLine[] Lines { get { return mLines; } }
      public override string Name { get { return FormName; } }
      public override string Type { get { return FormType; } }
      public override string Id { get { return FormId; } }
      public string Parent { get { return FormParent; } }
      public string Description { get { return FormDescr; } }
      public string Number { get { return FormNumber; } }
      public string Order { get { return CollationOrder; } }
      // Line 1: Enter $62,420 if single or head of household; $83,225 if married/RDP filing jointly or qualifying widow(er); $41,612 if married/RDP filing separately
      public decimal line1 { get { return (decimal)mLines[L1].Value; } set { mLines[L1].Value = value; } }
      // Line 2: Enter your AMTI from Schedule P (540), Part I, line 21
      public decimal line2 { get { return (decimal)mLines[L2].Value; } set { mLines[L2].Value = value; } }
      // Line 3: Enter $234,072 if single or head of household; $312,095 if married/RDP filing jointly or qualifying widow(er); $156,047 if married/RDP filing separately
      public decimal line3 { get { return (decimal)mLines[L3].Value; } set { mLines[L3].Value = value; } }
      // Line 4: Subtract line 3 from line 2. If zero or less, enter -0-
      public decimal line4 { get { return (decimal)mLines[L4].Value; } set { mLines[L4].Value = value; } }
      // Line 5: Multiply line 4 by 25% (.25)
      public decimal line5 { get { return (decimal)mLines[L5].Value; } set { mLines[L5].Value = value; } }
      // Line 6: Subtract line 5 from line 1. If zero or less, enter -0-
      public decimal line6 { get { return (decimal)mLines[L6].Value; } set { mLines[L6].Value = value; } }
      // Line 7: Minimum exemption amount for certain children under age 24...$6,950
      public decimal line7 { get { return (decimal)mLines[L7].Value; } set { mLines[L7].Value = value; } }
      // Line 8: Enter your earned income, if any. Refer to the instructions for federal Form 6251 for more information
      public decimal line8 { get { return (decimal)mLines[L8].Value; } set { mLines[L8].Value = value; } }
      // Line 9: Add line 7 and line 8.
      public decimal line9 { get { return (decimal)mLines[L9].Value; } set { mLines[L9].Value = value; } }
      // Line 10: Enter the smaller of line 6 or line 9 here and on Schedule P (540), Part II, line 22
      public decimal line10 { get { return (decimal)mLines[L10].Value; } set { mLines[L10].Value = value; } }
   } // AmtExemptWs
} // west.tax.state.ca.y2013
