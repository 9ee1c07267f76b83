using System;

namespace west.tax.state.ca.y2021 {
  //info:	Form model class Form540ItemDeducWs (ID: Form540ItemDeducWs)
  [System.Serializable]
  public class Form540ItemDeducWs:CTaxForm {
    public static readonly	string	FormId		= "Form540ItemDeducWs" ;
    public static readonly	string	FormType	= "worksheet" ;
    public static readonly	string	FormName	= @"Itemized Deductions Worksheet" ;
    public static readonly	string	FormNumber	= @"540" ;
    public static readonly	string	FormDescr	= @"" ;
    public static readonly	string	FormParent	= @"" ;
    public static readonly	string	CollationOrder	= @"33" ;

    /// <summary>
    /// Passes the form id and the tax year 2021 to the base class. The id matches FormId.
    /// </summary>
    public	Form540ItemDeducWs():base("Form540ItemDeducWs", (short)2021) {
    } // Form540ItemDeducWs()

    /// <summary>
    /// Must equal both the number of entries in mLines and the number of pieces Descr splits into.
    /// L1 to L10 index into mLines, so a mismatch means an index out of range or a description on
    /// the wrong line.
    /// </summary>
    public const int LineCount = 10 ;
    /// <summary>
    /// Each instance gets its own array of lines, all starting at zero. This instance initializer
    /// reads the static Descr, which is already filled when any constructor runs.
    /// </summary>
    private west.tax.FormLine[] mLines={
          new west.tax.FormLine(@"1",Descr[0],Decimal.Zero)
        , new west.tax.FormLine(@"2",Descr[1],Decimal.Zero)
        , new west.tax.FormLine(@"3",Descr[2],Decimal.Zero)
        , new west.tax.FormLine(@"4",Descr[3],Decimal.Zero)
        , new west.tax.FormLine(@"5",Descr[4],Decimal.Zero)
        , new west.tax.FormLine(@"6",Descr[5],Decimal.Zero)
        , new west.tax.FormLine(@"7",Descr[6],Decimal.Zero)
        , new west.tax.FormLine(@"8",Descr[7],Decimal.Zero)
        , new west.tax.FormLine(@"9",Descr[8],Decimal.Zero)
        , new west.tax.FormLine(@"10",Descr[9],Decimal.Zero)
    } ;

    /// <summary>
    /// Returns the live array, not a copy, so a caller that changes an entry changes this form's
    /// values.
    /// </summary>
    public	override	west.tax.FormLine[]	Lines { get { return mLines ; } }

    // Line number constants
    public static readonly ushort L1  = 0 ;
    // Amount from Schedule CA (540), line 42
    public static readonly ushort L2  = 1 ;
    // Add the amounts on federal Schedule A (Form 1040 or 1040-SR), line 4, line 9, and line 15 plus any gambling losses included on line 16
    public static readonly ushort L3  = 2 ;
    // Subtract line 2 from line 1. If zero, STOP. Enter the amount from line 1 on Schedula CA (540), line 43.
    public static readonly ushort L4  = 3 ;
    // Multiply line 3 by 80% (.80)
    public static readonly ushort L5  = 4 ;
    // Amount from Form 540, line 13
    public static readonly ushort L6  = 5 ;
    // Enter the amount shown above for your filing status
    public static readonly ushort L7  = 6 ;
    // Subtract line 6 from line 5...
    public static readonly ushort L8  = 7 ;
    // Multiply line 7 by 6% (.06)
    public static readonly ushort L9  = 8 ;
    // Compare line 4 and line 8. Enter the smaller amount here
    public static readonly ushort L10 = 9 ;
    // Total itemized deductions. Subtract line 9 from line 1. Enter here and on Schedule CA (540), line 43

    public static string[] Descr = @"Amount from Schedule CA (540), line 42|Add the amounts on federal Schedule A (Form 1040 or 1040-SR), line 4, line 9, and line 15 plus any gambling losses included on line 16|Subtract line 2 from line 1. If zero, STOP. Enter the amount from line 1 on Schedula CA (540), line 43.|Multiply line 3 by 80% (.80)|Amount from Form 540, line 13|Enter the amount shown above for your filing status|Subtract line 6 from line 5...|Multiply line 7 by 6% (.06)|Compare line 4 and line 8. Enter the smaller amount here|Total itemized deductions. Subtract line 9 from line 1. Enter here and on Schedule CA (540), line 43".Split('|') ;

    public	override	string	Name	{ get { return FormName   ; } }
    public	override	string	Type	{ get { return FormType   ; } }
    public	override	string	Id	    { get { return FormId     ; } }
    public		string	Parent		{ get { return FormParent ; } }
    public		string	Description	{ get { return FormDescr  ; } }
    public		string	Number		{ get { return FormNumber ; } }
    public		string	Order		{ get { return CollationOrder ; } }

#region properties
    public		decimal   line1  { get { return (decimal  ) mLines[L1].Value ; } set { mLines[L1].Value = value ; } }
    public		decimal   line2  { get { return (decimal  ) mLines[L2].Value ; } set { mLines[L2].Value = value ; } }
    public		decimal   line3  { get { return (decimal  ) mLines[L3].Value ; } set { mLines[L3].Value = value ; } }
    public		decimal   line4  { get { return (decimal  ) mLines[L4].Value ; } set { mLines[L4].Value = value ; } }
    public		decimal   line5  { get { return (decimal  ) mLines[L5].Value ; } set { mLines[L5].Value = value ; } }
    public		decimal   line6  { get { return (decimal  ) mLines[L6].Value ; } set { mLines[L6].Value = value ; } }
    public		decimal   line7  { get { return (decimal  ) mLines[L7].Value ; } set { mLines[L7].Value = value ; } }
    public		decimal   line8  { get { return (decimal  ) mLines[L8].Value ; } set { mLines[L8].Value = value ; } }
    public		decimal   line9  { get { return (decimal  ) mLines[L9].Value ; } set { mLines[L9].Value = value ; } }
    public		decimal   line10 { get { return (decimal  ) mLines[L10].Value ; } set { mLines[L10].Value = value ; } }
#endregion

  } // Form540ItemDeducWs
} // west.tax.state.ca.y2021
