/*
 * Holds the ten-line exemption worksheet as a CTaxForm, with each line a FormLine in mLines that
 * takes its text from the matching Descr entry and starts at a decimal zero. The L1–L10 fields
 * give array indices, and the line1–line10 properties read and write the Value at those slots, so
 * the Lines array and the properties share one store. Nothing here computes a line; callers fill
 * every value.
 */
using System;
using west.tax;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace west.tax.state.ca.y2010
{
    /// <summary>
    ///  Lines:10
    ///</summary>
    [Serializable]
    public class AmtExemptWs : CTaxForm
    { 
        /// <summary>
        /// Equals the number of entries in mLines and of L indices; the code does not check this,
        /// so adding a line means changing all three.
        /// </summary>
        public const int LineCount = 10;

        public AmtExemptWs() : base ("AmtExemptWs", 2010)
        {}
        /// <summary>
        /// This instance initializer reads static Descr, which is filled before any instance
        /// exists; Descr must split into at least ten entries or construction throws
        /// IndexOutOfRangeException. The 0m default makes each Value a decimal, matching the
        /// properties' casts.
        /// </summary>
        private FormLine[] mLines = new FormLine [] {
        new FormLine("1", Descr[0],0m),
        new FormLine("2", Descr[1],0m),
        new FormLine("3", Descr[2],0m),
        new FormLine("4", Descr[3],0m),
        new FormLine("5", Descr[4],0m),
        new FormLine("6", Descr[5],0m),
        new FormLine("7", Descr[6],0m),
        new FormLine("8", Descr[7],0m),
        new FormLine("9", Descr[8],0m),
        new FormLine("10", Descr[9],0m)};

        public override string Name
        {
            get { return AmtExemptWs.FormName; } 
        }

        /// <summary>
        /// Returns the array itself, not a copy, so writes through it change what the line
        /// properties return.
        /// </summary>
        public override FormLine[] Lines 
        { 
          get 
          {
             return mLines; 
          } 
            } 
        public override string Type 
        {
            get { return FormType; } 
        }

        public override string Id 
        {
            get { return FormId; } 
        }

        public static string[] Descr = @"Enter $60,114 if single or head of household; $80,017 if married/RDP filing jointly or qualifying widow(er)...
Enter your AMTI from Schedule P (540), Part I, line 21
Enter $225,050 if single or head of household; $300,065 if married/RDP filing jointly or qualifying widow(er)...
Subtract line 3 from line 2. If zero or less, enter -0-
Multiply line 4 by 25% (.25)
Subtract line 5 from line 1. If zero or less, enter -0-...
Child's minimum exemption amount...$6,400
Enter the child's earned income, if any. Refer to the instructions for federal Form 6251 for more information
Add line 7 and line 8.
Enter the smaller of line 6 or line 9 here and on Schedule P (540), Part II, line 22".Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);


public static readonly string FormId = "AmtExemptWs";
public static readonly string FormName = "Exemption Worksheet";
public static readonly string FormType = "form";
public static readonly string FormDescr="";

/// <summary>
/// Zero-based indices into mLines: worksheet line N sits at N − 1.
/// </summary>
public static readonly ushort L1=0;
public static readonly ushort L2=1;
public static readonly ushort L3=2;
public static readonly ushort L4=3;
public static readonly ushort L5=4;
public static readonly ushort L6=5;
public static readonly ushort L7=6;
public static readonly ushort L8=7;
public static readonly ushort L9=8;
public static readonly ushort L10=9;

        /// <summary>
        /// Reads and writes slot L1 of mLines; line2 through line10 follow the same pattern.
        /// </summary>
        public decimal line1 {
            get { return (decimal)mLines[L1].Value;
            } set {mLines[L1].Value =value;}
        }
        public decimal line2 {
            get { return (decimal)mLines[L2].Value;
            } set {mLines[L2].Value =value;}
        }
        public decimal line3 {
            get { return (decimal)mLines[L3].Value;
            } set {mLines[L3].Value =value;}
        }
        public decimal line4 {
            get { return (decimal)mLines[L4].Value;
            } set {mLines[L4].Value =value;}
        }
        public decimal line5 {
            get { return (decimal)mLines[L5].Value;
            } set {mLines[L5].Value =value;}
        }
        public decimal line6 {
            get { return (decimal)mLines[L6].Value;
            } set {mLines[L6].Value =value;}
        }
        public decimal line7 {
            get { return (decimal)mLines[L7].Value;
            } set {mLines[L7].Value =value;}
        }
        public decimal line8 {
            get { return (decimal)mLines[L8].Value;
            } set {mLines[L8].Value =value;}
        }
        public decimal line9 {
            get { return (decimal)mLines[L9].Value;
            } set {mLines[L9].Value =value;}
        }
        public decimal line10 {
            get { return (decimal)mLines[L10].Value;
            } set {mLines[L10].Value =value;}
        }
    }
}
