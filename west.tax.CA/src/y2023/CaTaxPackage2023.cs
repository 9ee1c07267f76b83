/*
 * Defines two 2023 California worksheets, for student loan interest and alternative minimum tax,
 * plus the package that holds the state forms. Each worksheet is a fixed array of FormLine values
 * whose descriptions come from a static Descr table, with each line read and written through a
 * typed decimal property. The package constructor registers thirteen form names in mForms with
 * null values, and getForm<T> creates a form only on its first request. The package's tax totals
 * (IncomeTax, IncomeTaxDue, Amt, EffectiveTaxRate) read Form540 lines when called, so they reflect
 * whatever values that form holds at that moment.
 */
using System.Collections.Generic;


using west.util;
using west.tax;
using LitJson;

using System;
using System.Linq;
using west.tax.state;

 
namespace west.tax.state.ca.y2023 
{ 
   /// <summary>
   /// Eleven-line worksheet; it only stores line values and does no arithmetic itself, so every
   /// line is set from outside through line1..line11 or Lines.
   /// </summary>
   [Serializable] public class StudentLoanWS : CTaxForm
   {

    /// <summary>
    /// Must match the entry count of both mLines and Descr, but nothing checks this; adding a line
    /// means updating those arrays, this constant, and adding an index constant and property.
    /// </summary>
    public const int LineCount = 11; 
   

    /// <summary>
    /// This instance initializer reads the static Descr array below it. Static initializers finish
    /// before any constructor runs, so Descr is already filled here whatever its position in the
    /// class. Every line starts at zero.
    /// </summary>
    private FormLine[] mLines = new FormLine[]
    {
      new FormLine("1", Descr[0], Decimal.Zero),
      new FormLine("2", Descr[1], Decimal.Zero),
      new FormLine("3", Descr[2], Decimal.Zero),
      new FormLine("4", Descr[3], Decimal.Zero),
      new FormLine("5", Descr[4], Decimal.Zero),
      new FormLine("6", Descr[5], Decimal.Zero),
      new FormLine("7", Descr[6], Decimal.Zero),
      new FormLine("8", Descr[7], Decimal.Zero),
      new FormLine("9", Descr[8], Decimal.Zero),
      new FormLine("10", Descr[9], Decimal.Zero),
      new FormLine("11", Descr[10], Decimal.Zero)
    };
 
   
    public static readonly string FormId = "StudentLoanWS";
   
   

    /// <summary>
    /// Passes the form id and the fixed tax year 2023 to the base form.
    /// </summary>
    public StudentLoanWS() 
      : base("StudentLoanWS", 2023)
    { }
   

    /// <summary>
    /// Returns the backing array itself, not a copy, so writes through Lines change the same values
    /// that the lineN properties read.
    /// </summary>
    public override FormLine[] Lines
    {
      get 
      { 
        return mLines; 
        
      }
    }
        
    public static readonly string FormType = "worksheet";

    /// <summary>
    /// FormName doubles as the key under which the package stores this form in mForms.
    /// </summary>
    public override string Name 
    { 
      get 
      { 
        return FormName; 
      } 
    }

    public static readonly string FormName = "Student Loan Interest Deduction Worksheet";

    public override string Type 
    { 
      get 
      { 
        return FormType; 
      } 
    }

    public override string Id 
    { 
      get 
      { 
        return FormId; 
      } 
    }

    public static readonly string FormNumber = "CA";

    public static readonly string FormDescr = "";
    public static readonly string FormParent = "540";

    public string Parent 
    { 
      get 
      { 
        return FormParent; 
      } 
    }

    /// <summary>
    /// Description of the parent form that this form can appear within
    /// </summary>
    public string Description 
    { 
      get 
      { 
        return FormDescr; 
      } 
    }

    /// <summary>
    /// Number of the parent form that this form can appear within
    /// </summary>
    public string Number 
    { 
      get 
      { 
        return FormNumber; 
      } 
    }
    /// <summary>
    /// Kept as text; this worksheet's value "39" sits after AmtiWs's "37".
    /// </summary>
    public static readonly string CollationOrder = "39";

    public string Order 
    { 
      get 
      { 
        return CollationOrder; 
      } 
    }
   

    /// <summary>
    /// The Ln constants are zero-based indexes into mLines, so L1 = 0 addresses form line "1".
    /// </summary>
    public static readonly UInt16 L1 = 0;
   

    public decimal line1 
    { 
      get 
      { 
        // The getter casts the stored Value to decimal; the setter stores the given decimal as it
        // is, with no rounding or range check.
        return (decimal)mLines[L1].Value; 
      } 
      set 
      { 
        mLines[L1].Value = value; 
      } 
    }
   

    public static readonly UInt16 L2 = 1;
   

    public decimal line2 
    { 
      get 
      { 
        return (decimal)mLines[L2].Value; 
      } 
      set 
      { 
        mLines[L2].Value = value; 
      } 
    }
   

    public static readonly UInt16 L3 = 2;
   

    public decimal line3 
    { 
      get 
      { 
        return (decimal)mLines[L3].Value; 
      } 
      set 
      { 
        mLines[L3].Value = value; 
      } 
    }
   

    public static readonly UInt16 L4 = 3;
   

    public decimal line4 
    { 
      get 
      { 
        return (decimal)mLines[L4].Value; 
      } 
      set 
      { 
        mLines[L4].Value = value; 
      } 
    }
   

    public static readonly UInt16 L5 = 4;
   

    public decimal line5 
    { 
      get 
      { 
        return (decimal)mLines[L5].Value; 
      } 
      set 
      { 
        mLines[L5].Value = value; 
      } 
    }
   

    public static readonly UInt16 L6 = 5;
   

    public decimal line6 
    { 
      get 
      { 
        return (decimal)mLines[L6].Value; 
      } 
      set 
      { 
        mLines[L6].Value = value; 
      } 
    }
   

    public static readonly UInt16 L7 = 6;
   

    public decimal line7 
    { 
      get 
      { 
        return (decimal)mLines[L7].Value; 
      } 
      set 
      { 
        mLines[L7].Value = value; 
      } 
    }
   

    public static readonly UInt16 L8 = 7;
   

    public decimal line8 
    { 
      get 
      { 
        return (decimal)mLines[L8].Value; 
      } 
      set 
      { 
        mLines[L8].Value = value; 
      } 
    }
   

    public static readonly UInt16 L9 = 8;
   

    public decimal line9 
    { 
      get 
      { 
        return (decimal)mLines[L9].Value; 
      } 
      set 
      { 
        mLines[L9].Value = value; 
      } 
    }
   

    public static readonly UInt16 L10 = 9;
   

    public decimal line10 
    { 
      get 
      { 
        return (decimal)mLines[L10].Value; 
      } 
      set 
      { 
        mLines[L10].Value = value; 
      } 
    }
   

    /// <summary>
    /// Last index, one less than LineCount.
    /// </summary>
    public static readonly UInt16 L11 = 10;
   

    public decimal line11 
    { 
      get 
      { 
        return (decimal)mLines[L11].Value; 
      } 
      set 
      { 
        mLines[L11].Value = value; 
      } 
    }
   
   public static string[] Descr = new string[] 
{
  "Enter the total amount from Schedule CA (540), line 33, column A. If the amount on line 1 is zero, STOP. You are not allowed a deduction for California", 
  "Enter the total interest you paid in 2023 on qualified student loans but not more than $2,500 here", 
  "Add federal Schedule 1 (Form 1040 or 1040-SR), line 20 (student loan interest deduction) to federal Form 1040 or 1040-SR, line 8b (AGI). Enter the result here", 
  "Enter the total military income included in federal adjusted gross income (get FTB Pub. 1032)", 
  "Subtract line 4 from line 3", 
  "Enter the amount shown below for your filing status...", 
  "Is the amount on line 5 more than the amount on line 6? No. Skip lines 7 and 8, enter -0- on line 9, and go to line 10. Yes. Subtract line 6 from line 5", 
  "Divide line 7 by $15,000 ($30,000 if married/RDP filing jointly). Enter the result as a decimal (rounded to at least three places). If the result is 1.000 or more, enter 1.000 ", 
  "Multiply line 2 by line 8", 
  "Student loan interest deduction. Subtract line 9 from line 2.", 
  "Student loan interest adjustment. If line 1 is less than line 10, enter the difference here and on Schedule CA (540), line 33, column C."
};
  }
} 

namespace west.tax.state.ca.y2023 
{ 
   /// <summary>
   /// Six-line worksheet built the same way as StudentLoanWS: descriptions come from Descr, values
   /// start at zero, and all values are set from outside.
   /// </summary>
   [Serializable] public class AmtiWs : CTaxForm
   {

    public const int LineCount = 6; 
   

    /// <summary>
    /// Filled from static Descr, which is initialized before any instance exists, so each line gets
    /// its description and a zero value.
    /// </summary>
    private FormLine[] mLines = new FormLine[]
    {
      new FormLine("1", Descr[0], Decimal.Zero),
      new FormLine("2", Descr[1], Decimal.Zero),
      new FormLine("3", Descr[2], Decimal.Zero),
      new FormLine("4", Descr[3], Decimal.Zero),
      new FormLine("5", Descr[4], Decimal.Zero),
      new FormLine("6", Descr[5], Decimal.Zero)
    };
 
   
    public static readonly string FormId = "AmtiWs";
   
   

    public AmtiWs() 
      : base("AmtiWs", 2023)
    { }
   

    public override FormLine[] Lines
    {
      get 
      { 
        return mLines; 
        
      }
    }
        
    public static readonly string FormType = "worksheet";

    public override string Name 
    { 
      get 
      { 
        return FormName; 
      } 
    }

    public static readonly string FormName = "Alternative Minimum Tax Worksheet";

    public override string Type 
    { 
      get 
      { 
        return FormType; 
      } 
    }

    public override string Id 
    { 
      get 
      { 
        return FormId; 
      } 
    }

    /// <summary>
    /// "P" differs from StudentLoanWS's "CA", although both give "540" as parent.
    /// </summary>
    public static readonly string FormNumber = "P";

    public static readonly string FormDescr = "";
    public static readonly string FormParent = "540";

    public string Parent 
    { 
      get 
      { 
        return FormParent; 
      } 
    }

    /// <summary>
    /// Description of the parent form that this form can appear within
    /// </summary>
    public string Description 
    { 
      get 
      { 
        return FormDescr; 
      } 
    }

    /// <summary>
    /// Number of the parent form that this form can appear within
    /// </summary>
    public string Number 
    { 
      get 
      { 
        return FormNumber; 
      } 
    }
    /// <summary>
    /// Sorts ahead of StudentLoanWS's "39".
    /// </summary>
    public static readonly string CollationOrder = "37";

    public string Order 
    { 
      get 
      { 
        return CollationOrder; 
      } 
    }
   

    public static readonly UInt16 L1 = 0;
   

    public decimal line1 
    { 
      get 
      { 
        return (decimal)mLines[L1].Value; 
      } 
      set 
      { 
        mLines[L1].Value = value; 
      } 
    }
   

    public static readonly UInt16 L2 = 1;
   

    public decimal line2 
    { 
      get 
      { 
        return (decimal)mLines[L2].Value; 
      } 
      set 
      { 
        mLines[L2].Value = value; 
      } 
    }
   

    public static readonly UInt16 L3 = 2;
   

    public decimal line3 
    { 
      get 
      { 
        return (decimal)mLines[L3].Value; 
      } 
      set 
      { 
        mLines[L3].Value = value; 
      } 
    }
   

    public static readonly UInt16 L4 = 3;
   

    public decimal line4 
    { 
      get 
      { 
        return (decimal)mLines[L4].Value; 
      } 
      set 
      { 
        mLines[L4].Value = value; 
      } 
    }
   

    public static readonly UInt16 L5 = 4;
   

    public decimal line5 
    { 
      get 
      { 
        return (decimal)mLines[L5].Value; 
      } 
      set 
      { 
        mLines[L5].Value = value; 
      } 
    }
   

    public static readonly UInt16 L6 = 5;
   

    public decimal line6 
    { 
      get 
      { 
        return (decimal)mLines[L6].Value; 
      } 
      set 
      { 
        mLines[L6].Value = value; 
      } 
    }
   
   public static string[] Descr = new string[] 
{
  "Enter the amount from Schedule P (540), Part I, line 21", 
  "Maximum exemption amount", 
  "Subtract line 2 from line 1", 
  "Multiply line 3 by 25% (.25)", 
  "Enter the smaller of line 4 or $43,250", 
  "Add line 1 and line 5. Enter the result here and replace the amount on Schedule P (540), Part I, line 21, with this amount"
};
  }
} 

namespace west.tax.state.ca.y2023 
{ 
   /// <summary>
   /// Forms are created lazily. Every typed accessor goes through getForm, so a form and its cached
   /// field always refer to the same instance stored in mForms.
   /// </summary>
   [Serializable] public class CaTaxPackage2023: StateTaxPackage 
   {
    /// <summary>
    /// The caller's year goes to the base class together with the fixed 2023 form year.
    /// </summary>
    public CaTaxPackage2023(int year)
      : base(Jurisdiction.CA, year, 2023)
    {
      // A null value registers the name without building the form; getForm later replaces the null
      // with a new instance.
      mForms[Form540.FormName] = null;
      mForms[Form540ItemDeducWs.FormName] = null;
      mForms[SchedCa540.FormName] = null;
      mForms[SchedP540.FormName] = null;
      mForms[CaFsAdjWs.FormName] = null;
      mForms[AmtiWs.FormName] = null;
      mForms[AmtExemptWs.FormName] = null;
      mForms[StudentLoanWS.FormName] = null;
      mForms[Form3514.FormName] = null;
      mForms[CaEicWorksheet.FormName] = null;
      mForms[CaEicInvestmentWorksheet.FormName] = null;
      mForms[CaEicBusinessWorksheet.FormName] = null;
      mForms[west.tax.state.ca.y2023.ExemptionCreditPhaseoutWs.FormName] = null;


      // The delegate reads F540.line75 only when it is invoked. It therefore creates Form540 if it
      // does not yet exist, and it returns the line's current value rather than its value at
      // construction.
      mFormLineMap = new Dictionary<string, System.Func<decimal>> ()
      {
        { "CAEITC", () => F540.line75 }
      };
    }
    /// <summary>
    /// Plain storage set by callers; no member shown here computes these values.
    /// </summary>
    protected decimal mStandardDeduction;
    protected decimal mItemizedDeduction;
    protected bool mItemized;
    protected bool mQualifiesForJchhCredit;
    protected bool mQualifiesForRentCredit;
    protected int mPersonalExemptions;
   

    /// <summary>
    /// Every accessor below follows the same pattern. The first get calls getForm, which reuses an
    /// instance already in mForms or creates one, and stores the result in this field. Later gets
    /// return the field directly.
    /// </summary>
    private Form540ItemDeducWs mF540ItemDeducWs;
    public Form540ItemDeducWs F540ItemDeducWs
    {
      get
      {
        if (mF540ItemDeducWs == null)
          return mF540ItemDeducWs = getForm<Form540ItemDeducWs>(Form540ItemDeducWs.FormName);
          
        return mF540ItemDeducWs; 
      }
    }
    private ExemptionCreditPhaseoutWs mExemptionCreditPhaseoutWs;
    public ExemptionCreditPhaseoutWs ExemptionCreditPhaseoutWs
    {
      get
      {
        // The type is qualified with its namespace so that it resolves to the worksheet type
        // rather than to the property of the same name.
        if (mExemptionCreditPhaseoutWs == null)
          return mExemptionCreditPhaseoutWs = getForm<ExemptionCreditPhaseoutWs>(west.tax.state.ca.y2023.ExemptionCreditPhaseoutWs.FormName);
          
        return mExemptionCreditPhaseoutWs; 
      }
    }
    private CaEicInvestmentWorksheet mCaEicInvestmentWs;
    public CaEicInvestmentWorksheet CaEicInvestmentWs
    {
      get
      {
        if (mCaEicInvestmentWs == null)
          return mCaEicInvestmentWs = getForm<CaEicInvestmentWorksheet>(CaEicInvestmentWorksheet.FormName);
          
        return mCaEicInvestmentWs; 
      }
    }
    private Form540 mF540;
    public Form540 F540
    {
      get
      {
        if (mF540 == null)
          return mF540 = getForm<Form540>(Form540.FormName);
          
        return mF540; 
      }
    }
    private Form3514 mF3514;
    public Form3514 F3514
    {
      get
      {
        if (mF3514 == null)
          return mF3514 = getForm<Form3514>(Form3514.FormName);
          
        return mF3514; 
      }
    }
    private CaEicWorksheet mCaEicWs;
    public CaEicWorksheet CaEicWs
    {
      get
      {
        if (mCaEicWs == null)
          return mCaEicWs = getForm<CaEicWorksheet>(CaEicWorksheet.FormName);
          
        return mCaEicWs; 
      }
    }
    private AmtExemptWs mAmtExemptWs;
    public AmtExemptWs AmtExemptWs
    {
      get
      {
        if (mAmtExemptWs == null)
          return mAmtExemptWs = getForm<AmtExemptWs>(west.tax.state.ca.y2023.AmtExemptWs.FormName);
          
        return mAmtExemptWs; 
      }
    }
    private SchedP540 mSchedP540;
    public SchedP540 SchedP540
    {
      get
      {
        if (mSchedP540 == null)
          return mSchedP540 = getForm<SchedP540>(west.tax.state.ca.y2023.SchedP540.FormName);
          
        return mSchedP540; 
      }
    }
    private SchedCa540 mSchedCa540;
    public SchedCa540 SchedCa540
    {
      get
      {
        if (mSchedCa540 == null)
          return mSchedCa540 = getForm<SchedCa540>(west.tax.state.ca.y2023.SchedCa540.FormName);
          
        return mSchedCa540; 
      }
    }
    private CaEicBusinessWorksheet mCaEicBusinessWs;
    public CaEicBusinessWorksheet CaEicBusinessWs
    {
      get
      {
        if (mCaEicBusinessWs == null)
          return mCaEicBusinessWs = getForm<CaEicBusinessWorksheet>(CaEicBusinessWorksheet.FormName);
          
        return mCaEicBusinessWs; 
      }
    }
    private CaFsAdjWs mCaFsAdjWs;
    public CaFsAdjWs CaFsAdjWs
    {
      get
      {
        if (mCaFsAdjWs == null)
          return mCaFsAdjWs = getForm<CaFsAdjWs>(west.tax.state.ca.y2023.CaFsAdjWs.FormName);
          
        return mCaFsAdjWs; 
      }
    }
    private StudentLoanWS mStudentLoanWS;
    public StudentLoanWS StudentLoanWS
    {
      get
      {
        if (mStudentLoanWS == null)
          return mStudentLoanWS = getForm<StudentLoanWS>(west.tax.state.ca.y2023.StudentLoanWS.FormName);
          
        return mStudentLoanWS; 
      }
    }
    private AmtiWs mAmtiWs;
    public AmtiWs AmtiWs
    {
      get
      {
        if (mAmtiWs == null)
          return mAmtiWs = getForm<AmtiWs>(west.tax.state.ca.y2023.AmtiWs.FormName);
          
        return mAmtiWs; 
      }
    }
      
    

    public override bool UsingAmt 
    { 
      get 
      { 
        return (Amt > 0.0M);
      }
    }
    public decimal StandardDeduction 
    {
      get 
      {
        return mStandardDeduction; 
      }
      set 
      {
        mStandardDeduction = value;
      }
    }
    
       
    public override decimal IncomeTax 
    { 
      get 
      {
        return (decimal)Multiplier * F540.line65;
      } 
    }
    
    public override decimal IncomeTaxDue 
    { 
      get 
      {
        return (decimal)Multiplier * F540.line100;
      } 
    }
        
    public decimal ItemizedDeduction 
    {
      get 
      {
        return mItemizedDeduction; 
      }
      set 
      {
        mItemizedDeduction = value;
      }
    }
    public decimal Amt 
    {
      get 
      {
        return F540.line61;
      }
    }
    public bool Itemized 
    {
      get 
      {
        return mItemized; 
      }
      set 
      {
        mItemized = value;
      }
    }
    public bool QualifiesForJchhCredit 
    {
      get 
      {
        return mQualifiesForJchhCredit; 
      }
      set 
      {
        mQualifiesForJchhCredit = value;
      }
    }
    public bool QualifiesForRentCredit 
    {
      get 
      {
        return mQualifiesForRentCredit; 
      }
      set 
      {
        mQualifiesForRentCredit = value;
      }
    }
    public int PersonalExemptions 
    { 
      get 
      {
        return mPersonalExemptions;
      }
      set 
      {
        mPersonalExemptions = value;
      }
    }
   
    
    
    /// <summary>
    /// Only the IncomeTaxDue part carries the Multiplier scaling; the two CASDI amounts from the
    /// base are added as they are.
    /// </summary>
    public override decimal TaxLiability 
    { 
      get 
      {
        return IncomeTaxDue + CasdiOwed + SpouseCasdiOwed;
      } 
    }
    
    /// <summary>
    /// Sums the primary and spouse parts. Those return CasdiOwed and SpouseCasdiOwed, so this
    /// equals the CASDI part of TaxLiability.
    /// </summary>
    public override decimal WageTaxes 
    { 
      get 
      {
        return PrimaryWageTaxes + SpouseWageTaxes;
      } 
    }
    
    public override decimal PrimaryWageTaxes 
    { 
      get 
      {
        return CasdiOwed;
      } 
    }
    
    public override decimal SpouseWageTaxes 
    { 
      get 
      {
        return SpouseCasdiOwed;
      } 
    }
        
    public override decimal EffectiveTaxRate
    {
      get 
      { 
        return F540.line17 > 0.0M ? IncomeTax / F540.line17 : 0.0M; 
      }
    }
    
    /// <summary>
    /// Reads the same Form540 line as the "CAEITC" entry in mFormLineMap.
    /// </summary>
    public virtual decimal EarnedIncomeCredit
    {
      get 
      {
        return F540.line75;
      }
    }
    
    /// <summary>
    /// Returns zero for every credit name.
    /// </summary>
    public override decimal GetCredit(string creditName)
    {
      return 0;
    }
    
    /// <summary>
    /// The base details are written first, then two values are added. Math.Round on a decimal
    /// rounds halves to the nearest even number, so 1234.5 becomes 1234 and 1235.5 becomes 1236.
    /// </summary>
    public override void getCustomComputationDetails(JsonWriter w)
    {
      base.getCustomComputationDetails(w);
      
      w.WriteProperty("incomeTax", System.Math.Round(IncomeTaxDue));
      w.WriteProperty("casdi", System.Math.Round(WageTaxes));
    }

    /// <summary>
    /// Create the list of forms used by the package
    /// </summary>
    public override List<string> FormNames
    { 
      // Builds a new list on every call, holding the same thirteen names in the same order as the
      // constructor's registrations.
      get 
      {
        return new List<string>() { Form540.FormName, Form540ItemDeducWs.FormName, SchedCa540.FormName, SchedP540.FormName, CaFsAdjWs.FormName, AmtiWs.FormName, AmtExemptWs.FormName, StudentLoanWS.FormName, Form3514.FormName, CaEicWorksheet.FormName, CaEicInvestmentWorksheet.FormName, CaEicBusinessWorksheet.FormName, west.tax.state.ca.y2023.ExemptionCreditPhaseoutWs.FormName };
      }  
    }
    
    /// <summary>
    /// Casts the stored entry to T, so an entry of another form type under this name throws an
    /// InvalidCastException. A null entry is replaced by a new T, which is written back under the
    /// same name so that later calls share it. The new() constraint is what permits that
    /// construction.
    /// </summary>
    private T getForm<T>(string name) where T : CTaxForm, new()
    {
      T form = (T)mForms[name];

      if (form == null)
        mForms[name] = form = new T();

      return form;
    }
  }

} 
