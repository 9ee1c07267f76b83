/*
 * Defines a six-line worksheet whose lines hold decimal values, and the California 2011 tax
 * package that creates its forms and derives totals from them. AmtiWs performs none of the
 * arithmetic its line descriptions mention; each line keeps whatever a caller stores through the
 * indexed array or the line accessors. TaxPackageBase registers form names in the inherited mForms
 * map and creates each form object on first access, caching it in a field. TaxPackage reads
 * Form540 lines through those accessors to report income tax, amount due, AMT use and wage taxes,
 * and writes rounded results to a JSON writer.
 */
using System;
using System.Collections.Generic;

namespace west.tax.state.ca.y2011 {

  /// <summary>
  /// Worksheet form whose six lines start at zero and are filled in from outside this class.
  /// </summary>
  [System.Serializable()]
  public class AmtiWs : west.tax.CTaxForm {
    /// <summary>
    /// Alternative minimum taxable income
    /// </summary>
    public static readonly string FormId = "AmtiWs";
    public static readonly string FormName = "Alternative minimum taxable income";

    public static readonly string FormType = "form";

    public static readonly string FormDescr = "";

    /// <summary>
    /// Passes the form id and the fixed year 2011 to the base form.
    /// </summary>
    public AmtiWs()
      : base("AmtiWs", (short)2011) {
    }

    /// <summary>
    /// Line indexes
    /// </summary>
    public static readonly ushort L1 = (ushort)0;
    /// <summary>
    /// These are zero-based positions into both Descr and mLines, so label "1" sits at index 0 and
    /// label "6" at index 5.
    /// </summary>
    public static readonly ushort L2 = (ushort)1;
    public static readonly ushort L3 = (ushort)2;
    public static readonly ushort L4 = (ushort)3;
    public static readonly ushort L5 = (ushort)4;
    public static readonly ushort L6 = (ushort)5;

    /// <summary>
    /// Line descriptions
    /// </summary>
    public static string[] Descr =
              {/*  L1 */ "Enter the amount from Schedule P (540), Part I, line 21"
              /*  L2 */, "Maximum exemption amount"
              /*  L3 */, "Subtract line 2 from line 1"
              /*  L4 */, "Multiply line 3 by 25% (.25)"
              /*  L5 */, "Enter the smaller of line 4 or $40,836"
              /*  L6 */, "Add line 1 and line 5. Enter the result here and replace the amount on Schedule P (540), Part I, line 21, with this amount"
              };

    /// <summary>
    /// Line constants / index
    /// </summary>
    public const int LineCount = 6;

    /// <summary>
    /// The order of entries must match the L indexes and Descr, because every accessor reaches a
    /// line by index; the array length equals LineCount.
    /// </summary>
    private west.tax.FormLine[] mLines
      = new west.tax.FormLine[] { new west.tax.FormLine("1", Descr[(int)L1], (decimal)0)
                              , new west.tax.FormLine("2", Descr[(int)L2], (decimal)0)
                              , new west.tax.FormLine("3", Descr[(int)L3], (decimal)0)
                              , new west.tax.FormLine("4", Descr[(int)L4], (decimal)0)
                              , new west.tax.FormLine("5", Descr[(int)L5], (decimal)0)
                              , new west.tax.FormLine("6", Descr[(int)L6], (decimal)0)};

    /// <summary>
    /// Returns the form's own array, so changes made to its elements by a caller change this form's
    /// values.
    /// </summary>
    public override west.tax.FormLine[] Lines {
      get {
        return mLines;
      }
    }

    /// <summary>
    /// From the static member FormName
    /// </summary>
    public override string Name {
      get {
        return FormName;
      }
    }

    /// <summary>
    /// From the static member FormType
    /// </summary>
    public override string Type {
      get {
        return FormType;
      }
    }

    /// <summary>
    /// From the static member FormId
    /// </summary>
    public override string Id {
      get {
        return FormId;
      }
    }

    // Convenience accessors

    /// <summary>
    /// Enter the amount from Schedule P (540), Part I, line 21
    /// (Label "1")
    /// </summary>
    public decimal line1 {
      get {
        // Each getter casts the stored line value to decimal and each setter writes straight to
        // the same element, with no validation or recalculation of dependent lines.
        return (decimal)mLines[(int)L1].Value;
      }
      set {
        mLines[(int)L1].Value = value;
      }
    }

    /// <summary>
    /// Maximum exemption amount
    /// (Label "2")
    /// </summary>
    public decimal line2 {
      get {
        return (decimal)mLines[(int)L2].Value;
      }
      set {
        mLines[(int)L2].Value = value;
      }
    }

    /// <summary>
    /// Subtract line 2 from line 1
    /// (Label "3")
    /// </summary>
    public decimal line3 {
      get {
        return (decimal)mLines[(int)L3].Value;
      }
      set {
        mLines[(int)L3].Value = value;
      }
    }

    /// <summary>
    /// Multiply line 3 by 25% (.25)
    /// (Label "4")
    /// </summary>
    public decimal line4 {
      get {
        return (decimal)mLines[(int)L4].Value;
      }
      set {
        mLines[(int)L4].Value = value;
      }
    }

    /// <summary>
    /// Enter the smaller of line 4 or $40,836
    /// (Label "5")
    /// </summary>
    public decimal line5 {
      get {
        return (decimal)mLines[(int)L5].Value;
      }
      set {
        mLines[(int)L5].Value = value;
      }
    }

    /// <summary>
    /// Add line 1 and line 5. Enter the result here and replace the amount on Schedule P (540), Part I, line 21, with this amount
    /// (Label "6")
    /// </summary>
    public decimal line6 {
      get {
        return (decimal)mLines[(int)L6].Value;
      }
      set {
        mLines[(int)L6].Value = value;
      }
    }

  } // end of class AmtiWs

  /// <summary>
  /// Holds lazily created form objects for the package, keyed by each form's FormName.
  /// </summary>
  [System.Serializable()]
  public abstract class TaxPackageBase : west.tax.state.StateTaxPackage {

    /// <summary>
    /// Each name is entered with a null value so that getForm finds an empty slot and creates the
    /// form on first use.
    /// </summary>
    public TaxPackageBase(int year)
      : base(west.tax.Jurisdiction.CA,
            year, 2011) {

      mForms[Form540ItemDeducWs.FormName] = null;
      mForms[Form540.FormName] = null;
      mForms[AmtExemptWs.FormName] = null;
      mForms[SchedP540.FormName] = null;
      mForms[SchedCa540.FormName] = null;
      mForms[CaFsAdjWs.FormName] = null;
      mForms[AmtiWs.FormName] = null;
    }

    /// <summary>
    /// After the first read the cached field is returned directly and mForms is not consulted
    /// again, so replacing the entry in mForms later does not change what this property returns.
    /// </summary>
    private Form540ItemDeducWs mF540ItemDeducWs;
    public Form540ItemDeducWs F540ItemDeducWs {
      get {
        if (mF540ItemDeducWs == null)
          mF540ItemDeducWs = getForm<Form540ItemDeducWs>(Form540ItemDeducWs.FormName);
        return mF540ItemDeducWs;
      }
    }

    private Form540 mF540;
    public Form540 F540 {
      get {
        if (mF540 == null)
          mF540 = getForm<Form540>(Form540.FormName);
        return mF540;
      }
    }

    private AmtExemptWs mAmtExemptWs;
    public AmtExemptWs AmtExemptWs {
      get {
        if (mAmtExemptWs == null)
          mAmtExemptWs = getForm<AmtExemptWs>(AmtExemptWs.FormName);
        return mAmtExemptWs;
      }
    }

    private SchedP540 mSchedP540;
    public SchedP540 SchedP540 {
      get {
        if (mSchedP540 == null)
          mSchedP540 = getForm<SchedP540>(SchedP540.FormName);
        return mSchedP540;
      }
    }

    private SchedCa540 mSchedCa540;
    public SchedCa540 SchedCa540 {
      get {
        if (mSchedCa540 == null)
          mSchedCa540 = getForm<SchedCa540>(SchedCa540.FormName);
        return mSchedCa540;
      }
    }

    private CaFsAdjWs mCaFsAdjWs;
    public CaFsAdjWs CaFsAdjWs {
      get {
        if (mCaFsAdjWs == null)
          mCaFsAdjWs = getForm<CaFsAdjWs>(CaFsAdjWs.FormName);
        return mCaFsAdjWs;
      }
    }

    private AmtiWs mAmtiWs;
    public AmtiWs AmtiWs {
      get {
        if (mAmtiWs == null)
          mAmtiWs = getForm<AmtiWs>(AmtiWs.FormName);
        return mAmtiWs;
      }
    }

    /// <summary>
    /// Helper function to instantiate a form on first use.
    /// </summary>
    private T getForm<T>(string name) where T : west.tax.CTaxForm, new() {
      // A null entry casts to null and triggers creation; an entry holding an object of another
      // type makes the cast throw InvalidCastException.
      T lForm = (T)mForms[name];
      if (lForm == null)
        mForms[name] = lForm = new T();
      return lForm;
    }

  }  // end class TaxPackageBase

  /// <summary>
  /// Concrete California 2011 package that turns Form540 line values into the totals the base
  /// package exposes.
  /// </summary>
  [System.Serializable()]
  public class TaxPackage : TaxPackageBase {

    public TaxPackage(int year)
      : base(year) {
    }

    /// <summary>
    /// These fields only back the plain properties below; none of the computed properties in this
    /// class reads them.
    /// </summary>
    protected decimal mStandardDeduction;
    protected decimal mItemizedDeduction;
    protected bool mItemized;
    protected bool mQualifiesForJchhCredit;
    protected bool mQualifiesForRentCredit;
    protected int mPersonalExemptions;

    /// <summary>
    /// A new list is built on every read, so a caller can change it without affecting the package;
    /// it names six forms, in this order.
    /// </summary>
    public override List<string> FormNames {
      get {
        return new List<string>(new string[] {
                                  west.tax.state.ca.y2011.Form540.FormName,
                                  west.tax.state.ca.y2011.SchedCa540.FormName,
                                  west.tax.state.ca.y2011.SchedP540.FormName,
                                  west.tax.state.ca.y2011.Form540ItemDeducWs.FormName,
                                  west.tax.state.ca.y2011.AmtExemptWs.FormName,
                                  west.tax.state.ca.y2011.AmtiWs.FormName,
                                  });
      }
    }

    public override bool UsingAmt {
      get {
        return Amt > 0;
      }
    }

    public decimal StandardDeduction {
      get {
        return mStandardDeduction;
      }
      set {
        mStandardDeduction = value;
      }
    }

    public override decimal IncomeTax {
      get {
        return (decimal)Multiplier * F540.line64;
      }
    }

    public override decimal IncomeTaxDue {
      get {
        return (decimal)Multiplier * F540.line94;
      }
    }

    public decimal ItemizedDeduction {
      get {
        return mItemizedDeduction;
      }
      set {
        mItemizedDeduction = value;
      }
    }

    /// <summary>
    /// Read as stored, without the Multiplier scaling used by IncomeTax and IncomeTaxDue.
    /// </summary>
    public decimal Amt {
      get {
        return F540.line61;
      }
    }

    public bool Itemized {
      get {
        return mItemized;
      }
      set {
        mItemized = value;
      }
    }

    public bool QualifiesForJchhCredit {
      get {
        return mQualifiesForJchhCredit;
      }
      set {
        mQualifiesForJchhCredit = value;
      }
    }

    public bool QualifiesForRentCredit {
      get {
        return mQualifiesForRentCredit;
      }
      set {
        mQualifiesForRentCredit = value;
      }
    }

    public int PersonalExemptions {
      get {
        return mPersonalExemptions;
      }
      set {
        mPersonalExemptions = value;
      }
    }

    /// <summary>
    /// Adds the scaled amount due to both CasdiOwed values; for example, 500 + 100 + 80 gives 680.
    /// </summary>
    public override decimal TaxLiability {
      get {
        return IncomeTaxDue + CasdiOwed + SpouseCasdiOwed;
      }
    }

    /// <summary>
    /// Through the two overrides below, this equals CasdiOwed plus SpouseCasdiOwed.
    /// </summary>
    public override decimal WageTaxes {
      get {
        return PrimaryWageTaxes + SpouseWageTaxes;
      }
    }

    public override decimal PrimaryWageTaxes {
      get {
        return CasdiOwed;
      }
    }

    public override decimal SpouseWageTaxes {
      get {
        return SpouseCasdiOwed;
      }
    }

    /// <summary>
    /// Returns zero for any credit name, whatever the QualifiesFor flags hold.
    /// </summary>
    public override decimal GetCredit(string creditName) {
      return 0;
    }

    /// <summary>
    /// Writes the base details first, then appends two properties. Math.Round on decimal rounds
    /// half to even, so 2.5 gives 2 and 3.5 gives 4. The "casdi" property carries the combined
    /// primary and spouse wage taxes.
    /// </summary>
    public override void getCustomComputationDetails(LitJson.JsonWriter w) {
      base.getCustomComputationDetails(w);

      w.WriteProperty("incomeTax", Math.Round(IncomeTaxDue));
      w.WriteProperty("casdi", Math.Round(WageTaxes));
    }

  } // end of class TaxPackage

} // end of namespace west.tax.state.ca.y2011
