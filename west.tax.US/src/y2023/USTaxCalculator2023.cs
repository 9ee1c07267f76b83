/*
 * Computes a US federal return for one tax year and writes every form and worksheet line onto a
 * TaxPackage2023 held by the master tax package. Calculate makes a fresh package, works out
 * payroll and self-employment taxes per person, and qualifies and counts dependents. It then runs
 * calcForm1040, which fills income up to AGI, may run a state calculator, picks the standard or
 * itemized deduction, chooses one of three tax computations, and adds Schedules 2 and 3 and the
 * credits. The forms on ustp are shared state: each step reads lines written by earlier ones, so
 * the call order carries those dependencies. Constructors put year and tax-data amounts into the
 * forms' description texts, and a separate entry point estimates withholding allowances and fills
 * the W-4 worksheets.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using west.support;
using west.tax;
using west.tax.us.y2023;

namespace west.tax.us.y2023
{
    /// <summary>
    /// Calculator for Y2023 US federal taxes
    /// </summary>
	[TaxCalculator(Jurisdiction.US, 2023)]
    public class USTaxCalculator2023 : USTaxCalculatorBase
    {
        /// <summary>
        /// Read only by AdjustUnemploymentIncomeFor2020, which allows the unemployment exclusion
        /// while this value is below 150000.
        /// </summary>
        private decimal ModifiedAGIUnemploymentExclusion;

        /// <summary>
        /// Builds an empty package, payer, settings and child-settings map, with no state
        /// calculator. The chained constructor has already run the three label steps. Running them
        /// again writes the same words at the same positions, so the texts stay unchanged as long
        /// as each inserted word has no space, because SetLabels counts words by spaces.
        /// </summary>
        public USTaxCalculator2023()
            : this(new MasterTaxPackage(), new TaxPayerBase(), new UsTaxSettings(), new Dictionary<Child, support.IChildSettings>(), null)
        {
            SetQBIDThreshold();
            SetLabelDescriptionAsPerYear();
            SetYearInLabelDescription();
        }

        /// <summary>
        /// The year passed to the base becomes Year. The label steps and every year-dependent
        /// branch below read it.
        /// </summary>
        public USTaxCalculator2023(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, support.IChildSettings> childSettings, TaxCalculator stateTaxCalculator)
            : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, 2023)
        {
            SetQBIDThreshold();
            SetLabelDescriptionAsPerYear();
            SetYearInLabelDescription();
        }

        /// <summary>
        /// Takes a caller-chosen year, so branches such as Year &gt; 2017, Year &lt;= 2018 or Year
        /// &lt; 2011, and the years in the labels, follow that value instead of 2023.
        /// </summary>
        public USTaxCalculator2023(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, support.IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year)
            : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, year)
        {
            SetQBIDThreshold();
            SetLabelDescriptionAsPerYear();
            SetYearInLabelDescription();
        }
        /// <summary>
        /// Copies the married-filing-separately QBI threshold from the tax data into QBIDThresh on
        /// QualifiedBusinessIncomeDeduction before any worksheet is computed.
        /// </summary>
        private void SetQBIDThreshold()
        {
            QualifiedBusinessIncomeDeduction.QBIDThresh = Data.QbiThresholdMFS;
        }
        /// <summary>
        /// Each step rewrites amount words in a different form's description texts, and none reads
        /// another's output, so their order does not matter. Word positions are fixed, so a change
        /// to a template must be matched by changed indexes here.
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
        private void SetFormStudentLoanInterestWS()
        {
            // Word 16 of description 4 receives the single-filer amount and word 20 the joint
            // amount. Both are formatted as whole-dollar currency with "C0".
            SetLabels(ref FedStudentLoanDeductionWs.Descr[4], Data.StuLoanIntDedSingle.ToString("C0"), 16);
            SetLabels(ref FedStudentLoanDeductionWs.Descr[4], Data.StuLoanIntDedMFJ.ToString("C0"), 20);
        }
        private void SetFormSchedDWSLabels()
        {
            // Description 14 holds the 0% capital gain limits, at words 1, 8 and 17 for single,
            // joint and head of household. Description 18 holds the start of the 32% bracket for
            // each status. Description 25 holds the 15% limits for single, separate, joint and
            // head of household.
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
        private void SetEICWSLabels()
        {
            // Word 6 of description 6 gets the investment income cap that calcSchedEic tests
            // against.
            SetLabels(ref EicQualWs.Descr[6], Data.EicInvestCap.ToString("C0"), 6);
            // Both earned income caps come from the formula for zero children. getEicFormula(0)
            // returns a default formula when the data has no key 0, and the label then shows that
            // formula's caps. The joint amount gets an opening parenthesis to fit the template's
            // wording.
            SetLabels(ref EicQualWs.Descr[12], getEicFormula(0).getEarnedIncomeCap(FilingStatus.MarriedFilingSeparate).ToString("C0"), 12);
            SetLabels(ref EicQualWs.Descr[12], "(" + getEicFormula(0).getEarnedIncomeCap(FilingStatus.MarriedFilingJoint).ToString("C0"), 13);
        }
        private void SetDividendCaptailGainLabels()
        {
            // Description 7 receives the 0% capital gain limits and description 14 the 15% limits,
            // at fixed word positions per filing status. These match the caps getBracket feeds
            // into the qualified dividend worksheet.
            SetLabels(ref DivCgWs.Descr[7], Data.SingleMax0RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref DivCgWs.Descr[7], Data.MFJMax0RateCapitalGains.ToString("C0"), 8);
            SetLabels(ref DivCgWs.Descr[7], Data.HOHMax0RateCapitalGains.ToString("C0"), 16);
            SetLabels(ref DivCgWs.Descr[14], Data.SingleMax15RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref DivCgWs.Descr[14], Data.MFSMax15RateCapitalGains.ToString("C0"), 4);
            SetLabels(ref DivCgWs.Descr[14], Data.MFJMax15RateCapitalGains.ToString("C0"), 9);
            SetLabels(ref DivCgWs.Descr[14], Data.HOHMax15RateCapitalGains.ToString("C0"), 17);

        }
        private void SetForm6251Labels()
        {
            SetLabels(ref Form6251.Descr[(int)Form6251.L4], Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtCeiling.ToString("C0") + ",", 19);
            SetLabels(ref Form6251.Descr[(int)Form6251.L7], Data.FilingStatusData[FilingStatus.Single].AmtLine30Cap.ToString("C0"), 82);
            SetLabels(ref Form6251.Descr[Form6251.L7], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Cap.ToString("C0"), 85);
            SetLabels(ref Form6251.Descr[Form6251.L7], Data.FilingStatusData[FilingStatus.Single].AmtLine30Reduction.ToString("C0"), 105);
            SetLabels(ref Form6251.Descr[Form6251.L7], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Reduction.ToString("C0"), 106);
            SetLabels(ref Form6251.Descr[Form6251.L18], Data.FilingStatusData[FilingStatus.Single].AmtLine30Cap.ToString("C0"), 4);
            SetLabels(ref Form6251.Descr[Form6251.L18], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Cap.ToString("C0"), 7);
            SetLabels(ref Form6251.Descr[Form6251.L18], Data.FilingStatusData[FilingStatus.Single].AmtLine30Reduction.ToString("C0"), 27);
            SetLabels(ref Form6251.Descr[Form6251.L18], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Reduction.ToString("C0"), 28);
            SetLabels(ref Form6251.Descr[Form6251.L19], Data.MFJMax0RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref Form6251.Descr[Form6251.L19], Data.SingleMax0RateCapitalGains.ToString("C0"), 9);
            SetLabels(ref Form6251.Descr[Form6251.L19], Data.HOHMax0RateCapitalGains.ToString("C0"), 17);
            SetLabels(ref Form6251.Descr[Form6251.L25], Data.SingleMax15RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref Form6251.Descr[Form6251.L25], Data.MFSMax15RateCapitalGains.ToString("C0"), 4);
            SetLabels(ref Form6251.Descr[Form6251.L25], Data.MFJMax15RateCapitalGains.ToString("C0"), 9);
            SetLabels(ref Form6251.Descr[Form6251.L25], Data.HOHMax15RateCapitalGains.ToString("C0"), 18);
            SetLabels(ref Form6251.Descr[Form6251.L39], Data.FilingStatusData[FilingStatus.Single].AmtLine30Cap.ToString("C0"), 4);
            SetLabels(ref Form6251.Descr[Form6251.L39], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Cap.ToString("C0"), 7);
            SetLabels(ref Form6251.Descr[Form6251.L39], Data.FilingStatusData[FilingStatus.Single].AmtLine30Reduction.ToString("C0"), 27);
            SetLabels(ref Form6251.Descr[Form6251.L39], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Reduction.ToString("C0"), 28);

        }
        private void SetFormAMTexemptionWSLabels()
        {
            SetLabels(ref AMTexemptionWS.Descr[0], Data.FilingStatusData[FilingStatus.Single].AmtExemption.ToString("C0"), 1);
            SetLabels(ref AMTexemptionWS.Descr[0], Data.FilingStatusData[FilingStatus.MarriedFilingJoint].AmtExemption.ToString("C0"), 8);
            SetLabels(ref AMTexemptionWS.Descr[0], Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtExemption.ToString("C0"), 16);
            SetLabels(ref AMTexemptionWS.Descr[2], Data.FilingStatusData[FilingStatus.Single].AmtPhaseoutStart.ToString("C0"), 1);
            SetLabels(ref AMTexemptionWS.Descr[2], Data.FilingStatusData[FilingStatus.MarriedFilingJoint].AmtPhaseoutStart.ToString("C0"), 8);
            SetLabels(ref AMTexemptionWS.Descr[2], Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtPhaseoutStart.ToString("C0"), 16);

        }

        private void SetYearInLabelDescription()
        {
            // These write the tax year, or the year before it, into date references in Form 1040,
            // Form 2441, the EIC qualification worksheet and the student loan worksheet. A
            // calculator built for another year therefore shows that year.
            SetForm1040Labels();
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
            // With Year 2023 the word becomes "(2023)?". The trailing punctuation is part of the
            // replaced word, so it must be included here.
            SetLabels(ref EicQualWs.Descr[6], "(" + Year + ")?", 7);
            SetLabels(ref EicQualWs.Descr[14], Year + "?", 17);
        }
        private void SetForm1040Labels()
        {
            SetLabels(ref Form1040.Descr[51], Year.ToString(), 9);
        }
        private void SetFormSchedALabels()
        {
            // A cap of 0.075 gives "7.5%" at word 4 and "(0.075)" at word 5. The second uses the
            // decimal's default ToString, so it shows the value as stored.
            SetLabels(ref SchedA.Descr[2], string.Format("{0:0.0}%", Data.MedicalDeductionCap * 100), 4);
            SetLabels(ref SchedA.Descr[2], string.Format("({0})", Data.MedicalDeductionCap.ToString()), 5);
        }
        private void SetForm2441Labels()
        {
            SetLabels(ref Form2441.Descr[8], Year.ToString(), 7);
            // For 2023 the words read 2022, "2023,", "2023..." or "2023." as the template wording
            // needs. Every entry is derived from Year, so only the indexes need maintaining.
            SetLabels(ref Form2441.Descr[15], (Year - 1).ToString(), 13);
            SetLabels(ref Form2441.Descr[15], Year + ",", 16);
            SetLabels(ref Form2441.Descr[18], Year + "...", 11);
            SetLabels(ref Form2441.Descr[19], (Year - 1).ToString(), 9);
            SetLabels(ref Form2441.Descr[19], Year.ToString(), 13);
            SetLabels(ref Form2441.Descr[20], Year + ".", 11);
            SetLabels(ref Form2441.Descr[22], Year.ToString(), 9);

        }

        /// <summary>
        /// Splits the text on single spaces, replaces the word at the given zero-based index and
        /// joins the words with single spaces. For example, "Enter $0 here" with index 1 and
        /// "$5,000" becomes "Enter $5,000 here". Double spaces yield empty words that still count.
        /// An index past the last word throws IndexOutOfRangeException. Content that contains a
        /// space adds words and shifts every later index.
        /// </summary>
        private void SetLabels(ref string description, string content, int index)
        {
            string[] tmp = description.Split(' ');
            tmp[index] = content;
            description = String.Join(" ", tmp);
        }


        #region TaxData Access
        /// <summary>
        /// Local static instance to support static members
        /// </summary>
        public static ITaxData TaxDataClass => TaxData.GetInstance();

        /// <summary>
        /// Internally used tax data, inititalized by jurisdiction and calendar year
        /// </summary>
        public virtual ITaxData Data => TaxDataClass;
        #endregion

        /// <summary>
        /// Calculate calls this to replace the federal package, so a subclass can supply its own
        /// package type. UsTaxPackage casts whatever is stored back to TaxPackage2023.
        /// </summary>
        public override TaxPackage CreateTaxPackage()
        {
            return new TaxPackage2023();
        }

        #region US Federal Specific Properties

        /// <summary>
        /// US filing status data
        /// </summary>
        public FilingStatusData fsData => Data.FilingStatusData[settings.FilingStatus];

        /// <summary>
        /// cast tax package for easier access
        /// </summary>
        public TaxPackage2023 ustp => UsTaxPackage;
        /// <summary>
        /// The cast throws InvalidCastException if the master package holds a federal package of
        /// another type, so CreateTaxPackage and this property must agree.
        /// </summary>
        public TaxPackage2023 UsTaxPackage => (TaxPackage2023)mMasterTp.UsTaxPackage;

        /// <summary>
        /// cast tax package for easier access
        /// </summary>
        public TaxPackage statetp => StateTaxPackage;
        /// <summary>
        /// May be null. calcForm1040 sets it to null when no state calculator is given, and
        /// calcForm1040SchedA checks for that before reading state liabilities.
        /// </summary>
        public TaxPackage StateTaxPackage => mMasterTp.StateTaxPackage;

        /// <summary>
        /// cast tax settings for easier access
        /// </summary>
        public IUsTaxSettings settings => UsTaxSettings;
        /// <summary>
        /// The cast fails if the settings given to the constructor do not implement IUsTaxSettings.
        /// Every method here reads settings through this cast.
        /// </summary>
        public IUsTaxSettings UsTaxSettings => (IUsTaxSettings)Settings;
        /// <summary>
        /// tax payer for easier access
        /// </summary>
        public new ITaxPayer payer => Payer;

        public TaxPayerBase currentPartner { get; set; }
        #endregion

        /// <summary>
        /// Main calculation entry point
        /// </summary>
        public override MasterTaxPackage Calculate()
        {
            // Replacing the package discards every line from an earlier run, so results never mix
            // between calls. The per-form Clear calls further down then only matter within one
            // run.
            mMasterTp.UsTaxPackage = CreateTaxPackage();

            // Joint filers get two PayrollAndSETaxes objects, one per spouse, because the Social
            // Security wage base and self-employment tax apply to each person separately. Other
            // filers use only the primary object, and the spouse object keeps the values of the
            // new package.
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                calculatePayrollAndSeTaxes(payer.PrimaryPayer, ustp.PayrollSeTaxes);
                calculatePayrollAndSeTaxes(payer.TaxSpouse, ustp.SpousePayrollSeTaxes);
            }
            else
            {
                calculatePayrollAndSeTaxes(payer, ustp.PayrollSeTaxes);
            }
            qualifyDependents();
            determineDependentCount();
            calcForm1040();
            // Rounding runs last so every intermediate computation uses unrounded values. Only
            // Form 1040 lines are rounded.
            RoundOffToNearestValue(ustp.F1040);

            return mMasterTp;
        }

        protected void calculatePayrollAndSeTaxes(ITaxPayer p, PayrollAndSETaxes pseTaxes)
        {
            // Partner-specific settings are used for married-filing-jointly-in setups. `p as
            // Partner` yields null if p is not a Partner, and that null is passed to
            // GetPartnerSettings.
            IUsTaxSettings useSettings = settings;

            if (settings.IsMfjIn)
            {
                useSettings = ((MfjTaxSettings)settings).GetPartnerSettings(p as Partner);
            }

            // The HSA deduction is taken off wages for Social Security and for Medicare on wages,
            // but not when measuring how much of the wage base has been used.
            decimal payrollWages = p.PayrollTaxableWages;
            decimal hsaDed = p.HealthSavingsAccountDeduction;
            decimal socIns = Data.FicaBasis;

            // SetBasis is the part of the Social Security wage base still open to self-employment
            // tax. It starts at the full base and stays there when Social Security is excluded or
            // there are no wages.
            pseTaxes.SetBasis = Data.FicaBasis;

            if (useSettings.IncludeSocialSecurity && payrollWages > decimal.Zero)
            {
                // Example with a base of 150,000: wages of 120,000 leave a SetBasis of 30,000.
                // Wages of 170,000 exceed the base, so Social Security is the base times FicaRate
                // and SetBasis drops to zero.
                if (payrollWages <= socIns)
                {
                    pseTaxes.SocialSecurity = (payrollWages - hsaDed) * Data.FicaRate;
                    pseTaxes.SetBasis = socIns - payrollWages;
                }
                else
                {
                    pseTaxes.SocialSecurity = socIns * Data.FicaRate;
                    pseTaxes.SetBasis = 0;
                }
            }
            else
            {
                pseTaxes.SocialSecurity = 0;
            }

            // Net earnings are SE income plus SE-taxable royalties, scaled by SelfEmpNetMult. The
            // tax applies only when settings include it and net earnings are above SelfEmpFloor.
            decimal seIncome = getSEincome(p) * Data.SelfEmpNetMult;
            bool owesSET = useSettings.IncludeSet && seIncome > Data.SelfEmpFloor;

            if (owesSET)
            {
                // Self-employment tax applies only to earnings up to the open wage base.
                // Continuing the example, a SetBasis of 30,000 and net earnings of 50,000 give
                // SelfEmpRate × 30,000, while net earnings of 20,000 give SelfEmpRate × 20,000.
                pseTaxes.SeTax = seIncome <= pseTaxes.SetBasis ? Data.SelfEmpRate * seIncome :
                    Data.SelfEmpRate * pseTaxes.SetBasis;
            }
            else
            {
                pseTaxes.SeTax = decimal.Zero;
            }

            if (useSettings.IncludeMedicare)
            {
                // Medicare has no wage base here. Wages less HSA are taxed in full, and all net SE
                // earnings are taxed, the SE part only when self-employment tax is owed.
                pseTaxes.MedicareDueToWages = payrollWages > decimal.Zero ? Data.MedicareWageRate * (payrollWages - hsaDed) : decimal.Zero;
                pseTaxes.MedicareDueToSe = owesSET && seIncome > decimal.Zero ? Data.MedicareSelfEmpRate * seIncome : decimal.Zero;
            }
            else
            {
                pseTaxes.MedicareDueToWages = 0;
                pseTaxes.MedicareDueToSe = 0;
            }
        }

        /// <summary>
        /// True only for joint filers. The additional Medicare split and the age tests bring in the
        /// spouse only then.
        /// </summary>
        private bool IncludeSpouse => settings.FilingStatus == FilingStatus.MarriedFilingJoint;

        #region Federal Additional Medicare Taxes

        /// <summary>
        /// Calculate additional medicare which is 0.9% on wages and sel-employed income over a certain threshold determined by filing status.  This differs
        /// from regular medicare tax becuase regular medicare does not have a cap.
        /// </summary>
        protected decimal calculateAdditionalMedicareTaxes()
        {
            // Pools both spouses' wages and, when self-employment tax is included, their
            // self-employment income, with negatives clamped to zero. It taxes the amount over the
            // filing-status threshold and splits the tax by each spouse's share of the pool.
            // Example: 150,000 and 100,000 against a 200,000 threshold give 50,000 × rate, with
            // 60% to the primary payer and the remaining 40% to the spouse. Without a bracket, or
            // with Medicare excluded, it returns zero and writes nothing.
            PayrollAndSETaxes pst = ustp.PayrollSeTaxes;
            ITaxPayer payerPrimary = payer.PrimaryPayer,
                payerSpouse = IncludeSpouse ? payer.TaxSpouse : null;
            decimal additionalMedicareTax = 0.0m;
            Bracket addtnlMedicareBracket = Data.FilingStatusData[settings.FilingStatus].AdditionalMedicareBracket;

            if (addtnlMedicareBracket != null && settings.IncludeMedicare)
            {
                decimal primaryPayerPercentOfTax = 1.0m, addt_threshhld = addtnlMedicareBracket.IncomeThreshold;

                // calculate secondary metrics to be used in Primary and Secondary Medicare Taxes
                decimal seIncome = settings.IncludeSet ? Math.Max(payerPrimary.SelfEmployedIncome, 0.0m) : 0,
                    w1 = Math.Max(payerPrimary.Wages, 0.0m) + seIncome,
                    w2 = 0;

                if (IncludeSpouse)
                {
                    seIncome = settings.IncludeSet ? Math.Max(payerSpouse.SelfEmployedIncome, 0.0m) : 0;
                    w2 = Math.Max(payerSpouse.Wages, 0.0m) + seIncome;

                    // The share stays 1.0 when both pools are zero, which avoids dividing by zero;
                    // the tax is then zero anyway.
                    if (w1 != 0.0m || w2 != 0.0m)
                        primaryPayerPercentOfTax = w1 / (w1 + w2);
                }

                additionalMedicareTax = Math.Max(w1 + w2 - addt_threshhld, decimal.Zero) * addtnlMedicareBracket.TaxRate;
                pst.AdditionalMedicare = additionalMedicareTax * primaryPayerPercentOfTax;

                if (IncludeSpouse && payerSpouse != null)
                    ustp.SpousePayrollSeTaxes.AdditionalMedicare = additionalMedicareTax - pst.AdditionalMedicare;
            }

            return additionalMedicareTax;
        }

        protected decimal calculateAdditionalMedicare()
        {
            var f8959 = ustp.F8959;
            var fsData = Data.FilingStatusData[ustp.FilingStatus];

            f8959.Clear();

            if (!settings.IncludeMedicare)
            {
                return 0;
            }

            f8959.line1 = NotLessThanZero(payer.Wages);
            f8959.line2 = 0m;
            f8959.line3 = 0m;
            f8959.line4 = f8959.SumRangeDec(Form8959.L1, Form8959.L3);

            f8959.line5 = fsData.AdditionalMedicareBracket.IncomeThreshold;
            f8959.line6 = NotLessThanZero(f8959.line4 - f8959.line5);
            f8959.line7 = f8959.line6 * fsData.AdditionalMedicareBracket.TaxRate;

            f8959.line8 = NotLessThanZero(getSEincome(payer) * Data.SelfEmpNetMult);
            f8959.line9 = fsData.AdditionalMedicareBracket.IncomeThreshold;
            f8959.line10 = f8959.line4;
            f8959.line11 = NotLessThanZero(f8959.line9 - f8959.line10);
            f8959.line12 = NotLessThanZero(f8959.line8 - f8959.line11);
            f8959.line13 = f8959.line12 * fsData.AdditionalMedicareBracket.TaxRate;

            f8959.line18 = f8959.line7 + f8959.line13 + f8959.line17;

            f8959.line19 = 0m;
            f8959.line20 = f8959.line1;
            f8959.line21 = f8959.line20 * Data.MedicareWageRate;
            f8959.line22 = NotLessThanZero(f8959.line19 - f8959.line21);
            f8959.line23 = 0m;
            f8959.line24 = f8959.line22 + f8959.line23;

            // Used marks the form for display when either a tax or a withholding amount exists.
            // The return value covers only the tax.
            f8959.Used = f8959.line18 > 0m || f8959.line24 > 0m;

            return f8959.line18;
        }
        #endregion |Federal Additional Medicare Taxes|

        private Decimal getSEincome(ITaxPayer payer)
        {
            return payer.SelfEmployedIncome + payer.RoyaltiesEtcIncomeSEtaxable;
        }
        /// <summary>
        /// 
        /// WARNING FORM8960 FIELDS DO NOT REPRESENT THE ACTUAL IRS FORM 8960.  INSTEAD THEY REPRESENT THE FIELDS
        /// DESCRIPTION THAT ARE ANNOTED [A] THROUGH [Z] .  LINES ARE NOT NAMED WITH THEIR LETTER EQUIVALENTS, THE ARE SIMILAR THOUGH  
        /// </summary>
        protected decimal calculateMedicareFromNII()
        {
            Form8960 f8960 = ustp.F8960;
            FilingStatusData fsData = Data.FilingStatusData[ustp.FilingStatus];

            f8960.Clear();

            if (!settings.IncludeMedicare)
            {
                return 0;
            }
            f8960.line1 = ustp.F1040.line2b;
            f8960.line2 = ustp.F1040.line3b;
            f8960.line3 = payer.IraDistributions + payer.PensionDistributions;
            f8960.line4a = ustp.Sched1.line5;

            //royalties are negated because they should be subtracted
            f8960.line4b = -(payer.RoyaltiesEtcIncome - payer.RoyaltiesEtcIncomePassive);

            f8960.line4c = f8960.line4a + f8960.line4b;
            f8960.line5a = ustp.F1040.line6 + ustp.Sched1.line4;
            f8960.line5b = 0m;
            f8960.line5c = 0m;

            f8960.line5d = f8960.SumRangeDec(Form8960.L5a, Form8960.L5c);

            f8960.line6 = 0m; //taxable refund
            f8960.line7 = 0m; //adjusted AGI
            f8960.line8 = f8960.SumDec(Form8960.L1, Form8960.L2, Form8960.L3, Form8960.L4c, Form8960.L5d, Form8960.L6, Form8960.L7);  // total all investment income

            f8960.line9a = 0m;

            f8960.line9b = getStateInvTaxDeduction();

            // From 2018 on, the state tax share is capped at 5000 for separate filers and 10000
            // for others, the same caps Schedule A applies to state and local taxes.
            if (Year >= 2018)
            {
                var cap = settings.FilingStatus == FilingStatus.MarriedFilingSeparate ? 5000 : 10000;
                f8960.line9b = Math.Min(cap, f8960.line9b);
            }

            f8960.line9c = 0m;
            f8960.line9d = f8960.SumRangeDec(Form8960.L9a, Form8960.L9c);
            f8960.line10 = 0m;
            f8960.line11 = f8960.SumDec(Form8960.L9d, Form8960.L10);
            f8960.line12 = NotLessThanZero(f8960.line8 - f8960.line11);

            f8960.line13 = ustp.Agi;
            f8960.line14 = fsData.UnearnedIncomeMedicareContributionBracket.IncomeThreshold;
            f8960.line15 = NotLessThanZero(f8960.line13 - f8960.line14);

            if (settings.UseCalculatedNII)
            {
                f8960.line16 = Math.Min(f8960.line12, f8960.line15);
            }
            else
            {
                // A custom basis replaces the lesser-of rule entirely, so it is taxed even when
                // AGI is below the threshold.
                f8960.line16 = settings.CustomNiiBasis;

                if (AnnotationMode)
                {
                    ustp.Annotate(f8960[Form8960.L16], $"Custom NII tax basis enabled in tax settings.");
                }
            }

            f8960.line17 = f8960.line16 * fsData.UnearnedIncomeMedicareContributionBracket.TaxRate;

            f8960.line18a = 0m;
            f8960.line18b = 0m;
            f8960.line18c = 0m;

            f8960.line19a = 0m;
            f8960.line19b = 0m;
            f8960.line19c = 0m;

            f8960.line20= 0m;
            f8960.line21 = 0m;
            f8960.Used = f8960.line17 > decimal.Zero;

            return f8960.line17;
        }

        private decimal getStateInvTaxDeduction()
        {
            System.Diagnostics.Debug.Assert(Math.Abs(ustp.F1040.line11a - ustp.F1040.line11b) < 0.01M);

            try
            {
                //may not have a state tax related deduction
                return ustp.F8960.line8 * (MasterTaxPackage.StateTaxPackage.IncomeTax / ustp.F1040.line11b);
            }
            catch (DivideByZeroException de)
            {
                return 0m;
            }
            catch (NullReferenceException ne)
            {
                return 0m;
            }
        }
        /// <summary>
        /// Formula found throughout the 1040 instructions on how to calculate the itemized deduction
        /// </summary>
        /// <returns></returns>
        private decimal getItemizedPhaseoutRate()
        {
            if (ustp.ItemDedWs.line1 != decimal.Zero)
            {
                return ustp.ItemDedWs.line10 / ustp.ItemDedWs.line1;
            }
            else
            {
                return 1.0m;
            }
        }

        private decimal calculateSeTaxDeduction()
        {
            return (ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2m;
        }

        /// <summary>
        /// Schedule 2, additional taxes
        /// </summary>
        private void calcForm1040Sched2()
        {
            Sched2 sched2 = ustp.Sched2;

            //In most cases, this is the amount from Form 6251, line 11
            sched2.line1 = calcForm6251();
            sched2.line2 = decimal.Zero; //AMT foreign tax
            sched2.line3 = sched2.line1 + sched2.line2;

            sched2.line4 = ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes;

            sched2.line5 = decimal.Zero; //unreported soc sec and med
            sched2.line5a = false;
            sched2.line5b = false;

            sched2.line6 = decimal.Zero;

            sched2.line7a = 0; //household employmeny tax
            sched2.line7b = 0; //Repayment of first-time home buyer credit
            // Both calls clear and refill their forms. Their Used flags are then copied to check
            // boxes 8a and 8b.
            sched2.line8 = calculateAdditionalMedicare() + calculateMedicareFromNII();  

            sched2.line8a = ustp.F8959.Used;
            sched2.line8b = ustp.F8960.Used;
            sched2.line8c = false;
            sched2.line9 = "";
            sched2.line10 = sched2.line4 + sched2.line5 + sched2.line6 + sched2.line7a + sched2.line7b + sched2.line8;

            // Used is only ever set to true here. The schedule shows when AMT, either Medicare
            // tax, self-employment income or royalty income is non-zero.
            if (ustp.F6251.line11 != decimal.Zero ||
                ustp.F8959.line18 != decimal.Zero ||
                ustp.F8960.line17 != decimal.Zero ||
                Payer.SelfEmployedIncome != decimal.Zero ||
                payer.RoyaltiesEtcIncome != decimal.Zero)
            {
                sched2.Used = true;
            }
        }

        /// <summary>
        /// Schedule 3, additional credits and payments
        /// </summary>
        private void calcForm1040Sched3()
        {
            // Fills Schedule 3. The child care credit is the only nonrefundable credit computed;
            // the other credits are zero. Form2441Factory picks the rescue plan form or the
            // regular form at run time. Because the value is `dynamic`, member lookup is deferred,
            // so a missing member fails only when that line runs.
            Sched3 sched3 = ustp.Sched3;
            
            dynamic form2441 = Form2441Factory();

            sched3.line1 = decimal.Zero; //foreign tax

            if (settings.IncludeCcdc && ustp.EffectiveCccCount > 0)
            {
                sched3.line2 = calcForm2441();
            }
            else
            {
                sched3.line2 = 0m;
            }

            sched3.line3 = decimal.Zero;
            sched3.line4 = 0m;
            sched3.line5 = 0m;

            sched3.line6 = decimal.Zero;
            sched3.line6a = false;
            sched3.line6b= false;
            sched3.line6c = "";
            sched3.line7 = sched3.line1 + sched3.line2 + sched3.line3 + sched3.line4 + sched3.line5 + sched3.line6;

            if (IsPartOfRescuePlan)
                sched3.line8 =  form2441.line11a;
            else
                sched3.line8 = 0m;

            sched3.line9 = 0m;
            sched3.line10 = 0m;
            sched3.line11 = 0m;
            sched3.line12 = 0m;
            sched3.line13 = 0m;
            sched3.line13a = false;
            sched3.line13b = false;
            sched3.line13c = false;
            sched3.line13d = "";
            sched3.line14 = sched3.line8 + sched3.line9 + sched3.line10 + sched3.line11 + sched3.line12 + sched3.line13;

            if (form2441.line11 > 0 || ustp.F8917.line6 > 0m)
                sched3.Used = true;
        }

        /// <summary>
        /// Basic steps Form 1040 calculation are:
        ///  *copy totals from the payrol wages sections into form 1040
        ///  *calulate the standard or itemized deduction and copy it to form 1040 line 9
        ///  *calculate the taxable income, the tax and the credits
        /// </summary>
        private void calcForm1040()
        {

            // Drives the whole return in a fixed order: income to AGI, age and blindness boxes, an
            // optional state run, deductions, QBI, taxable income, the tax by one of three routes,
            // Schedules 2 and 3, credits, payments and the balance. Each step reads lines set by
            // earlier ones. Moving a step before one it reads from leaves that input at zero or at
            // an earlier value.
            Form1040 f1040 = ustp.F1040;
            SchedD schedD = ustp.SchedD;

            if (f1040.Used)
                f1040.Clear();

            f1040.Used = true;
            ustp.FilingStatus = settings.FilingStatus;

            calcForm1040UpToAGI();
            // Age is taken as of January 1 of the following year, and 65 or older checks box 1.
            // calcStandardDeduction counts the four box flags, so they must be set before it runs.
            if (payer.GetAgeAsOf(new DateTime(Year + 1, 1, 1)) >= 65)
                f1040.line39aBox1_hide = true;

            if (payer.Blind)
                f1040.line39aBox2_hide = true;

            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                var Spouse = payer.TaxSpouse;
                if (Spouse.GetAgeAsOf(new DateTime(Year + 1, 1, 1)) >= 65)
                    f1040.line39aBox3_hide = true;

                if (Spouse.Blind)
                    f1040.line39aBox4_hide = true;

            }

            f1040.lineSpouseDualStatus_hide = false;

            // With a state calculator and no state package yet, Schedule A and Form 2441 run first
            // in a silent pass with annotations off, so the state calculator can read preliminary
            // federal values. The finally block restores the annotation mode even if a step
            // throws. An existing state package is kept and the state calculator is not rerun.
            // Without a state calculator the state package is set to null, so Schedule A skips
            // state taxes and the state share in the investment income tax becomes zero through
            // the caught exception.
            if (mStateTaxCalculator != null)
            {
                if (MasterTaxPackage.StateTaxPackage == null)
                {
                    MasterTaxPackage.StateTaxPackage = mStateTaxCalculator.CreateTaxPackage();
                    bool annotateTemp = AnnotationMode;
                    try
                    {
                        AnnotationMode = false;
                        calcForm1040SchedA();
                        if (settings.IncludeCcdc && ustp.EffectiveCccCount > 0)
                            calcForm2441();
                    }
                    finally
                    {
                        AnnotationMode = annotateTemp;
                    }
                    mStateTaxCalculator.Calculate();
                }
            }
            else
                MasterTaxPackage.StateTaxPackage = null;

            // Schedule A is computed again here with annotations on, and its result is clamped at
            // zero.
            ustp.StandardDeduction = calcStandardDeduction();

            ustp.ItemizedDeduction = NotLessThanZero(calcForm1040SchedA());
            decimal lesserAmount = 0;

            // Example in Automatic mode: a standard deduction of 14,000 and an itemized total of
            // 12,000 give the standard deduction. A tie also goes to the standard deduction,
            // because shouldItemize requires the itemized total to be strictly larger.
            if (shouldItemize())
            {
                lesserAmount = ustp.ItemizedDeduction;
                ustp.Itemized = true;
            }
            else
            {
                lesserAmount = ustp.StandardDeduction;
                ustp.Itemized = false;
            }

            ustp.SchedA.line18 = ustp.Itemized && lesserAmount < ustp.StandardDeduction;

            f1040.line9 = ustp.DeductionsTotal = lesserAmount;

            f1040.line10 = (Year > 2017) ? calcQBID() :  calcPersonalExemption();

            f1040.line11a = f1040.line9 + f1040.line10;

            f1040.line11b = NotLessThanZero(f1040.line8b - f1040.line11a);

            Bracket incomeTaxBracket = null;

            calcForm8995AQbidWorksheet();
            calcForm8995_Sched_A();

            SchedDTaxWs sdtw = ustp.SchedDTaxWs;
            DivCgWs dcw = ustp.DivCgWs;

            // When Schedule D was computed, calcForm1040SchedD already chose the worksheet.
            // Otherwise the qualified dividend worksheet is used only when there are qualified
            // dividends, and null means the plain tax schedule.
            if (schedD.Used == false)
            {
                ustp.TaxWorksheet = (payer.QualifiedDividends > 0) ? dcw : null;
            }

            if (ustp.TaxWorksheet == sdtw)
            {
                f1040.line12a = calcSchedDTaxWorksheet(out incomeTaxBracket);
            }
            else if (ustp.TaxWorksheet == dcw)
            {
                f1040.line12a = calcForm1040QualDivCapGainTaxWorksheet(out incomeTaxBracket);
            }
            else
            {
                f1040.line12a = getTaxOwed(settings.FilingStatus, f1040.line11b, out incomeTaxBracket);
            }

            f1040.line12a = f1040.line12a;
            ustp.IncomeTaxBracket = incomeTaxBracket;
            calcForm1040Sched2();

            f1040.line15 = ustp.Sched2.line10; // Additional Taxes

            f1040.line12b = ustp.Sched2.line3 +  f1040.line12a;

            calcForm1040Sched3();

            if (shouldCalculateCtc())
            {
                f1040.line13a = calcCtc();
            }
            else
            {
                f1040.line13a = 0;
            }
          
            f1040.line13b = ustp.Sched3.SumRangeDec(Sched3.L1, Sched3.L6) + f1040.line13a;

            f1040.line14 = NotLessThanZero(f1040.line12b - f1040.line13b);

            f1040.line16 = ustp.Sched2.SumRangeDec(Sched2.L4, Sched2.L8) + f1040.line14;

            f1040.line17 = 0;
            f1040.line18 = 0;
            // EIC is computed before Form 8812 because calcForm8812 reads the EIC amount and the
            // EIC worksheets for earned income.
            f1040.line18a = settings.IncludeEic ? calcSchedEic() : decimal.Zero;

            ustp.NonTaxableEarnedIncome = payer.NonTaxableIncome;

            f1040.line18b = settings.IncludeCtc ? calcForm8812() : decimal.Zero;

            f1040.line18c = decimal.Zero;
            f1040.line18d = ustp.Sched3.line14;
            f1040.line18e = f1040.line18a + f1040.line18b + f1040.line18c+ f1040.line18d;

            f1040.line19 = f1040.SumRangeDec(Form1040.L17, Form1040.L18c) + ustp.Sched3.SumRangeDec(Sched3.L9, Sched3.L13);

            f1040.line20 = decimal.Zero;
            f1040.line21a = decimal.Zero;
            f1040.line22 = decimal.Zero;
            f1040.line23 = f1040.line16 - f1040.line19;
        }


        private void calcForm1040Sched1()
        {
            Form1040 f1040 = ustp.F1040;
            Sched1 sch1 = ustp.Sched1;

            if (sch1.Used)
                sch1.Clear();

            sch1.line1 = payer.TaxableRefunds;
            sch1.line2a = payer.CalculateTaxableSpousalSupportIncome(settings);
            sch1.line3 = payer.SelfEmployedIncome; //Net-profit-or-loss cal..
            sch1.line4 = payer.OtherGains; //from Form4797
            sch1.line5 = payer.RentalIncome + payer.RoyaltiesEtcIncome; // Rental Real Estate & Royalty Income 
            sch1.line6 = payer.FarmIncome;
            sch1.line7 = payer.UnemploymentCompensation;
            sch1.line8 = payer.OtherTaxableIncome - payer.OperatingLosses; //Other Income
            sch1.line9 = sch1.SumRangeDec(Sched1.L1, Sched1.L8, true);

            // Educator expenses are limited by AdjustEducatorExpensesCap according to year and
            // filing status.
            sch1.line10 = AdjustEducatorExpensesCap(payer.EducatorExpenses);
            sch1.line11 = payer.BusinessExpenses;
            sch1.line12 = payer.HealthSavingsAccountDeduction;
            sch1.line13 = payer.MovingExpenses;

            decimal seTaxDed = sch1.line14 = calculateSeTaxDeduction();
            sch1.line15 = payer.SelfEmployedSep;

            // The self-employed health insurance moved to AGI is the premiums times
            // SelfEmpHeaInsDed, capped at SE income less the SE tax deduction. Example: SE income
            // of 30,000, a deduction of 2,000 and a scaled premium of 10,000 give 10,000.
            // calcForm1040UpToAGI sends the leftover to Schedule A.
            ustp.HealthInsFromSeToAgi = Math.Min(NotLessThanZero(payer.SelfEmployedIncome - seTaxDed),
               payer.SelfEmployedHealthInsuranceDeduction * Data.SelfEmpHeaInsDed);

            sch1.line16 = ustp.HealthInsFromSeToAgi;

            sch1.line17 = payer.EarlyWithdrawalPenalty;
            sch1.line18a = payer.CalculateSupportPaid(settings);
            sch1.line19 = payer.IraDeduction + payer.MandatoryRetirementContributions;

        }

        private void calcForm8995AQbidWorksheet()
        {
            // Fills the Form 8995-A QBI worksheet for up to three businesses, with lines numbered
            // to mirror the form. w is AGI minus the deduction, the same taxable income before QBI
            // that calcQBID uses.
            var form8995 = ustp.F8995;
            var w = ustp.F1040.line8b - ustp.F1040.line9;
            form8995.Used = true;
            #region main section starts
            // FetchQbidWorksheet returns a blank worksheet for a column with no business, so when
            // the payer has fewer businesses, columns B and C hold that object's default values.
            form8995.line1Aa = FetchQbidWorksheet(1).BusinessName;
            form8995.line1Ab = FetchQbidWorksheet(1).IsServiceBusiness ? bool.TrueString : bool.FalseString;
            form8995.line1Ba = FetchQbidWorksheet(2).BusinessName;
            form8995.line1Bb = FetchQbidWorksheet(2).IsServiceBusiness ? bool.TrueString : bool.FalseString;
            form8995.line1Ca = FetchQbidWorksheet(3).BusinessName;
            form8995.line1Cb = FetchQbidWorksheet(3).IsServiceBusiness ? bool.TrueString : bool.FalseString;

            form8995.line2A = FetchQbidWorksheet(1).QualifiedBusinessIncome;
            form8995.line2B = FetchQbidWorksheet(2).QualifiedBusinessIncome;
            form8995.line2C = FetchQbidWorksheet(3).QualifiedBusinessIncome;

            form8995.line3A = form8995.line2A * 0.20m;
            form8995.line3B = form8995.line2B * 0.20m;
            form8995.line3C = form8995.line2C * 0.20m;

            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint ? w >= 364200 : w >= 182100)
            {
                form8995.line4A = FetchQbidWorksheet(1).AllocableWages;
                form8995.line4B = FetchQbidWorksheet(2).AllocableWages;
                form8995.line4C = FetchQbidWorksheet(3).AllocableWages;

                form8995.line5A = form8995.line4A * 0.50m;
                form8995.line5B = form8995.line4B * 0.50m;
                form8995.line5C = form8995.line4C * 0.50m;

                form8995.line6A = form8995.line4A * 0.25m;
                form8995.line6B = form8995.line4B * 0.25m;
                form8995.line6C = form8995.line4C * 0.25m;

                form8995.line7A = FetchQbidWorksheet(1).AllocableUnadjustedTaxBasisInProperty;
                form8995.line7B = FetchQbidWorksheet(2).AllocableUnadjustedTaxBasisInProperty;
                form8995.line7C = FetchQbidWorksheet(3).AllocableUnadjustedTaxBasisInProperty;

                form8995.line8A = form8995.line7A * 0.025m;
                form8995.line8B = form8995.line7B * 0.025m;
                form8995.line8C = form8995.line7C * 0.025m;

                form8995.line9A = form8995.line6A + form8995.line8A;
                form8995.line9B = form8995.line6B + form8995.line8B;
                form8995.line9C = form8995.line6C + form8995.line8C;

                form8995.line10A = Math.Max(form8995.line5A, form8995.line9A);
                form8995.line10B = Math.Max(form8995.line5B, form8995.line9B);
                form8995.line10C = Math.Max(form8995.line5C, form8995.line9C);

                form8995.line11A = Math.Min(form8995.line3A, form8995.line10A);
                form8995.line11B = Math.Min(form8995.line3B, form8995.line10B);
                form8995.line11C = Math.Min(form8995.line3C, form8995.line10C);
            }
            else
            {
                form8995.line13A = form8995.line3A;
                form8995.line13B = form8995.line3B;
                form8995.line13C = form8995.line3C;
            }

            form8995.line17A = form8995.line3A;
            form8995.line17B = form8995.line3B;
            form8995.line17C = form8995.line3C;

            form8995.line18A = form8995.line10A;
            form8995.line18B = form8995.line10B;
            form8995.line18C = form8995.line10C;

            form8995.line19A = form8995.line17A - form8995.line18A;
            form8995.line19B = form8995.line17B - form8995.line18B;
            form8995.line19C = form8995.line17C - form8995.line18C;

            form8995.line20A = w;
            form8995.line21A = (settings.FilingStatus == FilingStatus.MarriedFilingJoint) ? 364200 : 182100;
            form8995.line22A = form8995.line20A < form8995.line21A ? 0 : form8995.line20A - form8995.line21A;
            form8995.line23A = form8995.line20A < form8995.line21A ? 0 : (settings.FilingStatus == FilingStatus.MarriedFilingJoint ? 100000 : 50000);
            form8995.line24A = form8995.line20A < form8995.line21A ? 0 : (form8995.line22A / form8995.line23A);
            form8995.line25A = form8995.line20A < form8995.line21A ? 0 : form8995.line19A * form8995.line24A;
            form8995.line25B = form8995.line19B * form8995.line24A;
            form8995.line25C = form8995.line19C * form8995.line24A;

            form8995.line26A = form8995.line17A - form8995.line25A;
            form8995.line26B = form8995.line17B - form8995.line25B;
            form8995.line26C = form8995.line17C - form8995.line25C;

            form8995.line12A = form8995.line26A; //AS SENT FROM LINE 26 OF FORM 8995
            form8995.line12B = form8995.line26B; //AS SENT FROM LINE 26 OF FORM 8995
            form8995.line12C = form8995.line26C; //AS SENT FROM LINE 26 OF FORM 8995

            // Above the threshold, line 13 is the greater of line 11 and line 12; line 12 counts only
            // below line 3 (Part III is skipped when line 10 is not less than line 3).
            if (form8995.line20A >= form8995.line21A)
            {
                form8995.line13A = Math.Max(form8995.line11A, Math.Min(form8995.line3A, form8995.line12A));
                form8995.line13B = Math.Max(form8995.line11B, Math.Min(form8995.line3B, form8995.line12B));
                form8995.line13C = Math.Max(form8995.line11C, Math.Min(form8995.line3C, form8995.line12C));
            }

            form8995.line15A = form8995.line13A - form8995.line14A;
            form8995.line15B = form8995.line13B - form8995.line14B;
            form8995.line15C = form8995.line13C - form8995.line14C;


            form8995.line16 = form8995.line15A + form8995.line15B + form8995.line15C;

            form8995.line27 = form8995.line16;
            form8995.line28 = payer.QbidWorksheets.Sum(x => x.QbiREIT);

            form8995.line30 = form8995.line28 + form8995.line29;
            form8995.line31 = form8995.line30 * 0.20m;
            form8995.line32 = form8995.line27 + form8995.line31;
            form8995.line33 = w; //AS SENT FROM LINE 33 OF FORM 8995
            form8995.line34 = NotLessThanZero(ustp.F1040.line6);
            form8995.line35 = NotLessThanZero(form8995.line33 - form8995.line34);
            form8995.line36 = form8995.line35 * 0.20m;

            form8995.line37 = Math.Min(form8995.line32, form8995.line36);

            // Line 38 is the cooperative's section 199A(g) deduction, which the program does not take.
            form8995.line38 = 0;

            form8995.line39 = form8995.line37 + form8995.line38;

            form8995.line40 = Math.Min(0m, form8995.line28 + form8995.line29);
            #endregion main section ends

        }


        private void calcForm8995_Sched_A()
        {
            var form8995_SchedA = ustp.F8995_SchedA;
            var w = ustp.F1040.line8b - ustp.F1040.line9;

            form8995_SchedA.Used = true;

            #region processing starts
            form8995_SchedA.line1aA = FetchQbidWorksheet(1).BusinessName;
            form8995_SchedA.line1aB = FetchQbidWorksheet(2).BusinessName;
            form8995_SchedA.line1aC = FetchQbidWorksheet(3).BusinessName;

            form8995_SchedA.line2A = FetchQbidWorksheet(1).QualifiedBusinessIncome;
            form8995_SchedA.line2B = FetchQbidWorksheet(2).QualifiedBusinessIncome;
            form8995_SchedA.line2C = FetchQbidWorksheet(3).QualifiedBusinessIncome;

            form8995_SchedA.line3A = FetchQbidWorksheet(1).AllocableWages;
            form8995_SchedA.line3B = FetchQbidWorksheet(2).AllocableWages;
            form8995_SchedA.line3C = FetchQbidWorksheet(3).AllocableWages;

            form8995_SchedA.line4A = FetchQbidWorksheet(1).AllocableUnadjustedTaxBasisInProperty;
            form8995_SchedA.line4B = FetchQbidWorksheet(2).AllocableUnadjustedTaxBasisInProperty;
            form8995_SchedA.line4C = FetchQbidWorksheet(3).AllocableUnadjustedTaxBasisInProperty;

            form8995_SchedA.line5 = w;
            form8995_SchedA.line6 = (settings.FilingStatus == FilingStatus.MarriedFilingJoint) ? 364200 : 182100;
            form8995_SchedA.line7 = form8995_SchedA.line5 < form8995_SchedA.line6 ? 0 : form8995_SchedA.line5 - form8995_SchedA.line6;
            form8995_SchedA.line8 = form8995_SchedA.line5 < form8995_SchedA.line6 ? 0 : (settings.FilingStatus == FilingStatus.MarriedFilingJoint ? 100000 : 50000);
            // When w is at or above the threshold, line 9 is a fraction, not a percent. Line 10
            // subtracts it, as a percent, from 100.
            form8995_SchedA.line9 = form8995_SchedA.line5 < form8995_SchedA.line6 ? 0 : form8995_SchedA.line7 / form8995_SchedA.line8;
            form8995_SchedA.line10 = 100 - form8995_SchedA.line9 * 100;

            form8995_SchedA.line11A = form8995_SchedA.line2A * (form8995_SchedA.line10 / 100);
            form8995_SchedA.line11B = form8995_SchedA.line2B * (form8995_SchedA.line10 / 100);
            form8995_SchedA.line11C = form8995_SchedA.line2C * (form8995_SchedA.line10 / 100);

            form8995_SchedA.line12A = (form8995_SchedA.line10 / 100) * form8995_SchedA.line3A;
            form8995_SchedA.line12B = (form8995_SchedA.line10 / 100) * form8995_SchedA.line3B;
            form8995_SchedA.line12C = (form8995_SchedA.line10 / 100) * form8995_SchedA.line3C;


            form8995_SchedA.line13A = (form8995_SchedA.line10 / 100) * form8995_SchedA.line4A;
            form8995_SchedA.line13B = (form8995_SchedA.line10 / 100) * form8995_SchedA.line4B;
            form8995_SchedA.line13C = (form8995_SchedA.line10 / 100) * form8995_SchedA.line4C;

            #endregion |Processing |

        }

        private QualifiedBusinessIncomeDeduction FetchQbidWorksheet(int worksheetIndex)
        {
            // The index is one-based: 1 fetches the first worksheet. With two worksheets, index 3
            // returns a new QualifiedBusinessIncomeDeduction instead of throwing.
            return payer.QbidWorksheets.Count >= worksheetIndex ? payer.QbidWorksheets[worksheetIndex - 1] : new QualifiedBusinessIncomeDeduction();
        }

        private decimal AdjustUnemploymentIncomeFor2020()
        {
            // Excludes up to 10200 of unemployment compensation when
            // ModifiedAGIUnemploymentExclusion is below 150000; for example, 12,000 gives 10,200
            // and 8,000 gives 8,000. Otherwise the result is zero.
            decimal result = 0;
            if (ModifiedAGIUnemploymentExclusion < 150000)
            {
                result = (payer.UnemploymentCompensation > 10200) ? 10200 : payer.UnemploymentCompensation;
            }

            return result;
        }

        private decimal AdjustEducatorExpensesCap(decimal educatorExpenses)
        {
            // Before 2017 the caps are 250 for single filers and 500 for joint filers; from 2017
            // on they come from tax data. The result is the lesser of the expenses and the cap for
            // the filing status. For example, 300 of expenses for a single filer before 2017 gives
            // 250.
            decimal result = 0, edExCap = 0;
            result = ((Year < 2017) ? 250 : Data.EducatorExpenseMax);
            edExCap = ((Year < 2017) ? 500 : Data.EducatorExpenseMaxMFJ);

            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                result = educatorExpenses < edExCap ? educatorExpenses : edExCap;
            }
            else
            {
                result = educatorExpenses < result ? educatorExpenses : result;
            }
            return result;
        }

        private decimal calcQBID()
        {
            foreach (var quali in payer.QbidWorksheets)
            {
                quali.TaxableIncome = ustp.F1040.line8b - ustp.F1040.line9;
                quali.NetCapitalGain = NotLessThanZero(ustp.F1040.line6);
            }
            // The deduction is the payer's QBI deduction, capped at 20% of AGI minus the
            // deduction, with that base floored at zero. Example: AGI of 80,000, a deduction of
            // 14,000 and a payer amount of 5,000 give min(13,200, 5,000) = 5,000.
            return Math.Min(Math.Max(0m, ustp.F1040.line8b - ustp.F1040.line9) * .2m, payer.QualifiedBusinessIncomeDeduction);
        }

        private bool shouldCalculateCtc()
        {
            // Requires the credit to be enabled and either a CTC child or another dependent. Other
            // dependents are counted as dependents minus CTC children.
            return settings.IncludeCtc && (
                ustp.EffectiveCtcCount > 0 || (ustp.EffectiveDependentCount - ustp.EffectiveCtcCount) > 0);
        }
    
        private decimal CaculateHealthCareIndividualResponsibilityTax()
        {
            return payer.HeathCareIndividualResponsibilityTax;
        }
        private bool shouldItemize()
        {
            // Automatic mode itemizes only when the itemized total is strictly larger, so a tie
            // goes to the standard deduction. The Itemized method forces itemizing even when the
            // total is smaller. Every other method uses the standard deduction.
            bool result = false;

            // if the deduction method is automatic
            // AND the itemized deduction is larger than the standard deduction
            // OR the user elected to use the itemized deduction

            if (
                ((settings.EffectiveDeductionMethod == DeductionMethod.Automatic) &&
                    (ustp.ItemizedDeduction > ustp.StandardDeduction))
                || settings.EffectiveDeductionMethod == DeductionMethod.Itemized
                )
            {
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        private decimal calcForm1040UpToAGI()
        {
            Form1040 f1040 = ustp.F1040;
            Sched1 sched1 = ustp.Sched1;
            SchedD schedD = ustp.SchedD;

            ustp.FilingStatus = settings.FilingStatus;
            f1040.lineSingle_hide = ShowEITCSatusWithFilingStatus();

            // The child and other-dependent counts are stored in the _hide fields.
            // calcPersonalExemption later reads the dependent count from here.
            f1040.lineNumChildren_hide = ustp.EffectiveCtcCount;
            f1040.lineNumDependent_hide = ustp.EffectiveDependentCount - ustp.EffectiveCtcCount;

            if (AnnotationMode && payer.HealthInsurancePreTaxWageDed > 0)
            {
                ustp.Annotate(f1040.Lines[Form1040.L1],
                    $"Wages reduced by health insurance deduction in the amount of $ {payer.HealthInsurancePreTaxWageDed}");
            }

            f1040.line1 = Payer.TaxableWages;
            f1040.line2a = payer.TaxExemptInterest;
            f1040.line2b = payer.TaxableInterest;
            f1040.line3b = payer.NonqualifiedDividends + payer.QualifiedDividends;
            f1040.line3a = payer.QualifiedDividends;

            if (payer.hasGain)
            {
                f1040.line6 = calcForm1040SchedD();
            }
            else
            {
                if (ustp.SchedD.Used)
                {
                    ustp.SchedD.Clear();
                }

                f1040.line6 = decimal.Zero;
            }

            f1040.line4a = decimal.Zero;
            f1040.line4b = payer.IraDistributions;
            f1040.line4c = decimal.Zero;
            f1040.line4d = payer.PensionDistributions;
            f1040.line5a = payer.SocialSecurityBenefits;

            calcForm1040Sched1();

            ustp.HealthInsFromSeToSchedA = payer.SelfEmployedHealthInsuranceDeduction - ustp.HealthInsFromSeToAgi;

            f1040.line5b = calculateFicaWorksheet();

            f1040.line7a = sched1.line9;

            // line 7 total -- sum of 1-6 on schedule 1 

            f1040.line7b = f1040.SumDec(Form1040.L1, Form1040.L2b, Form1040.L3b, Form1040.L6)
                + sched1.SumRangeDec(Sched1.L1, Sched1.L8)
                + f1040.SumDec(Form1040.L4b, Form1040.L4d, Form1040.L5b);

            //line 8a

            sched1.line20 = calculateStudentInterestWorksheet();

            // deduction disallowed for 2018 and from 2021 on
            sched1.line21 = (Year == 2018 || Year >= 2021) ? decimal.Zero : calculateForm8917();

            // 8a is total of adjustments to Agi
            sched1.line22 = sched1.SumRangeDec(Sched1.L10, Sched1.L21) + payer.OtherAdjustmentsToIncome;

            sched1.Used = IsForm1040Sched1Visible(settings, payer) || sched1.line22 > 0;

            f1040.line8a = sched1.line22;

            f1040.line8b = f1040.line7b - f1040.line8a;

            // Line 8b is AGI
            f1040.line8b = f1040.line7b - f1040.line8a;
            return f1040.line8b;
        }

        private String ShowEITCSatusWithFilingStatus()
        {
            // For separate filers, the short status "MFS" gets a bracketed YES or NO appended,
            // taken from SeparatedButQualifiedForFedEITCStatus. Other statuses are returned as
            // they are.
            var result = west.util.StringEnumerator<FilingStatus>.ToShortString(settings.FilingStatus);
            if (result.Equals("MFS"))
            {
                return west.util.StringEnumerator<FilingStatus>.AppendStringValue(result, " [ " + (settings.SeparatedButQualifiedForFedEITCStatus ? "YES" : "NO") + " ]");
            }
            else
            {
                return result;
            }
        }

        /// <summary>
        /// Form 8917, tuition and fees deduction
        /// </summary>
        private decimal calculateForm8917()
        {
            // Tuition and fees deduction on Form 8917. A filer counts as joint when either IsMfjIn
            // or IsMfjOut is set. The income cap is 160000 for joint filers and 80000 otherwise.
            Form1040 f1040 = ustp.F1040;
            Sched1 sched1 = ustp.Sched1;

            Form8917 f8917 = ustp.F8917;

            bool isMfj = settings.IsMfjIn || settings.IsMfjOut;

            decimal studLoanPhaseoutStart = isMfj ? 160000 : 80000,
                    studLoanAmount = isMfj ? Data.StuLoanIntDedMFJ : @Data.StuLoanIntDedSingle;
                
            if (f8917.Used)
                f8917.Clear();

            f8917.Used = true;

            f8917.line2 = payer.TuitionAndFees;
            f8917.line3 = f1040.line7b;
            f8917.line4 = sched1.SumRangeDec(Sched1.L10, Sched1.L20) + f1040.line8a + payer.OtherAdjustmentsToIncome;
            f8917.line5 = f8917.line3 - f8917.line4;

            //the course of action if agi is 160,001 or 80,001 or higher
            if (f8917.line5 > studLoanPhaseoutStart)
            {
                return 0.0m;
            }

            // The limit is 2000 when modified AGI exceeds the student loan amount from tax data,
            // and 4000 otherwise. For example, tuition of 5000 yields 2000 or 4000, and tuition of
            // 1500 yields 1500.
            decimal amount = f8917.line5 > studLoanAmount ? 2000 : 4000;
            return f8917.line6 = Math.Min(f8917.line2, amount);

        }
        /// <summary>
        /// Student loan interest deduction worksheet
        /// </summary>
        protected decimal calculateStudentInterestWorksheet()
        {
            // Student loan interest deduction. The worksheet is cleared first, so an early return
            // leaves it empty and unused.
            FedStudentLoanDeductionWs slw = ustp.FedStudentLoanDeductionWs;
            slw.Clear();

            if (payer.StudentLoanInterest <= 0M || settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
            {
                return 0m;
            }

            bool isMfj = settings.FilingStatus == FilingStatus.MarriedFilingJoint;
            slw.Used= true;

            slw.line1 = Math.Min(2500M, NotLessThanZero(payer.StudentLoanInterest));
            slw.line2 = ustp.F1040.line7b;
            slw.line3 = ustp.Sched1.SumRangeDec(Sched1.L10, Sched1.L19, true) + payer.OtherAdjustmentsToIncome;

            slw.line4 = slw.line2 - slw.line3;
            slw.line5 = isMfj ? Data.StuLoanIntDedMFJ : Data.StuLoanIntDedSingle;

            if (slw.line4 > slw.line5)
            {
                // Example for a single filer: being 6000 over the threshold gives 6000 / 15000 =
                // 0.4, so 1000 of 2500 is lost and the deduction is 1500. The fraction is rounded
                // to three places and capped at 1.0, so 15000 or more over the threshold gives
                // zero.
                slw.line6 = slw.line4 - slw.line5;

                slw.line7 = slw.line6 / (isMfj ? 30000m : 15000m);
                slw.line7 = Math.Min(1.0m, Math.Round(slw.line7, 3));

                slw.line8 = slw.line1 * slw.line7;
            }
            else
            {
                slw.line6 = slw.line7 = slw.line8 = 0m;
            }

            return slw.line9 = slw.line1 - slw.line8;
        }

        protected int calculateNumberOfExemptions()
        {
            // Counts exemptions by one of three methods and records each kind on the package. User
            // takes the user's total as given, not the sum of its parts. AutomaticForDependents
            // keeps the user's special, personal and spouse counts and uses the effective
            // dependent count. Any other method counts the payer, the spouse for joint filers, the
            // dependents and the user's special exemptions; for example, joint filers with two
            // dependents and no special exemptions get 4.
            int exemptions = 0;

            if (settings.ExemptionCountMethod == ExemptionCountMethod.User)
            {
                ustp.DependentExemptions = settings.UserExemptions.Dependent;
                ustp.SpecialExemptions = settings.UserExemptions.Special;
                ustp.PersonalExemptions = settings.UserExemptions.Personal;
                ustp.SpouseExemptions = settings.UserExemptions.Spouse;
                exemptions = settings.UserExemptions.Total;
            }
            else if (settings.ExemptionCountMethod == ExemptionCountMethod.AutomaticForDependents)
            {
                exemptions += ustp.SpecialExemptions = settings.UserExemptions.Special;
                exemptions += ustp.PersonalExemptions = settings.UserExemptions.Personal;
                exemptions += ustp.SpouseExemptions = settings.UserExemptions.Spouse;
                exemptions += ustp.DependentExemptions = ustp.EffectiveDependentCount;
            }
            else
            {   // ExemptionCountMethod.Qualifier
                ++exemptions;
                ustp.PersonalExemptions = 1;

                if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
                {
                    ustp.SpouseExemptions = 1;
                    ++exemptions;
                }

                exemptions += ustp.DependentExemptions = ustp.EffectiveDependentCount;
                exemptions += ustp.SpecialExemptions = settings.UserExemptions.Special;
            }

            return exemptions;
        }

        /// <summary>
        /// Gets the amount of taxes owned on a given amount based the filing status provided and returns the applicable
        /// tax bracket 
        /// </summary>
        /// <param name="filingStatus"></param>
        /// <param name="amount"></param>
        /// <param name="bracket"></param>
        /// <returns></returns>
        private decimal getTaxOwed(FilingStatus filingStatus, decimal amount, out Bracket bracket)
        {
            // Looks up the rate schedule for the filing status; the schedule's getTax also reports
            // the bracket reached.
            return Data.FilingStatusData[filingStatus].IncomeTaxSchedule.getTax(amount, out bracket);
        }

        /// <summary>
        /// Schedule A, itemized deductions
        /// </summary>
        protected virtual decimal calcForm1040SchedA()
        {
            Form1040 f1040 = ustp.F1040;
            SchedA schedA = ustp.SchedA;

            if (schedA.Used)
                schedA.Clear();

            schedA.Used = true;
            FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];

            schedA.line1 = payer.HealthInsuranceWageDed + ustp.HealthInsFromSeToSchedA + payer.MedicalExpenses
                + payer.ExtraordinaryHealthExpenses + payer.UninsuredChildrenHealthExpenses;
            schedA.line2 = ustp.Agi;

            // For married filers with a spouse present, the older of payer and spouse decides the
            // age test.
            short age = payer.PrimaryPayer.GetAgeAsOf(LastDayOfTaxYear);

            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint || settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
            {
                if (payer.TaxSpouse != null)
                    age = Math.Max(age, payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear));
            }

            decimal medicalDeductionCode = (age >= 65) && Year <= 2018 ? 0.075m : Data.MedicalDeductionCap;

            schedA.line3 = NotLessThanZero(schedA.line2 * medicalDeductionCode);
            schedA.line4 = NotLessThanZero(schedA.line1 - schedA.line3);

            decimal stateIncomeTaxRefund = 0;

            if (StateTaxPackage != null && settings.ItemizeStateTaxes)
            {
                // figure out state taxes paid

                string payerId = ((ObjId)Payer).Id;

                // if you are married you have to add up each taxpayers deduction paid in their name only as opposed to
                // payer.TaxLiability which paid with Joint MFJ will taxes paid are still split and not separate
                if (settings.FilingStatus != FilingStatus.MarriedFilingJoint && StateTaxPackage.PayerLiability.ContainsKey(payerId))
                {
                    // Non-joint filers take the liability recorded under their own Id when one
                    // exists. Joint filers, and payers without an entry, take the whole state
                    // liability. The Id comes from casting Payer to ObjId, which throws if the
                    // payer is not one.
                    stateIncomeTaxRefund = StateTaxPackage.PayerLiability[payerId];
                }
                else
                {
                    stateIncomeTaxRefund = StateTaxPackage.TaxLiability;
                }

                decimal stateSalesTaxPayment = stateIncomeTaxRefund;

                // The sales-tax option overrides the income-tax figure picked above. Optimize
                // takes the larger of that figure and the sales tax paid. Both the IncomeTax case
                // and the default keep the figure chosen just before.
                switch (settings.StateSalesTaxDeductionOption)
                {
                    case StateSalesTaxDeductionOption.Automatic:
                        // Example for Automatic: an income tax figure of 4,000 and sales tax of
                        // 5,200 give 5,200.
                        if (stateSalesTaxPayment < payer.CaStateSalesTaxPaid)
                            stateIncomeTaxRefund = payer.CaStateSalesTaxPaid;
                        else
                            stateIncomeTaxRefund = stateSalesTaxPayment;
                        break; //line 5f
                    case StateSalesTaxDeductionOption.Sales:
                        stateIncomeTaxRefund = payer.CaStateSalesTaxPaid;
                        break;
                    case StateSalesTaxDeductionOption.Income:
                        stateIncomeTaxRefund = stateSalesTaxPayment;
                        break;
                    default:
                        stateIncomeTaxRefund = stateSalesTaxPayment;
                        break;
                }
            }

            schedA.line5a = stateIncomeTaxRefund;
            schedA.line5b = payer.PropertyTax;
            schedA.line5c = decimal.Zero; // no support atm for property tax that is assessed for vehicles
            schedA.line5d = schedA.line5a + schedA.line5b + schedA.line5c;

            if (Year > 2017)
            {
                decimal amount = settings.FilingStatus == FilingStatus.MarriedFilingSeparate ? 5000 : 10000;
                schedA.line5e = Math.Min(amount, schedA.line5d);
            }

            schedA.line6 = decimal.Zero; // no support for other taxes
            schedA.line7 = schedA.line5e + schedA.line6;


            schedA.line8a = payer.DeductibleInterestExpense;
            schedA.line8b = decimal.Zero;
            schedA.line8c = decimal.Zero;
            schedA.line8d = decimal.Zero;
            schedA.line8e = schedA.line8a + schedA.line8b + schedA.line8c + schedA.line8d;

            schedA.line9 = decimal.Zero;
            schedA.line10 = schedA.line8e + schedA.line9; // Total interest paid

            // GetCharitableGiving limits charitable giving to a share of AGI.
            schedA.line11 = GetCharitableGiving(schedA);

            schedA.line12 = decimal.Zero;
            schedA.line13 = decimal.Zero;

            schedA.line14 = schedA.line11 + schedA.line12 + schedA.line13;

            // line 15: Net qualified disaster losses

            schedA.line15 = decimal.Zero;

            schedA.line16 = decimal.Zero;

            decimal totalItemizedDeduction = 0;

            if (f1040.line8b > fsData.ItemDedThresh)
            {
                totalItemizedDeduction = calcItemizedDeductionWorksheet();
            }
            else
            {
                ustp.ItemDedWs.Used = false;
                totalItemizedDeduction = schedA.SumDec(SchedA.L4, SchedA.L7, SchedA.L10, SchedA.L14, SchedA.L15, SchedA.L16);
            }

            schedA.line17 = schedA.SumDec(SchedA.L4, SchedA.L7, SchedA.L10, SchedA.L14, SchedA.L15, SchedA.L16);

            return totalItemizedDeduction;
        }

        protected virtual decimal GetCharitableGiving(SchedA schedA)
        {
            // The limit is 60% of AGI after 2017 and 50% before; for example, AGI of 50,000 and
            // gifts of 40,000 give 30,000.
            decimal percentOfAgi = Year > 2017 ? 0.6m : 0.5m;
            return Math.Min(payer.CharitableContributions, ustp.Agi * percentOfAgi);
        }

        /// <summary>
        /// Social security benefits worksheet
        /// </summary>
        private decimal calculateFicaWorksheet()
        {
            Form1040 f1040 = ustp.F1040;
            SSBeneWs ssWs = ustp.SSBeneWs;
            Sched1 sched1 = ustp.Sched1;

            if (ssWs.Used)
                ssWs.Clear();

            ssWs.Used = true;
            ssWs.line1 = f1040.line5a;

            if (ssWs.line1 <= 0m)
            {
                return 0m;
            }

            ssWs.line2 = ssWs.line1 / 2m;
            ssWs.line3 = f1040.SumDec(Form1040.L1, Form1040.L2b, Form1040.L3b, Form1040.L6, Form1040.L4b, Form1040.L4d)
                + sched1.SumRangeDec(Sched1.L1, Sched1.L8);
            ssWs.line4 = f1040.line2a;
            ssWs.line5 = ssWs.line2 + ssWs.line3 + ssWs.line4;
            ssWs.line6 = sched1.SumRangeDec(Sched1.L10, Sched1.L19) + payer.OtherAdjustmentsToIncome;

            if (ssWs.line6 < ssWs.line5)
            {
                ssWs.line7 = ssWs.line5 - ssWs.line6;
                FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];

                if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse)
                {
                    ssWs.line16 = ssWs.line7 * .85m;
                }
                else
                {
                    ssWs.line8 = fsData.FicaWkshtLine8;

                    if (ssWs.line8 > ssWs.line7)
                    {
                        return 0m;
                    }

                    ssWs.line9 = ssWs.line7 - ssWs.line8;
                    ssWs.line10 = fsData.FicaWkshtLine10;
                    ssWs.line11 = Math.Max(ssWs.line9 - ssWs.line10, 0m);
                    ssWs.line12 = Math.Min(ssWs.line10, ssWs.line9);
                    ssWs.line13 = ssWs.line12 / 2m;
                    ssWs.line14 = Math.Min(ssWs.line2, ssWs.line13);
                    ssWs.line15 = ssWs.line11 * .85m;
                    ssWs.line16 = ssWs.line14 + ssWs.line15;
                }

                ssWs.line17 = ssWs.line1 * .85m;
                ssWs.line18 = Math.Min(ssWs.line16, ssWs.line17);
            }

            return ssWs.line18;
        }

        /// <summary>
        /// itemized deduction worksheet
        /// </summary>
        protected virtual decimal calcItemizedDeductionWorksheet()
        {
            // Itemized deduction limit. Used is set only for 2017 and earlier, but the reduction
            // is computed in any year this is called.
            var fsData = Data.FilingStatusData[settings.FilingStatus];
            ItemDedWs itemW = ustp.ItemDedWs;
            SchedA schedA = ustp.SchedA;
            Form1040 f1040 = ustp.F1040;

            if (itemW.Used)
                itemW.Clear();

            if (Year <= 2017)
            {
                itemW.Used = true;
            }

            decimal total = 0;
            total = itemW.line1 = schedA.SumDec(SchedA.L4, SchedA.L7, SchedA.L10, SchedA.L14, SchedA.L15, SchedA.L16);
            itemW.line2 = schedA.SumDec(SchedA.L4, SchedA.L9, SchedA.L15);

            if (itemW.line2 < itemW.line1)
            {
                itemW.line3 = itemW.line1 - itemW.line2;
                itemW.line4 = itemW.line3 * .8m;
                itemW.line5 = f1040.line8b;
                itemW.line6 = fsData.ItemDedThresh;
                if (itemW.line6 < itemW.line5)
                {
                    itemW.line7 = itemW.line5 - itemW.line6;
                    itemW.line8 = itemW.line7 * .03m; //3% of the amount by which AGI exceeds amt on line 6
                    itemW.line9 = Math.Min(itemW.line4, itemW.line8);
                    total = itemW.line10 = itemW.line1 - itemW.line9;
                }
            }

            return total;
        }

        /// <summary>
        /// Calculates the capital gain or loss using form Schedule D
        /// </summary>
        /// 
        private decimal calcForm1040SchedD()
        {
            // Schedule D. Returns the net gain when the long-term result and the net are both
            // positive; otherwise it returns the net, limited by the capital loss cap. It also
            // picks the tax worksheet calcForm1040 will use.
            FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];

            SchedD schedD = ustp.SchedD;
            Form1040 f1040 = ustp.F1040;

            schedD.Clear();
            schedD.Used = true;

            schedD.line1a = payer.ShortTermCapitalGain;
            schedD.line5 = payer.ShortTermK1Gain;
            // Carryovers are entered as negatives so the range sums net them out.
            schedD.line6 = -payer.ShortTermLossCarryOver;

            schedD.line7 = schedD.SumRangeDec(SchedD.L1a, SchedD.L6);
            schedD.line8a = payer.LongTermCapitalGain;
            schedD.line12 = payer.LongTermK1Gain;
            schedD.line13 = payer.LongTermCapitalDistributions;
            schedD.line14 = -payer.LongTermLossCarryOver;
            schedD.line15 = schedD.SumRangeDec(SchedD.L8a, SchedD.L14);
            schedD.line16 = schedD.SumDec(SchedD.L7, SchedD.L15);

            if (schedD.line16 > 0)
            {
                schedD.line17 = schedD.line15 > 0 && schedD.line16 > 0;

                if (schedD.line17)
                {
                    schedD.line18 = decimal.Zero;
                    schedD.line19 = payer.UnrecapturedSec1250Gain;
                    schedD.line20 = schedD.line19 == 0 && schedD.line18 == 0;
                    schedD.line21 = Math.Max(schedD.line16, -fsData.CapitalLossCap);
                    schedD.line22 = f1040.line3a > 0;
                    ustp.TaxWorksheet = schedD.line20 ? ustp.DivCgWs : ustp.SchedDTaxWs;
                    return schedD.line16;
                }
            }

            schedD.line21 = Math.Max(schedD.line16, -fsData.CapitalLossCap);
            schedD.line22 = f1040.line3a > 0;
            ustp.TaxWorksheet = schedD.line22 ? ustp.DivCgWs : null;
            return schedD.line21;
        }

        /// <summary>
        /// Calculate capital gain tax - this worksheet forumale is soured from the Schedule D instructions as there is
        /// no specific worksheet.
        /// </summary>
        /// <returns></returns>
        private decimal calcSchedDTaxWorksheet(out Bracket bracket)
        {
            // Schedule D tax worksheet. Splits taxable income into ordinary income and gains taxed
            // at 0%, 15%, 20%, 25% and 28%, then returns the lesser of that total and regular tax
            // on all taxable income.
            Bracket b1 = null, b2 = null;

            FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];

            SchedD schedD = ustp.SchedD;
            SchedDTaxWs ws = ustp.SchedDTaxWs;

            ws.Clear();
            ws.Used = true;

            ws.line1 = ustp.TaxableIncome;
            ws.line2 = ustp.F1040.line3a;
            ws.line3 = 0m;
            ws.line4 = 0m;
            ws.line5 = NotLessThanZero(ws.line4 - ws.line3);
            ws.line6 = NotLessThanZero(ws.line2 - ws.line5);
            ws.line7 = Math.Min(schedD.line15, schedD.line16);
            ws.line8 = Math.Min(ws.line3,ws.line4);
            ws.line9 = Math.Max(0, ws.line7 - ws.line8);
            ws.line10 = ws.line6 + ws.line9;
            ws.line11 = schedD.line18 + schedD.line19;
            ws.line12 = Math.Min(ws.line9, ws.line11);
            ws.line13 = ws.line10 - ws.line12;
            ws.line14 = NotLessThanZero(ws.line1 - ws.line13);
            // getBracket(0.15m) returns the 0% rate limit for the filing status, not a 15% amount.
            ws.line15 = getBracket(0.15m);
            ws.line16 = Math.Min(ws.line1, ws.line15);
            ws.line17 = Math.Min(ws.line14, ws.line16);
            ws.line18 = NotLessThanZero(ws.line1 - ws.line10);
            ws.line19 = Math.Min(ws.line1, fsData.IncomeTaxSchedule.getBracket(0.32m).IncomeThreshold);
            ws.line20 = Math.Min(ws.line14, ws.line19);
            ws.line21 = Math.Max(ws.line18, ws.line20);
            ws.line22 = NotLessThanZero(ws.line16 - ws.line17);

            // If taxable income fits inside the 0% band, the higher tiers are not filled and the
            // preferential tax is zero.
            if (ws.line1 != ws.line16)
            {
                ws.line23 = Math.Min(ws.line1, ws.line13);
                ws.line24 = NotLessThanZero(ws.line22);
                ws.line25 = NotLessThanZero(ws.line23 - ws.line24);
                ws.line26 = getBracket(.35m);
                ws.line27 = Math.Min(ws.line1, ws.line26);
                ws.line28 = ws.line21 + ws.line22;
                ws.line29 = NotLessThanZero(ws.line27 - ws.line28);
                ws.line30 = Math.Min(ws.line25, ws.line29);
                ws.line31 = ws.line30 * .15m;
                ws.line32 = ws.line24 + ws.line30;

                if (ws.line1 != ws.line32)
                {
                    ws.line33 = NotLessThanZero(ws.line23 - ws.line32);
                    ws.line34 = ws.line33 * .20m;
                    if(schedD.line19 != 0)
                    {
                        ws.line35 = Math.Min(ws.line9,schedD.line19);
                        ws.line36 = ws.line10 + ws.line21;
                        ws.line37 = ws.line1;
                        ws.line38 = NotLessThanZero(ws.line36 - ws.line37);
                        ws.line39 = NotLessThanZero(ws.line35 - ws.line38);
                        ws.line40 = ws.line39 * .25m;
                    }
                    if (schedD.line18 != 0)
                    {
                        ws.line41 = ws.SumDec(SchedDTaxWs.L21, SchedDTaxWs.L22, SchedDTaxWs.L30, SchedDTaxWs.L33, SchedDTaxWs.L39);
                        ws.line42 = NotLessThanZero(ws.line1 - ws.line41);
                        ws.line43 = ws.line42 * .28m;
                    }
                }
            }
      
            ws.line44 = getTaxOwed(ustp.FilingStatus, ws.line21, out b1);
            ws.line45 = ws.SumDec(SchedDTaxWs.L31, SchedDTaxWs.L34, SchedDTaxWs.L40, SchedDTaxWs.L43, SchedDTaxWs.L44);
            ws.line46 = getTaxOwed(ustp.FilingStatus, ws.line1, out b2);

            // On a tie, the worksheet result is kept along with the bracket of its ordinary
            // portion; otherwise regular tax and its bracket are used.
            if (ws.line45 <= ws.line46)
            {
                bracket = b1;
                ws.line47 = ws.line45;
            }
            else
            {
                bracket = b2;
                ws.line47 = ws.line46;
            }

            return ws.line47;

        }

        private decimal calcForm1040QualDivCapGainTaxWorksheet(out Bracket bracket)
        {
            FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];

            DivCgWs ws = ustp.DivCgWs;
            Form1040 f1040 = ustp.F1040;
            SchedD schedD = ustp.SchedD;

            ws.Clear();
            ws.Used = true;

            ws.line1 = f1040.line11b;
            ws.line2 = f1040.line3a;
            ws.line3 = schedD.Used ? NotLessThanZero(Math.Min(schedD.line15, schedD.line16)) : f1040.line6;
            ws.line4 = ws.line2 + ws.line3;
            ws.line5 = 0;
            ws.line6 = NotLessThanZero(ws.line4 - ws.line5);
            ws.line7 = NotLessThanZero(ws.line1 - ws.line6);
            ws.line8 = getBracket(0.15m);
            ws.line9 = Math.Min(ws.line8, ws.line1);
            ws.line10 = Math.Min(ws.line7, ws.line9);
            ws.line11 = ws.line9 - ws.line10;
            ws.line12 = Math.Min(ws.line1, ws.line6);
            ws.line13 = ws.line11;
            ws.line14 = ws.line12 - ws.line13;
            ws.line15 = getBracket(0.35m);
            ws.line16 = Math.Min(ws.line1, ws.line15);
            ws.line17 = ws.SumDec(DivCgWs.L7, DivCgWs.L11);
            ws.line18 = NotLessThanZero(ws.line16 - ws.line17);
            ws.line19 = Math.Min(ws.line14, ws.line18);
            ws.line20 = ws.line19 * .15m;
            ws.line21 = ws.line11 + ws.line19;
            ws.line22 = ws.line12 - ws.line21;
            ws.line23 = ws.line22 * .20m;

            Bracket bracket1 = null, bracket2 = null;

            // the lesser of the two tax amounts is taken
            ws.line24 = getTaxOwed(settings.FilingStatus, ws.line7, out bracket1);
            // The bracket follows the chosen amount; a tie keeps the worksheet result and its
            // ordinary-income bracket.
            ws.line25 = ws.SumDec(DivCgWs.L20, DivCgWs.L23, DivCgWs.L24);
            ws.line26 = getTaxOwed(settings.FilingStatus, ws.line1, out bracket2);
            bracket = ws.line26 < ws.line25 ? bracket2 : bracket1;


            return ws.line27 = Math.Min(ws.line25, ws.line26);
        }

        private decimal calcStandardDeduction()
        {
            // Adds one amount per checked age or blindness box, using the married amount for any
            // married filing status. For example, joint filers who are both 65 or older add two
            // married amounts.
            decimal deduction = Data.FilingStatusData[settings.FilingStatus].StandardDeduction;
            int numBoxesChecked = 0;

            numBoxesChecked = ustp.F1040.line39aBox1_hide ? numBoxesChecked + 1 : numBoxesChecked;
            numBoxesChecked = ustp.F1040.line39aBox2_hide ? numBoxesChecked + 1 : numBoxesChecked;
            numBoxesChecked = ustp.F1040.line39aBox3_hide ? numBoxesChecked + 1 : numBoxesChecked;
            numBoxesChecked = ustp.F1040.line39aBox4_hide ? numBoxesChecked + 1 : numBoxesChecked;

            if (numBoxesChecked > 0)
            {
                if (settings.IsFilingAsMarried)
                {
                    deduction += (Data.ElderlyBlindStdExemptionMarried * numBoxesChecked);
                }
                else
                {
                    deduction += (Data.ElderlyBlindStdExemptionUnmarried * numBoxesChecked);
                }
            }

            return deduction;
        }

        private decimal calcPersonalExemption()
        {
            // Personal exemption with phase-out. Below the phase-out start it is the exemption
            // count times PersonalExemption, and calculateNumberOfExemptions also records the
            // counts on the package.
            var fsData = Data.FilingStatusData[settings.FilingStatus];

            ExemptionPhaseoutWs epWs = ustp.ExemptionPhaseoutWs;

            epWs.Clear();

            // If taxpayer is below exemption phase out, no calculaton necesary
            epWs.line1 = ustp.Agi > fsData.ExemptionPhaseout;

            if (epWs.line1 == false)
            {
                return calculateNumberOfExemptions() * Data.PersonalExemption;
            }

            epWs.line2 = Data.PersonalExemption * ustp.F1040.lineNumDependent_hide;
            epWs.line3 = ustp.Agi;
            epWs.line4 = fsData.ExemptionPhaseout;
            epWs.line5 = epWs.line3 - epWs.line4;

            // More than 61250 over the start for separate filers, or more than 122500 for others,
            // removes the exemption entirely.
            if (ustp.FilingStatus == FilingStatus.MarriedFilingSeparate && epWs.line5 > 61250m)
            {
                return 0;
            }
            else if (epWs.line5 > 122500m)
            {
                return 0;
            }

            decimal divisor = ustp.FilingStatus == FilingStatus.MarriedFilingSeparate ? 1250m : 2500m;

            // Each started step of 2500, or 1250 for separate filers, cuts 2%. For example, 10,001
            // over the start gives ceil(4.0004) = 5 steps, a 10% reduction.
            epWs.line6 = Math.Ceiling(epWs.line5 / divisor);
            epWs.line7 = epWs.line6 * .02m;
            epWs.line8 = epWs.line2 * epWs.line7;
            epWs.line9 = epWs.line2 - epWs.line8;

            return epWs.line9;
        }

        /// <summary>
        /// Publication 972 child tax credit worksheet
        /// </summary>
        /// 
        private decimal calcPub972()
        {
            var fsData = Data.FilingStatusData[settings.FilingStatus];

            Pub972 pub972 = ustp.Pub972;
            Form1040 f1040 = ustp.F1040;

            pub972.Clear();

            pub972.Used = true;
            pub972.line1 = ustp.EffectiveCtcCount * Data.CtcCredit;
            pub972.line2 = f1040.line8b;
            pub972.line3 = 0;
            pub972.line4 = pub972.line2 + pub972.line3;
            pub972.line5 = fsData.CtcPhaseout;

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
                pub972.line9 = f1040.line12b;
                pub972.line10 = ustp.Sched3.SumRangeDec(Sched3.L1, Sched3.L4);
                pub972.line11 = pub972.line10;
                pub972.line12 = pub972.line9 - pub972.line11;
                pub972.line13 = Math.Min(pub972.line12, pub972.line8);
            }

            return pub972.line13;
        }

        private bool EitherTaxPayerIsAge(int age)
        {
            // Only joint filers bring the spouse's age into the test.
            return payer.PrimaryPayer.GetAgeAsOf(LastDayOfTaxYear) >= age
                || (IncludeSpouse && payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear) >= age);
        }


        /// <summary>
        /// Calculates the Alternative minimun tax using the auxiliary forms to calculate the tax on
        /// form 6251 line 7.
        /// </summary>
        private decimal calcForm6251()
        {
            FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
            Form1040 f1040 = ustp.F1040;
            Form6251 form6251 = ustp.F6251;
            SchedA schedA = ustp.SchedA;
            Sched1 sched1 = ustp.Sched1;
            Sched2 sched2 = ustp.Sched2;

            if (form6251.Used)
                form6251.Clear();

            form6251.Used = true;

            if (ustp.Itemized)
            {
                form6251.line2a = schedA.line7;
            }
            else
            {
                form6251.line2a = f1040.line9;
            }

            form6251.line1 = calcForm6251Line1();


            // The taxable refund is subtracted, so it enters as a negative.
            form6251.line2b = -sched1.line1;
            form6251.line2c = payer.AmtInvestmentInterestExpense;
            form6251.line2d = decimal.Zero;
            form6251.line2e = payer.OperatingLosses;
            form6251.line2f = decimal.Zero;
            form6251.line2g = payer.AmtPrivateActivityBondInterest;
            form6251.line2h = decimal.Zero;
            form6251.line2i = payer.AmtExcerciseOfIso;
            form6251.line2j = payer.AmtEstatesAndTrusts;
            form6251.line2k = decimal.Zero;
            form6251.line2l = payer.AmtPost1986Depreciation;
            form6251.line2m = payer.AmtPassiveActivities;
            form6251.line2n = decimal.Zero;
            form6251.line2o = decimal.Zero;
            form6251.line2p = decimal.Zero;
            form6251.line2q = decimal.Zero;
            form6251.line2r = payer.AmtResearchAndExperimentalCosts;
            form6251.line2s = decimal.Zero;
            form6251.line2t = decimal.Zero;
            form6251.line3 = payer.AmtOtherAdjustments;

            //line 2f AMT net operating loss deduction 
            decimal section199atIndividual = form6251.SumRangeDec(Form6251.L1, Form6251.L3) + payer.DomesticProductionDed;
            form6251.line2f = -Math.Min(0.9m * section199atIndividual, payer.AmtNetOperatingLossDeduction);

            form6251.line4 = form6251.SumRangeDec(Form6251.L1, Form6251.L3);

            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && form6251.line4 > fsData.AmtCeiling)
                form6251.line4 += Math.Min(fsData.AmtExemption, (form6251.line4 - fsData.AmtCeiling) * .25m);

            // line 5 exemption is always a constant though filingstatus has a role in phase out limitations
            form6251.line5 = form6251.line4 > fsData.AmtPhaseoutStart ? calculateAmtExemptionWorkSheet() : fsData.AmtExemption;

            // line 6 subtract line 5
            form6251.line6 = NotLessThanZero(form6251.line4 - form6251.line5);

            // Part III Starts

            if (form6251.line6 <= 0)
            {
                // With no AMT income left after the exemption, all tax lines are zero.
                form6251.line9 = form6251.line11 = form6251.line7 = 0;
                return form6251.line7;
            }

            ///Form instructions indicate that if any of these conditions apply, one could use a special worksheet in the instructions
            ///to save some time on the calcuation.  Ultimately i don't think there is a difference in just calling calcForm6251PartIII.
            if (f1040.line3a > 0 || (ustp.SchedD.line15 > 0 && ustp.SchedD.line16 > 0))
            {
                form6251.line7 = calcForm6251PartIII();
            }
            else
            {
                form6251.line7 = calcAmtTax(form6251.line6);
            }

            form6251.line8 = payer.AmtForeignTaxCredit;
            form6251.line9 = form6251.line7 - form6251.line8;
            form6251.line10 = f1040.line12a + sched2.line2;
            decimal results = 0m;
            return form6251.line11 = results = NotLessThanZero(form6251.line9 - form6251.line10);
        }

        private decimal calcForm6251Line1()
        {
            Form1040 f1040 = ustp.F1040;
            // Taxable income when positive; otherwise AGI minus the deduction and QBI, which may
            // be negative. For example, AGI of 10,000 and 14,000 of deductions give −4,000.
            return (f1040.line11b > 0) ? f1040.line11b : f1040.line8b - (f1040.line9 + f1040.line10);
        }

        private decimal calcAmtTax(decimal p)
        {
            var f = fsData;

            // 26% up to AmtLine30Cap; above it, 28% less AmtLine30Reduction, both for the current
            // filing status.
            return p > f.AmtLine30Cap
                ? p * 0.28m - f.AmtLine30Reduction : p * .26m;
        }



        /// <summary>
        /// Form6251 Amt Exemption worksheet.  If income is over a certain amount, this exemption amount is reduced by a portion
        /// of amount over the exemption limit
        /// </summary>
        protected decimal calculateAmtExemptionWorkSheet()
        {
            AMTexemptionWS mWS = ustp.AMTexemptionWS;
            mWS.Clear();

            // Above the ceiling the exemption is zero, and the method returns before Used is set.
            if (ustp.F6251.line4 > fsData.AmtCeiling)
                return 0m;

            mWS.Used = true;
            mWS.line1 = fsData.AmtExemption;
            mWS.line2 = ustp.F6251.line4;
            mWS.line3 = fsData.AmtPhaseoutStart;
            mWS.line4 = NotLessThanZero(mWS.line2 - mWS.line3);
            // Example: an exemption of 80,000 and AMT income 40,000 over the phase-out start give
            // 80,000 − 10,000 = 70,000.
            mWS.line5 = mWS.line4 * .25m;
            return mWS.line6 = NotLessThanZero(mWS.line1 - mWS.line5);
        }

        /// <summary>
        /// 6251 Part III of alternative minimum tax calculation
        /// </summary>
        protected virtual decimal calcForm6251PartIII()
        {
            Form6251 f6251 = ustp.F6251;
            DivCgWs divcgWs = ustp.DivCgWs;
            SchedD schedD = ustp.SchedD;
            SchedDTaxWs schedDWs = ustp.SchedDTaxWs;

            f6251.line12 = f6251.line6;

            if (ustp.TaxWorksheet == divcgWs)
                f6251.line13 = divcgWs.line6;
            else if (ustp.TaxWorksheet == schedDWs)
                f6251.line13 = schedDWs.line13;
            else
                f6251.line13 = 0;

            f6251.line14 = schedD.line19; // unrecpatured section 1250 gain

            f6251.line15 = ustp.TaxWorksheet == schedDWs
                ? Math.Min(f6251.line13 + f6251.line14, schedDWs.line10)
                : f6251.line13;

            f6251.line16 = Math.Min(f6251.line12, f6251.line15);

            f6251.line17 = f6251.line12 - f6251.line16;
            f6251.line18 = calcAmtTax(f6251.line17);

            f6251.line19 = getBracket(0.15m);

            if (ustp.TaxWorksheet == divcgWs)
                f6251.line20 = divcgWs.line7;
            else
                f6251.line20 = ustp.TaxWorksheet == schedDWs ?
                     schedDWs.line14 : NotLessThanZero(ustp.F1040.line11b);

            f6251.line21 = NotLessThanZero(f6251.line19 - f6251.line20);
            f6251.line22 = Math.Min(f6251.line12, f6251.line13);
            f6251.line23 = Math.Min(f6251.line21, f6251.line22);
            f6251.line24 = f6251.line22 - f6251.line23;

            f6251.line25 = getBracket(.35m);
            f6251.line26 = f6251.line21;
            if (ustp.TaxWorksheet == divcgWs)
                f6251.line27 = divcgWs.line7;
            else
            {
                f6251.line27 = ustp.TaxWorksheet == schedDWs ?
                    schedDWs.line19 : NotLessThanZero(ustp.F1040.line11b);
            }


            f6251.line28 = f6251.line26 + f6251.line27;
            f6251.line29 = NotLessThanZero(f6251.line25 - f6251.line28);
            f6251.line30 = Math.Min(f6251.line24, f6251.line29);
            f6251.line31 = f6251.line30 * .15m;
            f6251.line32 = f6251.line23 + f6251.line30;

            if (f6251.line32 != f6251.line12)
            {
                f6251.line33 = f6251.line22 - f6251.line32;
                f6251.line34 = f6251.line33 * .20m;

                if(f6251.line14 != 0)
                {
                    f6251.line35 = f6251.line17 + f6251.line32 + f6251.line33;
                    f6251.line36 = f6251.line12 - f6251.line35;
                    f6251.line37 = f6251.line36 * .25m;
                }
            }

            f6251.line38 = f6251.line18 + f6251.line31 + f6251.line34 + f6251.line37;


            f6251.line39 = calcAmtTax(f6251.line12);
            return f6251.line40 = Math.Min(f6251.line38, f6251.line39);
        }

        private decimal getBracket(decimal p)
        {
            // The decimal keys are lookup tags: 0.15m returns the 0% rate limit and 0.35m the 15%
            // rate limit. Surviving spouses use the joint amounts. The dictionary is rebuilt on
            // every call, and a key or status not listed throws KeyNotFoundException. For 2017 and
            // earlier the upper bound of the schedule's bracket range is used instead.
            Dictionary<FilingStatus, Dictionary<decimal, decimal>> collect = new Dictionary<FilingStatus, Dictionary<decimal, decimal>>
            {
                { FilingStatus.MarriedFilingJoint, new Dictionary<decimal,decimal>() {{0.15m, Data.MFJMax0RateCapitalGains},{0.35m,Data.MFJMax15RateCapitalGains}} },
                { FilingStatus.Single, new Dictionary<decimal,decimal>() {{0.15m, Data.SingleMax0RateCapitalGains},{0.35m,Data.SingleMax15RateCapitalGains}} },
                { FilingStatus.MarriedFilingSeparate, new Dictionary<decimal,decimal>() {{0.15m, Data.MFSMax0RateCapitalGains},{0.35m,Data.MFSMax15RateCapitalGains}} },
                { FilingStatus.HeadOfHousehold, new Dictionary<decimal,decimal>() {{0.15m, Data.HOHMax0RateCapitalGains},{0.35m,Data.HOHMax15RateCapitalGains}} },
                { FilingStatus.SurvivingSpouse, new Dictionary<decimal,decimal>() {{0.15m, Data.MFJMax0RateCapitalGains},{0.35m,Data.MFJMax15RateCapitalGains}} }
            };

            TaxRateSchedule schedule = Data.FilingStatusData[settings.FilingStatus].IncomeTaxSchedule;

            if (Year <= 2017)
                return schedule.getBracketIncomeRange(p)[1];
            else
                return collect[settings.FilingStatus][p];
        }

        /// <summary>
        /// Form 2441 child care credit. Separate filers who lived with their spouse get nothing,
        /// and the form is cleared. It is called once in the silent pass before the state run and
        /// again from Schedule 3.
        /// </summary>
        private decimal calcForm2441()
        {
            FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
            dynamic form2441 = Form2441Factory();
            Form1040 f1040 = ustp.F1040;

            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse)
            {
                form2441.Clear();
                return 0m;
            }

            form2441.Used = true;
            long numCcdcChildren = ustp.EffectiveCccCount;
            form2441.line2 = (int)numCcdcChildren;

            if (AnnotationMode && Global.QaDebugMode)
            {
                string explain = string.Empty;
                if (ustp.OverridingCccCount)
                {
                    explain = $"Using user count for CCC of {numCcdcChildren} qualifying dependents";
                }
                else
                {
                    StringBuilder sbQualified = new StringBuilder("Children qualifying for CCC: ");

                    if (ustp.QualifiedCcdcChildIds.Count > 0)
                    {
                        int i = 0;
                        foreach (var childId in ustp.QualifiedCcdcChildIds)
                        {
                            var child = payer.Dependents[childId];

                            if (i > 0)
                                sbQualified.Append(", ");
                            sbQualified.Append(child.Name);

                            i++;
                        }
                    }
                    else
                    {
                        sbQualified.Append("None");
                    }

                    explain = sbQualified.ToString();
                }

                ustp.Annotate(form2441.Lines[Form2441.L2], explain);
            }


            decimal wsA = CalcQualifiedChildCareExpenses(ustp, payer, LastDayOfTaxYear);
            
            // The expense limit is CccBase[0] for one child and CccBase[1] for two or more.
            if (numCcdcChildren <= 0)
            {
                form2441.line3 = 0m;
            }
            else if (numCcdcChildren == 1)
            {
                form2441.line3 = Math.Min(wsA, Data.CccBase[0]);
            }
            else
            {
                form2441.line3 = Math.Min(wsA, Data.CccBase[1]);
            }

            form2441.line4 = NotLessThanZero(payer.PrimaryPayer.EarnedIncome);

            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                form2441.line5 = NotLessThanZero(payer.TaxSpouse.EarnedIncome);
            }
            else
            {
                form2441.line5 = form2441.line4;
            }

            form2441.line6 = Math.Min(Math.Min(form2441.line3, form2441.line4), form2441.line5);
            form2441.line7 = ustp.Agi;

            form2441.line8 = Data.Cdcc.getRate(form2441.line7);
            form2441.line9 = form2441.line6 * form2441.line8;

            // line 10, credit limit worksheet
            decimal creditLimit = f1040.line12b - ustp.Sched3.line1;
            form2441.line10 = creditLimit;

            if (creditLimit <= 0m)
            {
                if (AnnotationMode)
                {
                    ustp.Annotate(form2441.Lines[Form2441.L10], "Credit disqualified by Line 10, Credit Limit Worksheet");
                }

                form2441.line11 = 0m;
            }
            else
            { 
                form2441.line11 = Math.Min(form2441.line9, form2441.line10);
            }

            return form2441.line11;
        }

        /// <summary>
        /// Calculate child tax credit
        /// </summary>
        protected virtual decimal calcCtc()
        {
            FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
            CtcWs ctcWs = ustp.CtcWs;

            Form1040 f1040 = ustp.F1040;
            ctcWs.Clear();
            ctcWs.Used = true;

            ctcWs.line1 = ustp.EffectiveCtcCount * Data.CtcCredit; // per child
            ctcWs.line2 = (ustp.EffectiveDependentCount - ustp.EffectiveCtcCount) * 500;
            
            ctcWs.line3 = ctcWs.line1 + ctcWs.line2;
            ctcWs.line4 = f1040.line8b;
            ctcWs.line5 = fsData.CtcPhaseout;

            if (ctcWs.line4 > ctcWs.line5)
            {
                ctcWs.line6 = west.util.Math.RoundUp(ctcWs.line4 - ctcWs.line5, 1000);
                ctcWs.line7 = ctcWs.line6 * .05m;
            }

            ctcWs.line8 = NotLessThanZero(ctcWs.line3 - ctcWs.line7);
            ctcWs.line9 = f1040.line12b;
            ctcWs.line10 = ustp.Sched3.SumRangeDec(Sched3.L1, Sched3.L4);

            if (Math.Round(ctcWs.line9) == Math.Round(ctcWs.line10))
            {
                return 0;
            }

            ctcWs.line11 = ctcWs.line9 - ctcWs.line10;
            return ctcWs.line12 = Math.Min(ctcWs.line8, ctcWs.line11);
        }

        /// <summary>
        /// Calculate 8812 Additional child credit.  Note that the form actually prints the value appearing on line 5, not 7.
        /// CTC (Credit for children and other dependents)
        /// </summary>
        protected virtual decimal calcForm8812()
        {
            var fsData = Data.FilingStatusData[settings.FilingStatus];

            Form8812 frm = ustp.F8812;
            CtcWs ctcW = ustp.CtcWs;

            Form1040 f1040 = ustp.F1040;
            Pub972 pubw = ustp.Pub972;
            Sched2 s2;
            Sched3 s3;
            s2 = ustp.Sched2;
            s3 = ustp.Sched3;
            if (pubw.Used)
                frm.line1 = pubw.line8;
            else
                frm.line1 = ctcW.line8;
            frm.Used = true;

            #region Form8812
   
            frm.line2 = ustp.CTC;
            frm.line3 = frm.line1 - frm.line2;

            if (frm.line3 <= 0)
            {
                frm.line3 = 0;
                return 0;
            }

            // There is no refundable amount without children counted for the child tax credit.
            frm.line4 = ustp.EffectiveCtcCount * Data.RefundableCTC;

            if (frm.line4 <= 0)
            {
                return 0;
            }

            frm.line5 = Math.Min(frm.line3, frm.line4);
            decimal nontaxCombatPay = payer.NonTaxableCombatPay;
            if (pubw.Used)
            {
                frm.line6a = calcPub972TaxableEarnedIncomeWs();
            }
            else if (ustp.EIC > 0)
            {
                EicWsB wsb = ustp.EicWsB;
                EicQualWs wsq = ustp.EicQualWs;
                decimal n = 0;
                if (wsb.Used)
                    n = wsb.line4b;
                else
                    n = wsq.line5_1_9;

                if (!settings.IncludeNonTaxableCombatPayForEic)
                {
                    n += nontaxCombatPay;
                }
                frm.line6a = n;
            }
            else if (payer.SelfEmployedIncome > 0)
            {
                frm.line6a = calcPub972TaxableEarnedIncomeWs();
            }
            else
            {
                decimal n = 0;
                n = Payer.TaxableWages;

                if (!settings.IncludeNonTaxableCombatPayForEic)
                {
                    n += nontaxCombatPay;
                }

                frm.line6a = n;
            }

            frm.line6b = nontaxCombatPay;
            decimal minEarned = Data.CtcRefundThreshhold;

            if (frm.line6a > minEarned)
            {
                frm.line7 = frm.line6a - minEarned;
                frm.line8 = frm.line7 * 0.15m;
            }
            else
            {
                frm.line7 = frm.line8 = 0;
            }

            if (ustp.EffectiveCtcCount < 3)
            {
                if (frm.line8 == 0)
                {
                    return frm.line15 = 0;
                }

                return frm.line15 = settings.IncludeRefundableCtc ? Math.Min(frm.line8, frm.line5) : 0;
            }

            if (frm.line8 >= frm.line5)
                return frm.line15 = settings.IncludeRefundableCtc ? frm.line5 : 0;

            frm.line9 = (ustp.PayrollSeTaxes.Fica + ustp.SpousePayrollSeTaxes.Fica);

            frm.line10 = ustp.Sched1.line14 + s2.line5;

            frm.line11 = frm.line9 + frm.line10;
            frm.line12 = f1040.line18a + s3.line11;
            frm.line13 = NotLessThanZero(frm.line11 - frm.line12);
            frm.line14 = Math.Max(frm.line8, frm.line13);
            // For three or more children, the refundable credit is 0 unless IncludeRefundableCtc
            // is set.
            frm.line15 = settings.IncludeRefundableCtc ? Math.Min(frm.line5, frm.line14) : 0;

            #endregion Form8812
            return frm.line15;
        }


        private dynamic FormCtcWsFactory()
        {
            // The cast to object gives both branches of the conditional a common type. Callers get
            // a dynamic value, and member access is resolved at run time.
            return IsPartOfRescuePlan ? ustp.CtcWs_RescuePlan : (object) ustp.CtcWs;
        }

        private dynamic Form8812Factory()
        {
            return IsPartOfRescuePlan ? ustp.F8812_RescuePlan : (object) ustp.F8812;
        }

        private dynamic Form2441Factory()
        {
            return IsPartOfRescuePlan ? ustp.F2441_RescuePlan : (object) ustp.F2441;
        }

        protected virtual decimal calcPub972TaxableEarnedIncomeWs()
        {
            // Earned income for Pub 972 is wages plus nontaxable combat pay plus SE income, less
            // half of SE tax when that sum is positive. For example, 30,000 + 10,000 with SE tax
            // of 1,400 gives 39,300. A zero or negative sum gives zero.
            decimal line5;

            Form1040 f1040 = ustp.F1040;
            Sched1 sched1 = ustp.Sched1;

            line5 = 0;
            decimal line1 = f1040.line1;
            decimal line2 = payer.NonTaxableCombatPay;
            decimal line3 = payer.SelfEmployedIncome;
            decimal sum = line1 + line2 + line3;

            if (sum > 0)
            {
                decimal line12 = ustp.SelfEmploymentTax / 2m;
                line5 = sum - line12;
            }
            else
            {
                line5 = 0;
            }

            return line5;
        }

        protected EarnedIncomeCreditFormula getEicFormula(int numberOfKids)
        {
            // Finds the largest child count in the formula table. An exact match is returned as
            // is. More children than any key get the largest formula; for example, keys 0 to 3 and
            // 5 children give the 3-child formula. Any other count gets a default formula.
            int qualifyingEicKidsWithMaxBracket = 0;

            foreach (int maxEICKeyValues in Data.EicFormulas.Keys)
            {
                if (maxEICKeyValues > qualifyingEicKidsWithMaxBracket)
                    qualifyingEicKidsWithMaxBracket = maxEICKeyValues;
            }

            if (Data.EicFormulas.ContainsKey(numberOfKids))
                return Data.EicFormulas[numberOfKids];
            else if (numberOfKids > qualifyingEicKidsWithMaxBracket)
                return Data.EicFormulas[qualifyingEicKidsWithMaxBracket];
            else
                return new EarnedIncomeCreditFormula();
        }
        protected virtual decimal calcSchedEic()
        {
            decimal results;
            // EIC qualification worksheet. Sets a check flag for each question and stops with zero
            // at the first one that fails.
            EicQualWs wsq = ustp.EicQualWs;
            Form1040 f1040 = ustp.F1040;

            if (wsq.Used)
                wsq.Clear();

            wsq.Used = true;
            decimal maxIncome = getEicFormula(ustp.EffectiveEicCount).getEarnedIncomeCap(settings.FilingStatus);

            // AGI at or above the earned income cap ends the check.
            if (ustp.Agi >= maxIncome)
            {
                wsq.line1_1 = false;
                results = 0;
                return results;
            }
            else
            {
                wsq.line1_1 = true;
                wsq.line1_2 = true;

                if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && !settings.SeparatedButQualifiedForFedEITCStatus)
                {
                    wsq.line1_3 = true;
                    results = 0;
                    return results;
                }

                wsq.line1_3 = wsq.line1_4 = wsq.line1_5 = false;

            }
            // Investment income is taxable and exempt interest, dividends and any positive capital
            // gain. Above EicInvestCap there is no credit.
            wsq.line2_1 = f1040.line2b + f1040.line2a + f1040.line3b + NotLessThanZero(f1040.line6);
            if (wsq.line2_2 = wsq.line2_1 > Data.EicInvestCap)
            {
                results = 0;
                return results;
            }
            else
            {
                wsq.line2_3 = false;
                wsq.line2_4 = false;

                if (ustp.EffectiveEicCount == 0)
                {
                    wsq.line3_1 = false;

                    if (f1040.line8b < maxIncome)
                    {
                        wsq.line4_1 = true;
                    }
                    else
                    {
                        wsq.line4_1 = false;
                        results = 0m;
                        return results;
                    }

                    // Without qualifying children, the payer, or for joint filers either spouse,
                    // must be at least 25 and under 65 on the last day of the year.
                    int taxpayerAge = payer.GetAgeAsOf(LastDayOfTaxYear);
                    wsq.line4_2 = 25 <= taxpayerAge && taxpayerAge < 65;

                    if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
                    {
                        int spouseAge = payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear);
                        wsq.line4_2 = wsq.line4_2 || (25 <= spouseAge && spouseAge < 65);
                    }

                    if (!wsq.line4_2)
                    {
                        results = 0m;
                        return results;
                    }
                    wsq.line4_3 = true;
                    wsq.line4_4 = settings.FilingStatus == FilingStatus.MarriedFilingJoint;
                    wsq.line4_5 = wsq.line4_6 = false;
                }
                else
                {
                    wsq.line3_1 = true;
                    wsq.line3_2 = false;
                }
            }

            wsq.line5_1 = false;

            // TaxPayer wages for that year
            wsq.line5_1_9 =  f1040.line1;

            //Combat Pay
            if (settings.IncludeNonTaxableCombatPayForEic)
                wsq.line5_1_9 += payer.NonTaxableCombatPay;

            // Earned income is wages, plus combat pay when that setting is on. Self-employment
            // income sends the calculation to Worksheet B, which also reads this value; otherwise
            // Worksheet A is used when earned income is below the cap.
            if (payer.SelfEmployedIncome > 0)
            {
                // EIC Worksheet B should be used if payer has self employment
                wsq.line5_2 = true;
                return results = calcEicWorksheetB();
            }
            else  // without self employment income, don't use worksheet B
            {
                if (wsq.line5_1_9 < maxIncome)
                {
                    wsq.line5_3 = true;
                    // Worksheet A
                    results = calcEicWorksheetA();
                }
                else
                {
                    wsq.line5_3 = false;
                    results = 0;
                    return results;
                }

                wsq.line6_1 = false;
            }

            return results;
        }

        protected virtual decimal calcEicWorksheetA()
        {
            // EIC Worksheet A. Takes the credit on earned income and, once AGI reaches the
            // phase-out start, the lower of that and the credit at AGI. For example, 3,000 on
            // earned income and 2,500 at AGI give 2,500.
            EicWsA wsa = ustp.EicWsA;
            Form1040 f1040 = ustp.F1040;

            if (wsa.Used)
                wsa.Clear();

            wsa.Used = true;
            decimal results;
            results = 0;
            EarnedIncomeCreditFormula eicFormula = getEicFormula(ustp.EffectiveEicCount);

            wsa.line1 = ustp.EicQualWs.line5_1_9;
            wsa.line2 = eicFormula.GetCredit(wsa.line1, settings.FilingStatus);
            if (wsa.line2 <= 0)
                return results;

            wsa.line3 = f1040.line8b;

            // When AGI equals earned income the second lookup would give the same value, so it is
            // skipped.
            if (wsa.line1 == wsa.line3)
                return results = wsa.line6 = wsa.line2;

            if (wsa.line3 < eicFormula.StartPhaseOut(settings.FilingStatus))
            {
                wsa.line6 = wsa.line2;
            }
            else
            {
                wsa.line5 = eicFormula.GetCredit(wsa.line3, settings.FilingStatus);
                wsa.line6 = Math.Min(wsa.line5, wsa.line2);
            }

            return results = wsa.line6;
        }

        protected virtual decimal calcEicWorksheetB()
        {
            EicWsB wsb = ustp.EicWsB;
            Form1040 f1040 = ustp.F1040;

            if (wsb.Used)
                wsb.Clear();

            wsb.Used = true;
            decimal results;
            results = 0;
            EarnedIncomeCreditFormula eicFormula = getEicFormula(ustp.EffectiveEicCount);

            wsb.line1a = payer.SelfEmployedIncome;
            wsb.line1b = 0;
            wsb.line1c = wsb.line1a + wsb.line1b;
            wsb.line1d = ustp.Sched1.line14;
            wsb.line1e = wsb.line1c - wsb.line1d;
            wsb.line2a = 0;
            wsb.line2b = 0;
            wsb.line2c = wsb.line2b + wsb.line2a;

            wsb.line4a = ustp.EicQualWs.line5_1_9;
            wsb.line4b = wsb.line1e + wsb.line2c + wsb.line3 + wsb.line4a;

            // Zero or negative earned income, or earned income at or above the cap, gives no
            // credit.
            if (wsb.line4b <= 0 || wsb.line4b >= eicFormula.getEarnedIncomeCap(settings.FilingStatus))
            {
                wsb.line5 = false;
                return results;
            }
            else
            {
                wsb.line5 = true;
                wsb.line6 = wsb.line4b;
                wsb.line7 = eicFormula.GetCredit(wsb.line6, settings.FilingStatus);

                if (wsb.line7 <= 0)
                {
                    results = 0;
                    return results;
                }

                wsb.line8 = f1040.line8b;

                if (wsb.line8 == wsb.line6)
                    return results = wsb.line11 = wsb.line7;

                if (wsb.line8 < eicFormula.StartPhaseOut(settings.FilingStatus))
                {
                    return results = wsb.line11 = wsb.line7;
                }
                else
                {
                    wsb.line10 = eicFormula.GetCredit(wsb.line8, settings.FilingStatus);
                    return results = wsb.line11 = Math.Min(wsb.line7, wsb.line10);
                }
            }
        }

        private void qualifyDependents()
        {
            // Creates a qualification record for each dependent who is not omitted and is born by
            // year end; a negative age is skipped. ChildSettings must have an entry for each such
            // child, or a KeyNotFoundException is thrown.
            foreach (var child in payer.Dependents.Values)
            {
                int age = child.GetAgeAsOf(LastDayOfTaxYear);

                if (child.Omit || age < 0)
                    continue;

                DependentQualifications dq = ustp.AddDependent(child.Id);
                support.IChildSettings ics = ChildSettings[child];

                bool isDependent = settings.ReceivesExemption(child);

                // Custodians qualify for each credit either by setting or by age. CTC also
                // requires the exemption, and not claiming it marks an exemption release. For
                // example, a child aged 17 with automatic settings qualifies for EIC (up to 18)
                // but not CTC (up to 16).
                if (settings.IsCustodianOf(child))
                {
                    dq.Ccdc = resolveCreditOption(ics.EnableChildCareCredit, age <= USTaxCalculatorBase.MaxCdccAge);
                    dq.Eic = resolveCreditOption(ics.EnableEarnedIncomeCredit, age <= MaxEicAge);
                    dq.Ctc = resolveCreditOption(ics.EnableChildTaxCredit, age <= MaxCtcAge) && isDependent;
                    dq.ExemptionRelease = !isDependent;
                    dq.Dependent = isDependent;
                }
                else if (isDependent)  // allow CTC to override exemption release (K1 vs 8332)
                {
                    // A non-custodian who claims the exemption gets only CTC. If neither condition
                    // holds, the record is added with no flags set.
                    dq.Ctc = resolveCreditOption(ics.EnableChildTaxCredit, age <= MaxCtcAge);
                    dq.Dependent = true;
                    dq.ExemptionRelease = true;
                }
            }
        }

        private static bool resolveCreditOption(CreditQualificationMode option, bool autoAnswer)
        {
            // Qualify and Exclude force the answer; any other mode uses the age-based answer.
            switch (option)
            {
                case CreditQualificationMode.Qualify: return true;
                case CreditQualificationMode.Exclude: return false;
            }

            return autoAnswer;
        }

        private void determineDependentCount()
        {
            // A value of −1 marks no override.
            ustp.HardshipDependents = payer.HardshipDependentChildrenCount;

            ustp.CtcCountOverride = -1;
            ustp.DependentCountOverride = -1;

            if (settings.ExemptionCountMethod != ExemptionCountMethod.Automatic)
            {
                // make sure count overrides are less than dependent count
                ustp.CtcCountOverride =  Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CtcKids);
                // Non-automatic methods cap the CTC and child care counts at the user's dependent
                // count; for example, 2 dependents and 3 CTC children give 2. The EIC override is
                // not capped.
                ustp.CccCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CccKids);
                ustp.EicCountOverride = settings.UserExemptions.EicKids;
            }

            // UI currently only allows user to input exemptions for children, not other dependents
            if (settings.ExemptionCountMethod == ExemptionCountMethod.User &&
                ustp.QualifiedDependentCount != settings.UserExemptions.Dependent)
            {
                // Only User mode overrides the dependent count, and only when it differs from the
                // qualified count.
                ustp.DependentCountOverride = settings.UserExemptions.Dependent;
            }
        }

        public virtual decimal PersonalExemtpion
        {
            // Falls back to the tax data singleton when Data, which subclasses may override,
            // reports zero.
            get { 
                if (Data.PersonalExemption == 0) 
                    return TaxDataClass.PersonalExemption; 
                return Data.PersonalExemption; 
            }
        }

        /// <summary>
        /// Calculates the withholding allowances needed to meet the target annual income tax
        /// </summary>
        public override WithholdingDetails CalculateOptimalWithholding(Partner p,
            ITaxSettings pSettings, decimal targetAnnualIncomeTax, TaxPackage fedTaxPkg)
        {
            // Estimates monthly withholding allowances so that withheld tax comes close to a
            // target, using the withholding table for the marital status. Expected monthly tax is
            // the target tax plus the EIC from the federal package, divided by 12 and floored at
            // zero.
            WithholdingDetails tr = new WithholdingDetails();
            bool isFilingMarried = pSettings.IsFilingAsMarried;
            tr.WithholdingAllowance = 0;
            tr.WithholdingAllowanceCount = 0;
            tr.Withholding = 0;

            decimal
                    taxableMonthWage = p.TaxableWages / 12,
                    expTax = Math.Max(((targetAnnualIncomeTax + ((TaxPackage2023)fedTaxPkg).EIC) / 12m), 0);

            TaxRateSchedule jtrs = Data.WithholdingTables[isFilingMarried ? MaritalStatus.Married : MaritalStatus.Unmarried];
            Bracket withheldTaxBracket = null;

            tr.Aeic = 0;

            if (taxableMonthWage > 0)
            {
                tr.WithholdingAllowance = PersonalExemtpion / 12;
                tr.Withholding = jtrs.getTax(taxableMonthWage, out withheldTaxBracket);

                // Adds allowances until withholding no longer exceeds the expected tax, then backs
                // off one so withholding stays just above it. Example: expected tax of 400 and
                // withholding of 550, 480, 420 and 380 for 0 to 3 allowances stops at 3 and backs
                // off to 2, giving withholding of 420.
                while (tr.Withholding - expTax > 0)
                {
                    tr.WithholdingAllowanceCount++;
                    tr.Withholding = jtrs.getTax(taxableMonthWage - (tr.WithholdingAllowanceCount * tr.WithholdingAllowance), out withheldTaxBracket);
                }

                if (tr.WithholdingAllowanceCount > 0)
                {
                    tr.WithholdingAllowanceCount--;
                    tr.Withholding = jtrs.getTax(taxableMonthWage - (tr.WithholdingAllowanceCount * tr.WithholdingAllowance), out withheldTaxBracket);
                }
            }
            else
            {
                tr.Withholding = jtrs.getTax(taxableMonthWage, out withheldTaxBracket);
            }

            // Estimated tax payments are suggested only when no allowances are taken, and equal
            // any monthly shortfall.
            tr.EstimatedTaxes = tr.WithholdingAllowanceCount == 0 ? Math.Max(expTax - tr.Withholding, 0) : 0;

            // Advance EIC is computed only when it is enabled, EIC is positive and Year is before
            // 2011.
            if (((IUsTaxSettings)pSettings).IncludeAeic && ((TaxPackage2023)fedTaxPkg).EIC > 0 && Year < 2011)
            {
                MaritalStatus aeicMaritalStatus = ((IUsTaxSettings)pSettings).FilingStatus == FilingStatus.HeadOfHousehold || ((IUsTaxSettings)pSettings).FilingStatus == FilingStatus.Single ?
                    MaritalStatus.Unmarried : MaritalStatus.Married;

                tr.Aeic = Data.AeicFormulas[aeicMaritalStatus].GetCredit(taxableMonthWage);
            }
            else
            {
                tr.Aeic = 0;
            }

            // Fills the W-4 worksheets on this calculator's own package; p and fedTaxPkg are not
            // used for them.
            populateW4();


            return tr;
        }

        private void populateW4()
        {
            // Fills the W-4 allowances worksheet and the deductions and adjustments worksheet from
            // the current package. Both are cleared and marked unused.
            var fw4 = ustp.FW4;
            var amw = ustp.AllowancesWs;
            var ddaw = ustp.DedAndAdjWs;
            dynamic form2441 = Form2441Factory();

            ddaw.Clear();
            ddaw.Used = false;
            amw.Clear();
            amw.Used = false;
            //line = a
            //amount for person being taxed
            amw.lineA = 1;

            //line = b 
            //unmarried filer, or spouse with low wages
            if (!settings.IsFilingAsMarried || (payer.TaxSpouse != null && payer.TaxSpouse.Wages < 1500))
            {
                // Line B is 1 for an unmarried filer or for a spouse with wages under 1500.
                amw.lineB = 1;
            }
            else
            {
                amw.lineB = 0;
            }

            // line = c
            // extra allowance for married filers
            amw.lineC = settings.IsFilingAsMarried == true ? 1 : 0;

            // line = d
            amw.lineD = ustp.EffectiveDependentCount;
            
            // line = e
            // extra allownace applied for unmarried filers with dependents
            amw.lineE = settings.FilingStatus == FilingStatus.HeadOfHousehold ? 1 : 0;

            amw.lineF = form2441.line3 > 2000m ? 1 : 0;

          
            decimal iPhaseOut = settings.IsFilingAsMarried ?  100000 : 70000,
                ePhaseOut = settings.IsFilingAsMarried ?  119000 : 84000;

            int lineG = 0;

            // Each CTC child adds 2 below 100000 (70000 unmarried), 1 below 119000 (84000
            // unmarried), and 0 otherwise. For example, an unmarried filer with income of 75,000
            // and two children gets 2.
            if (payer.GrossNonsupportTaxableIncome < iPhaseOut)
            {
                lineG = 2;
            }
            else if (payer.GrossNonsupportTaxableIncome < ePhaseOut)
            {
                lineG = 1;
            }

            amw.lineG = ustp.QualifiedCtcCount * lineG;

            amw.lineH = amw.SumRangeInt(AllowancesWs.LA, AllowancesWs.LG, true);

            decimal withholdingAllocation = Data.WithholdingAllowance;

            // Joint filers scale the itemized deduction by the payer's pro rata share of taxable
            // income.
            ddaw.line1 = ustp.ItemizedDeduction * (settings.IsMfj ? PayersProrataShareofTaxableIncome() : 1);
            ddaw.line2 = ustp.StandardDeduction;
            ddaw.line3 = NotLessThanZero(ddaw.line1 - ddaw.line2);

            ddaw.line4 = ustp.F1040.line8a;

            ddaw.line5 = ddaw.SumDec(DedAndAdjWs.L3, DedAndAdjWs.L4);

            ddaw.line6 = payer.GrossNonWageTaxableIncome;

            ddaw.line7 = NotLessThanZero(ddaw.line5 - ddaw.line6);
            ddaw.line8 = (int)(ddaw.line7 / withholdingAllocation);
            ddaw.line9 = amw.lineH;
            ddaw.line10 = ddaw.line8 + ddaw.line9;

        }
        /// <summary>
        /// Rounds off all values on Form1040 to the nearest dollar. Removes any cents value.
        /// </summary>
        /// <param name="cTaxForm">The object that stores
        /// value of values of all the fields in IRS Form 1040</param>
        protected void RoundOffToNearestValue(CTaxForm cTaxForm)
        {
            // Only a Form1040 is rounded; other forms pass through unchanged.
            if (cTaxForm is Form1040 mForm1040)
            {
                ProcessForm1040LinesForRoundingOff(mForm1040);
            }
        }
        /// <summary>
        /// Processes all lines of Form1040 for value rounding off to the nearest value.
        /// </summary>
        /// <param name="mForm1040">Form1040 Lines to process for rounding off process.</param>
        private void ProcessForm1040LinesForRoundingOff(Form1040 mForm1040)
        {
            // Selects the lines whose value is a decimal by comparing type names, and replaces
            // each value with MakeRoundOf's result.
            mForm1040.Lines.Where(line => line.Value.GetType().ToString() == "System.Decimal").ToList()
                 .ForEach(line =>
                 {
                     line.Value = MakeRoundOf((decimal)line.Value);
                 });
        }


        #region Private Fields
        /// <summary>
        /// Inclusive age limits that qualifyDependents uses for automatic EIC and CTC
        /// qualification.
        /// </summary>
        protected static readonly int MaxEicAge = 18;
        protected static readonly int MaxCtcAge = 16;
        
        #endregion

    }
}
