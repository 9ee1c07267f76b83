/*
 * Holds the ten-line itemized deductions worksheet for 2010 as an array of FormLine entries, each
 * paired with its printed instruction text. Callers read and write amounts through the line1 to
 * line10 properties, which index that array through the L1 to L10 constants. The class only stores
 * values; none of the arithmetic the instruction texts describe is done here.
 */
using System;
using System.Xml.Serialization;

using west.tax;

namespace west.tax.state.ca.y2010 {
  [Serializable]
  public class Form540ItemDeducWs : CTaxForm {

    public static readonly string FormId = "Form540ItemDeducWs";
    public static readonly string FormName  = "Itemized Deductions Worksheet";
    public static readonly string FormType = "form";
    public static readonly string FormDescr = "";

    /// <summary>
    /// Zero-based indexes into mLines: worksheet line N sits at index N-1, so L1 is 0 and L10 is 9.
    /// </summary>
    public static readonly ushort L1 = 0;    public static readonly ushort L2 = 1;    public static readonly ushort L3 = 2;    public static readonly ushort L4 = 3;    public static readonly ushort L5 = 4;    public static readonly ushort L6 = 5;    public static readonly ushort L7 = 6;    public static readonly ushort L8 = 7;    public static readonly ushort L9 = 8;    public static readonly ushort L10 = 9;
    public static string[] Descr = new string[]{ "Amount from Schedule CA (540), line 42", "Using California amounts, add the amounts on federal Schedule A (Form 1040), line 4, line 14, and line 20 plus any gambling losses included on line 28", "Subtract line 2 from line 1. If zero, STOP. Enter the amount from line 1 on Schedula CA (540), line 43.", "Multiply line 3 by 80% (.80)", "Amount from Form 540, line 13", "Enter the amount shown above for your filing status", "Subtract line 6 from line 5...", "Multiply line 7 by 6% (.06)", "Compare line 4 and line 8. Enter the smaller amount here", "Total itemized deductions. Subtract line 9 from line 1. Enter here and on Schedule CA (540), line 43" };
    /// <summary>
    /// Must match the length of mLines and Descr, which both hold ten entries.
    /// </summary>
    public const int LineCount = 10;

    /// <summary>
    /// Each FormLine starts at 0m, so a line never set reads back as zero.
    /// </summary>
    private FormLine[] mLines = new FormLine[10] {
      new FormLine( "1", Descr[0], 0m ), // 0
      new FormLine( "2", Descr[1], 0m ), // 1
      new FormLine( "3", Descr[2], 0m ), // 2
      new FormLine( "4", Descr[3], 0m ), // 3
      new FormLine( "5", Descr[4], 0m ), // 4
      new FormLine( "6", Descr[5], 0m ), // 5
      new FormLine( "7", Descr[6], 0m ), // 6
      new FormLine( "8", Descr[7], 0m ), // 7
      new FormLine( "9", Descr[8], 0m ), // 8
      new FormLine( "10", Descr[9], 0m ) // 9
    };

    /// <summary>
    /// Returns the array itself, so edits made through Lines are seen by the lineN properties and
    /// the reverse.
    /// </summary>
    public override FormLine[] Lines { get { return mLines; } }

    public override string Name { get { return FormName; } }
    public override string Type { get { return FormType; } }
    public override string Id { get { return FormId; } }

    #region Lines
    /// <summary>
    /// Each lineN property reads and writes the Value of one FormLine, casting it to Decimal on
    /// read.
    /// </summary>
    public Decimal line1 {
      get {  return (Decimal)mLines[L1].Value;       }
      set {  mLines[L1].Value = value;       }
    }
  
    public Decimal line2 {
      get {  return (Decimal)mLines[L2].Value;       }
      set {  mLines[L2].Value = value;       }
    }
  
    public Decimal line3 {
      get {  return (Decimal)mLines[L3].Value;       }
      set {  mLines[L3].Value = value;       }
    }
  
    public Decimal line4 {
      get {  return (Decimal)mLines[L4].Value;       }
      set {  mLines[L4].Value = value;       }
    }
  
    public Decimal line5 {
      get {  return (Decimal)mLines[L5].Value;       }
      set {  mLines[L5].Value = value;       }
    }
  
    public Decimal line6 {
      get {  return (Decimal)mLines[L6].Value;       }
      set {  mLines[L6].Value = value;       }
    }
  
    public Decimal line7 {
      get {  return (Decimal)mLines[L7].Value;       }
      set {  mLines[L7].Value = value;       }
    }
  
    public Decimal line8 {
      get {  return (Decimal)mLines[L8].Value;       }
      set {  mLines[L8].Value = value;       }
    }
  
    public Decimal line9 {
      get {  return (Decimal)mLines[L9].Value;       }
      set {  mLines[L9].Value = value;       }
    }
  
    public Decimal line10 {
      get {  return (Decimal)mLines[L10].Value;       }
      set {  mLines[L10].Value = value;       }
    }
  
    #endregion

    /// <summary>
    /// Passes the form id and the year 2010 to the CTaxForm base.
    /// </summary>
    public Form540ItemDeducWs() : base("Form540ItemDeducWs",(short)2010) {
      
    }
  }
}
