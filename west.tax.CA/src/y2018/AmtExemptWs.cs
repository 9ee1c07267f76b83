/*
 * Models a ten-line worksheet as a fixed array of FormLine entries, each with a one-based label, a
 * description taken from Descr and a decimal value that starts at zero. The Ln constants are the
 * shared index between mLines, Descr and the typed line1 to line10 properties. Those properties
 * read and write the stored values but perform none of the worksheet arithmetic the descriptions
 * call for.
 */
using System;

namespace west.tax.state.ca.y2018
{
  [Serializable]
  public class AmtExemptWs: CTaxForm
  {
    public  static readonly string FormId = "AmtExemptWs";
    public  static readonly string FormType = "worksheet";
    public  static readonly string FormName = "Form Exemption Worksheet";
    public  static readonly string FormNumber = "P";
    public  static readonly string FormDescr = "";
    public  static readonly string FormParent = "540";
		
    public  static readonly string CollationOrder = "38";
                
    /// <summary>
    /// Zero-based indexes into both mLines and Descr, so L1 is 0 and L10 is 9. The FormLine labels
    /// are one-based, so index 9 carries the label "10".
    /// </summary>
    public  static readonly ushort L1 = 0;
    public  static readonly ushort L2 = 1;
    public  static readonly ushort L3 = 2;
    public  static readonly ushort L4 = 3;
    public  static readonly ushort L5 = 4;
    public  static readonly ushort L6 = 5;
    public  static readonly ushort L7 = 6;
    public  static readonly ushort L8 = 7;
    public  static readonly ushort L9 = 8;
    public  static readonly ushort L10 = 9;
    /// <summary>
    /// Every entry starts at 0M, which is why the decimal casts in line1 to line10 succeed before
    /// anything has been assigned.
    /// </summary>
    private FormLine[] mLines = new FormLine[] {
     new FormLine("1", Descr[L1],0M),
     new FormLine("2", Descr[L2],0M),
     new FormLine("3", Descr[L3],0M),
     new FormLine("4", Descr[L4],0M),
     new FormLine("5", Descr[L5],0M),
     new FormLine("6", Descr[L6],0M),
     new FormLine("7", Descr[L7],0M),
     new FormLine("8", Descr[L8],0M),
     new FormLine("9", Descr[L9],0M),
     new FormLine("10", Descr[L10],0M),
    };
      
    /// <summary>
    /// Must equal the number of entries in mLines and in Descr, which is ten in both.
    /// </summary>
    public const int LineCount = 10;
    /// <summary>
    /// The base constructor receives the form id and the tax year 2018.
    /// </summary>
    public AmtExemptWs(): base("AmtExemptWs",2018)
    {}
    
    public override FormLine[] Lines 	{ get { return mLines; } }
    public override string Name		{ get { return FormName; } }		 
    public override string Type 	{ get { return FormType; } }
    public override string Id		{ get { return FormId; } }
    public string Parent			{ get { return FormParent; } }
    public string Description		{ get { return FormDescr; } }
    public string Number			{ get { return FormNumber; } }
    public string Order				{ get { return CollationOrder; } }

    /// <summary>
    /// Each getter unboxes Value to decimal. If Value holds a boxed int, the cast throws
    /// InvalidCastException; if it holds null, it throws NullReferenceException.
    /// </summary>
    public decimal line1 { get { return (decimal)mLines[L1].Value; } set { mLines[L1].Value = value; } }
    public decimal line2 { get { return (decimal)mLines[L2].Value; } set { mLines[L2].Value = value; } }
    public decimal line3 { get { return (decimal)mLines[L3].Value; } set { mLines[L3].Value = value; } }
    public decimal line4 { get { return (decimal)mLines[L4].Value; } set { mLines[L4].Value = value; } }
    public decimal line5 { get { return (decimal)mLines[L5].Value; } set { mLines[L5].Value = value; } }
    public decimal line6 { get { return (decimal)mLines[L6].Value; } set { mLines[L6].Value = value; } }
    public decimal line7 { get { return (decimal)mLines[L7].Value; } set { mLines[L7].Value = value; } }
    public decimal line8 { get { return (decimal)mLines[L8].Value; } set { mLines[L8].Value = value; } }
    public decimal line9 { get { return (decimal)mLines[L9].Value; } set { mLines[L9].Value = value; } }
    public decimal line10 { get { return (decimal)mLines[L10].Value; } set { mLines[L10].Value = value; } }

    /// <summary>
    /// The order of these strings must match the Ln constants, because the mLines initializer looks
    /// up each description by index. The static array is initialized before any instance exists, so
    /// every instance initializer can read it.
    /// </summary>
    public  static string[] Descr = {
     "Enter $64,878 if single or head of household; $86,502 if married/RDP filing jointly or qualifying widow(er); $43,250 if married/RDP filing separately",
     "Enter your AMTI from Schedule P (540), Part I, line 21",
     "Enter $243,288 if single or head of household; $324,384 if married/RDP filing jointly or qualifying widow(er); $162,191 if married/RDP filing separately",
     "Subtract line 3 from line 2. If zero or less, enter -0-",
     "Multiply line 4 by 25% (.25)",
     "Subtract line 5 from line 1. If zero or less, enter -0-...",
     "Minimum exemption amount for certain children under age 24...$7,250",
     "Enter your earned income, if any. Refer to the instructions for federal Form 6251 for more information",
     "Add line 7 and line 8.",
     "Enter the smaller of line 6 or line 9 here and on Schedule P (540), Part II, line 22"
    };
  }
}
