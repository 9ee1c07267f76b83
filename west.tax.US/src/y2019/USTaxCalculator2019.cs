using System;
using System.Collections.Generic;
using west.support;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Text;

namespace west.tax.us.y2019
{
    /// <summary>
    /// The attribute ties the calculator to Jurisdiction.US and 2019. Year, Payer, Settings,
    /// mMasterTp, AnnotationMode and helpers such as NotLessThanZero are used here but not declared
    /// here, so they come from USTaxCalculatorBase.
    /// </summary>
    [TaxCalculator(Jurisdiction.US, 2019)]
    public class USTaxCalculator2019 : USTaxCalculatorBase
    {
        #region Object Initialization

        /// <summary>
        /// Chains to the five-argument constructor with empty defaults and no state calculator, and
        /// that constructor already runs the three setup calls. They then run a second time. Each
        /// SetLabels call overwrites the same word slot, so the repeat produces the same text as
        /// long as the inserted values contain no spaces.
        /// </summary>
        public USTaxCalculator2019()
            : this(new MasterTaxPackage(), new TaxPayerBase(), new UsTaxSettings(), new Dictionary<Child, IChildSettings>(), null)
        {
            SetQBIDThreshold();
            SetLabelDescriptionAsPerYear();
            SetYearInLabelDescription();
        }

        /// <summary>
        /// The year is fixed at 2019 here. Every Year comparison below and every year string
        /// written into the labels uses that value.
        /// </summary>
        public USTaxCalculator2019(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator)
            : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, 2019)
        {
            SetQBIDThreshold();
            SetLabelDescriptionAsPerYear();
            SetYearInLabelDescription();
        }

        /// <summary>
        /// Lets the caller choose the year. Year then selects year-dependent branches, such as QBID
        /// for Year &gt; 2017 and personal exemptions otherwise, and sets the year text written by
        /// SetYearInLabelDescription.
        /// </summary>
        public USTaxCalculator2019(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year)
            : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, year)
        {
            SetQBIDThreshold();
            SetLabelDescriptionAsPerYear();
            SetYearInLabelDescription();
            
        }

        /// <summary>
        /// Copies the married-filing-separately QBI threshold from Data onto
        /// QualifiedBusinessIncomeDeduction.QBIDThresh, where the QBID worksheets that calcQBID
        /// updates can read it.
        /// </summary>
        private void SetQBIDThreshold()
        {
            QualifiedBusinessIncomeDeduction.QBIDThresh = Data.QbiThresholdMFS;
        }

        #endregion


        #region Form Label Description Setup
        /// <summary>
        /// Writes dollar amounts from the current Data into the description strings of several
        /// forms and worksheets. Each target word index must match the word layout of that form's
        /// label text, because SetLabels replaces whole space-separated words by position.
        /// </summary>
        private void SetLabelDescriptionAsPerYear()
        {
            SetDividendCaptailGainLabels();
            SetForm6251Labels();
            SetEICWSLabels();
            SetFormSchedALabels();
            SetFormAMTexemptionWSLabels();
            SetFormSchedDWSLabels();
            SetFormStudentLoanInterestWS();
        }

        /// <summary>
        /// Two different words of the same description are replaced, first with the single figure
        /// and then with the joint figure. The order does not matter because the two indexes
        /// differ.
        /// </summary>
        private void SetFormStudentLoanInterestWS()
        {
            // ToString("C0") formats as currency with no decimals in the current culture, so the
            // label text depends on the thread culture. For example, 70000 gives "$70,000" under
            // en-US.
            SetLabels(ref FedStudentLoanDeductionWs.Descr[4], Data.StuLoanIntDedSingle.ToString("C0"), 16);
            SetLabels(ref FedStudentLoanDeductionWs.Descr[4], Data.StuLoanIntDedMFJ.ToString("C0"), 20);
        }

        /// <summary>
        /// The 0% ceilings, the 32% bracket thresholds and the 15% ceilings shown in the Schedule D
        /// tax worksheet text come from the same Data fields that getBracket and IncomeTaxSchedule
        /// use in the calculation, so the labels and the math stay in step.
        /// </summary>
        private void SetFormSchedDWSLabels()
        {
            SetLabels(ref SchedDTaxWs.Descr[14], Data.SingleMax0RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref SchedDTaxWs.Descr[14], Data.MFJMax0RateCapitalGains.ToString("C0"), 8);
            SetLabels(ref SchedDTaxWs.Descr[14], Data.HOHMax0RateCapitalGains.ToString("C0"), 17);
            SetLabels(ref SchedDTaxWs.Descr[18], Data.FilingStatusData[FilingStatus.Single].IncomeTaxSchedule.getBracket(0.32m).IncomeThreshold.ToString("C0"), 7);
            SetLabels(ref SchedDTaxWs.Descr[18], Data.FilingStatusData[FilingStatus.MarriedFilingJoint].IncomeTaxSchedule.getBracket(0.32m).IncomeThreshold.ToString("C0"), 14);
            SetLabels(ref SchedDTaxWs.Descr[18], Data.FilingStatusData[FilingStatus.HeadOfHousehold].IncomeTaxSchedule.getBracket(0.32m).IncomeThreshold.ToString("C0"), 23);
            SetLabels(ref SchedDTaxWs.Descr[25], Data.SingleMax15RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref SchedDTaxWs.Descr[25], Data.MFSMax15RateCapitalGains.ToString("C0"), 4);
            SetLabels(ref SchedDTaxWs.Descr[25], Data.MFJMax15RateCapitalGains.ToString("C0"), 9);
            SetLabels(ref SchedDTaxWs.Descr[25], Data.HOHMax15RateCapitalGains.ToString("C0"), 18);
        }

        /// <summary>
        /// The investment income cap and the earned income caps are printed from the formula for
        /// zero children, getEicFormula(0), whatever the actual child count.
        /// </summary>
        private void SetEICWSLabels()
        {
            SetLabels(ref EicQualWs.Descr[6], Data.EicInvestCap.ToString("C0"), 6);
            // The replaced word is lost completely, punctuation included, so any parenthesis or
            // comma that belongs in the label has to be part of the inserted text, as the next
            // line's "(" shows.
            SetLabels(ref EicQualWs.Descr[12], getEicFormula(0).getEarnedIncomeCap(FilingStatus.MarriedFilingSeparate).ToString("C0"), 12);
            SetLabels(ref EicQualWs.Descr[12], "(" + getEicFormula(0).getEarnedIncomeCap(FilingStatus.MarriedFilingJoint).ToString("C0"), 13);
        }

        /// <summary>
        /// Writes the same 0% and 15% ceilings as the Schedule D labels into the qualified
        /// dividends and capital gain worksheet text. Only the word positions differ, because the
        /// two worksheet texts are laid out differently.
        /// </summary>
        private void SetDividendCaptailGainLabels()
        {
            SetLabels(ref DivCgWs.Descr[7], Data.SingleMax0RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref DivCgWs.Descr[7], Data.MFJMax0RateCapitalGains.ToString("C0"), 8);
            SetLabels(ref DivCgWs.Descr[7], Data.HOHMax0RateCapitalGains.ToString("C0"), 16);
            SetLabels(ref DivCgWs.Descr[14], Data.SingleMax15RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref DivCgWs.Descr[14], Data.MFSMax15RateCapitalGains.ToString("C0"), 4);
            SetLabels(ref DivCgWs.Descr[14], Data.MFJMax15RateCapitalGains.ToString("C0"), 9);
            SetLabels(ref DivCgWs.Descr[14], Data.HOHMax15RateCapitalGains.ToString("C0"), 17);
        }

        /// <summary>
        /// Fills the AMT form's text with the MFS ceiling, the 26%/28% split point (AmtLine30Cap)
        /// and its reduction (AmtLine30Reduction) for Single and MFS, plus the capital gain
        /// ceilings. These are the same fields that calcAmtTax and calcForm6251 compute with.
        /// </summary>
        private void SetForm6251Labels()
        {
            // The trailing comma is inserted along with the amount because the overwritten word
            // carried it.
            SetLabels(ref Form6251.Descr[(int)Form6251.L4], Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtCeiling.ToString("C0") + ",", 19);
            SetLabels(ref Form6251.Descr[(int)Form6251.L7], Data.FilingStatusData[FilingStatus.Single].AmtLine30Cap.ToString("C0"), 82);
            SetLabels(ref Form6251.Descr[(int)Form6251.L7], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Cap.ToString("C0"), 85);
            SetLabels(ref Form6251.Descr[(int)Form6251.L7], Data.FilingStatusData[FilingStatus.Single].AmtLine30Reduction.ToString("C0"), 105);
            SetLabels(ref Form6251.Descr[(int)Form6251.L7], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Reduction.ToString("C0"), 106);
            SetLabels(ref Form6251.Descr[(int)Form6251.L18], Data.FilingStatusData[FilingStatus.Single].AmtLine30Cap.ToString("C0"), 4);
            SetLabels(ref Form6251.Descr[(int)Form6251.L18], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Cap.ToString("C0"), 7);
            SetLabels(ref Form6251.Descr[(int)Form6251.L18], Data.FilingStatusData[FilingStatus.Single].AmtLine30Reduction.ToString("C0"), 27);
            SetLabels(ref Form6251.Descr[(int)Form6251.L18], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Reduction.ToString("C0"), 28);
            SetLabels(ref Form6251.Descr[(int)Form6251.L19], Data.MFJMax0RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref Form6251.Descr[(int)Form6251.L19], Data.SingleMax0RateCapitalGains.ToString("C0"), 9);
            SetLabels(ref Form6251.Descr[(int)Form6251.L19], Data.HOHMax0RateCapitalGains.ToString("C0"), 17);
            SetLabels(ref Form6251.Descr[(int)Form6251.L25], Data.SingleMax15RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref Form6251.Descr[(int)Form6251.L25], Data.MFSMax15RateCapitalGains.ToString("C0"), 4);
            SetLabels(ref Form6251.Descr[(int)Form6251.L25], Data.MFJMax15RateCapitalGains.ToString("C0"), 9);
            SetLabels(ref Form6251.Descr[(int)Form6251.L25], Data.HOHMax15RateCapitalGains.ToString("C0"), 18);
            SetLabels(ref Form6251.Descr[(int)Form6251.L39], Data.FilingStatusData[FilingStatus.Single].AmtLine30Cap.ToString("C0"), 4);
            SetLabels(ref Form6251.Descr[(int)Form6251.L39], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Cap.ToString("C0"), 7);
            SetLabels(ref Form6251.Descr[(int)Form6251.L39], Data.FilingStatusData[FilingStatus.Single].AmtLine30Reduction.ToString("C0"), 27);
            SetLabels(ref Form6251.Descr[(int)Form6251.L39], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Reduction.ToString("C0"), 28);
        }

        /// <summary>
        /// Prints the AMT exemption and phaseout start for Single, MFJ and MFS from the same
        /// FilingStatusData fields that calculateAmtExemptionWorkSheet reads.
        /// </summary>
        private void SetFormAMTexemptionWSLabels()
        {
            SetLabels(ref AMTexemptionWS.Descr[0], Data.FilingStatusData[FilingStatus.Single].AmtExemption.ToString("C0"), 1);
            SetLabels(ref AMTexemptionWS.Descr[0], Data.FilingStatusData[FilingStatus.MarriedFilingJoint].AmtExemption.ToString("C0"), 8);
            SetLabels(ref AMTexemptionWS.Descr[0], Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtExemption.ToString("C0"), 16);
            SetLabels(ref AMTexemptionWS.Descr[2], Data.FilingStatusData[FilingStatus.Single].AmtPhaseoutStart.ToString("C0"), 1);
            SetLabels(ref AMTexemptionWS.Descr[2], Data.FilingStatusData[FilingStatus.MarriedFilingJoint].AmtPhaseoutStart.ToString("C0"), 8);
            SetLabels(ref AMTexemptionWS.Descr[2], Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtPhaseoutStart.ToString("C0"), 16);
        }

        /// <summary>
        /// Writes the tax year, and in places the prior year, into label text. It runs after
        /// SetLabelDescriptionAsPerYear, and both touch EicQualWs.Descr[6] at different word
        /// indexes (6 and 7).
        /// </summary>
        private void SetYearInLabelDescription()
        {
            SetForm1040Labels();
            SetFormSched3Labels();
            SetForm2441Labels();
            SetFormEicQualWsLabels();
            SetFormStuLoanIntDedWS();
        }

        private void SetFormStuLoanIntDedWS()
        {
            SetLabels(ref FedStudentLoanDeductionWs.Descr[0], Year.ToString(), 7);
        }

        private void SetFormEicQualWsLabels()
        {
            // With Year 2019 this writes "(2019)?", keeping the parenthesis and question mark that
            // the replaced word held.
            SetLabels(ref EicQualWs.Descr[6], "(" + Year + ")?", 7);
            SetLabels(ref EicQualWs.Descr[14], Year + "?", 17);
        }

        private void SetForm1040Labels()
        {
            SetLabels(ref Form1040.Descr[51], Year.ToString(), 9);
        }

        private void SetFormSched3Labels()
        {
            SetLabels(ref Sched3.Descr[10], Year.ToString(), 0);
            // Year - 1 gives the prior year, for example 2018 when Year is 2019.
            SetLabels(ref Sched3.Descr[10], (Year - 1).ToString(), 8);
        }

        private void SetFormSchedALabels()
        {
            // The "{0:0.0}%" format prints the fraction times 100 with one decimal: a cap of 0.075
            // shows as "7.5%". The next line writes the raw decimal in parentheses, such as
            // "(0.075)", so its digits follow the stored scale of the value.
            SetLabels(ref SchedA.Descr[2], string.Format("{0:0.0}%",Data.MedicalDeductionCap*100), 4);
            SetLabels(ref SchedA.Descr[2], string.Format("({0})", Data.MedicalDeductionCap.ToString()), 5);
        }

        private void SetForm2441Labels()
        {
            SetLabels(ref Form2441.Descr[8], Year.ToString(), 7);
            SetLabels(ref Form2441.Descr[15], (Year - 1).ToString(), 13);
            SetLabels(ref Form2441.Descr[15], Year + ",", 16);
            SetLabels(ref Form2441.Descr[18], Year + "...", 11);
            SetLabels(ref Form2441.Descr[19], (Year - 1).ToString(), 9);
            SetLabels(ref Form2441.Descr[19], Year.ToString(), 13);
            SetLabels(ref Form2441.Descr[20], Year + ".", 11);
            SetLabels(ref Form2441.Descr[22], Year.ToString(), 9);
        }

        /// <summary>
        /// Splits on single spaces, replaces one word and joins with single spaces again.
        /// Consecutive spaces create empty entries that still count as words. An index past the
        /// last word throws IndexOutOfRangeException. For example, "Enter $0 here" with index 1 and
        /// "$1,000" becomes "Enter $1,000 here". The ref parameter is needed because strings are
        /// immutable: the new string is stored back into the caller's array element.
        /// </summary>
        private void SetLabels(ref string description, string content, int index)
        {
            var split = description.Split(' ');
            split[index] = content;
            description = String.Join(" ", split);
        }
        #endregion
        #region Attributes and Properties

        /// <summary>
        /// Every access goes through TaxData.GetInstance(). Data is virtual, so a subclass can
        /// return other figures while TaxDataClass still gives the singleton.
        /// </summary>
        public static ITaxData TaxDataClass
        {
            get
            {
                return TaxData.GetInstance();
            }
        }
        /// <summary>
        /// All thresholds, rates and caps in this class come through Data, so overriding it changes
        /// every calculation and label at once.
        /// </summary>
        public virtual ITaxData Data
        {
            get
            {
                return TaxDataClass;
            }
        }

        public override TaxPackage CreateTaxPackage()
        {
            return new TaxPackage2019();
        }

        /// <summary>
        /// Looks up the figures for the settings' current filing status on each access, so it
        /// follows any change to settings.FilingStatus.
        /// </summary>
        public FilingStatusData fsData
        {
            get { return Data.FilingStatusData[settings.FilingStatus]; }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the master package holds any package type other
        /// than TaxPackage2019. Calculate stores a new TaxPackage2019 before anything reads it.
        /// </summary>
        public TaxPackage2019 UsTaxPackage
        {
            get { return (TaxPackage2019)mMasterTp.UsTaxPackage; }
        }

        public TaxPackage2019 ustp
        {
            get { return UsTaxPackage; }
        }

        public TaxPackage StateTaxPackage
        {
            get { return mMasterTp.StateTaxPackage; }
        }

        public TaxPackage statetp
        {
            get { return StateTaxPackage; }
        }

        /// <summary>
        /// Casts the base settings on each access. The lowercase settings, ustp, statetp and payer
        /// members are plain aliases used throughout the calculation.
        /// </summary>
        public IUsTaxSettings UsTaxSettings
        {
            get { return (IUsTaxSettings)base.Settings; }
        }

        public IUsTaxSettings settings
        {
            get { return  UsTaxSettings; }
        }

        public ITaxPayer payer
        {
            get { return base.Payer; }
        }

        /// <summary>
        /// Compared with "age &lt;= MaxEicAge" using age on the last day of the tax year, so a
        /// child aged 18 still passes the automatic EIC test and a child aged 19 fails.
        /// </summary>
        protected static readonly int MaxEicAge = 18;

        /// <summary>
        /// Also compared with "&lt;=": a 16-year-old passes the automatic CTC test and a
        /// 17-year-old fails it, while the same 17-year-old still passes the EIC test.
        /// </summary>
        protected static readonly int MaxCtcAge = 16;

        public TaxPayerBase currentPartner { get; set; }
        #endregion

        public override MasterTaxPackage Calculate()
        {
            mMasterTp.UsTaxPackage = CreateTaxPackage();

            // For MFJ each spouse's wages and self-employment income are taxed separately into
            // their own PayrollAndSETaxes. Otherwise the whole payer goes into the primary slot,
            // and the spouse slot keeps the values of the new package.
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                calculatePayrollAndSeTaxes(payer.PrimaryPayer, ustp.PayrollSeTaxes);
                calculatePayrollAndSeTaxes(payer.TaxSpouse, ustp.SpousePayrollSeTaxes);
            }
            else
            {
                calculatePayrollAndSeTaxes(payer, ustp.PayrollSeTaxes);
            }

            // Order matters: qualifyDependents fills the per-child records first, and
            // determineDependentCount then sets the override counts that the effective counts are
            // built from.
            qualifyDependents();
            determineDependentCount();

            calcForm1040();

            // Rounding is applied last and only to Form 1040. The other schedules keep their
            // unrounded values.
            RoundOffToNearestValue(ustp.F1040);
            return mMasterTp;
        }

        /// <summary>
        /// Builds one person's Social Security, self-employment and Medicare amounts. Wages use up
        /// the Social Security wage base first (SetBasis), and self-employment tax is then limited
        /// to whatever base is left. Medicare is computed separately and is not limited by the
        /// base. Each tax can be switched off by its setting, and a switched-off tax is stored as
        /// zero.
        /// </summary>
        protected void calculatePayrollAndSeTaxes(ITaxPayer p, PayrollAndSETaxes pseTaxes)
        {
            IUsTaxSettings s = settings;
            // Under an in-household MFJ setup each partner has their own include flags. The cast
            // throws if the settings are not MfjTaxSettings, and "p as Partner" passes null when p
            // is not a Partner.
            if (settings.IsMfjIn)
            {
                s = ((MfjTaxSettings)settings).GetPartnerSettings(p as Partner);
            }
            decimal payrollTaxableWages = p.PayrollTaxableWages;
            decimal healthSavingsAccountDeduction = p.HealthSavingsAccountDeduction;
            decimal num = Data.FicaBasis;
            // Starts the remaining base at the full wage base, so that when no Social Security is
            // computed the self-employment test below can still use the whole base.
            pseTaxes.SetBasis = Data.FicaBasis;
            if (s.IncludeSocialSecurity && payrollTaxableWages > 0m)
            {
                if (payrollTaxableWages <= num)
                {
                    // The base test uses gross payroll wages, while the tax is charged on wages
                    // minus the HSA deduction. For example, with a base of 100,000, wages of
                    // 60,000, HSA of 2,000 and a rate of 0.062, the tax is 58,000 × 0.062 = 3,596
                    // and 40,000 of base remains.
                    pseTaxes.SocialSecurity = (payrollTaxableWages - healthSavingsAccountDeduction) * Data.FicaRate;
                    pseTaxes.SetBasis = num - payrollTaxableWages;
                }
                else
                {
                    // Wages at or above the base are taxed only on the base, and no base is left
                    // for self-employment tax.
                    pseTaxes.SocialSecurity = num * Data.FicaRate;
                    pseTaxes.SetBasis = 0m;
                }
            }
            else
            {
                pseTaxes.SocialSecurity = 0m;
            }
            // Net self-employment earnings are SE income plus SE-taxable royalties (getSEincome),
            // scaled by SelfEmpNetMult. SE tax applies only when this net amount is above
            // SelfEmpFloor; at or below the floor, both the SE tax and the SE Medicare amount are
            // zero.
            decimal num2 = getSEincome(p) * Data.SelfEmpNetMult;
            bool flag = s.IncludeSet && num2 > Data.SelfEmpFloor;
            if (flag)
            {
                // Taxes the full net amount when it fits within the remaining base, and otherwise
                // taxes only the remaining base. For example, with 40,000 of base left and 46,000
                // net, SelfEmpRate × 40,000 is charged.
                pseTaxes.SeTax = ((!(num2 <= pseTaxes.SetBasis)) ? (Data.SelfEmpRate * pseTaxes.SetBasis) : (Data.SelfEmpRate * num2));
            }
            else
            {
                pseTaxes.SeTax = 0m;
            }
            if (s.IncludeMedicare)
            {
                // Wage Medicare uses wages minus the HSA deduction, as Social Security does, but
                // with no base limit.
                pseTaxes.MedicareDueToWages = ((payrollTaxableWages > 0m) ? (Data.MedicareWageRate * (payrollTaxableWages-healthSavingsAccountDeduction)) : decimal.Zero);
                // SE Medicare requires the same floor test as SE tax (flag) and is charged on the
                // full net amount, even when the Social Security part was limited by the base.
                pseTaxes.MedicareDueToSe = ((flag && num2>0m) ? (Data.MedicareSelfEmpRate * num2) : decimal.Zero);
            }
            else
            {
                pseTaxes.MedicareDueToWages = 0m;
                pseTaxes.MedicareDueToSe = 0m;
            }
        }
        
        private bool IncludeSpouse
        {
            get
            {
                return settings.FilingStatus == FilingStatus.MarriedFilingJoint;
            }
        }
        /// <summary>
        /// Charges the additional Medicare rate on combined wages plus (when included) SE income
        /// above the filing status threshold, then splits it between the spouses in proportion to
        /// their income. Negative wages or SE income count as zero. For example, 150,000 and
        /// 100,000 with a threshold of 200,000 and a rate of 0.009 give 450, split 270 and 180.
        /// </summary>
        protected decimal calculateAdditionalMedicareTaxes()
        {
            PayrollAndSETaxes payrollSeTaxes = ustp.PayrollSeTaxes;
            ITaxPayer primaryPayer = payer.PrimaryPayer;
            ITaxPayer taxSpouse = IncludeSpouse ? payer.TaxSpouse : null;
            decimal num = 0m;
            Bracket additionalMedicareBracket = Data.FilingStatusData[settings.FilingStatus].AdditionalMedicareBracket;
            if (additionalMedicareBracket != null && settings.IncludeMedicare)
            {
                // The primary payer's share defaults to 1, so outside MFJ, or when both incomes
                // are zero, the whole amount goes to the primary payer and the division by zero is
                // avoided.
                decimal num2 = 1.0m;
                decimal incomeThreshold = additionalMedicareBracket.IncomeThreshold;
                decimal num3 = settings.IncludeSet ? Math.Max(primaryPayer.SelfEmployedIncome, 0m) : 0m;
                decimal num4 = Math.Max(primaryPayer.Wages, decimal.Zero) + num3;
                decimal num5 = 0m;
                if (IncludeSpouse)
                {
                    decimal num6 = settings.IncludeSet ? Math.Max(taxSpouse.SelfEmployedIncome, 0m) : 0m;
                    num5 = Math.Max(taxSpouse.Wages, 0m) + num6;
                    if (num4 != 0m || num5 != 0m)
                    {
                        // The primary payer's fraction of the couple's combined income, such as
                        // 150,000 / 250,000 = 0.6.
                        num2 = num4 / (num4 + num5);
                    }
                }
                num = Math.Max(num4 + num5 - incomeThreshold, 0m) * additionalMedicareBracket.TaxRate;
                payrollSeTaxes.AdditionalMedicare = num * num2;
                if (IncludeSpouse && taxSpouse != null)
                {
                    // The spouse receives the remainder rather than their own product, so the two
                    // parts always add up exactly to num.
                    ustp.SpousePayrollSeTaxes.AdditionalMedicare = num - payrollSeTaxes.AdditionalMedicare;
                }
            }
            return num;
        }
        protected decimal calculateAdditionalMedicare()
        {
            Form8959 f = ustp.F8959;
            FilingStatusData filingStatusData = Data.FilingStatusData[ustp.FilingStatus];
            f.Clear();

            // Returning here skips setting Used, so the form keeps whatever state Clear leaves.
            if (!settings.IncludeMedicare)
            {
                return decimal.Zero;
            }
            f.line1 = NotLessThanZero(payer.Wages);
            f.line2 = decimal.Zero;
            f.line3 = decimal.Zero;
            f.line4 = f.SumRangeDec(Form8959.L1, Form8959.L3);
            f.line5 = filingStatusData.AdditionalMedicareBracket.IncomeThreshold;
            f.line6 = NotLessThanZero(f.line4 - f.line5);
            f.line7 = f.line6 * filingStatusData.AdditionalMedicareBracket.TaxRate;

            f.line8 = NotLessThanZero(getSEincome(payer) * Data.SelfEmpNetMult);
            f.line9 = filingStatusData.AdditionalMedicareBracket.IncomeThreshold;
            f.line10 =  f.line4;
            f.line11 = NotLessThanZero(f.line9 - f.line10);
            f.line12 = NotLessThanZero(f.line8 - f.line11);
            f.line13 = f.line12 * filingStatusData.AdditionalMedicareBracket.TaxRate;
            f.line18 = f.line7 + f.line13 + f.line17;
            f.line19 = decimal.Zero;
            f.line20 = f.line1;
            f.line21 = f.line20 * Data.MedicareWageRate;
            // Line 19 is fixed at zero, so line 22 is floored at zero rather than going negative.
            f.line22 = NotLessThanZero(f.line19 - f.line21);
            f.line23 = decimal.Zero;
            f.line24 = f.line22 + f.line23;
            f.Used = f.line18 > decimal.Zero || f.line24 > decimal.Zero;
            return f.line18;
        }

        /// <summary>
        /// SE earnings for both the payroll and the Form 8959 calculations include royalties marked
        /// as SE-taxable on top of self-employment income.
        /// </summary>
        private decimal getSEincome(ITaxPayer payer)
        {
            return payer.SelfEmployedIncome + payer.RoyaltiesEtcIncomeSEtaxable;
        }
        protected decimal calculateMedicareFromNII()
        {
            Form8960 f = ustp.F8960;
            FilingStatusData filingStatusData = Data.FilingStatusData[ustp.FilingStatus];
            f.Clear();
            if (!settings.IncludeMedicare)
            {
                return decimal.Zero;
            }
            f.line1 = ustp.F1040.line2b;
            f.line2 = ustp.F1040.line3b;
            f.line3 = payer.IraDistributions + payer.PensionDistributions;
            f.line4a = ustp.Sched1.line5;
            f.line4b = -(payer.RoyaltiesEtcIncome - payer.RoyaltiesEtcIncomePassive);
            f.line4c = f.line4a + f.line4b;
            f.line5a = ustp.F1040.line6+ustp.Sched1.line4;
            f.line5b = decimal.Zero;
            f.line5c = decimal.Zero;
            f.line5d = f.SumRangeDec(Form8960.L5a, Form8960.L5c);
            f.line6 = decimal.Zero;
            f.line7 = decimal.Zero;
            f.line8 = f.SumDec(Form8960.L1, Form8960.L2, Form8960.L3, Form8960.L4c, Form8960.L5d, Form8960.L6, Form8960.L7);
            f.line9a = decimal.Zero;
            // The state tax allocated to investment income applies only when state taxes are
            // included, a state package exists and investment income is positive.
            // getStateInvTaxDeduction reads F8960.line8, which must therefore already be set. For
            // example, 20,000 × a 0.05 effective rate × a 0.97 phaseout ratio gives 970.
            f.line9b = settings.IncludeStateTaxes && StateTaxPackage != null && f.line8 > decimal.Zero ? (getStateInvTaxDeduction() * getItemizedPhaseoutRate()) : decimal.Zero;
            if (Year >= 2018)
            {
                // Tax Cut and Jobs Acts places limits on how much can be deducted for state and local taxes.
                var stateTaxesDeductionLimit = settings.FilingStatus == FilingStatus.MarriedFilingSeparate ? 5000 : 10000;
                f.line9b = Math.Min(stateTaxesDeductionLimit, f.line9b);
            }
            f.line9c = decimal.Zero;
            f.line9d = f.SumRangeDec(Form8960.L9a, Form8960.L9c);
            f.line10 = decimal.Zero;
            f.line11 = f.SumDec(Form8960.L9d, Form8960.L10);
            f.line12 = NotLessThanZero(f.line8 - f.line11);
            f.line13 = ustp.Agi;
            f.line14 = filingStatusData.UnearnedIncomeMedicareContributionBracket.IncomeThreshold;
            f.line15 = NotLessThanZero(f.line13 - f.line14);
            if (settings.UseCalculatedNII)
            {
                f.line16 = Math.Min(f.line12, f.line15);
            }
            else
            {
                f.line16 = settings.CustomNiiBasis;
                if (AnnotationMode)
                {
                    ustp.Annotate(f[Form8960.L16], string.Format("Custom NII tax basis enabled in tax settings." ));
                }
            }
            f.line17 = f.line16 * filingStatusData.UnearnedIncomeMedicareContributionBracket.TaxRate;
            f.line18a = decimal.Zero;
            f.line18b = decimal.Zero;
            f.line18c = decimal.Zero;
            f.line19a = decimal.Zero;
            f.line19b = decimal.Zero;
            f.line19c = decimal.Zero;
            f.line20 = decimal.Zero;
            f.line21 = decimal.Zero;
            f.Used = f.line17 > decimal.Zero;
            return f.line17;
        }
        private decimal getStateInvTaxDeduction()
        {
            return  ustp.F8960.line8 * MasterTaxPackage.StateTaxPackage.EffectiveTaxRate;
        }
        private decimal getItemizedPhaseoutRate()
        {
            return ustp.ItemDedWs.line1 != 0m ? (ustp.ItemDedWs.line10 / ustp.ItemDedWs.line1) : .10m;
        }
        /// <summary>
        /// Half of both spouses' combined SE tax, such as (7,000 + 3,000) / 2 = 5,000. Outside MFJ
        /// the spouse slot contributes whatever the new package holds.
        /// </summary>
        private decimal calculateSeTaxDeduction()
        {
            return (ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2;
        }
        private void calcForm1040Sched2()
        {
            Sched2 s2 = ustp.Sched2;
            s2.line1 = calcForm6251();
            s2.line2 = 0m;
            s2.line3 = s2.line1 + s2.line2;
            s2.line4 = ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes;
            s2.line5 = 0m;
            s2.line5a = false; //use 8885
            s2.line5b = false; //use 5329
            s2.line6 = 0m; // no line 13551
            s2.line7a = 0m;
            s2.line7b = 0m;
            s2.line8 = calculateAdditionalMedicare() + calculateMedicareFromNII();
            s2.line8a = ustp.F8959.Used;
            s2.line8b = ustp.F8960.Used;
            s2.line8c = false; // no Form 5329
            s2.line9 = "";
            s2.line10 = s2.line4 + s2.line5 + s2.line6 + s2.line7a + s2.line7b + s2.line8;
            // Used is only set to true here and never reset. Any AMT, additional Medicare, NII
            // tax, self-employment income or royalty income is enough to include the schedule.
            if (ustp.F6251.line11 != decimal.Zero ||
                ustp.F8959.line18 != decimal.Zero ||
                ustp.F8960.line17 != decimal.Zero ||
                payer.SelfEmployedIncome != decimal.Zero ||
                payer.RoyaltiesEtcIncome != decimal.Zero)
            {
                s2.Used = true;
            }
        }
        private void calcForm1040Sched3()
        {
            Sched3 s3 = ustp.Sched3;
            s3.line1 = 0m;
            if (settings.IncludeCcdc && ustp.EffectiveCccCount > 0)
            {
                s3.line2 = calcForm2441();
            }
            else
            {
                s3.line2 = 0m;
            }
            s3.line3 = 0m; // No Form 8839 (supported)
            s3.line4 = 0m; // No Form 3800 (supported)
            s3.line5 = 0m; // No Form 8801 (supported)
            s3.line6 = 0m; // No Form 1040 30c, 30d, 30b
            s3.line6a = false;
            s3.line6b = false;
            s3.line6c = "";
            s3.line7 = s3.line1 + s3.line2 + s3.line3 + s3.line4 + s3.line5 + s3.line6;
            s3.line8 = 0m; // No Form 7005
            s3.line9 = 0m; // No Geneal Business Credit
            s3.line10 = 0m; // No Credit for Prior YEar Minimum Tax
            s3.line11 = 0m; // No Excess Social Security
            s3.line12 = 0m; // no Fuel Line 13800, 30f
            s3.line13 = 0m; // nothing in Schedule X
            s3.line13a = false;
            s3.line13b = false;
            s3.line13c = false;
            s3.line13d = "";
            s3.line14 = s3.line8 + s3.line9 + s3.line10 +s3.line11 + s3.line12 + s3.line13;
            // The schedule is included when there is a child care credit or a Form 8917 deduction,
            // which lets a Form 8917 amount alone turn it on.
            if (ustp.F2441.line11 > 0 || ustp.F8917.line6 > 0 )
            {
                s3.Used = true;
            }
        }
        private void calcForm1040()
        {
            Form1040 f = ustp.F1040;
            SchedD sd = ustp.SchedD;
            // The form is cleared only when it already holds values, so a repeated calculation on
            // the same package does not add to stale lines.
            if (f.Used)
            {
                f.Clear();
            }
            f.Used = true;

            ustp.FilingStatus = settings.FilingStatus;
            calcForm1040UpToAGI();

            // Age is measured on January 1 of the next year. For example, someone born on January
            // 1, 1955 is already 65 on January 1, 2020, so they get the box for 2019.
            DateTime transitionDate = new DateTime(Year + 1, 1, 1);

            if (payer.GetAgeAsOf(transitionDate) >= 65)
            {
                // These box flags are counted by calcStandardDeduction, so they must be set before
                // it runs. They are only ever set to true, and they depend on the form having been
                // cleared or newly created.
                f.line39aBox1_hide = true;
            }
            if (payer.Blind)
            {
                f.line39aBox2_hide = true;
            }
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                var spouse = payer.TaxSpouse;
                if (spouse.GetAgeAsOf(transitionDate) >= 65)
                {
                    f.line39aBox3_hide = true;
                }
                if (spouse.Blind)
                {
                    f.line39aBox4_hide = true;
                }
            }
            f.lineSpouseDualStatus_hide = false;

            // Is there an stateTaxCalculator?
            if (mStateTaxCalculator != null)
            {
                // The pre-pass runs only when no state package exists yet. It estimates Schedule A
                // and, when eligible, Form 2441 before the state calculator runs, and it does not
                // repeat if the state package is already there.
                if (MasterTaxPackage.StateTaxPackage == null)
                {
                    // Go one pass through millage and estimate our itemized deductions
                    MasterTaxPackage.StateTaxPackage = mStateTaxCalculator.CreateTaxPackage();
                    // Annotations are turned off for the estimate so that it leaves no notes. The
                    // finally block restores the previous mode even if a form calculation throws.
                    bool oldAnnotationMode = AnnotationMode;
                    try
                    {
                        AnnotationMode = false;
                        calcForm1040SchedA();

                        if (settings.IncludeCcdc && ustp.EffectiveCccCount > 0)
                        {
                            calcForm2441(); 
                        }
                    }
                    finally
                    {
                        AnnotationMode = oldAnnotationMode;
                    }
                    mStateTaxCalculator.Calculate();
                }
            }
            else
            {
                // Make sure nothing from a previous calc is in here
                MasterTaxPackage.StateTaxPackage = null;
            }

            // Schedule A is computed a second time here, now with the state package in place, and
            // a negative result is floored at zero.
            ustp.StandardDeduction = calcStandardDeduction();
            ustp.ItemizedDeduction = NotLessThanZero(calcForm1040SchedA());

            // No guarantee that standard deduction is greater than zero, so set ded to it
            decimal ded = 0m;
            if (shouldItemize())
            {
                ded = ustp.ItemizedDeduction;
                ustp.Itemized = true;
            }
            else
            {
                ded = ustp.StandardDeduction;
                ustp.Itemized = false;
            }
            // Flags the case where itemizing was chosen even though the itemized total is below
            // the standard deduction, which only the forced Itemized method allows.
            ustp.SchedA.line18 = (ustp.Itemized && ded < ustp.StandardDeduction);

            f.line9 = ustp.DeductionsTotal = ded;
            f.line10 = Year > 2017 ? calcQBID() : calcPersonalExemption();
            f.line11a = f.line9 + f.line10;
            f.line11b = NotLessThanZero(f.line8b - f.line11a);

            Bracket refBracket = null;

            SchedDTaxWs sdtw = ustp.SchedDTaxWs;
            DivCgWs dcgtw = ustp.DivCgWs;
            // When Schedule D ran, calcForm1040SchedD has already chosen the worksheet. Otherwise
            // the dividend and capital gain worksheet is used only when there are qualified
            // dividends, and plain tax rates are used when there are none.
            if (!sd.Used)
            {
                ustp.TaxWorksheet = (payer.QualifiedDividends > 0) ? dcgtw : null;
            }

            // The choice is made by reference comparison against the package's two worksheet
            // objects. Each branch returns the tax and the bracket behind it, and that bracket is
            // stored as the return's income tax bracket.
            if (ustp.TaxWorksheet == sdtw)
            {
                f.line12a = calcSchedDTaxWorksheet(out refBracket);
            }
            else if (ustp.TaxWorksheet == dcgtw)
            {
                f.line12a = calcForm1040QualDivCapGainTaxWorksheet(out refBracket);
            }
            else
            {
                f.line12a = getTaxOwed(settings.FilingStatus, f.line11b, out refBracket);
            }
            f.line12a = f.line12a;
            ustp.IncomeTaxBracket = refBracket;

            calcForm1040Sched2();
            f.line15 = ustp.Sched2.line10;
            f.line12b = ustp.Sched2.line3 + f.line12a;

            calcForm1040Sched3();
            f.line13a = shouldCalculateCtc() ? calcCtc() : 0m;
            f.line13b = ustp.Sched3.SumRangeDec(Sched3.L1, Sched3.L6) + f.line13a;
            f.line14 = NotLessThanZero(f.line12b - f.line13b);
            f.line16 = ustp.Sched2.SumRangeDec(Sched2.L4, Sched2.L8) + f.line14;
            f.line17 = 0m;
            f.line18 = 0m;

            f.line18a = settings.IncludeEic ? calcSchedEic() : 0m;
            ustp.NonTaxableEarnedIncome = payer.NonTaxableIncome;
            f.line18b = settings.IncludeCtc ? calcForm8812() : 0m;
            f.line18c = 0m;
            f.line18d = ustp.Sched3.line14;
            f.line18e = f.line18a + f.line18b + f.line18c + f.line18d;
            f.line19 = f.SumRangeDec(Form1040.L17, Form1040.L18c) + ustp.Sched3.SumRangeDec(Sched3.L9, Sched3.L13);
            f.line20 = 0m;
            f.line21a = 0m;
            f.line22 = 0m;

            // Tax minus payments. A positive result is owed and a negative result is an
            // overpayment, for example 5,000 − 6,200 = −1,200.
            f.line23 = f.line16 - f.line19;
        }

        private void calcForm1040Sched1()
        {
            Form1040 f = ustp.F1040;
            Sched1 s = ustp.Sched1;
            if (s.Used)
            {
                s.Clear();
            }
            s.line1 = payer.TaxableRefunds; 
            s.line2a = payer.CalculateTaxableSpousalSupportIncome(settings);
            s.line3 = payer.SelfEmployedIncome;
            s.line4 = payer.OtherGains;
            s.line5 = payer.RentalIncome + payer.RoyaltiesEtcIncome;
            s.line6 = payer.FarmIncome;
            s.line7 = payer.UnemploymentCompensation; 
            s.line8 = payer.OtherTaxableIncome- payer.OperatingLosses;
            s.line9 = s.SumRangeDec(Sched1.L1, Sched1.L8, true);
            s.line10 = AdjustEducatorExpensesCap(payer.EducatorExpenses);
            s.line11 = payer.BusinessExpenses; 
            s.line12 = payer.HealthSavingsAccountDeduction;
            s.line13 = payer.MovingExpenses;
            // Half of the combined SE tax, which is also used to limit the SE health insurance
            // deduction on the next line.
            decimal halfSeTax = s.line14 = calculateSeTaxDeduction();
            s.line15 = payer.SelfEmployedSep;
            // The SE health insurance deduction is the smaller of SE income after half the SE tax
            // (never below zero) and the scaled premiums. For example, SE income of 20,000, half
            // SE tax of 1,400 and premiums of 5,000 with a multiplier of 1 give min(18,600, 5,000)
            // = 5,000.
            ustp.HealthInsFromSeToAgi = Math.Min(NotLessThanZero(payer.SelfEmployedIncome - halfSeTax), payer.SelfEmployedHealthInsuranceDeduction * Data.SelfEmpHeaInsDed);
            s.line16 = ustp.HealthInsFromSeToAgi;
            s.line17 = payer.EarlyWithdrawalPenalty;
            s.line18a = payer.CalculateSupportPaid(settings);
            s.line19 = payer.IraDeduction + payer.MandatoryRetirementContributions;
                // student loan interest is moved to calcForm1040UpToAgi because it varies based on magi
        }

        /// <summary>
        /// Caps educator expenses at 250 (single) or 500 (MFJ) before 2017, and at the Data
        /// maximums from 2017 on. Amounts below the cap pass through unchanged, negative ones
        /// included.
        /// </summary>
        private decimal AdjustEducatorExpensesCap(decimal educatorExpenses)
        {
            decimal educatorExpensesMax=default(decimal), educatorExpensesMFJmax=default(decimal);
            educatorExpensesMax = (Year < 2017 ? 250 : Data.EducatorExpenseMax);
            educatorExpensesMFJmax = (Year < 2017 ? 500 : Data.EducatorExpenseMaxMFJ);
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {                
                return ((educatorExpenses < educatorExpensesMFJmax) ? educatorExpenses : educatorExpensesMFJmax);
            }
            else
            {
                return ((educatorExpenses < educatorExpensesMax) ? educatorExpenses : educatorExpensesMax);
            }
        }
        
        /// <summary>
        /// Before returning, each QBID worksheet receives the current taxable income before QBID
        /// (AGI minus deductions) and the capital gain, floored at zero. The deduction is 20% of
        /// that taxable income floored at zero, capped by the payer's QBID. For example, (100,000 −
        /// 20,000) × 0.20 = 16,000, unless the payer's figure is lower.
        /// </summary>
        private decimal calcQBID()
        {
            foreach (QualifiedBusinessIncomeDeduction qbidws in payer.QbidWorksheets)
            {
                qbidws.TaxableIncome = ustp.F1040.line8b - ustp.F1040.line9;
                qbidws.NetCapitalGain = NotLessThanZero(ustp.F1040.line6);
            }
            return Math.Min(Math.Max(0m, ustp.F1040.line8b - ustp.F1040.line9)*.20m, payer.QualifiedBusinessIncomeDeduction);
        }


        /// <summary>
        /// CTC applies when it is enabled and there is any CTC child or any other dependent,
        /// because calcCtc also gives a fixed amount for each other dependent.
        /// </summary>
        private bool shouldCalculateCtc()
        {
            return settings.IncludeCtc && (ustp.EffectiveCtcCount > 0 || (ustp.EffectiveDependentCount - ustp.EffectiveCtcCount) > 0);
        }
        private decimal CaculateHealthCareIndividualResponsibilityTax()
        {
            return ( payer.HeathCareIndividualResponsibilityTax );
        }

        /// <summary>
        /// Automatic itemizes only when the itemized amount is strictly greater, so a tie goes to
        /// the standard deduction. Itemized always itemizes, and any other method uses the standard
        /// deduction.
        /// </summary>
        private bool shouldItemize()
        {
            bool shouldItemizeBasedOnDeductionMethod = false;
            if ((settings.EffectiveDeductionMethod == DeductionMethod.Automatic && ustp.ItemizedDeduction > ustp.StandardDeduction) || settings.EffectiveDeductionMethod == DeductionMethod.Itemized)
            {
                shouldItemizeBasedOnDeductionMethod = true;
            }
            else
            {
                shouldItemizeBasedOnDeductionMethod = false;
            }
            return shouldItemizeBasedOnDeductionMethod;
        }
        private decimal calcForm1040UpToAGI()
        {
            Form1040 f = ustp.F1040;
            SchedD sd = ustp.SchedD;
            Sched1 s = ustp.Sched1;

            ustp.FilingStatus = settings.FilingStatus;

            f.lineSingle_hide = west.util.StringEnumerator<FilingStatus>.ToShortString(settings.FilingStatus);

            // The hidden count lines split the dependents into CTC children and other dependents.
            // The split is also used later by calcPersonalExemption.
            f.lineNumChildren_hide = ustp.EffectiveCtcCount;
            f.lineNumDependent_hide = ustp.EffectiveDependentCount - ustp.EffectiveCtcCount;

            if (AnnotationMode && payer.HealthInsurancePreTaxWageDed > decimal.Zero)
            {
                ustp.Annotate(f.Lines[Form1040.L1], string.Format("Wages reduced by health insurance deduction in the amount of $ {0}", payer.HealthInsurancePreTaxWageDed));
            }
            f.line1 = base.Payer.TaxableWages; 
            f.line2b = payer.TaxableInterest; 
            f.line2a = payer.TaxExemptInterest;
           f.line3b = payer.NonqualifiedDividends + payer.QualifiedDividends;  
            f.line3a = payer.QualifiedDividends;

            if (payer.hasGain)  
            {
                f.line6 = calcForm1040SchedD();
            }
            else 
            {
                if (ustp.SchedD.Used)
                {
                    ustp.SchedD.Clear();
                }
                f.line6 = 0;
            }

            // line 4a pension not taxable 
            f.line4a = 0m;
            f.line4b = payer.IraDistributions;
            f.line4c = 0m; // taxable ira distributions, applies only in special cases
            f.line4d = payer.PensionDistributions;
            f.line5a = payer.SocialSecurityBenefits;

            calcForm1040Sched1();

            ustp.HealthInsFromSeToSchedA = payer.SelfEmployedHealthInsuranceDeduction - ustp.HealthInsFromSeToAgi;

            f.line5b = calculateFicaWorksheet();
            f.line7a = ustp.Sched1.line9;
            f.line7b = f.SumDec(Form1040.L1, Form1040.L2b, Form1040.L3b, Form1040.L6) +
                       s.SumRangeDec(Sched1.L1, Sched1.L8) +
                       f.SumDec(Form1040.L4b, Form1040.L4d, Form1040.L5b);
            ustp.Sched1.line20 = calculateStudentInterestWorksheet();
            // Tuition and fees (Form 8917) are skipped for 2018 and 2021 and computed for every
            // other year.
            ustp.Sched1.line21 = (Year == 2018 || Year==2021) ? decimal.Zero : calculateForm8917();
            ustp.Sched1.line22 = s.SumRangeDec(Sched1.L10, Sched1.L21) + payer.OtherAdjustmentsToIncome;
            // The schedule is included when it is marked visible, or when there are any positive
            // adjustments.
            ustp.Sched1.Used = IsForm1040Sched1Visible(settings, payer) || ustp.Sched1.line22 > 0;
            f.line8a = s.line22;
            return f.line8b = f.line7b - f.line8a;
        }
        private decimal calculateForm8917()
        {
            Form8917 f8917 = ustp.F8917;
            // Joint treatment is based on the MFJ setup flags rather than on the filing status
            // field.
            var isMfj = settings.IsMfjIn || settings.IsMfjOut;
            var higherStudentLoanInterestLimit = isMfj ? 160000 : 80000;
            var studentLoanInterestDeductionLimit = isMfj ? Data.StuLoanIntDedMFJ : Data.StuLoanIntDedSingle;
            if (f8917.Used)
                f8917.Clear();
            f8917.Used = true;

            f8917.line2 = payer.TuitionAndFees;
            f8917.line3 = ustp.F1040.line7b;
            f8917.line4 = ustp.Sched1.SumRangeDec(Sched1.L10, Sched1.L20) + ustp.F1040.line8a + payer.OtherAdjustmentsToIncome;
            f8917.line5 = f8917.line3 - f8917.line4;

            if (f8917.line5 > higherStudentLoanInterestLimit) 
            {
                return 0;
            }
            // The cap is 2,000 when MAGI is above the Data figure and 4,000 otherwise. For
            // example, if that figure were 65,000, a MAGI of 70,000 would give a 2,000 cap, and
            // tuition of 3,000 would yield 2,000.
            var twentyPercentOfMaxDeductionLimit = f8917.line5 > studentLoanInterestDeductionLimit ? 2000m : 4000m; 
            return f8917.line6 = Math.Min(f8917.line2, twentyPercentOfMaxDeductionLimit);
        }

        /// <summary>
        /// Computes the student loan interest deduction: interest capped at 2,500, reduced by the
        /// worksheet's phaseout ratio when MAGI is above the Data start point. The worksheet is
        /// cleared first, so an early return leaves it unused.
        /// </summary>
        protected decimal calculateStudentInterestWorksheet()
        {
            FedStudentLoanDeductionWs ws = ustp.FedStudentLoanDeductionWs;
            ws.Clear();
            // Filers with no interest, and all MFS filers, get zero before any line is written.
            if (payer.StudentLoanInterest <= 0 || settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
                return decimal.Zero;
            
            var isMfj = settings.FilingStatus == FilingStatus.MarriedFilingJoint;
            ws.Used = true;
            ws.line1 = Math.Min(2500, NotLessThanZero(payer.StudentLoanInterest));
            ws.line2 = ustp.F1040.line7b;
            ws.line3 = ustp.Sched1.SumRangeDec(Sched1.L10, Sched1.L19, true)+payer.OtherAdjustmentsToIncome;
            ws.line4 = ws.line2-ws.line3;
            ws.line5 = isMfj ? Data.StuLoanIntDedMFJ : Data.StuLoanIntDedSingle;

            // The reduction applies only above the phaseout start, and the fraction is capped at
            // 1.000, so a large excess removes the whole deduction and never goes negative.
            if (ws.line4 > ws.line5)
            {
                ws.line6 = ws.line4 - ws.line5;
                // The excess is divided by the phaseout width, rounded to three decimals, and
                // clamped to at most 1.000. For example, a single filer 1,500 over the start gives
                // 1,500 / 15,000 = 0.100, so 10% of the interest is removed.
                ws.line7 = ws.line6 / (isMfj ? 30000 : 15000);
                ws.line7 = Math.Min(1.0m, Math.Round(ws.line7,3));
                ws.line8 = ws.line1 * ws.line7;
            }
            else
            {
                ws.line8 = ws.line7 = ws.line6 = 0;
            }
            return ws.line9 = ws.line1 - ws.line8;
        }

        /// <summary>
        /// Counts exemptions in one of three ways: all user figures in User mode, user personal,
        /// spouse and special figures plus the computed dependents in AutomaticForDependents mode,
        /// or else one for the filer, one more for an MFJ spouse, plus dependents and user special
        /// exemptions.
        /// </summary>
        protected int calculateNumberOfExemptions()
        {
            int exemptions = 0;

            // Let exemption count method override calculation
            if (settings.ExemptionCountMethod == ExemptionCountMethod.User)
            {
                // In User mode the total comes from UserExemptions.Total, not from the four parts
                // stored above it.
                ustp.DependentExemptions = settings.UserExemptions.Dependent;
                ustp.SpecialExemptions = settings.UserExemptions.Special;
                ustp.PersonalExemptions = settings.UserExemptions.Personal;
                ustp.SpouseExemptions = settings.UserExemptions.Spouse;
                exemptions = settings.UserExemptions.Total;
            }
            else if (settings.ExemptionCountMethod == ExemptionCountMethod.AutomaticForDependents)
            {
                // Each compound assignment stores the part on the package and adds it to the
                // running total, such as 1 + 1 + 0 + 2 = 4.
                exemptions += ustp.SpecialExemptions = settings.UserExemptions.Special;
                exemptions += ustp.PersonalExemptions = settings.UserExemptions.Personal;
                exemptions += ustp.SpouseExemptions = settings.UserExemptions.Spouse;
                exemptions += ustp.DependentExemptions = ustp.EffectiveDependentCount;
            }
            else
            {
                // Personal exemptions
                exemptions++; // using personal exemption we are exempt
                // The automatic path always counts the filer, and for MFJ it adds the spouse. For
                // example, MFJ with two dependents and no special exemptions gives 4.
                ustp.PersonalExemptions = 1;
                // If married, there is a spouse
                if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
                {
                    // Dependent exemptions -- we add 1 for ourself, then add 1 for ourselva and 1 for their spouse if married filing jointly
                    // as per http://www.irs.gov/publications/p17/ch03.html
                    ustp.SpouseExemptions = 1;
                    exemptions++;
                }

                // Dependent exemptions
                exemptions += ustp.DependentExemptions = ustp.EffectiveDependentCount;

                // Special case
                exemptions += ustp.SpecialExemptions = settings.UserExemptions.Special;
            }

            return exemptions;
        }

        /// <summary>
        /// Uses the income tax schedule for the given status and returns the bracket the amount
        /// falls in through the out parameter, which the callers use as the return's reference
        /// bracket.
        /// </summary>
        private decimal getTaxOwed(FilingStatus filingStatus, decimal amount, out Bracket bracket)
        {
            FilingStatusData fsd = Data.FilingStatusData[filingStatus];
            return  fsd.IncomeTaxSchedule.getTax(amount, out bracket);
        }
        /// <summary>
        /// Builds Schedule A: medical costs above an AGI floor, state and local taxes capped after
        /// 2017, interest and charity. It reads ustp.Agi, so it needs AGI first. It runs twice when
        /// there is a state pre-pass. It returns the phaseout-adjusted total when AGI is above the
        /// Data threshold, and the plain sum otherwise.
        /// </summary>
        protected virtual decimal calcForm1040SchedA()
        {
            Form1040 f = ustp.F1040;
            SchedA a = ustp.SchedA;

            if (a.Used)
            {
                a.Clear();
            }
            a.Used = true;

            FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];

            // The SE health insurance left over from Schedule 1 is included here, alongside
            // premiums deducted from wages and the payer's medical, extraordinary and
            // uninsured-child costs.
            a.line1 = payer.HealthInsuranceWageDed + ustp.HealthInsFromSeToSchedA + payer.MedicalExpenses + //Excluding HIRTA as per IRS guidelines on Form SB 2020 
                             payer.ExtraordinaryHealthExpenses + payer.UninsuredChildrenHealthExpenses;
            a.line2 = ustp.Agi;
            // For married statuses the older spouse's age is used, measured on the last day of the
            // tax year.
            short age = payer.PrimaryPayer.GetAgeAsOf(LastDayOfTaxYear);
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint ||
                settings.FilingStatus == FilingStatus.MarriedFilingSeparate) // life events take affect Jan 1 of year after
            {
                if (payer.TaxSpouse != null)
                {
                    age = Math.Max(age, payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear));
                }
            }
            decimal limit = age >= 65 && Year <= 2018 ? .075m : Data.MedicalDeductionCap;
            a.line3 = NotLessThanZero(a.line2 * limit);
            a.line4 = NotLessThanZero(a.line1 - a.line3);

            decimal count = 0m;

            // determine how much we can deduct for state sales taxes or state income taxes

            if (StateTaxPackage != null && settings.ItemizeStateTaxes)
            {
                // The cast to ObjId throws if the payer is not an ObjId. Its Id selects this
                // payer's own share of the state liability.
                string payerId = ((ObjId)base.Payer).Id;
                // Non-MFJ filers use their own share when the state package has one, and otherwise
                // the household total.
                if (settings.FilingStatus != FilingStatus.MarriedFilingJoint && StateTaxPackage.PayerLiability.ContainsKey(payerId))
                {
                    count = StateTaxPackage.PayerLiability[payerId];
                }
                else
                {
                    count = StateTaxPackage.TaxLiability;
                }
                decimal count2 = count;
                // The option finally decides line 5a, starting from the per-payer figure chosen
                // above. Natural takes the larger of income tax and sales tax.
                switch (settings.StateSalesTaxDeductionOption)
                {
                    // Automatic takes the larger of the state income tax figure and the sales tax
                    // paid. For example, 3,000 of income tax and 3,400 of sales tax give 3,400.
                    case StateSalesTaxDeductionOption.Automatic:
                        count = (count2 < payer.CaStateSalesTaxPaid ? payer.CaStateSalesTaxPaid : count2);
                        break;
                    case StateSalesTaxDeductionOption.Sales:
                        count = payer.CaStateSalesTaxPaid;
                        break;
                    case StateSalesTaxDeductionOption.Income:
                        count = count2;
                        break;
                    default:
                        count = count2;
                        break;
                }
            }
            a.line5a = count;
            a.line5b = payer.PropertyTax;
            a.line5c = 0m;
            a.line5d= a.line5a + a.line5b + a.line5c;

            if (Year > 2017)
            {
                // Caps state and local taxes at 5,000 for MFS and 10,000 otherwise, for example
                // min(10,000, 14,200) = 10,000.
                decimal limit1 = settings.FilingStatus == FilingStatus.MarriedFilingSeparate ? 5000 : 10000;
                a.line5e = Math.Min(limit1, a.line5d);
            }

            a.line6 = 0;
            a.line7 = a.line5e + a.line6;
            a.line8a = payer.DeductibleInterestExpense;
            a.line8b = 0;
            a.line8c = 0;
            a.line8d = 0;
            a.line8e = a.line8a + a.line8b + a.line8c + a.line8d;
            a.line9 = 0;
            a.line10 = a.line8e + a.line9;
            // Charity is limited by the percentage of AGI in GetCharitableGiving.
            a.line11 = GetCharitableGiving(a);
            a.line12 = 0;
            a.line13 = 0;
            a.line14 = a.line11 + a.line12 + a.line13;
            a.line15 = 0;
            a.line16 = 0;

            var result = 0m;

            // Above the threshold the worksheet may reduce the total. At or below it the worksheet
            // is marked unused and the plain sum is returned.
            if (f.line8b > fsd.ItemDedThresh)
            {
                result = calcItemizedDeductionWorksheet();
            }
            else
            {
                ustp.ItemDedWs.Used = false;
                result = a.SumDec(SchedA.L4, SchedA.L7, SchedA.L10, SchedA.L14, SchedA.L15, SchedA.L16);
            }

            a.line17 = a.SumDec(SchedA.L4, SchedA.L7, SchedA.L10, SchedA.L14, SchedA.L15, SchedA.L16);
            return result;
        }

        /// <summary>
        /// Limits gifts to 60% of AGI after 2017 and 50% earlier. For example, AGI of 50,000 and
        /// gifts of 40,000 give 30,000. It is virtual, so a subclass can change the limit.
        /// </summary>
        protected virtual decimal GetCharitableGiving(SchedA schedA)
        {
            var multiplier = Year > 2017 ? .6m : .5m;
            return Math.Min(payer.CharitableContributions, ustp.Agi * multiplier);
        }

        private decimal calculateFicaWorksheet()
        {
            Form1040 f = ustp.F1040;
            SSBeneWs ssbene = ustp.SSBeneWs;
            Sched1 s = ustp.Sched1;
            if (ssbene.Used)
            {
                ssbene.Clear();
            }
            ssbene.Used = true;

            ssbene.line1 = f.line5a;
            // Only positive benefits are worked on. Zero or negative benefits return 0 before any
            // other line is written.
            if (ssbene.line1 <= 0)
            {
                return 0;
            }
            ssbene.line2 = ssbene.line1 / 2;
            ssbene.line3 = f.SumDec(Form1040.L1, Form1040.L2b, Form1040.L3b, Form1040.L6, Form1040.L4b, Form1040.L4d) +
                           s.SumRangeDec(Sched1.L1, Sched1.L8);
            ssbene.line4 = f.line2a;
            ssbene.line5 = ssbene.line2 + ssbene.line3 + ssbene.line4;
            ssbene.line6 = s.SumRangeDec(Sched1.L10, Sched1.L19) + payer.OtherAdjustmentsToIncome;
            if (ssbene.line6 < ssbene.line5)
            {
                ssbene.line7 = ssbene.line5 - ssbene.line6;
                FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];
                if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse)
                {
                    ssbene.line16 = ssbene.line7 * .85m;
                }
                else
                {
                    ssbene.line8 = fsd.FicaWkshtLine8;
                    if (ssbene.line8 > ssbene.line7)
                    {
                        return 0;
                    }

                    ssbene.line9 = ssbene.line7 - ssbene.line8;
                    ssbene.line10 = fsd.FicaWkshtLine10;
                    ssbene.line11 = Math.Max(ssbene.line9 - ssbene.line10, decimal.Zero);
                    ssbene.line12 = Math.Min(ssbene.line10, ssbene.line9);
                    ssbene.line13 = ssbene.line12 / 2;
                    ssbene.line14 = Math.Min(ssbene.line2, ssbene.line13);
                    ssbene.line15 = ssbene.line11 * .85m;
                    ssbene.line16 = ssbene.line14 + ssbene.line15;
                }
                // The taxable amount can never exceed 85% of the benefits.
                ssbene.line17 = ssbene.line1 * .85m;
                ssbene.line18 = Math.Min(ssbene.line16, ssbene.line17);
            }
            return ssbene.line18;
        }

        protected virtual decimal calcItemizedDeductionWorksheet()
        {
            FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];
            ItemDedWs w = ustp.ItemDedWs;
            SchedA schedA = ustp.SchedA;
            Form1040 f = ustp.F1040;
            if (w.Used)
            {
                w.Clear();
            }
            // The worksheet is marked used only for 2017 and earlier, but the reduction is
            // computed and returned for every year.
            if (Year <= 2017)
            {
                w.Used = true;
            }
            decimal result=0m;
            result = w.line1 = schedA.SumDec(SchedA.L4, SchedA.L7, SchedA.L10, SchedA.L14, SchedA.L15, SchedA.L16);
            w.line2 = schedA.SumDec(SchedA.L4, SchedA.L9, SchedA.L15);
            if (w.line2 < w.line1)
            {
                w.line3 = w.line1 - w.line2;
                w.line4 = w.line3 * .80m;
                w.line5 = f.line8b;
                w.line6 = fsd.ItemDedThresh;
                if (w.line6 < w.line5)
                {
                    w.line7 = w.line5 - w.line6;
                    w.line8 = w.line7 * .03m;
                    w.line9 = Math.Min(w.line4, w.line8);
                    result = w.line10 = w.line1 - w.line9;
                }
            }
            return result;
        }

        private decimal calcForm1040SchedD()
        {
            FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];
            SchedD d = ustp.SchedD;
            Form1040 f1040 = ustp.F1040;

                // The schedule is cleared on every call, whether it was used before or not.
                d.Clear();
            d.Used = true;

            d.line1a = payer.ShortTermCapitalGain;
            d.line5 = payer.ShortTermK1Gain;
            d.line6 = -payer.ShortTermLossCarryOver;
            d.line7 = d.SumRangeDec(SchedD.L1a, SchedD.L6);
            d.line8a = payer.LongTermCapitalGain;
            d.line12 = payer.LongTermK1Gain;
            d.line13 = payer.LongTermCapitalDistributions;
            d.line14 = -payer.LongTermLossCarryOver;
            d.line15 = d.SumRangeDec(SchedD.L8a, SchedD.L14);
            d.line16 = d.SumDec(SchedD.L7, SchedD.L15);
            
            // Loss carryovers are stored negated, so a carryover of 2,000 subtracts 2,000 from its
            // total.
            if (d.line16 > 0)
            {
                d.line17 = d.line15 > 0 && d.line16>0;
                if (d.line17)
                {
                    d.line18 = 0; // collectables
                    d.line19 = payer.UnrecapturedSec1250Gain;
                    d.line20 = d.line19 == 0 && d.line18 == 0;

                    d.line21 = Math.Max(d.line16, -fsd.CapitalLossCap);
                    d.line22 = f1040.line3a > 0m;
                    // The worksheet object chosen here is what calcForm1040 and
                    // calcForm6251PartIII compare ustp.TaxWorksheet against.
                    ustp.TaxWorksheet = !d.line20 ? ustp.SchedDTaxWs : ustp.DivCgWs;

                    return d.line16;
                }
            }
            // A net loss is limited to the capital loss cap. For example, −8,000 with a cap of
            // 3,000 becomes −3,000. A gain passes through unchanged.
            d.line21 = Math.Max(d.line16, -fsd.CapitalLossCap);
            d.line22 = f1040.line3a > 0m;
            ustp.TaxWorksheet = d.line22 ? ustp.DivCgWs : null;
            return d.line21;
        }

        /// <summary>
        /// Splits taxable income into an ordinary part, taxed at normal rates, and capital gain
        /// parts taxed at 0%, 15%, 20%, 25% and 28%. It then returns the smaller of that total and
        /// normal tax on all taxable income, together with the bracket from the method chosen.
        /// </summary>
        private decimal calcSchedDTaxWorksheet(out Bracket bracket)
        {
            Bracket unlimitedBracket = null;
            Bracket limitedBracket = null;
            FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];
            SchedD d = ustp.SchedD;
            SchedDTaxWs w = ustp.SchedDTaxWs;
            w.Clear();
            w.Used = true;
            w.line1 = ustp.TaxableIncome;
            w.line2 = ustp.F1040.line3a;
            w.line3 = 0;
            w.line4 = 0;
            w.line5 = NotLessThanZero(w.line4 - w.line3);
            w.line6 = NotLessThanZero(w.line2 - w.line5);
            w.line7 = Math.Min(d.line15, d.line16);
            w.line8 = Math.Min(w.line3, w.line4);
            w.line9 = Math.Max(0, w.line7 - w.line8);
            w.line10 = w.line6 + w.line9;
            w.line11 = d.line18 + d.line19;
            w.line12 = Math.Min(w.line9, w.line11);
            w.line13 = w.line10 - w.line12;
            w.line14 = NotLessThanZero(w.line1 - w.line13);
            w.line15 = getBracket(.15m);
            w.line16 = Math.Min(w.line1, w.line15);
            w.line17 = Math.Min(w.line14, w.line16);
            w.line18 = NotLessThanZero(w.line1 - w.line10);
            w.line19 = Math.Min(w.line1, fsd.IncomeTaxSchedule.getBracket(.32m).IncomeThreshold);
            w.line20 = Math.Min(w.line14, w.line19);
            w.line21 = Math.Max(w.line18, w.line20);
            w.line22 = NotLessThanZero(w.line16 - w.line17);
            if (w.line1 != w.line16)
            {
                w.line23 = Math.Min(w.line1, w.line13);
                w.line24 = NotLessThanZero(w.line22);
                w.line25 = NotLessThanZero(w.line23 - w.line24);
                w.line26 = getBracket(.35m);
                w.line27 = Math.Min(w.line1, w.line26);
                w.line28 = w.line21 + w.line22;
                w.line29 = NotLessThanZero(w.line27 - w.line28);
                w.line30 = Math.Min(w.line25, w.line29);
                w.line31 = w.line30 * .15m;
                w.line32 = w.line24 + w.line30;
                if (w.line1 != w.line32)
                {
                    w.line33 = NotLessThanZero(w.line23 - w.line32);
                    w.line34 = w.line33 * .20m;

                    // unrecaptured Sec 1250
                    if (d.line19 != 0m)
                    {
                        w.line35 = Math.Min(w.line9, d.line19);
                        w.line36 = w.line10 + w.line21;
                        w.line37 = w.line1;
                        w.line38 = NotLessThanZero(w.line36 - w.line37);
                        w.line39 = NotLessThanZero(w.line35 - w.line38);
                        w.line40 = w.line39 * .25m;
                    }

                    if (d.line18 != 0m)
                    {
                        // The 28% portion is whatever taxable income is left after the ordinary,
                        // 0%, 15%, 20% and 25% parts.
                        w.line41 = w.SumDec(SchedDTaxWs.L21, SchedDTaxWs.L22, SchedDTaxWs.L30, SchedDTaxWs.L33, SchedDTaxWs.L39);
                        w.line42 = NotLessThanZero(w.line1 - w.line41);
                        w.line43 = w.line42 * .28m;
                    }
                }
            }
            w.line44 = getTaxOwed(ustp.FilingStatus, w.line21, out unlimitedBracket);

            w.line45 = w.SumDec(SchedDTaxWs.L31, SchedDTaxWs.L34, SchedDTaxWs.L40, SchedDTaxWs.L43, SchedDTaxWs.L44);

            w.line46 = getTaxOwed(ustp.FilingStatus, w.line1, out limitedBracket);
            // A tie goes to the worksheet method and its bracket, because the test is "<=".
            if (w.line45 <= w.line46)
            {
                bracket = unlimitedBracket;
                w.line47 = w.line45;
            }
            else
            {
                bracket = limitedBracket;
                w.line47 = w.line46;
            }
            return w.line47;
        }

        private decimal calcForm1040QualDivCapGainTaxWorksheet(out Bracket bracket)
        {
            DivCgWs w = ustp.DivCgWs;
            Form1040 f = ustp.F1040;
            SchedD d = ustp.SchedD;
            FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];

            w.Clear();
            w.Used = true;
            w.line1 = f.line11b;
            w.line2 = f.line3a;
            w.line3 = d.Used ? NotLessThanZero(Math.Min(d.line15, d.line16)) : f.line6;
            w.line4 = w.line2 + w.line3;
            w.line5 = 0;
            w.line6 = NotLessThanZero(w.line4 - w.line5);
            w.line7 = NotLessThanZero(w.line1 - w.line6);
            w.line8 = getBracket(.15m);
            w.line9 = Math.Min(w.line8, w.line1);
            w.line10 = Math.Min(w.line7, w.line9);
            w.line11 = w.line9 - w.line10;
            w.line12 = Math.Min(w.line1, w.line6);
            w.line13 = w.line11;
            w.line14 = w.line12 - w.line13;
            w.line15 = getBracket(.35m);
            w.line16 = Math.Min(w.line1, w.line15);
            w.line17 = w.SumDec(DivCgWs.L7, DivCgWs.L11);
            w.line18 = NotLessThanZero(w.line16 - w.line17);
            w.line19 = Math.Min(w.line14, w.line18);
            w.line20 = w.line19 * .15m;
            w.line21 = w.line11 + w.line19;
            w.line22 = w.line12 - w.line21;
            w.line23 = w.line22 * .20m;
            Bracket bracket0Percent = null, bracket15Percent = null;
            // Each tax call returns its own bracket, and the method that wins decides which
            // bracket is reported.
            w.line24 = getTaxOwed(settings.FilingStatus, w.line7, out bracket0Percent);

            w.line25 = w.SumDec(DivCgWs.L20, DivCgWs.L23, DivCgWs.L24);
            w.line26 = getTaxOwed(settings.FilingStatus, w.line1, out bracket15Percent);
            // A tie keeps the bracket of the ordinary part, because the whole-income bracket is
            // chosen only when its tax is strictly lower.
            bracket = w.line26 < w.line25 ? bracket15Percent : bracket0Percent;
            return w.line27 = Math.Min(w.line25, w.line26);
        }

        /// <summary>
        /// Adds a per-box amount for each elderly or blind box checked on the 1040, at the married
        /// rate when filing as married. For example, two boxes with a 1,300 add-on add 2,600.
        /// </summary>
        private decimal calcStandardDeduction()
        {
            decimal deduction = Data.FilingStatusData[settings.FilingStatus].StandardDeduction;

            int count = 0;
            count = ustp.F1040.line39aBox1_hide ? count + 1 : count;
            count = ustp.F1040.line39aBox2_hide ? count + 1 : count;
            count = ustp.F1040.line39aBox3_hide ? count + 1 : count;
            count = ustp.F1040.line39aBox4_hide ? count + 1 : count;
     
            if (count > 0)
            {
                // The married rate applies to every married status, MFS included, through
                // IsFilingAsMarried.
                if (settings.IsFilingAsMarried)
                {
                    // get additional married exemption
                    deduction += Data.ElderlyBlindStdExemptionMarried * count;
                }
                else
                {
                    // get additional unmarried exemption
                    deduction += Data.ElderlyBlindStdExemptionUnmarried * count;
                }
             }
            return deduction;
        }

        /// <summary>
        /// Used for years before 2018. At or below the AGI phaseout start it returns the full count
        /// times the exemption amount. Above it the worksheet removes 2% for each 2,500 of excess
        /// (1,250 for MFS), always rounding a partial step up.
        /// </summary>
        private decimal calcPersonalExemption()
        {
            FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];
            ExemptionPhaseoutWs eps = ustp.ExemptionPhaseoutWs;

            eps.Clear();
            eps.line1 = ustp.Agi > fsd.ExemptionPhaseout;

            if (!eps.line1)
            {
                return calculateNumberOfExemptions() * Data.PersonalExemption;

            }

            eps.line2 = Data.PersonalExemption * ustp.F1040.lineNumDependent_hide;
            eps.line3 = ustp.Agi;
            eps.line4 = fsd.ExemptionPhaseout;
            eps.line5 = eps.line3 - eps.line4;
            // Past these excess limits the exemption is reduced to zero, whatever is on the later
            // lines.
            if (ustp.FilingStatus == FilingStatus.MarriedFilingSeparate && eps.line5 > 61250)
            {
                return 0m;
            }

            if (eps.line5 > 122500)
            {
                return 0m;
            }
            decimal chunk = ustp.FilingStatus == FilingStatus.MarriedFilingSeparate ? 1250 : 2500;
            eps.line6 = Math.Ceiling(eps.line5 / chunk);
            eps.line7 = eps.line6 * .02m;
            eps.line8 = eps.line2 * eps.line7;
            return eps.line9 = eps.line2 - eps.line8;
        }

        private decimal calcPub972()
        {
            FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];

            Pub972 pub972 = ustp.Pub972;
            Form1040 f = ustp.F1040;

            pub972.Clear();
            pub972.Used = true;
            pub972.line1 = ustp.EffectiveCtcCount * Data.CtcCredit;
            pub972.line2 = f.line8b;
            pub972.line3 = 0;
            pub972.line4 = pub972.line2 + pub972.line3;
            pub972.line5 = fsd.CtcPhaseout;

            // The excess over the phaseout start goes through west.util.Math.RoundUp with 1,000
            // before the 5% is applied.
            if (pub972.line4 > pub972.line5)
            {
                pub972.line6 = west.util.Math.RoundUp(pub972.line4 - pub972.line5, 1000);
                pub972.line7 = pub972.line6 * .05m;
            }
            else
            {
                pub972.line6 = 0;
                pub972.line7 = 0;
            }

            if (pub972.line1 > pub972.line7)
            {
                pub972.line8 = pub972.line1 - pub972.line7;
                pub972.line9 = f.line12b;
                pub972.line10 = ustp.Sched3.SumRangeDec(Sched3.L1, Sched3.L4);
                pub972.line11 = pub972.line10;
                pub972.line12 = pub972.line9 - pub972.line11;
                pub972.line13 = Math.Min(pub972.line12, pub972.line8);
            }
            return pub972.line13;
        }

        /// <summary>
        /// The primary payer's age counts on its own, and the spouse's age counts only for MFJ.
        /// Both are measured on the last day of the tax year.
        /// </summary>
        private bool EitherTaxPayerIsAge(int age)
        {
           return payer.PrimaryPayer.GetAgeAsOf(LastDayOfTaxYear) >= age || (IncludeSpouse && !(payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear) < age));
        }

        private decimal calcForm6251()
        {
            FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];
            Form1040 f = ustp.F1040;
            Form6251 f6251 = ustp.F6251;
            SchedA sa = ustp.SchedA;
            Sched1 schedOne = ustp.Sched1;
            Sched2 sched2 = ustp.Sched2;

            if (f6251.Used)
            {
                f6251.Clear();
            }
            f6251.Used = true;

            if (ustp.Itemized)
            {
                f6251.line2a = sa.line7;
            }
            else
            {
                f6251.line2a = f.line9;
            }
            f6251.line1 = calcForm6251Line1();
            f6251.line2b = -schedOne.line1; // use as comparison for discrepancies, as apparently TaxCut divides line 9 by 2
            f6251.line2c = payer.AmtInvestmentInterestExpense;
            f6251.line2d = 0;
            f6251.line2e = payer.OperatingLosses;
            f6251.line2f = 0;
            f6251.line2g = payer.AmtPrivateActivityBondInterest;
            f6251.line2h = 0;
            f6251.line2i = payer.AmtExcerciseOfIso;
            f6251.line2j = payer.AmtEstatesAndTrusts;
            f6251.line2k = 0;
            f6251.line2l = payer.AmtPost1986Depreciation;
            f6251.line2m = payer.AmtPassiveActivities;
            f6251.line2n = 0;
            f6251.line2o = 0;
            f6251.line2p = 0;
            f6251.line2q = 0;
            f6251.line2r = payer.AmtResearchAndExperimentalCosts;
            f6251.line2s = 0;
            f6251.line2t = 0;
            f6251.line3 = payer.AmtOtherAdjustments;

            var sumOfAmtLines = f6251.SumRangeDec(Form6251.L1, Form6251.L3) + payer.DomesticProductionDed;
            f6251.line2f = -Math.Min(.09m *sumOfAmtLines , payer.AmtNetOperatingLossDeduction);
            f6251.line4 = f6251.SumRangeDec(Form6251.L1, Form6251.L3);

            // With increased amounts over the ceiling, Married Separate now exempts from AMT based on a higher threshold (line 29 in prior years )
            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && f6251.line4 > fsd.AmtCeiling)
            {
                f6251.line4 +=Math.Min(fsd.AmtExemption, (f6251.line4 - fsd.AmtCeiling) * .25m);
            }

            // Above the phaseout start the worksheet reduces the exemption, and at or below it the
            // full exemption applies.
            f6251.line5 = f6251.line4 > fsd.AmtPhaseoutStart ? calculateAmtExemptionWorkSheet() : fsd.AmtExemption;
            f6251.line6 = NotLessThanZero(f6251.line4 - f6251.line5);

            if (f6251.line6<=0)
            {
                return f6251.line7 = f6251.line9 = f6251.line11 = 0m;
            }

            // Part III is used when there are qualified dividends, or when both the long-term gain
            // and the net gain are positive.
            if (f.line3a > 0 || (ustp.SchedD.line15 > 0 && ustp.SchedD.line16 > 0))
            {
                f6251.line7 = calcForm6251PartIII();
            }
            else
            {
                f6251.line7 = calcAmtTax(f6251.line6);
            }

            f6251.line8 = payer.AmtForeignTaxCredit;
            f6251.line9 = f6251.line7 - f6251.line8;
            f6251.line10 = f.line12a + sched2.line2;
            return f6251.line11 = NotLessThanZero(f6251.line9 - f6251.line10);
        }

        /// <summary>
        /// Returns taxable income when it is positive. Otherwise it returns AGI minus the
        /// deductions and QBID, which can be negative: 20,000 − 24,000 gives −4,000.
        /// </summary>
        private decimal calcForm6251Line1()
        {
            Form1040 f = ustp.F1040;
            
            if (f.line11b > 0)
            {
                return f.line11b;
            }

            return f.line8b - (f.line9 + f.line10);
        }
        /// <summary>
        /// Charges 26% up to AmtLine30Cap, and above it 28% minus AmtLine30Reduction. For example,
        /// with a cap of 100,000 and a reduction of 2,000, an amount of 100,000 gives 26,000, and
        /// 150,000 gives 42,000 − 2,000 = 40,000.
        /// </summary>
        private decimal calcAmtTax(decimal p)
        {
            decimal divider = fsData.AmtLine30Cap;
            decimal reduction = fsData.AmtLine30Reduction;
            return (p>divider) ? p * .28m - reduction : p*.26m;
        }

        protected decimal calculateAmtExemptionWorkSheet()
        {
            AMTexemptionWS ws = ustp.AMTexemptionWS;
            ws.Clear();
            // Returning here leaves the worksheet cleared and unused.
            if (ustp.F6251.line4 > fsData.AmtCeiling)
            {
                return 0;
            }

            ws.Used = true;
            ws.line1 = fsData.AmtExemption;
            ws.line2 = ustp.F6251.line4;
            ws.line3 = fsData.AmtPhaseoutStart;
            ws.line4 = NotLessThanZero(ws.line2 - ws.line3);
            ws.line5 = ws.line4 * .25m;
            return ws.line6 = NotLessThanZero(ws.line1 - ws.line5);
        }

        
        protected virtual decimal calcForm6251PartIII()
        {
            Form6251 f = ustp.F6251;
            DivCgWs divCapWs = ustp.DivCgWs;
            SchedD sd = ustp.SchedD;
            SchedDTaxWs sdtw = ustp.SchedDTaxWs;

            f.line12 = f.line6;
            // With neither worksheet in use the capital gain figure is zero, so the whole amount
            // is treated as ordinary.
            if (ustp.TaxWorksheet == divCapWs)
            {
                f.line13 = divCapWs.line6;
            }
            else if (ustp.TaxWorksheet == sdtw)
            {
                f.line13 = sdtw.line13;
            }
            else
            {
                f.line13 = 0;
            }
            f.line14 = sd.line19;
            f.line15 = ustp.TaxWorksheet == sdtw ? Math.Min(f.line13 + f.line14, sdtw.line10) : f.line13;
            f.line16 = Math.Min(f.line12, f.line15);
            f.line17 = f.line12 - f.line16;
            f.line18 = calcAmtTax(f.line17);
            f.line19 = getBracket(.15m);
            if (ustp.TaxWorksheet == divCapWs)
            {
                f.line20 = divCapWs.line7;
            }
            else if (ustp.TaxWorksheet == sdtw)
            {
                f.line20 = sdtw.line14;
            }
            else
            {
                f.line20 = NotLessThanZero(ustp.F1040.line11b);
            }

            f.line21 = NotLessThanZero(f.line19 - f.line20);
            f.line22 = Math.Min(f.line12, f.line13);
            f.line23 = Math.Min(f.line21, f.line22);
            f.line24 = f.line22 - f.line23;
            f.line25 = getBracket(.35m);
            f.line26 = f.line21;
            if (ustp.TaxWorksheet == divCapWs)
            {
                f.line27 = divCapWs.line7; //note: use as comparison for accuracy, but TaxAct reduces line27 by by dividingend by 2 and brings them back
            }
            else if (ustp.TaxWorksheet == sdtw)
            {
                f.line27 = sdtw.line19;
            }
            else
            {
                f.line27 = NotLessThanZero(ustp.F1040.line11b);
            }
            f.line28 = f.line26 + f.line27;
            f.line29 = NotLessThanZero(f.line25 - f.line28);
            f.line30 = Math.Min(f.line24, f.line29);
            f.line31 = f.line30 * .15m;
            f.line32 = f.line23 + f.line30;
            if (f.line32 != f.line12)
            {
                f.line33 = f.line22 - f.line32;
                f.line34 = f.line33 * .20m;
                if (sd.line19 != 0)
                {
                    f.line35 = f.line17 + f.line32 + f.line33;
                    f.line36 = f.line12 - f.line35;
                    f.line37 = f.line36 * .25m;
                }
            }
            f.line38 = f.line18 + f.line31 + f.line34 + f.line37;
            // AMT is charged on whichever is lower: the split computation or plain calcAmtTax on
            // the whole amount.
            f.line39 = calcAmtTax(f.line12);
            return f.line40 = Math.Min(f.line38, f.line39);
        }

        /// <summary>
        /// Returns a capital gain ceiling for rate key .15 or .35. For 2017 and earlier it is the
        /// upper end of that rate's bracket in the income schedule. From 2018 on the keys map to
        /// the 0% and 15% ceilings from Data, with surviving spouses using the MFJ figures. Any
        /// other key, or a status not in the map, makes the dictionary lookup throw
        /// KeyNotFoundException.
        /// </summary>
        private decimal getBracket(decimal p)
        {
            Dictionary<FilingStatus, Dictionary<decimal, decimal>> bracketMap =
                new Dictionary<FilingStatus, Dictionary<decimal, decimal>>()
                {
                    {
                        FilingStatus.MarriedFilingJoint, new Dictionary<decimal, decimal>()
                        {
                            {.15m, Data.MFJMax0RateCapitalGains},
                            {.35m, Data.MFJMax15RateCapitalGains}
                        }
                    },
                    {
                        FilingStatus.Single, new Dictionary<decimal, decimal>()
                        {
                            {.15m, Data.SingleMax0RateCapitalGains},
                            {.35m, Data.SingleMax15RateCapitalGains}
                        }
                    },
                    {
                        FilingStatus.MarriedFilingSeparate, new Dictionary<decimal, decimal>()
                        {
                            {.15m, Data.MFSMax0RateCapitalGains},
                            {.35m, Data.MFSMax15RateCapitalGains}
                        }
                    },
                    {
                        FilingStatus.HeadOfHousehold, new Dictionary<decimal, decimal>()
                        {
                            {.15m, Data.HOHMax0RateCapitalGains},
                            {.35m, Data.HOHMax15RateCapitalGains}
                        }
                    },
                    {
                        FilingStatus.SurvivingSpouse, new Dictionary<decimal, decimal>()
                        {
                            {.15m, Data.MFJMax0RateCapitalGains},
                            {.35m, Data.MFJMax15RateCapitalGains}
                        }
                    },
                };
            TaxRateSchedule fsSchedule = Data.FilingStatusData[settings.FilingStatus].IncomeTaxSchedule;
            // Before 2018 the key is an income tax rate, and the second element of the range is
            // used as the ceiling.
            if (Year <= 2017)
                return fsSchedule.getBracketIncomeRange(p)[1];

            // The map is rebuilt on every call, so it always reflects the current Data.
            return bracketMap[settings.FilingStatus][p];
        }

        private decimal calcForm2441()
        {
            FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];
            Form2441 f = ustp.F2441;
            Form1040 f1040 = ustp.F1040;
            // MFS filers who lived with their spouse get no credit, and the form is cleared and
            // left unused.
            if ( settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse )
            {
                f.Clear();
                return 0;
            }
            f.Used = true;

            var effCccCount = ustp.EffectiveCccCount;
            f.line2 = (int)effCccCount;


            // Names the qualifying children in an annotation only in QA debug mode with
            // annotations on. The children are looked up by id in payer.Dependents.
            if (AnnotationMode && Global.QaDebugMode)
            {
                string loginfo = string.Empty;
                if (ustp.OverridingCccCount)
                {
                    loginfo = string.Format("Using user count for CCC of {0} qualifying dependents", effCccCount);
                }
                else
                {
                    StringBuilder childnames = new StringBuilder("Children qualifying for CCC: ");
                    if (ustp.QualifiedCcdcChildIds.Count > 0)
                    {
                        int childcount = 0;
                        foreach (var childid in ustp.QualifiedCcdcChildIds)
                        {
                            var child = payer.Dependents[childid];
                            if (childcount > 0)
                                childnames.Append(", ");
                            childnames.Append(child.Name);
                            childcount++;
                        }
                    }
                    else
                    {
                        childnames.Append("None");
                    }
                    loginfo = childnames.ToString();
                }
                ustp.Annotate(f.Lines[Form2441.L2], loginfo);
            }

            decimal expenses = CalcQualifiedChildCareExpenses(ustp, payer, LastDayOfTaxYear);

            // Index 0 of CccBase is the one-child cap and index 1 covers two or more children.
            if (effCccCount <= 0)
            {
                f.line3 = 0;
            }
            else if (effCccCount == 1)
            {
                f.line3 = Math.Min(expenses, Data.CccBase[0]);
            }
            else
            {
                f.line3 = Math.Min(expenses, Data.CccBase[1]);
            }

            f.line4 = NotLessThanZero(payer.PrimaryPayer.EarnedIncome);
            // Outside MFJ the filer's own earned income stands in for the spouse's, so only one
            // income limit applies.
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                f.line5 = NotLessThanZero(payer.TaxSpouse.EarnedIncome);
            }
            else
            {
                f.line5 = f.line4;
            }
            f.line6 = Math.Min(Math.Min(f.line3, f.line4), f.line5);
            f.line7 = ustp.Agi;
            f.line8 = Data.Cdcc.getRate(f.line7);
            f.line9 = f.line6 * f.line8;

            var totalTax = f1040.line12b;
            var limitByOtherCredits = ustp.Sched3.line1;

            var creditLimitWorksheetBLine9 = totalTax-limitByOtherCredits;

            f.line10 = creditLimitWorksheetBLine9;
            if (creditLimitWorksheetBLine9 <= 0)
            {
                if (AnnotationMode)
                {
                    ustp.Annotate(f.Lines[Form2441.L10], "Credit disqualified by Line 10, Credit Limit Worksheet");
                }
                f.line11 = 0;
            }
            else
            {
                f.line11 = Math.Min(f.line9, f.line10);
            }
            return f.line11;
        }

        protected virtual decimal calcCtc()
        {
            FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];
            CtcWs w = ustp.CtcWs;
            Form1040 f = ustp.F1040;
            w.Clear();
            w.Used = true;
            w.line1 = ustp.EffectiveCtcCount*Data.CtcCredit;
            // Other dependents are the effective dependents minus the CTC children, each worth a
            // fixed 500.
            w.line2 = (ustp.EffectiveDependentCount-ustp.EffectiveCtcCount)*500m;
            w.line3 = w.line1 + w.line2;
            w.line4 = f.line8b;
            w.line5 = fsd.CtcPhaseout;
            if (w.line4 > w.line5)
            {
                w.line6 = west.util.Math.RoundUp(w.line4 - w.line5, 1000);
                w.line7 = w.line6 * .05m;
            }
            w.line8 = NotLessThanZero(w.line3 - w.line7);
            w.line9 = f.line12b;
            w.line10 = ustp.Sched3.SumRangeDec(Sched3.L1, Sched3.L4);
            if (Math.Round(w.line9) == Math.Round(w.line10))
            {
                return 0;
            }
            w.line11 = w.line9 - w.line10;
            return w.line12 = Math.Min(w.line8, w.line11);
        }

        /// <summary>
        /// Computes the refundable part of the child tax credit (Form 8812). The credit left after
        /// the nonrefundable CTC is limited by the per-child refundable amount. It is then limited
        /// by 15% of earned income above the Data threshold, or, with three or more children, by
        /// the payroll-tax alternative. When IncludeRefundableCtc is off the result is 0.
        /// </summary>
        protected virtual decimal calcForm8812()
        {
            FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];
            Form8812 f = ustp.F8812;
            Form1040 f1040 = ustp.F1040;
            Pub972 pub972 = ustp.Pub972;
            CtcWs w=ustp.CtcWs;
            Sched2 s2 = ustp.Sched2;
            Sched3 s3 = ustp.Sched3;
            if (pub972.Used)
            {
                f.line1 = pub972.line8;
            }
            else
            {
                f.line1= w.line8;
            }
            f.Used = true;
            f.line2 = ustp.CTC; 
            f.line3 = f.line1 - f.line2;
            if (f.line3 <= 0)
            {
                f.line3 = 0;
                return 0;
            }
            f.line4 = ustp.EffectiveCtcCount * Data.RefundableCTC; 
            if (f.line4 <= 0)
            {
                return 0;
            }
            f.line5 = Math.Min(f.line3, f.line4);
            decimal ccp = payer.NonTaxableCombatPay;

            // Earned income comes from one of four sources: the Publication 972 worksheet when
            // used, the EIC earned income when there is EIC, the same worksheet for self-employed
            // filers, and otherwise taxable wages.
            if (pub972.Used)
            {
                f.line6a = calcPub972TaxableEarnedIncomeWs();
            }
            else if (ustp.EIC > 0)
            {
                EicWsB eicWsB = ustp.EicWsB;
                EicQualWs eicQualWs = ustp.EicQualWs;
                decimal amount = default(decimal);
                if (eicWsB.Used)
                {
                    amount = eicWsB.line4b;
                }
                else
                {
                    amount = eicQualWs.line5_1_9;
                }
                // Combat pay is added only when it was not already counted as EIC earned income,
                // so in this branch it is counted exactly once.
                if (!settings.IncludeNonTaxableCombatPayForEic)
                {
                    amount += ccp;
                }
                f.line6a = amount;
            }
            else if (payer.SelfEmployedIncome > 0)
            {
                f.line6a = calcPub972TaxableEarnedIncomeWs();
            }
            else
            {
                decimal amount = default(decimal);
                amount = payer.TaxableWages;
                if (!settings.IncludeNonTaxableCombatPayForEic)
                {
                    amount += ccp;
                }
                f.line6a =  amount;
            }
            f.line6b = ccp;
            decimal refundableCtcThreshold = Data.CtcRefundThreshhold;
            if (f.line6a > refundableCtcThreshold)
            {
                f.line7 = f.line6a - refundableCtcThreshold;
                f.line8 = f.line7 * .15m;
            }
            else
            {
                f.line8 = f.line7 = 0m;
            }
            // With fewer than three children only the earned income test applies, and if it gives
            // zero, nothing is refundable.
            if ( ustp.EffectiveCtcCount < 3)
            {
                if(f.line8 == decimal.Zero)
                {
                    return f.line15 = 0;
                }
                return f.line15 = settings.IncludeRefundableCtc ? Math.Min(f.line8, f.line5) : decimal.Zero;
            }
            else
            {
                if (f.line8 >= f.line5)
                {
                    return f.line15 = settings.IncludeRefundableCtc ? f.line5 : decimal.Zero;
                }
                f.line9 = ustp.PayrollSeTaxes.Fica + ustp.SpousePayrollSeTaxes.Fica;
                f.line10 = ustp.Sched1.line14 + s2.line5;
                f.line11 = f.line9 + f.line10;
                f.line12 = f1040.line18a + s3.line11;
                f.line13 = NotLessThanZero(f.line11 - f.line12);
                f.line14 = Math.Max(f.line8, f.line13);
                return f.line15 = settings.IncludeRefundableCtc ? Math.Min(f.line5, f.line14) : decimal.Zero;
            }
        }

        /// <summary>
        /// Earned income for the Publication 972 path is wages plus nontaxable combat pay plus SE
        /// income, less half of ustp.SelfEmploymentTax. For example, 30,000 + 0 + 10,000 − 1,413
        /// gives 38,587. When the total is zero or less, it returns 0.
        /// </summary>
        protected virtual decimal calcPub972TaxableEarnedIncomeWs()
        {
            decimal tempWorksheetPgFour;
            tempWorksheetPgFour = default(decimal);
            decimal tempPub91TaxdAmt;
            tempPub91TaxdAmt = default(decimal);
            decimal tempPub91UntaxdAmt;
            tempPub91UntaxdAmt = default(decimal);
            decimal earnedIncomeAmt;
            earnedIncomeAmt = default(decimal);
            decimal calculatedSeTaxes;
            calculatedSeTaxes = default(decimal);

            decimal wagesAmt = ustp.F1040.line1;
            tempPub91UntaxdAmt = payer.NonTaxableCombatPay;
            tempPub91TaxdAmt = payer.SelfEmployedIncome;

            earnedIncomeAmt = wagesAmt + tempPub91UntaxdAmt + tempPub91TaxdAmt;
            if (earnedIncomeAmt > decimal.Zero)
            {
                // This evaluates as (tax × 1) / 2 in decimal arithmetic, so no integer division
                // truncates the half.
                calculatedSeTaxes = ustp.SelfEmploymentTax * 1/2;
                tempWorksheetPgFour = earnedIncomeAmt - calculatedSeTaxes;
            }
            else
            {
                tempWorksheetPgFour = decimal.Zero;
            }
            return tempWorksheetPgFour;
        }

        # region Schedule EIC

        /// <summary>
        /// Finds the EIC formula for a child count. An exact key is used directly, and a count
        /// above the largest key falls back to that key's formula, so 5 children with keys 0 to 3
        /// use the 3-child formula. Any other count gets a new, empty formula.
        /// </summary>
        protected EarnedIncomeCreditFormula getEicFormula(int numberOfKids)
        {
            int maxKids = 0;
            foreach (var key in Data.EicFormulas.Keys)
            {
                if (key > maxKids)
                {
                    maxKids = key;
                }
            }

            if (Data.EicFormulas.ContainsKey(numberOfKids))
            {
                return Data.EicFormulas[numberOfKids];
            }
            // maxKids starts at 0, so this also covers the case where the largest key is 0 or
            // there are no keys.
            if (numberOfKids > maxKids)
            {
                return Data.EicFormulas[maxKids];
            }
            return new EarnedIncomeCreditFormula();
        }
        /// <summary>
        /// Steps through the EIC checklist on the qualification worksheet. The credit is zero when
        /// AGI reaches the earned income cap, for MFS filers, or when investment income exceeds the
        /// Data cap. Childless filers also need income below the cap and an age from 25 to 64 for
        /// either MFJ spouse. Self-employed filers then go to worksheet B, and everyone else to
        /// worksheet A when earned income is below the cap.
        /// </summary>
        protected virtual decimal calcSchedEic()
        {
            EicQualWs eicQualWs = ustp.EicQualWs;
            Form1040 f1040 = ustp.F1040;
            
            if (eicQualWs.Used)
            {
                eicQualWs.Clear();
            }
            eicQualWs.Used = true;
            // The cap depends on the effective EIC child count and the filing status. An AGI equal
            // to the cap already disqualifies.
            decimal earnedIncomeCap = getEicFormula(ustp.EffectiveEicCount).getEarnedIncomeCap(settings.FilingStatus);
            if (ustp.Agi >= earnedIncomeCap)
            {
                eicQualWs.line1_1 = false;
                return 0;
            }
            eicQualWs.line1_1 = true;

            eicQualWs.line1_2 = true;
            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
            {
                eicQualWs.line1_3 = true;
                return 0;
            }
            eicQualWs.line1_3 = false;
            eicQualWs.line1_4 = false;
            eicQualWs.line1_5 = false;
            // Investment income is taxable and exempt interest, all dividends and capital gain
            // floored at zero. For example, 800 + 200 + 1,000 + a 2,000 gain gives 4,000, which is
            // then compared with the Data cap.
            eicQualWs.line2_1 = f1040.line2b + f1040.line2a + f1040.line3b + NotLessThanZero(f1040.line6);
            eicQualWs.line2_2 = eicQualWs.line2_1 > Data.EicInvestCap;
            if (eicQualWs.line2_2)
            {
                return 0;
            }
            eicQualWs.line2_3 = false;
            eicQualWs.line2_4 = false;
            // Only childless filers get the income and age checks. Filers with children skip
            // straight to earned income.
            if (ustp.EffectiveEicCount == 0)
            {
                eicQualWs.line3_1 = false;

                if (f1040.line8b < earnedIncomeCap)
                {
                    eicQualWs.line4_1 = true;
                }
                else
                {
                    eicQualWs.line4_1 = false;
                    return 0;
                }
                // Age is measured on the last day of the tax year. For MFJ either spouse within 25
                // to 64 is enough.
                int age = payer.GetAgeAsOf(LastDayOfTaxYear);
                eicQualWs.line4_2 = (25 <= age && age < 65);
                if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
                {
                    // First get the life event as of day before transition
                    int spouseAge = payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear);
                    eicQualWs.line4_2 = eicQualWs.line4_2 || (25 <= spouseAge && spouseAge < 65);
                }
                if (!eicQualWs.line4_2)
                {
                    return 0;
                }
                eicQualWs.line4_3 = true;
                eicQualWs.line4_4 = settings.FilingStatus == FilingStatus.MarriedFilingJoint;
                eicQualWs.line4_5 = false;
                eicQualWs.line4_6 = false;
            }
            else
            {
                eicQualWs.line3_1 = true;
                eicQualWs.line3_2 = false;
            }
            eicQualWs.line5_1 = false;
            // Elected nontaxable combat pay counts as EIC earned income only; line 1 is left as
            // it is.
            eicQualWs.line5_1_9 = f1040.line1;

            // Elected combat pay is added to EIC earned income here, and calcForm8812 reads this
            // line, so the combat pay is counted only once there.
            if (settings.IncludeNonTaxableCombatPayForEic)
            {
                eicQualWs.line5_1_9 += payer.NonTaxableCombatPay;
            }
            // Any positive self-employment income sends the filer to worksheet B, whatever their
            // wages.
            if (payer.SelfEmployedIncome > 0)
            {
                eicQualWs.line5_2 = true;
                return calcEicWorksheetB();
            }
            // Worksheet A needs earned income below the cap. Otherwise no credit is due.
            if (eicQualWs.line5_1_9 < earnedIncomeCap)
            {
                eicQualWs.line5_3 = true;
                decimal credit = calcEicWorksheetA();
                eicQualWs.line6_1 = false;
                return credit;
            }
            eicQualWs.line5_3 = false;
            return 0;
        }

        /// <summary>
        /// Looks up the credit for earned income. When AGI equals earned income, or is below the
        /// phaseout start, that credit stands. Otherwise the smaller of the credits at AGI and at
        /// earned income is used. For example, a credit of 500 at 15,000 of earned income and 300
        /// at an AGI of 20,000 gives 300.
        /// </summary>
        protected virtual decimal calcEicWorksheetA()
        {
            EicWsA eicWsA = ustp.EicWsA;
            Form1040 f1040 = ustp.F1040;

            if (eicWsA.Used)
            {
                eicWsA.Clear();
            }
            eicWsA.Used = true;
            decimal result = 0;
            EarnedIncomeCreditFormula TableToUse = getEicFormula(ustp.EffectiveEicCount);
            eicWsA.line1 = ustp.EicQualWs.line5_1_9;
            eicWsA.line2 = TableToUse.GetCredit(eicWsA.line1, settings.FilingStatus);
            if (eicWsA.line2 <= 0)
            {
                return result;
            }
            eicWsA.line3 = f1040.line8b;
            // The equality test is exact on decimals, so the credit at AGI is skipped only when
            // the two amounts match exactly.
            if (eicWsA.line1 == eicWsA.line3)
            {
                return result = eicWsA.line6 = eicWsA.line2;
            }
            // Below the phaseout start the table credit cannot drop, so the earned income credit
            // is used without a second lookup.
            if (eicWsA.line3 < TableToUse.StartPhaseOut(settings.FilingStatus))
            {
                eicWsA.line6 = eicWsA.line2;
            }
            else
            {
                eicWsA.line5 = TableToUse.GetCredit(eicWsA.line3, settings.FilingStatus);
                eicWsA.line6 = Math.Min(eicWsA.line5, eicWsA.line2);
            }
            return result = eicWsA.line6;
        }

        protected virtual decimal calcEicWorksheetB()
        {
            EicWsB eicWsB = ustp.EicWsB;
            Form1040 f1040 = ustp.F1040;

            if (eicWsB.Used)
            {
                eicWsB.Clear();
            }
            eicWsB.Used = true;
            decimal result = 0;
            // seems to be a mistake in rev proc 2013-15 here, where they list "Worksheet B - column (c)"
            EarnedIncomeCreditFormula rev2013_15ExhibitCol5 = getEicFormula(ustp.EffectiveEicCount);
            // SE income is used without the SelfEmpNetMult scaling applied in
            // calculatePayrollAndSeTaxes.
            eicWsB.line1a = payer.SelfEmployedIncome;
            eicWsB.line1b = 0; // no Nonfarm Optional
            eicWsB.line1c = eicWsB.line1a + eicWsB.line1b;
            eicWsB.line1d = ustp.Sched1.line14;
            eicWsB.line1e = eicWsB.line1c - eicWsB.line1d;
            eicWsB.line2a = 0m; //no Church Employee Income
            eicWsB.line2b = 0m; //no Wages from 1040 line 7
            eicWsB.line2c = eicWsB.line2b + eicWsB.line2a;
            eicWsB.line4a = ustp.EicQualWs.line5_1_9; //Wages from 1040 line 7
            eicWsB.line4b = eicWsB.line1e + eicWsB.line2c + eicWsB.line3 + eicWsB.line4a;
            // Earned income must be positive and strictly below the cap for any credit.
            if (eicWsB.line4b <= 0 || eicWsB.line4b >= rev2013_15ExhibitCol5.getEarnedIncomeCap(settings.FilingStatus))
            {
                eicWsB.line5 = false;
                return result;
            }
            eicWsB.line5 = true;
            eicWsB.line6 = eicWsB.line4b;
            eicWsB.line7 = rev2013_15ExhibitCol5.GetCredit(eicWsB.line6, settings.FilingStatus);
            if (eicWsB.line7 <= 0)
            {
                return result;
            }
            eicWsB.line8 = f1040.line8b;
            if (eicWsB.line8 == eicWsB.line6)
            {
                return result = eicWsB.line11 = eicWsB.line7;
            }
            // Below the phaseout start the credit at earned income is final, just as in worksheet
            // A.
            if (eicWsB.line8 < rev2013_15ExhibitCol5.StartPhaseOut(settings.FilingStatus))
            {
                return result = eicWsB.line11 = eicWsB.line7;
            }
            eicWsB.line10 = rev2013_15ExhibitCol5.GetCredit(eicWsB.line8, settings.FilingStatus);
            return result = eicWsB.line11 = Math.Min(eicWsB.line7, eicWsB.line10);
        }

        #endregion


        /// <summary>
        /// Builds a qualification record for each non-omitted dependent with a known age. Custodial
        /// children can qualify for child care credit, EIC and CTC by age or by an override, with
        /// CTC also requiring the exemption. Non-custodial children whose exemption the filer
        /// receives can qualify for CTC only. For example, a custodial 17-year-old on automatic
        /// settings gets EIC but not CTC.
        /// </summary>
        private void qualifyDependents()
        {
            foreach (Child dep in payer.Dependents.Values)
            {
                int age = dep.GetAgeAsOf(LastDayOfTaxYear);

                // of if omit, or no age
                if (!dep.Omit)
                {
                    // A negative age is skipped, so such a child gets no record and counts toward
                    // nothing.
                    if (age >= 0)
                    {
                        DependentQualifications qual = ustp.AddDependent(dep.Id);
                        IChildSettings childSettings = base.ChildSettings[dep];
                        bool isReceivingExemption = settings.ReceivesExemption(dep);
                        // A custodian who has released the exemption still gets the child care
                        // credit and EIC, but not CTC or dependent status.
                        if (settings.IsCustodianOf(dep))
                        {
                            qual.Ccdc = resolveCreditOption(childSettings.EnableChildCareCredit, age <= USTaxCalculatorBase.MaxCdccAge);
                            qual.Eic = resolveCreditOption(childSettings.EnableEarnedIncomeCredit, age <= MaxEicAge);
                            // CTC needs the age or override test and the exemption, so a forced
                            // Qualify option still fails without the exemption.
                            qual.Ctc = resolveCreditOption(childSettings.EnableChildTaxCredit, age <= MaxCtcAge) && isReceivingExemption;
                            qual.ExemptionRelease = !isReceivingExemption;
                            qual.Dependent = isReceivingExemption;
                        }
                        else if (isReceivingExemption)
                        {
                            // Without custody only the CTC is possible, and the child is marked
                            // both dependent and an exemption release.
                            qual.Ctc = resolveCreditOption(childSettings.EnableChildTaxCredit, age <= MaxCtcAge);
                            qual.Dependent = true;
                            qual.ExemptionRelease = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Qualify forces the credit on and Exclude forces it off. Any other mode falls back to the
        /// age-based answer.
        /// </summary>
        private static bool resolveCreditOption(CreditQualificationMode option, bool autoAnswer)
        {
            switch (option)
            {
                case CreditQualificationMode.Qualify:
                    return true;
                case CreditQualificationMode.Exclude:
                    return false;
                default:
                    return autoAnswer;
            }
        }

        /// <summary>
        /// Records hardship dependents and sets the user override counts. The CTC and dependent
        /// overrides start at −1, and any non-automatic mode sets the CTC, CCC and EIC overrides
        /// from the user's numbers.
        /// </summary>
        private void determineDependentCount()
        {
            ustp.HardshipDependents = payer.HardshipDependentChildrenCount;

            // Only the CTC and dependent overrides are reset here. The CCC and EIC overrides are
            // written only in the non-automatic branch.
            ustp.CtcCountOverride = ustp.DependentCountOverride = -1;

            // Let exemption count method override calculation
            if (settings.ExemptionCountMethod != ExemptionCountMethod.Automatic)
            {
                // The CTC and CCC counts are limited by the user's dependent count. For example, 2
                // dependents and 3 CTC children give 2.
                ustp.CtcCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CtcKids);
                ustp.CccCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CccKids);
                ustp.EicCountOverride = settings.UserExemptions.EicKids;
            }

            // In User mode the dependent count is overridden only when it differs from the number
            // qualifyDependents found.
            if (settings.ExemptionCountMethod == ExemptionCountMethod.User &&
                ustp.QualifiedDependentCount != settings.UserExemptions.Dependent)
            {
                ustp.DependentCountOverride = settings.UserExemptions.Dependent;
            }
        }

        #region withholding calc
        /// <summary>
        /// Uses the exemption from Data, and falls back to the singleton's value when Data reports
        /// zero.
        /// </summary>
        public virtual decimal PersonalExemtpion
        {
            get
            {
                return Data.PersonalExemption != 0 ? Data.PersonalExemption : TaxData.GetInstance().PersonalExemption;  
            }
        }
        /// <summary>
        /// Sizes monthly withholding for one partner. It adds allowances until the table
        /// withholding is no longer above the monthly target of annual tax plus EIC, then removes
        /// one allowance so withholding stays at or above the target. For example, with withholding
        /// of 500, 450 and 390 at 0, 1 and 2 allowances against a 400 target, the loop stops at 2
        /// and settles on 1 with 450.
        /// </summary>
        public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax, TaxPackage fedTaxPkg)
        {
            WithholdingDetails details = new WithholdingDetails();
            bool isMarried = pSettings.IsFilingAsMarried;

            details.WithholdingAllowance = 0;
            details.WithholdingAllowanceCount = 0;
            details.Withholding = 0;
            decimal monthlyTaxableWages = p.TaxableWages/12;
            // EIC is added back to the annual tax before dividing by 12, and the target is floored
            // at zero. The cast throws if the package is not a TaxPackage2019.
            decimal monthlyIncomeTaxToCollect = Math.Max((targetAnnualIncomeTax + ((TaxPackage2019)fedTaxPkg).EIC) / 12, 0);

            // The withholding table is chosen by marital status: Married when filing as married,
            // Unmarried otherwise.
            TaxRateSchedule s = Data.WithholdingTables[isMarried ? MaritalStatus.Married : MaritalStatus.Unmarried];
            Bracket b = null;
            details.Aeic = 0; // aeic not supported after 2011

            // With no positive wages no allowances are tried, and withholding is looked up on the
            // zero or negative amount as it is.
            if (monthlyTaxableWages > 0)
            {
                details.WithholdingAllowance = PersonalExemtpion / 12;
                details.Withholding = s.getTax(monthlyTaxableWages, out b);
                // Each step lowers the monthly taxable amount by one more allowance, a twelfth of
                // the personal exemption.
                while (details.Withholding - monthlyIncomeTaxToCollect > 0)
                {
                    details.WithholdingAllowanceCount++;
                    details.Withholding = s.getTax(monthlyTaxableWages -
                                           ((decimal)details.WithholdingAllowanceCount * details.WithholdingAllowance), out b);
                }
                // Removing one allowance brings withholding back to at or above the target, unless
                // no allowance was added at all.
                if (details.WithholdingAllowanceCount > 0)
                {
                    details.WithholdingAllowanceCount--;
                    details.Withholding = s.getTax(monthlyTaxableWages -
                                           ((decimal)details.WithholdingAllowanceCount * details.WithholdingAllowance), out b);
                }
            }
            else
            {
                details.Withholding = s.getTax(monthlyTaxableWages, out b);
            }

            // Estimated payments cover the shortfall only when no allowance was used, and they are
            // never negative.
            details.EstimatedTaxes = details.WithholdingAllowanceCount == 0 ? Math.Max(monthlyIncomeTaxToCollect - details.Withholding, decimal.Zero) : decimal.Zero;
            // AEIC applies only to years before 2011, so for this year it always ends at zero.
            if (((IUsTaxSettings)pSettings).IncludeAeic && ((TaxPackage2019)fedTaxPkg).EIC > decimal.Zero && Year < 2011)
            {
                var maritalStatus = ((IUsTaxSettings)pSettings).FilingStatus == FilingStatus.HeadOfHousehold ||
                                     ((IUsTaxSettings)pSettings).FilingStatus == FilingStatus.Single ? MaritalStatus.Unmarried :
                                         MaritalStatus.Married;
                details.Aeic = Data.AeicFormulas[maritalStatus].GetCredit(monthlyTaxableWages);
            }
            else
            {
                details.Aeic = 0;
            }
            populateW4();
            return details;
        }

        #region w4

        /// <summary>
        /// Fills the W-4 allowances worksheet (lines A to H) and the deductions worksheet. Line G
        /// gives each CTC child 2 or 1 allowances depending on income bands. The deductions
        /// worksheet turns extra deductions and adjustments, net of non-wage income, into whole
        /// allowances. Both worksheets are cleared and left marked unused.
        /// </summary>
        private void populateW4()
        {
            FormW4 w4 = ustp.FW4;
            AllowancesWs wsA = ustp.AllowancesWs;
            DedAndAdjWs wsB = ustp.DedAndAdjWs;

            wsB.Clear();
            wsB.Used = false;

            wsA.Clear();
            wsA.Used = false;

            wsA.lineA = 1;
            // Line B is 1 for unmarried filers, and for married filers only when the spouse exists
            // and earns under 1,500.
            if (!settings.IsFilingAsMarried || (payer.TaxSpouse != null && payer.TaxSpouse.Wages < 1500))
            {
                wsA.lineB = 1;
            }
            else
            {
                wsA.lineB = 0;
            }

            wsA.lineC = settings.IsFilingAsMarried ? 1 : 0;
            wsA.lineD = ustp.EffectiveDependentCount;
            wsA.lineE = settings.FilingStatus == FilingStatus.HeadOfHousehold ? 1 : 0;
            wsA.lineF = ustp.F2441.line3 > 2000 ? 1 : 0;

            decimal marriedIncomeMax = settings.IsFilingAsMarried ? 100000 : 70000;
            decimal singleIncomeMax = settings.IsFilingAsMarried ? 119000 : 84000;

            int lineG = 0;
            // Below the lower income limit each CTC child is worth 2, below the upper limit 1, and
            // at or above it 0.
            if (payer.GrossNonsupportTaxableIncome < marriedIncomeMax)
            {
                lineG = 2;
            }
            else if (payer.GrossNonsupportTaxableIncome < singleIncomeMax)
            {
                lineG = 1;
            }
            wsA.lineG = ustp.QualifiedCtcCount * lineG;

            wsA.lineH = wsA.SumRangeInt(AllowancesWs.LA, AllowancesWs.LG, true);

            decimal allowanceVal = Data.WithholdingAllowance;
            // Under MFJ the itemized amount is scaled by the payer's share of taxable income. For
            // example, 30,000 itemized and 24,000 standard leave 6,000, plus 2,000 of adjustments
            // minus 1,000 of non-wage income gives 7,000.
            wsB.line1 = ustp.ItemizedDeduction* (settings.IsMfj ? PayersProrataShareofTaxableIncome() : 1);
            wsB.line2 = ustp.StandardDeduction;
            wsB.line3 = NotLessThanZero(wsB.line1 - wsB.line2);
            wsB.line4 = ustp.F1040.line8a;
            wsB.line5 = wsB.SumDec(DedAndAdjWs.L3, DedAndAdjWs.L4);
            wsB.line6 = payer.GrossNonWageTaxableIncome;
            wsB.line7 = NotLessThanZero(wsB.line5 - wsB.line6);
            // The cast to int truncates, so 7,000 / 4,000 = 1.75 becomes 1 allowance.
            wsB.line8 = (int)(wsB.line7/allowanceVal);
            wsB.line9 = wsA.lineH;
            wsB.line10 = wsB.line8 + wsB.line9;
        }
        #endregion
        #endregion

        /// <summary>
        /// Only Form 1040 is handled by the type pattern. Any other form passes through unrounded.
        /// </summary>
        protected void RoundOffToNearestValue(CTaxForm cTaxForm)
        {

            switch (cTaxForm)
            {
                case Form1040 mForm1040:
                    ProcessForm1040LinesForRoundingOff(mForm1040);
                    break;
            }
        }

        /// <summary>
        /// Every line whose value is a System.Decimal, judged by its runtime type name, is rounded
        /// with MakeRoundOf, and lines holding other types are left as they are. ToList collects
        /// the lines before any Value is written back.
        /// </summary>
        private void ProcessForm1040LinesForRoundingOff(Form1040 mForm1040)
        {
            mForm1040.Lines.Where(line => (line.Value.GetType().ToString()=="System.Decimal")).ToList().ForEach(line => line.Value = MakeRoundOf((decimal)line.Value));
        }
    }
}
