using System;
using System.Collections.Generic;
using LitJson;
using west.util;
using west.tax;
using west.tax.state;

namespace west.tax.state.ca.y2021
{

  [Serializable]
  public class CaTaxPackage2021 : StateTaxPackage
  {
    /// <summary>
    /// Plain stored settings with pass-through accessors; nothing in this class computes them.
    /// </summary>
    protected decimal mStandardDeduction;
    protected decimal mItemizedDeduction;
    protected bool mItemized;
    protected bool mQualifiesForJchhCredit;
    protected bool mQualifiesForRentCredit;
    protected int mPersonalExemptions;
    /// <summary>
    /// Per-form caches. Once a field is non-null, its property returns it without consulting mForms
    /// again.
    /// </summary>
    private AmtiWs mAmtiWs;
    private CaEicInvestmentWorksheet mCaEicInvestmentWs;
    private Form540 mF540;
    private Form3514 mF3514;
    private CaEicWorksheet mCaEicWs;
    private AmtExemptWs mAmtExemptWs;
    private Form540ItemDeducWs mF540ItemDeducWs;
    private SchedCa540 mSchedCa540;
    private CaFsAdjWs mCaFsAdjWs;
    private StudentLoanWS mStudentLoanWS;
    private SchedP540 mSchedP540;
    private CaEicBusinessWorksheet mCaEicBusinessWs;

    public CaTaxPackage2021(int year) : base(Jurisdiction.CA, year, 2021)
    {
      // The null values register each form as part of the package; getForm fills them in on first
      // access.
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
      // Set up linkages
      mFormLineMap = new System.Collections.Generic.Dictionary<string, System.Func<decimal>>() {
        {"CAEITC", () => F540.line75}
      };
    }

    public AmtiWs AmtiWs {
      get { return mAmtiWs != null ? mAmtiWs : mAmtiWs = getForm<AmtiWs>(west.tax.state.ca.y2021.AmtiWs.FormName); }
    }

    public CaEicInvestmentWorksheet CaEicInvestmentWs {
      get { return mCaEicInvestmentWs != null ? mCaEicInvestmentWs : mCaEicInvestmentWs = getForm<CaEicInvestmentWorksheet>(CaEicInvestmentWorksheet.FormName); }
    }

    public Form540 F540 {
      get { return mF540 != null ? mF540 : mF540 = getForm<Form540>(Form540.FormName); }
    }

    public Form3514 F3514 {
      get { return mF3514 != null ? mF3514 : mF3514 = getForm<Form3514>(Form3514.FormName); }
    }

    public CaEicWorksheet CaEicWs {
      get { return mCaEicWs != null ? mCaEicWs : mCaEicWs = getForm<CaEicWorksheet>(CaEicWorksheet.FormName); }
    }

    public AmtExemptWs AmtExemptWs {
      get { return mAmtExemptWs != null ? mAmtExemptWs : mAmtExemptWs = getForm<AmtExemptWs>(west.tax.state.ca.y2021.AmtExemptWs.FormName); }
    }

    public Form540ItemDeducWs F540ItemDeducWs {
      get { return mF540ItemDeducWs != null ? mF540ItemDeducWs : mF540ItemDeducWs = getForm<Form540ItemDeducWs>(Form540ItemDeducWs.FormName); }
    }

    public SchedCa540 SchedCa540 {
      get { return mSchedCa540 != null ? mSchedCa540 : mSchedCa540 = getForm<SchedCa540>(west.tax.state.ca.y2021.SchedCa540.FormName); }
    }

    public CaFsAdjWs CaFsAdjWs {
      get { return mCaFsAdjWs != null ? mCaFsAdjWs : mCaFsAdjWs = getForm<CaFsAdjWs>(west.tax.state.ca.y2021.CaFsAdjWs.FormName); }
    }

    public StudentLoanWS StudentLoanWS {
      get { return mStudentLoanWS != null ? mStudentLoanWS : mStudentLoanWS = getForm<StudentLoanWS>(west.tax.state.ca.y2021.StudentLoanWS.FormName); }
    }

    public SchedP540 SchedP540 {
      get { return mSchedP540 != null ? mSchedP540 : mSchedP540 = getForm<SchedP540>(west.tax.state.ca.y2021.SchedP540.FormName); }
    }

    public CaEicBusinessWorksheet CaEicBusinessWs {
      get { return mCaEicBusinessWs != null ? mCaEicBusinessWs : mCaEicBusinessWs = getForm<CaEicBusinessWorksheet>(CaEicBusinessWorksheet.FormName); }
    }

    public override bool UsingAmt {
      get { return Amt > decimal.Zero; }
    }

    public decimal StandardDeduction {
      get { return mStandardDeduction; }
      set { mStandardDeduction = value; }
    }

    public override decimal IncomeTax {
      get { return (decimal) Multiplier * F540.line65; }
    }

    public override decimal IncomeTaxDue {
      get { return (decimal) Multiplier * F540.line100; }
    }

    public decimal ItemizedDeduction {
      get { return mItemizedDeduction; }
      set { mItemizedDeduction = value; }
    }

    public decimal Amt {
      get { return F540.line61; }
    }

    public bool Itemized {
      get { return mItemized; }
      set { mItemized = value; }
    }

    public bool QualifiesForJchhCredit {
      get { return mQualifiesForJchhCredit; }
      set { mQualifiesForJchhCredit = value; }
    }

    public bool QualifiesForRentCredit {
      get { return mQualifiesForRentCredit; }
      set { mQualifiesForRentCredit = value; }
    }

    public int PersonalExemptions {
      get { return mPersonalExemptions; }
      set { mPersonalExemptions = value; }
    }

    public override decimal TaxLiability {
      // Adds the scaled tax due to the primary and spouse CASDI amounts from the base class.
      get { return IncomeTaxDue + CasdiOwed + SpouseCasdiOwed; }
    }

    public override decimal WageTaxes {
      get { return PrimaryWageTaxes + SpouseWageTaxes; }
    }

    public override decimal PrimaryWageTaxes {
      get { return CasdiOwed; }
    }

    public override decimal SpouseWageTaxes {
      get { return SpouseCasdiOwed; }
    }

    public override decimal EffectiveTaxRate {
      get { return F540.line17 > 0.0M ? IncomeTax / F540.line17 : 0.0M; }
    }

    public virtual decimal EarnedIncomeCredit {
      get { return F540.line75; }
    }

    /// <summary>
    /// Returns zero for every credit name.
    /// </summary>
    public override decimal GetCredit(string creditName) { return decimal.Zero; }

    // Package specific output
    public override void getCustomComputationDetails(JsonWriter w)
    {
      base.getCustomComputationDetails(w);
      // Math.Round on a decimal uses banker's rounding, so 2.5 becomes 2 and 3.5 becomes 4.
      w.WriteProperty("incomeTax", System.Math.Round(IncomeTaxDue));  // Liability or Payment may be split between tax and SDI 
      // Reports the combined primary and spouse CASDI under the key "casdi".
      w.WriteProperty("casdi", System.Math.Round(WageTaxes));
    }

    public override List<string> FormNames {
      // Builds a new list on each call, in the same order as the constructor's registrations, so
      // callers can change it without affecting the package.
      get { return new List<string>(){
          Form540.FormName,
          Form540ItemDeducWs.FormName,
          SchedCa540.FormName,
          SchedP540.FormName,
          CaFsAdjWs.FormName,
          AmtiWs.FormName,
          AmtExemptWs.FormName,
          StudentLoanWS.FormName,
          Form3514.FormName,
          CaEicWorksheet.FormName,
          CaEicInvestmentWorksheet.FormName,
          CaEicBusinessWorksheet.FormName
        }; }
    }

    private T getForm<T>(string name) where T : CTaxForm, new()
    {
      // Throws InvalidCastException if the entry holds a form of another type.
      T val = (T) mForms[name];
      if (val == null)
        mForms[name] = val = new T();
      return val;
    }
  }
}
