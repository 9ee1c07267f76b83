using System;

namespace west.tax.state.ca.y2012
{
  [Serializable]
  ///<summary>
  ///Exemption Worksheet
  ///</summary>
  public class AmtExemptWs : CTaxForm
  {
    #pragma warning disable 1591
    /// <summary>
    /// Must equal the length of mLines and Descr, which are both indexed by L1 to L10 (0 to 9).
    /// </summary>
    public const int LineCount = 10;

    ///<summary>
    ///AmtExemptWs ID.
    ///</summary>
    public static readonly string FormId = "AmtExemptWs";

    ///<summary>
    ///Exemption Worksheet.
    ///</summary>
    public static readonly string FormName = "Exemption Worksheet";

    ///<summary>
    ///form
    ///</summary>
    public static readonly string FormType = "form";

    /// <summary>
    /// AmtExemptWs Form Description.
    /// </summary>
    public static readonly string FormDescr = @"";

    public static readonly ushort L1  =  0;
    public static readonly ushort L2  =  1;
    public static readonly ushort L3  =  2;
    public static readonly ushort L4  =  3;
    public static readonly ushort L5  =  4;
    public static readonly ushort L6  =  5;
    public static readonly ushort L7  =  6;
    public static readonly ushort L8  =  7;
    public static readonly ushort L9  =  8;
    public static readonly ushort L10  =  9;

    /// <summary>
    /// The dollar thresholds live only in these description strings. Nothing in this class applies
    /// them, so line 1 and line 3 get their amounts from the caller.
    /// </summary>
    public static string[] Descr = new string[] {
      /*  1 */"Enter $62,420 if single or head of household; $83,225 if married/RDP filing jointly or qualifying widow(er); $41,612 if married/RDP filing separately",
      /*  2 */"Enter your AMTI from Schedule P (540), Part I, line 21",
      /*  3 */"Enter $234,072 if single or head of household; $312,095 if married/RDP filing jointly or qualifying widow(er); $156,047 if married/RDP filing separately",
      /*  4 */"Subtract line 3 from line 2. If zero or less, enter -0-",
      /*  5 */"Multiply line 4 by 25% (.25)",
      /*  6 */"Subtract line 5 from line 1. If zero or less, enter -0-...",
      /*  7 */"Minimum exemption amount for certain children under age 24...$6,950",
      /*  8 */"Enter your earned income, if any. Refer to the instructions for federal Form 6251 for more information",
      /*  9 */"Add line 7 and line 8.",
      /* 10 */"Enter the smaller of line 6 or line 9 here and on Schedule P (540), Part II, line 22",
    };

    public AmtExemptWs() : base(@"AmtExemptWs", 2012)
    {
    }

    public override west.tax.FormLine[] Lines {
      get {
        return mLines;
      }
    }

    public override string Name {
      get {
        return FormName;
      }
    }

    public override string Type {
      get {
        return FormType;
      }
    }

    public override string Id {
      get {
        return FormId;
      }
    }

    #region properties
    ///<summary>
    ///Enter $62,420 if single or head of household; $83,225 if married/RDP filing jointly or qualifying widow(er); $41,612 if married/RDP filing separately
    ///</summary>
    public decimal line1 {
      get { 
        return (decimal)mLines[L1].Value;
      }
      set {
        mLines[L1].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Enter your AMTI from Schedule P (540), Part I, line 21
    ///</summary>
    public decimal line2 {
      get { 
        return (decimal)mLines[L2].Value;
      }
      set {
        mLines[L2].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Enter $234,072 if single or head of household; $312,095 if married/RDP filing jointly or qualifying widow(er); $156,047 if married/RDP filing separately
    ///</summary>
    public decimal line3 {
      get { 
        return (decimal)mLines[L3].Value;
      }
      set {
        mLines[L3].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Subtract line 3 from line 2. If zero or less, enter -0-
    ///</summary>
    public decimal line4 {
      // Floored at zero per the description. For example, a single filer with AMTI 300,000 has
      // 300,000 − 234,072 = 65,928.
      get { 
        return (decimal)mLines[L4].Value;
      }
      set {
        mLines[L4].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Multiply line 4 by 25% (.25)
    ///</summary>
    public decimal line5 {
      // Continuing the example, 65,928 × 0.25 = 16,482.
      get { 
        return (decimal)mLines[L5].Value;
      }
      set {
        mLines[L5].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Subtract line 5 from line 1. If zero or less, enter -0-...
    ///</summary>
    public decimal line6 {
      // Continuing the example, 62,420 − 16,482 = 45,938. A single filer whose AMTI is about
      // 483,752 or more would drive this to the zero floor.
      get { 
        return (decimal)mLines[L6].Value;
      }
      set {
        mLines[L6].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Minimum exemption amount for certain children under age 24...$6,950
    ///</summary>
    public decimal line7 {
      get { 
        return (decimal)mLines[L7].Value;
      }
      set {
        mLines[L7].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Enter your earned income, if any. Refer to the instructions for federal Form 6251 for more information
    ///</summary>
    public decimal line8 {
      get { 
        return (decimal)mLines[L8].Value;
      }
      set {
        mLines[L8].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Add line 7 and line 8.
    ///</summary>
    public decimal line9 {
      get { 
        return (decimal)mLines[L9].Value;
      }
      set {
        mLines[L9].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Enter the smaller of line 6 or line 9 here and on Schedule P (540), Part II, line 22
    ///</summary>
    public decimal line10 {
      // Per the description, this is the smaller of line 6 and line 9. For example, line 6 of
      // 45,938 against 6,950 plus earned income of 10,000 (16,950) gives 16,950.
      get { 
        return (decimal)mLines[L10].Value;
      }
      set {
        mLines[L10].Value = (System.Object)value;
      }
    }
    #endregion properties

    /// <summary>
    /// Every worksheet line starts as boxed 0m, so each getter's decimal cast succeeds until
    /// something else is stored through Lines. Positions 0 to 9 map to printed lines 1 to 10 in
    /// order.
    /// </summary>
    private west.tax.FormLine[] mLines = new west.tax.FormLine[] {
        new west.tax.FormLine("1",Descr[ 0],0m),
        new west.tax.FormLine("2",Descr[ 1],0m),
        new west.tax.FormLine("3",Descr[ 2],0m),
        new west.tax.FormLine("4",Descr[ 3],0m),
        new west.tax.FormLine("5",Descr[ 4],0m),
        new west.tax.FormLine("6",Descr[ 5],0m),
        new west.tax.FormLine("7",Descr[ 6],0m),
        new west.tax.FormLine("8",Descr[ 7],0m),
        new west.tax.FormLine("9",Descr[ 8],0m),
        new west.tax.FormLine("10",Descr[ 9],0m),
    };

  };
}
