using System;

namespace west.tax.state.ca.y2021 {
  //info:	Form model class CaEicInvestmentWorksheet (ID: CaEicInvestmentWorksheet)
  [System.Serializable]
  public class CaEicInvestmentWorksheet:CTaxForm {
    public static readonly	string	FormId		= "CaEicInvestmentWorksheet" ;
    public static readonly	string	FormType	= "worksheet" ;
    public static readonly	string	FormName	= @"Worksheet 2 - Investment Income Form 540 and Long Form 540NR Filers" ;
    public static readonly	string	FormNumber	= @"3514" ;
    public static readonly	string	FormDescr	= @"" ;
    public static readonly	string	FormParent	= @"" ;
    public static readonly	string	CollationOrder	= @"42" ;

    /// <summary>
    /// Passes the form id and the tax year 2021 to the base class. The id matches FormId.
    /// </summary>
    public	CaEicInvestmentWorksheet():base("CaEicInvestmentWorksheet", (short)2021) {
    } // CaEicInvestmentWorksheet()

    /// <summary>
    /// Must equal both the number of entries in mLines and the number of pieces Descr splits into.
    /// L1 to L13 index into mLines, so a mismatch means an index out of range or a description on
    /// the wrong line.
    /// </summary>
    public const int LineCount = 13 ;
    /// <summary>
    /// Each instance gets its own array of lines. Lines 1 to 12 start at Decimal.Zero. Line 13
    /// starts at false because it is the yes/no answer to the $3,400 test, not an amount. This
    /// initializer reads the static Descr, which is filled before any constructor runs.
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
        , new west.tax.FormLine(@"11",Descr[10],Decimal.Zero)
        , new west.tax.FormLine(@"12",Descr[11],Decimal.Zero)
        , new west.tax.FormLine(@"13",Descr[12],false)
    } ;

    /// <summary>
    /// Returns the live array, not a copy, so a caller that changes an entry changes this form's
    /// values.
    /// </summary>
    public	override	west.tax.FormLine[]	Lines { get { return mLines ; } }

    // Line number constants
    public static readonly ushort L1  = 0 ;
    // Add and enter the amounts from Schedule CA (540) or Schedule CA (540NR), line 8(a), column A and line 8(b)
    public static readonly ushort L2  = 1 ;
    // Enter the amount from form FTB 3803, Parents’ Election to Report Child’s Interest and Dividends, line 1b
    public static readonly ushort L3  = 2 ;
    // Enter the amount from Schedule CA (540) or Schedule CA (540NR), line 9(a), column A minus column B plus column C
    public static readonly ushort L4  = 3 ;
    // Enter any amounts from form FTB 3803 for child's interest and dividends included on Schedule CA (540) or Schedule CA (540NR), line 21, column A minus line 21(f) column B plus line 21(f) column C.
    public static readonly ushort L5  = 4 ;
    // Enter the amount from Schedule CA (540) or Schedule CA (540NR), line 13, column A minus column B plus column C. If the result is less than zero, enter -0-
    public static readonly ushort L6  = 5 ;
    // Enter the gain from Schedule D-1 Sales of Business Property, line 7. If the amount on that line is a loss, enter -0-. (But, if you completed Schedule D-1, line 8 and line 9, enter the amount from line 9 instead).
    public static readonly ushort L7  = 6 ;
    // Subtract line 6 of this worksheet from line 5 of this worksheet. (If the result is less than zero, enter -0-)
    public static readonly ushort L8  = 7 ;
    // Enter the total of net income from passive activities included on Schedule CA (540) or Schedule CA (540NR), line 17, column A minus column B plus column C
    public static readonly ushort L9  = 8 ;
    // Enter any income from the rental of personal and or minus property included on Schedule CA (540) or Schedule CA (540NR), line 21, column A minus line 21(f) column B plus line 21(f) column C. If the result is zero or less, enter -0-
    public static readonly ushort L10 = 9 ;
    // Enter any expenses related to the rental of personal property included as a write-in adjustment on Schedule CA(540) or Schedule CA (540NR), line 36, column A minus column B plus column C 
    public static readonly ushort L11 = 10 ;
    // Subtract line 10 of this worksheet from line 9 of this worksheet. (If the result is less than zero, enter -0-) 
    public static readonly ushort L12 = 11 ;
    // Add the amounts on lines 1, 2, 3, 4, 7, 8, and 11. Enter the total
    public static readonly ushort L13 = 12 ;
    // Is the amount on line 12 more than $3,400? Yes Stop here, you cannot take the credit. No Enter the amount from line 12 on form FTB 3514, line 4. Go to Step 3.

    public static string[] Descr = @"Add and enter the amounts from Schedule CA (540) or Schedule CA (540NR), line 8(a), column A and line 8(b)|Enter the amount from form FTB 3803, Parents’ Election to Report Child’s Interest and Dividends, line 1b|Enter the amount from Schedule CA (540) or Schedule CA (540NR), line 9(a), column A minus column B plus column C|Enter any amounts from form FTB 3803 for child's interest and dividends included on Schedule CA (540) or Schedule CA (540NR), line 21, column A minus line 21(f) column B plus line 21(f) column C.|Enter the amount from Schedule CA (540) or Schedule CA (540NR), line 13, column A minus column B plus column C. If the result is less than zero, enter -0-|Enter the gain from Schedule D-1 Sales of Business Property, line 7. If the amount on that line is a loss, enter -0-. (But, if you completed Schedule D-1, line 8 and line 9, enter the amount from line 9 instead).|Subtract line 6 of this worksheet from line 5 of this worksheet. (If the result is less than zero, enter -0-)|Enter the total of net income from passive activities included on Schedule CA (540) or Schedule CA (540NR), line 17, column A minus column B plus column C|Enter any income from the rental of personal and or minus property included on Schedule CA (540) or Schedule CA (540NR), line 21, column A minus line 21(f) column B plus line 21(f) column C. If the result is zero or less, enter -0-|Enter any expenses related to the rental of personal property included as a write-in adjustment on Schedule CA(540) or Schedule CA (540NR), line 36, column A minus column B plus column C |Subtract line 10 of this worksheet from line 9 of this worksheet. (If the result is less than zero, enter -0-) |Add the amounts on lines 1, 2, 3, 4, 7, 8, and 11. Enter the total|Is the amount on line 12 more than $3,400? Yes Stop here, you cannot take the credit. No Enter the amount from line 12 on form FTB 3514, line 4. Go to Step 3.".Split('|') ;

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
    public		decimal   line11 { get { return (decimal  ) mLines[L11].Value ; } set { mLines[L11].Value = value ; } }
    public		decimal   line12 { get { return (decimal  ) mLines[L12].Value ; } set { mLines[L12].Value = value ; } }
    /// <summary>
    /// The only bool line. It is read and written as bool, matching its false start value, so it
    /// must not be given an amount.
    /// </summary>
    public		bool      line13 { get { return (bool     ) mLines[L13].Value ; } set { mLines[L13].Value = value ; } }
#endregion

  } // CaEicInvestmentWorksheet
} // west.tax.state.ca.y2021
