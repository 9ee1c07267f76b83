/*
 * Computes the CA state return from the taxpayer data, the settings and the federal package's
 * figures, and writes every result into forms and worksheets held by the master tax package.
 * Calculate sets CASDI and then runs calcForm540. That method fills Schedule CA (income
 * adjustments and deductions), picks the deduction, looks up the tax, applies the exemption and
 * other credits, and runs Schedule P and the Form 3514 earned-income and young-child credits
 * before the balance lines. The state and federal packages are created on first use. Each
 * worksheet is cleared before it is refilled, so repeated runs don't mix results. A separate group
 * of methods finds monthly withholding and allowance counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using west.tax;
using west.tax.us;
using west.tax.us.y2020;
using west.tax.state;
using west.tax.state.ca;
using west.tax.state.ca.y2020;
using west.support.state.ca;
using west.util;
using west;
using west.support;
using Math = System.Math;


namespace west.tax.state.ca.y2020 {
[TaxCalculator(Jurisdiction.CA, 2020)]
public class TaxCalculator2020 : StateTaxCalculator {
  protected static readonly decimal       OnePercentSurchargeThreshhold = 1000000m;
  protected static readonly decimal       sRentersCreditPropertyTaxThreshhold = 1200m;

  #region Constructor
  /// <summary>
  /// Uses the year 2020 and, before anything is calculated, rewrites the shared label text with
  /// this year's dollar figures.
  /// </summary>
  public TaxCalculator2020(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings,
      Dictionary<Child, IChildSettings>childSettings)
    : base(Jurisdiction.CA, tp, payer, settings, childSettings, 2020) {
    Console. WriteLine("LirThreshold = {0}", Data.LirAdjustment);
    ChildSupportFormula.LirThreshold = Data.LirAdjustment;
    SetLabelDescriptionAsPerYear();
    }

  /// <summary>
  /// Lets the caller pass the year, but Data still returns the same TaxData instance, so only date
  /// tests and year checks in the calculations change.
  /// </summary>
  public TaxCalculator2020(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings,
      Dictionary<Child, IChildSettings> childSettings, int year)
    : base(Jurisdiction.CA, tp, payer, settings, childSettings, year) {
    Console. WriteLine("LirThreshold = {0}", Data.LirAdjustment);
    ChildSupportFormula.LirThreshold = Data.LirAdjustment;
    SetLabelDescriptionAsPerYear();
    }

  private void SetLabelDescriptionAsPerYear() {
    SetForm540Labels();
    SetFormAmtExemptWsLabels();
    }

  private void SetForm540Labels() {
    // Description of Form540.L32 is updated to mention the filing status dependent exemption phase out
    SetLabels(ref Form540.Descr[Form540.L32],
        Data.FilingStatusData[FilingStatus.Single].ExemptionPhaseout.ToString("C0")+",",15);
    }
  public void SetFormAmtExemptWsLabels() {
    SetLabels(ref AmtExemptWs.Descr[AmtExemptWs.L1],
        Data.FilingStatusData[FilingStatus.Single].AmtExemption.ToString("C0") + ",", 1);
    SetLabels(ref AmtExemptWs.Descr[AmtExemptWs.L1],
        Data.FilingStatusData[FilingStatus.MarriedFilingJoint].AmtExemption.ToString("C0") + ",", 8);
    SetLabels(ref AmtExemptWs.Descr[AmtExemptWs.L1],
        Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtExemption.ToString("C0") + ",", 16);

    SetLabels(ref AmtExemptWs.Descr[AmtExemptWs.L3],
        Data.FilingStatusData[FilingStatus.Single].AmtExemptionPhaseout.ToString("C0") + ",", 1);
    SetLabels(ref AmtExemptWs.Descr[AmtExemptWs.L3],
        Data.FilingStatusData[FilingStatus.MarriedFilingJoint].AmtExemptionPhaseout.ToString("C0") + ",", 8);
    SetLabels(ref AmtExemptWs.Descr[AmtExemptWs.L3],
        Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtExemptionPhaseout.ToString("C0") + ",", 16);
    }

  /// <summary>
  /// Splits on single spaces, replaces the word at the given index and joins the words again. For
  /// example, "up to X for" with index 2 and "$5," becomes "up to $5, for". An index beyond the
  /// word count throws. Repeated spaces create empty entries that still count as words.
  /// </summary>
  private void SetLabels(ref String description, String content, int index) {
    String[] sp = description.Split(' ');
    sp[index] = content;
    description = String.Join(" ", sp);
    }
  #endregion

  #region Public Properties
  /// <summary>
  /// Returns the singleton instance of TaxData for CA 2020.
  /// </summary>
  public static ITaxData TaxDataClass {
    // Every instance shares this one data object, whatever year was passed to the constructor.
    get { return TaxData.GetInstance(); }
    }

  /// <summary>
  /// Returns the singleton instance of TaxData for the given year.
  /// </summary>
  public virtual ITaxData Data {
    // Virtual, so a derived calculator can supply different data. Every rate, cap and threshold
    // below is read through this property.
    get { return TaxDataClass; }
    }
  #endregion

  #region Private Properties
  public override TaxPackage CreateTaxPackage() { return new CaTaxPackage2020(Year); }

  /// <summary>
  /// Creates the state package on first access and stores it in the master package, so later
  /// accesses return the same forms. The cast requires any package already stored there to be a
  /// CaTaxPackage2020.
  /// </summary>
  protected CaTaxPackage2020 catp {
    get { if (MasterTaxPackage.StateTaxPackage == null)
        MasterTaxPackage.StateTaxPackage = new CaTaxPackage2020(Year);
      return (CaTaxPackage2020)MasterTaxPackage.StateTaxPackage; }
    }
  protected IStateTaxSettings caSettings { get { return (IStateTaxSettings)Settings; } }

  /// <summary>
  /// Creates the federal package on first access in the same way. If it is new, its figures are
  /// still unset, so the federal return should be computed before Calculate runs.
  /// </summary>
  protected TaxPackage2020 ustp { get {
    if (MasterTaxPackage.UsTaxPackage == null) MasterTaxPackage.UsTaxPackage = new TaxPackage2020(Year);
    return (TaxPackage2020)mMasterTp.UsTaxPackage; } }
  protected IUsTaxSettings fedSettings { get { return caSettings.FederalTaxSettings; } }
  protected ITaxPayer payer { get { return Payer; } }
  /// <summary>
  /// Per-status figures for the effective state filing status. Exemption amounts elsewhere
  /// deliberately read the Single entry instead.
  /// </summary>
  protected FilingStatusData getFsData() { return Data.FilingStatusData[caSettings.EffectiveStateFilingStatus]; }
  #endregion

  #region ICalculator
  /// <summary>
  /// The order matters: the multiplier and CASDI are set first, calcForm540 then fills the forms,
  /// and payer liabilities are derived last from the finished state package.
  /// </summary>
  public override MasterTaxPackage Calculate() {

    catp.Multiplier = caSettings.StateTaxMultiplier;
    // CASDI is computed on SDI wages only when the settings ask for it.
    catp.CasdiOwed = caSettings.IncludeCasdi ? calculateCasdi(payer.PrimaryPayer.SdiWages) : 0;
    // The spouse's CASDI is computed only for a joint state return. Because && short-circuits, the
    // cast to MfjTaxSettings runs only when IsStateMfj is true.
    catp.SpouseCasdiOwed = (caSettings.IsStateMfj && ((IStateTaxSettings)((MfjTaxSettings)caSettings).SpouseSettings).IncludeCasdi) ?
        calculateCasdi(payer.TaxSpouse.SdiWages) : 0;

    calcForm540();

    var payerLiability = mMasterTp.StateTaxPackage.PayerLiability;
    this.calculatePayerLiabilites(ref payerLiability);

    return mMasterTp;
    }

  /// <summary>
  /// CA only pay CASDI if we custom state tax amount is not used.
  /// </summary>
  /// <param name="wages"></param>
  /// <returns></returns>
  protected decimal calculateCasdi(decimal wages) {
    if (caSettings.CustomStateTaxAmount > 0) { return 0; }
    // The rate applies to wages up to the cap. If the cap were 100,000, wages of 150,000 would be
    // taxed on 100,000; zero or negative wages give 0.
    return wages <= 0 ? 0m : Data.CasdiRate * Math.Min(wages, Data.CasdiCap);
    }

  protected void calcForm540() {
    Form540 f540 = catp.F540;
    Form3514 f3514 = catp.F3514;
    if (f540.Used) f540.Clear();
    f540.Used = true;
    SetFilingStatus(f540);

    bool isMfj = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint;
    // Joint and surviving-spouse returns get two personal exemption credits; all other statuses
    // get one.
    catp.PersonalExemptions = 1;
    if (isMfj || caSettings.EffectiveStateFilingStatus == FilingStatus.SurvivingSpouse) catp.PersonalExemptions = 2;
    decimal personalExemption = Data.FilingStatusData[FilingStatus.Single].PersonalExemption;

    f540.line7 = catp.PersonalExemptions * personalExemption;

    int n = 0;
    if (payer.Blind) n++;
    if (isMfj && payer.TaxSpouse.Blind) n++;
    f540.line8 = n * personalExemption;

    n = 0;
    // Age is measured on December 31 of the tax year, so anyone who is 65 or older at year end
    // counts.
    DateTime eoy = new DateTime(Year, 12, 31);
    if (payer.GetAgeAsOf(eoy) >= 65) n++;
    if (isMfj && payer.TaxSpouse.GetAgeAsOf(eoy) >= 65) n++;
    f540.line9 = n * personalExemption;

    // Dependent exemptions count the federal effective dependents plus special exemptions, and
    // only when the dependent credit setting is on.
    f540.line10 = caSettings.IncludeDependentCredit
        ? (ustp.EffectiveDependentCount + ustp.SpecialExemptions) * Data.DependentExemption : 0;

    f540.line11 = f540.SumRangeDec(Form540.L7, Form540.L10);

    f540.line12 = payer.Wages;
    // Federal AGI is the starting point; Schedule CA supplies the state subtractions and
    // additions.
    f540.line13 = ustp.Agi;

    calcSchedCa540();
    SchedCa540 sched = catp.SchedCa540;

    if (sched.line37B < 0) f540.line16 = Math.Abs(sched.line37B);
    else f540.line14 = sched.line37B;

    if (sched.line37C < 0) f540.line14 += Math.Abs(sched.line37C);

    else f540.line16 += sched.line37C;

    f540.line15 = f540.line13 - f540.line14;
    f540.line17 = f540.line15 + f540.line16;

    FilingStatusData fsData = getFsData();
    catp.StandardDeduction = fsData.StandardDeduction;
    catp.ItemizedDeduction = catp.SchedCa540.line44;

    // Automatic itemizes only when itemized strictly exceeds standard, so a tie takes the
    // standard deduction; Itemized always takes the itemized figure.
    if (fedSettings.EffectiveDeductionMethod == DeductionMethod.Automatic && catp.ItemizedDeduction > catp.StandardDeduction
        || fedSettings.EffectiveDeductionMethod == DeductionMethod.Itemized) {
      f540.line18 = catp.ItemizedDeduction; catp.Itemized=true;
      }
    else { f540.line18 = catp.StandardDeduction; catp.Itemized=false; }

    // Taxable income is floored at zero. The tax schedule returns the tax and the bracket it fell
    // in, and the bracket is kept on the package.
    f540.line19 = NotLessThanZero(f540.line17 - f540.line18);
    Bracket bracket;
    f540.line31 = fsData.IncomeTaxSchedule.getTax(f540.line19, out bracket);
    catp.IncomeTaxBracket = bracket;

    f540.line32 = f540.line13 > fsData.ExemptionPhaseout ? calcAgiLimitationWorksheet() : f540.line11;
    f540.line33 = NotLessThanZero(f540.line31 - f540.line32);
    f540.line34 = 0;
    f540.line35 = f540.line33 + f540.line34;

    if (caSettings.IncludeCcCredit && caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint) {
      f540.line40 = Math.Max(0m, ustp.F2441.line9) * Data.CdccWorksheet.getRate(f540.line17);
      }
    else { f540.line40 = 0; }

    // Surviving-spouse and head-of-household returns are excluded here. The test excludes
    // head-of-household and joint returns, so only Single and married-separate returns can get
    // this credit.
    if (caSettings.EffectiveStateFilingStatus != FilingStatus.SurvivingSpouse
        && caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold
        && testIfQualifiesForJchhCredit() && caSettings.IncludeJchhCredit) {
      catp.QualifiesForJchhCredit = true;
      f540.line43 = Math.Min(Data.JchhCredit, 0.3m * f540.line35);
      catp.Annotate(f540.Lines[Form540.L43], "JCHH Credit");
      }
    else { catp.QualifiesForJchhCredit = false; f540.line43 = 0; }

    f540.line44 = 0;
    f540.line45 = 0;

    // The renter's credit is a flat per-status amount when the setting is on and both the property
    // tax limit and the CA AGI cap are met.
    if (caSettings.IncludeRentCredit && payer.PropertyTax <= sRentersCreditPropertyTaxThreshhold
        && f540.line17 <= fsData.RentersCreditCap) {
      catp.QualifiesForRentCredit = true;
      f540.line46 = fsData.RentersCredit;
      }
    else { catp.QualifiesForRentCredit = false; f540.line46 = 0; }

    f540.line47 = f540.line40 + f540.SumRangeDec(Form540.L43, Form540.L46);
    f540.line48 = NotLessThanZero(f540.line35 - f540.line47);

    f540.line61 = calcScheduleP540();

    // Both conditions must hold: taxable income above the threshold, and the setting that enables
    // this tax.
    if (f540.line19 > OnePercentSurchargeThreshhold && caSettings.IncludeMentalHealthTax) {
      f540.line62 = (f540.line19 - OnePercentSurchargeThreshhold) * .01m;
      catp.Annotate(f540.Lines[Form540.L62],
      $"1% surcharge for income over {OnePercentSurchargeThreshhold}: {f540.line19:0.##} - {OnePercentSurchargeThreshhold} * 1%");

      }
    else { f540.line62 = 0; }

    f540.line63 = 0;
    f540.line64 = 0;
    f540.line65 = f540.line48 + f540.SumRangeDec(Form540.L61, Form540.L64);

    f540.line71 = 0;
    f540.line72 = 0;
    catp.UpdateDescription(f540.Lines[Form540.L72], $"{Year} CA estimated tax and other payments. See instructions");
    f540.line73 = 0;
    f540.line74 = 0;

    if (f3514.Used) f3514.Clear();
    f540.line75 = caSettings.IncludeEarnedIncomeCredit ? calculateEitc() : 0m;
    f540.line76 = f3514.line28;
    f540.line77 = 0;
    f540.line78 = f540.SumRangeDec(Form540.L71, Form540.L77);
    f540.line91 = 0;
    f540.line92 = 0;
    f540.line93 = f540.line78 > f540.line91 ? f540.line78 - f540.line91 : 0;
    f540.line94 = f540.line91 > f540.line78 ? f540.line91 - f540.line78 : 0;
    f540.line95 = f540.line93 > f540.line92 ? f540.line93 - f540.line92 : 0;
    f540.line96 = f540.line92 > f540.line93 ? f540.line92 - f540.line93 : 0;
    f540.line97 = f540.line95 > f540.line65 ? f540.line95 - f540.line65 : 0;
    f540.line98 = 0;
    catp.UpdateDescription(f540.Lines[Form540.L98],
        $"Amount of line 97 you want applied to your {Year+1} estimated tax");
    f540.line99 = f540.line97 - f540.line98;
    if (caSettings.CustomStateTaxAmount > 0) {
      f540.line100 = caSettings.CustomStateTaxAmount;
      catp.Annotate(f540.Lines[Form540.L100], "User calculated state tax amount will override the income tax calculated.");
      }
    else { f540.line100 = f540.line65 - f540.line78; }
    f540.line111 = f540.line100;
    f540.line114 = f540.line111;
    f540.line115 = f540.line95 > f540.line65 ? f540.line95 - f540.line65 : 0;
    }

  void SetFilingStatus(Form540 f540) {
    switch (caSettings.EffectiveStateFilingStatus) {
      case FilingStatus.Single: f540.line1 = true; break;
      case FilingStatus.MarriedFilingJoint: f540.line2 = true; break;
      case FilingStatus.MarriedFilingSeparate: f540.line3 = true; break;
      case FilingStatus.HeadOfHousehold: f540.line4 = true; break;
      case FilingStatus.SurvivingSpouse: f540.line5 = true; break;
      }
    }

  protected decimal calculateEitc() {
    if (!qualifiesForEitc()) return 0m;

    // Formula tables are indexed 0 through 3, so four or more qualifying children use the
    // three-child formula.
    int eicCount = Math.Min(3, ustp.EffectiveEicCount);

    Form3514 f3514 = catp.F3514;
    if (f3514.Used) f3514.Clear();
    f3514.Used = true;

    f3514.line1 = false;    // Set in US Via ustp.EIC
    f3514.line2 = ustp.Agi;
    f3514.line3 = ustp.EIC;

    if (InvestmentIncomeExceedsThreshold()) return 0m;
    f3514.line4 = catp.CaEicInvestmentWs.line12;
    // Do not have any rental Real estate so line 5 set to zero.
    f3514.line13 = catp.F540.line12; // Wages.
    f3514.line14 = 0;
    f3514.line15 = payer.PensionDistributions;
    f3514.line16 = f3514.line13 - f3514.line14 - f3514.line15;
    f3514.line17 = payer.NonTaxableCombatPay;
    // Call method to calculate line 18.
    f3514.line18 = CaEitcBusinessIncome();
    // Sum Lines 16,17,18.
    f3514.line19 = f3514.SumRangeDec(Form3514.L16, Form3514.L18);

    // Both formula tables are indexed by the same capped child count.
    CreditFormula formula = (CreditFormula)getEITCFormula(eicCount);
    CreditFormula alternateFormula = (CreditFormula)getEITCAlternateFormula(eicCount);
    decimal crDefault = calculateEitcWorksheet(formula);
    decimal crAlt = 0m;
    // The alternate formula runs only when it could beat the default, that is, when the default
    // credit is below its maximum. The larger of the two is used. Both calls fill the same
    // worksheet, so it keeps the figures of the last formula computed.
    if (crDefault < alternateFormula.MaxCredit ) {
      crAlt = calculateEitcWorksheet(alternateFormula);
    }
    f3514.line20 = (crDefault > crAlt) ? crDefault : crAlt;

    if (Year > 2018 && f3514.line19 > 0 && qualifiesForYctc(f3514)) {
      ComputeYCTC(f3514);
    }
    return f3514.line20;
    }
  protected bool qualifiesForYctc(Form3514 f3514) {
    int eicCount = Math.Min(3, ustp.EffectiveEicCount);

    if (mPayer.Wages + mPayer.SelfEmployedIncome > Data.EitcFormulas[eicCount].EitcFixedPhasedOutAt) {
      return false;
    }
    // must not be MFS filing status
    if (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate) return false;
    if (f3514.line4 > Data.EitcInvestmentCap) return false;
    return HasChildQualifyingforYCTC();
    }

  /// <summary>
  /// Finds the first child who is not omitted, who is in this payer's custody, who is not excluded
  /// from the EITC, and who is under 6 on December 31. Every child checked must have an entry in
  /// the child settings dictionary.
  /// </summary>
  private bool HasChildQualifyingforYCTC() {

    bool hasChild = false;

    foreach (Child child in payer.Dependents.Values) {
      //Skip omitted child
      if (child.Omit)
        continue;
      if (!caSettings.IsCustodianOf(child))
        continue;
      //Skip Children who are not claimed for EITC
      if (mChildSettings[child].EnableEarnedIncomeCredit == CreditQualificationMode.Exclude)
        continue;

      // Stops at the first child under 6, since one such child is enough.
      if (child.GetAgeAsOf(new DateTime(Year, 12, 31)) < 6) {
        hasChild = true;
        break;
      }
    }
    return hasChild; 
    }
  
  void ComputeYCTC(Form3514 f3514) {

    f3514.line23 = f3514.line19;
    f3514.line24 = Data.TentativeCredit; 
    
    if (f3514.line23 > Data.PhaseoutThreshold) {
        f3514.line25 = f3514.line23 - Data.PhaseoutThreshold;
        f3514.line26 = f3514.line25 / Data.PhaseoutStep;
        f3514.line27 = f3514.line26 * Data.PhaseoutIncrement;
        f3514.line28 = Data.TentativeCredit - f3514.line27;
        }
      else {
        f3514.line28 = Data.TentativeCredit;
        }
    }

  decimal CaEitcBusinessIncome() {
    CaEicBusinessWorksheet cbw = catp.CaEicBusinessWs;
    cbw.Clear();
    cbw.Used = true;
    cbw.line1 = ustp.Sched1.line3;
    cbw.line2 = ustp.Sched1.line6;
    cbw.line3 = payer.RoyaltiesEtcIncomeSEtaxable;
    cbw.line4 = ustp.Sched1.line14;
    // 2. The first part of the difference of line 3a of F1040 minus Schedule 1, Line 14, Royalties.
    cbw.line5 = cbw.SumRangeDec(CaEicBusinessWorksheet.L1, CaEicBusinessWorksheet.L3) - cbw.line4;
    return cbw.line5;
    }

  protected virtual ICreditFormula getEITCFormula(int numkids) {
    return Data.EitcFormulas[numkids];
    }

  protected virtual ICreditFormula getEITCAlternateFormula(int numkids) {
    return Data.EitcAlternateFormulas[numkids];
    }

  /// <summary>
  /// The limit is met at equality: AGI equal to the phase-out amount already disqualifies.
  /// </summary>
  protected bool qualifiesForEitc() {
    int eicCount = Math.Min(3, ustp.EffectiveEicCount);
    if (ustp.Agi >= Data.EitcFormulas[eicCount].EitcFixedPhasedOutAt) return false;

    if (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate) return false;
    return true;
    }

  protected decimal calculateEitcWorksheet(ICreditFormula formula) {
    CaEicWorksheet ws = catp.CaEicWs;
    if (ws.Used) ws.Clear();
    ws.Used = true;

    ws.line1 = catp.F3514.line19;
    ws.line2 = formula.GetRoundedCredit(ws.line1);
    // No credit on earned income means no credit at all, so the AGI step is skipped.
    if (ws.line2 == 0) return 0m;

    ws.line3 = ustp.Agi;
    ws.line4 = ws.line3 == ws.line1;
    if (!ws.line4) {
      if (ws.line3 < formula.IncomeBase) return ws.line6 = ws.line2;
      ws.line5 = formula.GetRoundedCredit(ws.line3);
      return ws.line6 = Math.Min(ws.line5, ws.line2);
      }

    return ws.line6 = ws.line2;
    }
  protected bool InvestmentIncomeExceedsThreshold() {
    // complete EIC 3P for worksheet method
    // Line 3514 Investment Income Worksheet.
    CaEicInvestmentWorksheet ws = catp.CaEicInvestmentWs;
    SchedCa540 fs = catp.SchedCa540;
    if (ws.Used) ws.Clear();
    ws.Used = true;
    ws.line1 = fs.line8A + fs.line8B;
    ws.line2 = 0;
    ws.line3 = fs.line9aA - fs.line9aB + fs.line9aC;
    ws.line4 = fs.line21A - fs.line21fB + fs.line21fC;
    ws.line5 = fs.line13A - fs.line13B + fs.line13C;
    ws.line6 = 0;
    ws.line7 = NotLessThanZero(ws.line5 - ws.line6);
    ws.line8 = fs.line17A - fs.line17B + fs.line17C;
    ws.line9 = NotLessThanZero(fs.line21A - fs.line21fB + fs.line21fC);
    ws.line10 = fs.line36A - fs.line36B + fs.line36C;
    ws.line11 = NotLessThanZero(ws.line9 - ws.line10);
    ws.line12 = ws.SumRangeDec(CaEicInvestmentWorksheet.L1, CaEicInvestmentWorksheet.L4)
      + ws.SumDec(CaEicInvestmentWorksheet.L7, CaEicInvestmentWorksheet.L8)
      + ws.line11;
    return ws.line13 = ws.line12 > Data.EitcInvestmentCap;
    }

  /// <summary>
  /// Determine whether qualifies for  JCHH credit
  /// </summary>
  /// <returns></returns>
  protected bool testIfQualifiesForJchhCredit() {
    bool result = false;
    if (caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold && caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint) {
      foreach (ITaxDependent dep in payer.Dependents.Values) {
        if (!dep.Omit) {
          var percentageCalculator = caSettings.GetCustodialTime(dep);
          // testIfQualifiesForJchhCredit: percentage of custodial care should be between 40% and 60%
          if (percentageCalculator >= 40m / 100m && percentageCalculator <= 60m / 100) {
            result = true;
            }
          }
        }
      }
    return result;
    }

  protected void calcSchedCa540() {
    FilingStatusData fsData = getFsData();
    Form1040 f1040 = ustp.F1040;
    SchedA schedA = ustp.SchedA;

    Form540 f540 = catp.F540;
    SchedCa540 ws = catp.SchedCa540;
    Sched1 sched1 = ustp.Sched1;

    if (ws.Used) ws.Clear();
    ws.Used = true;

    ws.line7A = f1040.line1;
    ws.line8A = f1040.line2b;
    ws.line9aA = f1040.line3b;
    ws.line10A = ws.line10B = sched1.line1;
    ws.line11A = sched1.line2a;
    ws.line11C = CalculateTaxableSpousalSupportIncome();

    ws.line12A = sched1.line3;
    ws.line13A = f1040.line6;
    ws.line14A = sched1.line4;
    ws.line15bA = f1040.line4b;
    ws.line16bA = f1040.line4d;
    ws.line17A = sched1.line5;
    ws.line18A = sched1.line6;
    ws.line19A = ws.line19B = sched1.line7;
    ws.line20a = payer.SocialSecurityBenefits;
    ws.line20bA = ws.line20bB = f1040.line5b;
    ws.line21A = sched1.line8;
    ws.line21cC = payer.OperatingLosses;
    ws.line21dB = (payer.OperatingLosses + payer.CaNetOperatingLoss);

    // The payer's CA AGI adjustment goes to one column by its sign. For example, −400 puts 400 in
    // column B and 0 in column C.
    decimal lineAA = payer.CaAdjustmentToAgi;
    if (lineAA < 0.0m) {
      ws.line7B = Math.Abs(lineAA);
      ws.line7C =0.0m;
      }
    else {
      ws.line7B =0.0m;
      ws.line7C = lineAA;
      }
    ws.line22A = ws.line7A + ws.line8A+ws.line9aA+ws.line10A+ws.line11A+ws.line12A+ws.line13A+ws.line14A+ws.line15bA
      + ws.line16bA + ws.line17A + ws.line18A + ws.line19A + ws.line20bA + ws.line21A;

    ws.line22B = ws.line7B + ws.line10B + ws.line19B + ws.line20bB + ws.line21dB;

    ws.line22C = ws.line7C + ws.line11C + ws.line21cC;

    ws.line23A = ws.line23B = sched1.line10;
    ws.line24A = sched1.line11;
    ws.line25A = ws.line25B = sched1.line12;
    ws.line26A = sched1.line13;
    ws.line27A = sched1.line14;

    ws.line27B = NotLessThanZero(sched1.line14 -
                                ((ustp.PayrollSeTaxes.SelfEmploymentTaxes +
                                 ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2));
    ws.line28A = sched1.line15;
    ws.line29A = sched1.line16;
    ws.line30A = sched1.line17;
    ws.line31aA = sched1.line18a;
    ws.line32A = sched1.line19;
    ws.line33A = sched1.line20;
    ws.line34A = ws.line34B = sched1.line21;
    ws.line35A = ws.line35B;

    ws.line36A = ws.line23A + ws.line24A + ws.line25A + ws.line26A + ws.line27A + ws.line28A + ws.line29A + ws.line30A + ws.line31aA
                 + ws.line32A + ws.line33A + ws.line34A + ws.line35A;
    ws.line36B = ws.line23B + ws.line24B + ws.line25B + ws.line27B + ws.line34B + ws.line35B;

    if (caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint) {
      // DPs are handled the same as others, unless the fed rule is excluding support paid to DPs and all the other
      // criteria are deducting marital support.
      if (Settings.UseDomesticPartnerRules ||
          (fedSettings.MaritalSupportPaidIsDeductible == DeductibilityMode.Nondeductible
           && fedSettings.MaritalSupportPaidOtherMarriagesIsDeductible == DeductibilityMode.Nondeductible
           && (caSettings.StateSupportIsDeductible == DeductibilityMode.Deductible
               || caSettings.StateSupportOtherMarriagesIsDeductible == DeductibilityMode.Deductible))) {
        // Column C holds the state-only support deduction: state-deductible support less the
        // federal alimony deduction.
        ws.line31aC = CalculateSupportPaid() - sched1.line18a;
        }
      }

    // D+E+F, Column C
    ws.line36C = ws.line24C + ws.line31aC + ws.line33C;

    // Each column's income total minus its adjustments. Form 540 reads only the B and C results.
    ws.line37A = ws.line22A - ws.line36A;
    ws.line37B = ws.line22B - ws.line36B;
    ws.line37C = ws.line22C - ws.line36C;

    ws.line38 = schedA.SumDec(SchedA.L4, SchedA.L7, SchedA.L10, SchedA.L14, SchedA.L15, SchedA.L16);

    ws.line39 = schedA.line5a + schedA.line6;
    ws.line40 = ws.line38 - ws.line39;
    ws.line41 = payer.CaAdjustmentToItemizedDeductions;

    // Returns 0 for nonpositive expenses and for any year from 2020 on. For earlier years, with
    // AGI of 100,000: expenses up to 7,500 give 0, 9,000 gives 1,500, and anything over 10,000
    // gives 2,500.
    Func<ITaxPayer, decimal> calcMedicalExpenseCaAdjustment = (payer) => {
    decimal medicalExpenses = payer.MedicalExpenses;
    decimal caAdjustment = 0.0m;
    if (medicalExpenses <= 0 || Year >= 2020) {
      return caAdjustment;
      }

      decimal lowerLimit = f1040.line8b * .075m;
      decimal upperLimit = f1040.line8b * .1m;
      decimal maximum = f1040.line8b * .025m;

      if (medicalExpenses <= lowerLimit) {
        caAdjustment = 0;
        }
      else if (medicalExpenses <= upperLimit) {
        caAdjustment = medicalExpenses - lowerLimit;
        }
      else {
        caAdjustment = maximum;
        }
      return caAdjustment;
      };
    // Miscellaneous deductions, job expenses and union dues above 2% of AGI. For example, AGI of
    // 100,000 and 3,500 of such costs give 1,500; a negative result becomes 0.
    Func<ITaxPayer, decimal> calcJobExpenseAndOtherDeductionsCaAdjustment = (payer) => {
      decimal value = payer.MiscellaneuosItemizedDeductions + payer.JobRelatedExpenses + payer.RequiredUnionDues;
      decimal difference = f1040.line8b * .02m;
      decimal EffectiveOtherDeductions = value - difference;
      if (EffectiveOtherDeductions < 0) {
        EffectiveOtherDeductions = 0;
        }
      return EffectiveOtherDeductions;
      };
    if (Year > 2017) {
      ws.line41 = 0;
      ws.line41 += calcMedicalExpenseCaAdjustment(payer) + payer.CaAdjustmentToItemizedDeductions + calcJobExpenseAndOtherDeductionsCaAdjustment(payer);
      catp.Annotate(catp.SchedCa540[SchedCa540.L41], "TCJA: Includes Medical expenses adjustment, CA itemized deduction adjustment and allowable miscellaneous deductions");
      }
    ws.line42 = ws.line40 + ws.line41;
    if (f540.line13 > fsData.ItemizedDeductionPhaseout) {
      ws.line43 = calcItemizedDeductionWs();
      }
    else { ws.line43 = ws.line42; }

    ws.line44 = Math.Max(ws.line43, fsData.StandardDeduction);
    }

  /// <summary>
  /// Adds support received as state income only when the state taxes it and the federal return
  /// doesn't. MFJ federal settings use the out-of-household amount.
  /// </summary>
  public virtual decimal CalculateTaxableSpousalSupportIncome() {
    decimal taxableSpousalSupportIncome = 0.0m;
    if(caSettings.StateSupportIsTaxable == TaxabilityMode.Taxable
       && fedSettings.MaritalSupportReceivedIsTaxable == TaxabilityMode.Nontaxable) {
      taxableSpousalSupportIncome += fedSettings.IsMfjIn
                                     ? payer.MaritalSupportOutReceived
                                     : payer.MaritalSupportReceived;
      }
    return taxableSpousalSupportIncome;
    }

  /// <summary>
  /// Sums three parts: current-marriage support less out-of-household support, when the state
  /// allows it and the federal return isn't MFJ; domestic-partner support, when it isn't federally
  /// deductible; and support from other marriages, when the state allows it.
  /// </summary>
  public virtual decimal CalculateSupportPaid() {
    decimal supportPaid = 0.0m;
    if(caSettings.StateSupportIsDeductible == DeductibilityMode.Deductible
       && fedSettings.IsMfjIn == false) {
      supportPaid += payer.MaritalSupportPaidCurrentMarriage - payer.MaritalSupportOutPaid;
      }

    if(fedSettings.DpSupportPaidIsDeductible == DeductibilityMode.Nondeductible) {
      supportPaid += fedSettings.IsMfjIn ? payer.RDPSupportOutPaid : payer.RDPSupportPaid;
      supportPaid += payer.PartnerSupportPaidOther;
      }

    if(caSettings.StateSupportOtherMarriagesIsDeductible == DeductibilityMode.Deductible) {
      supportPaid += payer.MaritalSupportOutPaid;
      }
    return supportPaid;
    }

  /// <summary>
  /// Caps interest at 2,500 and reduces it over a 15,000 range above 60,000 (30,000 above 120,000
  /// for joint returns). The fraction is rounded to three places and capped at 1. For example, a
  /// single filer at 67,500 has a fraction of 0.5, so 2,500 drops to 1,250. The result is that less
  /// the federal column A amount, floored at zero.
  /// </summary>
  protected decimal calculateStudentInterestWorksheet() {
    StudentLoanWS ws = catp.StudentLoanWS;
    ws.Clear();
    ws.Used = true;
    ws.line1 = catp.SchedCa540.line33A;
    // With no federal student loan amount on Schedule CA, the worksheet stops and returns 0.
    if (ws.line1 == 0) return 0;

    ws.line2 = Math.Min(2500, payer.StudentLoanInterest);
    ws.line3 = ustp.Sched1.line20 + ustp.Agi;
    ws.line4 = 0;
    ws.line5 = ws.line3 - ws.line4;
    ws.line6 = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint ? 120000m : 60000m;
    if (ws.line5 > ws.line6) {
      ws.line7 = ws.line5 - ws.line6;
      decimal di = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint ? 30000m : 15000m;
      ws.line8 = Math.Min(1.000m, Math.Round(ws.line7 / di, 3));
      ws.line9 = ws.line2 * ws.line8;
      }
    else { ws.line9 = 0; }

    ws.line10 = ws.line2 - ws.line9;

    return ws.line11 = Math.Max(ws.line10 - ws.line1, 0.0m);
    }

  /// <summary>
  /// The reduction per exemption credit is RoundUp of the AGI excess over the itemized phase-out,
  /// divided by 2,500 (1,250 when the federal status is married-separate), times 6. For example, an
  /// excess of 10,000 gives 4 × 6 = 24. Personal, blind and senior credits and the dependent
  /// credits are each reduced by that amount per credit and floored at zero separately.
  /// </summary>
  protected decimal calcAgiLimitationWorksheet() {
    Form540 f540 = catp.F540;
    decimal phaseout = getFsData().ItemizedDeductionPhaseout;
    decimal fieldValue =
        west.util.Math.RoundUp((f540.line13 - phaseout)/(caSettings.FederalTaxSettings.FilingStatus == FilingStatus.MarriedFilingSeparate ? 1250 : 2500), 1) * 6;
    decimal personal = (f540.line7 + f540.line8 + f540.line9) / Data.FilingStatusData[FilingStatus.Single].PersonalExemption * fieldValue;
    decimal value1 = (f540.line7 + f540.line8 + f540.line9);
    decimal value2 = NotLessThanZero(value1 - personal);
    decimal dependent = ustp.EffectiveDependentCount * fieldValue;
    decimal value33 = f540.line10;
    decimal value3 = NotLessThanZero(value33 - dependent);
    return value2 + value3;
    }

  /// <summary>
  /// Returns the income at which the applicable filing status
  /// AMT exemption is fully phased out
  /// </summary>
  protected decimal MaxAmtExemptionPhaseout {
    get {
      var fsData = getFsData();
      // The exemption shrinks by 25 cents per dollar above the phase-out, so it reaches zero at
      // the phase-out plus four times the exemption. For example, an exemption of 100 with a
      // phase-out of 1,000 reaches zero at 1,400.
      return fsData.AmtExemptionPhaseout + fsData.AmtExemption / 0.25M;
      }
    }

  protected decimal calcScheduleP540() {
    FilingStatusData fsData = getFsData();
    SchedA schedA = ustp.SchedA;
    SchedP540 p = catp.SchedP540;
    SchedCa540 f540col = catp.SchedCa540;
    Form540 f540 = catp.F540;
    if (p.Used) p.Clear();
    p.Used = true;

    if (catp.Itemized) {
      p.line1 = 0;
      p.line2 = Math.Min(schedA.line4, ustp.Agi * .025m);
      p.line3 = payer.PropertyTax;
      p.line4 = payer.AmtMortgageInterestAjustment;
      p.line5 = 0;
      } else {
      p.line1 = catp.StandardDeduction;
      }
    p.line7 = payer.AmtInvestmentInterestExpense;

    p.line8 = payer.AmtPost1986Depreciation;
    p.line9 = payer.AmtOtherAdjustments;
    p.line10 = payer.AmtExcerciseOfIso;
    p.line11 = payer.AmtPassiveActivities;
    p.line12 = payer.AmtEstatesAndTrusts;
    p.line13l = payer.AmtPrivateActivityBondInterest;
    p.line13j = payer.AmtResearchAndExperimentalCosts;
    p.line13 = p.SumRangeDec(SchedP540.L13a, SchedP540.L13l);
    p.line14 = p.SumRangeDec(SchedP540.L1, SchedP540.L12) + p.line13;
    p.line15 = f540.line19 == 0 ? f540.line17 - f540.line18 : f540.line19;
    p.line16 = f540col.line21dB + f540col.line21eB;
    p.line17 = payer.CaAmtIncomeExclusion;
    // Any itemized deduction reduction from the limitation worksheet is removed here as a negative
    // amount. That only applies when AGI is above the phase-out and the return itemizes.
    if (ustp.Agi > fsData.ItemizedDeductionPhaseout && catp.Itemized) {
      p.line18 = -catp.F540ItemDeducWs.line9;
    } else { p.line18 = 0; }

    p.line19 = p.SumRangeDec(SchedP540.L14, SchedP540.L18);
    p.line20 = Math.Min(p.line19 * .9m, payer.CaAmtNetOperatingLoss);
    // On married-separate returns, AMTI above the full exemption phase-out is increased by the
    // AMTI worksheet before the exemption is found.
    p.line21 = p.line19 - p.line20;
    // AMTI Worksheet 5805F MFS

    if (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate && p.line21 > MaxAmtExemptionPhaseout)
      p.line21 = calcForm540AmtiWs();

    // Above the phase-out, the exemption comes from the reduction worksheet; otherwise the full
    // exemption applies.
    if (p.line21 > fsData.AmtExemptionPhaseout) {
      p.line22 = calcForm540AmtExemptWs();
    } else {
      p.line22 = fsData.AmtExemption;
    }

    p.line23 = NotLessThanZero(p.line21 - p.line22);
    p.line24 = p.line23 * Data.AmtRate;
    p.line25 = catp.F540.line31;
    p.line26 = NotLessThanZero(p.line24 - p.line25);
    return p.line26;
  }

  /// <summary>
  /// Form CA 5805F worksheet
  /// for AMT Exemption
  /// </summary>
  /// <returns></returns>
  protected decimal calcForm540AmtExemptWs() {
    CaTaxPackage2020 tp = (CaTaxPackage2020)this.mMasterTp.StateTaxPackage;
    AmtExemptWs ws = tp.AmtExemptWs;
    FilingStatusData data = getFsData();
    if (ws.Used) ws.Clear();
    ws.Used = true;

    ws.line1 = data.AmtExemption;
    ws.line2 = tp.SchedP540.line21;
    ws.line3 = data.AmtExemptionPhaseout;
    ws.line4 = NotLessThanZero(ws.line2 - ws.line3);
    ws.line5 = ws.line4 * 0.25m;
    ws.line6 = NotLessThanZero(ws.line1 - ws.line5);
    return ws.line6;
  }

  /// <summary>
  /// Form 5805F
  /// Worksheet for AMTI
  /// </summary>
  /// <returns></returns>
  protected decimal calcForm540AmtiWs() {
    CaTaxPackage2020 tp = (CaTaxPackage2020)this.mMasterTp.StateTaxPackage;
    AmtiWs ws = tp.AmtiWs;
    FilingStatusData data = getFsData();
    if (ws.Used) ws.Clear();
    ws.Used = true;

    ws.line1 = tp.SchedP540.line21;
    ws.line2 = this.MaxAmtExemptionPhaseout;
    ws.line3 = ws.line1 - ws.line2;
    ws.line4 = ws.line3 * 0.25m;
    ws.line5 = Math.Min(ws.line4, data.AmtExemption);
    ws.line6 = ws.line1 + ws.line5;
    return ws.line6;
  }

  /// <summary>
  /// Limits itemized deductions to the smaller of 80% of the amount subject to limit and 6% of AGI
  /// above the phase-out. For example, 20,000 subject to limit and an excess of 50,000 give
  /// min(16,000, 3,000), a reduction of 3,000.
  /// </summary>
  protected decimal calcItemizedDeductionWs() {
    FilingStatusData fsData = getFsData();
    SchedA ws = ustp.SchedA;
    Form540ItemDeducWs f540 = catp.F540ItemDeducWs;
    if (f540.Used) f540.Clear();
    f540.Used = true;
    f540.line1 = catp.SchedCa540.line42;
    f540.line2 = ws.line4 + ws.line9 + ws.line15 + ws.line16;
    f540.line3 = f540.line1 - f540.line2;
    if (f540.line3 <= 0) return f540.line1;
    f540.line4 = f540.line3 * .8m;
    f540.line5 = catp.F540.line13;
    f540.line6 = fsData.ItemizedDeductionPhaseout;
    f540.line7 = f540.line5 - f540.line6;
    if (f540.line7 <= 0) return f540.line1;
    f540.line8 = f540.line7 * .06m;
    f540.line9 = Math.Min(f540.line4, f540.line8);
    return f540.line10 = f540.line1 - f540.line9;
    }

    #endregion

  #region WCalculator
  /// <summary>
  /// Joint filers with fewer than 2 allowances use the first married table and the rest use the
  /// second. Married-separate, surviving-spouse and any other status use the Single table.
  /// </summary>
  protected WitholdingCategory fsToDeductStatus(FilingStatus status, long allowances) {
    switch (status) {
      case FilingStatus.Single: return WitholdingCategory.Single;
      case FilingStatus.MarriedFilingJoint: return allowances < 2 ? WitholdingCategory.Married1 : WitholdingCategory.Married2;
      case FilingStatus.HeadOfHousehold: return WitholdingCategory.HeadOfHousehold;
      case FilingStatus.MarriedFilingSeparate: return WitholdingCategory.Single;
      default: return WitholdingCategory.Single;
      }
    }

  /// <summary>
  /// Works on one month's income: nothing below the low-income exemption; otherwise the standard
  /// deduction is subtracted, the tax is read from the table and each allowance's amount is
  /// removed, floored at zero.
  /// </summary>
  protected decimal calculateWithholding(FilingStatus fs, decimal income, int allowances) {
    if (income <= 0) return 0;

    WitholdingCategory category = fsToDeductStatus(fs, allowances);
    decimal lowIncomeExempt = Data.LowIncExempt[category];
    Bracket bracket = null;

    if (income > lowIncomeExempt) {
      decimal deduction = Data.WhStandardDeduction[category];
      income -= deduction;
      FilingStatus fsCategory = fs;
      // Married-separate and surviving-spouse filers use the Single tax table.
      if (fs == FilingStatus.MarriedFilingSeparate || fs == FilingStatus.SurvivingSpouse) { fsCategory = FilingStatus.Single; }
      decimal tax = Data.WithholdingTables[fsCategory].getTax(income, out bracket);
      decimal allowance = allowances * Data.ExemptAllow;
      return Math.Max(tax - allowance, 0);
      }
    else {
      return 0;
      }
    }

  /// <summary>
  /// Raises the allowance count until monthly withholding no longer exceeds one twelfth of the
  /// target tax, then steps back one. The result is the largest count at which withholding still
  /// exceeds the target, or 0 when even no allowances don't exceed it.
  /// </summary>
  public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax, TaxPackage caTaxPkg) {
    WithholdingDetails details = new WithholdingDetails();
    details.WithholdingAllowance = 0m;
    details.WithholdingAllowanceCount = 0;
    details.Withholding = 0;

    decimal wages = p.Wages;
    decimal wage = wages / 12;
    decimal siTax = Math.Max(targetAnnualIncomeTax / 12, 0);
    if (wages > 0) {
      details.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, wage,
                                                  details.WithholdingAllowanceCount);
      // Each extra allowance lowers the floored withholding, so the loop ends once withholding
      // reaches the monthly target.
      while (details.Withholding - siTax > 0) {
        details.WithholdingAllowanceCount++;
        details.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, wage,
                                                   details.WithholdingAllowanceCount);
        }
      // Stepping back keeps withholding at or above the monthly target rather than below it.
      if (details.WithholdingAllowanceCount > 0) {
        details.WithholdingAllowanceCount--;
        details.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, wage,
                                                    details.WithholdingAllowanceCount);
        }
      }
    else {
      details.Withholding = 0;
      }
    // Estimated payments cover the monthly shortfall only when no allowances are claimed; any
    // other count gives 0.
    details.EstimatedTaxes = (details.WithholdingAllowanceCount == 0
                               ? Math.Max(siTax - details.Withholding, 0)
                               : 0.0m);
    return details;
    }
  /// <summary>
  /// Uses the caller's allowance count as given. It returns the monthly withholding on one twelfth
  /// of wages, plus the monthly shortfall against the target when the count is 0.
  /// </summary>
  public override WithholdingDetails CalculateWithholding(Partner p, ITaxSettings pSettings,
      decimal targetAnnualTaxes, int allowances, TaxPackage caTaxPkg) {
    WithholdingDetails details = new WithholdingDetails();
    details.WithholdingAllowance = 0m;
    details.WithholdingAllowanceCount = allowances;

    decimal wages = p.Wages;
    decimal wage = wages / 12;

    details.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, wage,
                                               details.WithholdingAllowanceCount);
    details.EstimatedTaxes = (details.WithholdingAllowanceCount == 0
                               ? Math.Max((targetAnnualTaxes / 12) - details.Withholding, 0)
                               : 0.0m);
    return details;
    }
  #endregion
  }
}
