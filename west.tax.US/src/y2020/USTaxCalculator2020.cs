/*
 * Computes the 2020 US federal return: it fills year- and amount-dependent words into worksheet
 * and form descriptions, works out payroll, self-employment and Medicare taxes, and fills Schedule
 * 2 with Forms 8959 and 8960. Each constructor sets the QBI threshold and both groups of labels
 * from the tax data singleton and the current Year. Calculate then replaces the US package with a
 * new TaxPackage2020 and fills the payroll and self-employment records before the Form 1040
 * calculation, which reads them. Forms 8959 and 8960 are cleared and refilled each time Schedule 2
 * is built, and their Used flags and totals feed that schedule.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace west.tax.us.y2020
{
    [TaxCalculator(Jurisdiction.US, 2020)]
    public partial class USTaxCalculator2020 : USTaxCalculatorBase
    {
        /// <summary>
        /// Builds a calculator from new, empty package, payer and settings objects, with no child
        /// settings and no state calculator, by chaining to the five-argument constructor.
        /// </summary>
        public USTaxCalculator2020()
            : this(new MasterTaxPackage(), new TaxPayerBase(), new UsTaxSettings(), new Dictionary<Child, support.IChildSettings>(), null)
        {
            SetQBIDThreshold();
            SetLabelDescriptionAsPerYear();
            SetYearInLabelDescription();
        }
        /// <summary>
        /// Builds the calculator without a state tax calculator.
        /// </summary>
        public USTaxCalculator2020(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
                                   Dictionary<Child, support.IChildSettings> childSettings)
            : this(masterTp, payer, settings, childSettings, null)
        {
        }
        /// <summary>
        /// Uses the fixed year 2020, and keeps the given state calculator so that state figures can
        /// feed the federal forms.
        /// </summary>
        public USTaxCalculator2020(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
                                   Dictionary<Child, support.IChildSettings> childSettings, TaxCalculator stateTaxCalculator)
            : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, 2020)
        {
            SetQBIDThreshold();
            SetLabelDescriptionAsPerYear();
            SetYearInLabelDescription();
        }
        /// <summary>
        /// Passes the year argument to the base. The year labels set below read Year, so they show
        /// this year rather than 2020.
        /// </summary>
        public USTaxCalculator2020(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
                                   Dictionary<Child, support.IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year)
            : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, year)
        {
            SetQBIDThreshold();
            SetLabelDescriptionAsPerYear();
            SetYearInLabelDescription();
        }

        private decimal ModifiedAGIUnemploymentExclusion;

        /// <summary>
        /// Allows for custom QBID thresholds to be set. Meant to be an internal function.
        /// </summary>
        private void SetQBIDThreshold()
        {
            // Copies the married-filing-separately QBI threshold from Data so that it is in place
            // before any calculation runs.
            QualifiedBusinessIncomeDeduction.QBIDThresh = Data.QbiThresholdMFS;
        }

        /// <summary>
        /// Fills dollar amounts and rates from Data into description text.
        /// SetYearInLabelDescription fills in the year words separately.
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
            // Both amounts go into the same description at different word positions: the single
            // limit at word 16 and the joint limit at word 20.
            SetLabels(ref FedStudentLoanDeductionWs.Descr[4], Data.StuLoanIntDedSingle.ToString("C0"), 16);
            SetLabels(ref FedStudentLoanDeductionWs.Descr[4], Data.StuLoanIntDedMFJ.ToString("C0"), 20);
        }
        private void SetFormSchedDWSLabels()
        {
            SetLabels(ref SchedDTaxWs.Descr[14], Data.SingleMax0RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref SchedDTaxWs.Descr[14], Data.MFJMax0RateCapitalGains.ToString("C0"), 8);
            SetLabels(ref SchedDTaxWs.Descr[14], Data.HOHMax0RateCapitalGains.ToString("C0"), 17);

            // Finds the 32% bracket in each status's income tax schedule and shows where it
            // starts.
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
            SetLabels(ref EicQualWs.Descr[6], Data.EicInvestCap.ToString("C0"), 6);
            // The cap for married filing separately replaces word 12. The joint cap, with a
            // leading "(", replaces word 13.
            SetLabels(ref EicQualWs.Descr[12], getEicFormula(0).getEarnedIncomeCap(FilingStatus.MarriedFilingSeparate).ToString("C0"), 12);
            SetLabels(ref EicQualWs.Descr[12], "(" + getEicFormula(0).getEarnedIncomeCap(FilingStatus.MarriedFilingJoint).ToString("C0"), 13);
        }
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
        private void SetForm6251Labels()
        {
            // The Form6251 line constants are cast to int to select each line's description. A
            // trailing comma is added so the text still reads as a list.
            SetLabels(ref Form6251.Descr[(int)Form6251.L4], Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtCeiling.ToString("C0") + ",", 19);

            SetLabels(ref Form6251.Descr[(int)Form6251.L7], Data.FilingStatusData[FilingStatus.Single].AmtLine30Cap.ToString("C0"), 82);
            // The "(" prefix keeps the opening bracket of the text, since the whole word is
            // replaced.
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
        private void SetFormAMTexemptionWSLabels()
        {
            // Word 1 gets the single amount, word 8 the joint amount and word 16 the separate
            // amount. The same positions are used for the exemptions and the phase-out starts.
            SetLabels(ref AMTexemptionWS.Descr[0], Data.FilingStatusData[FilingStatus.Single].AmtExemption.ToString("C0"), 1);
            SetLabels(ref AMTexemptionWS.Descr[0], Data.FilingStatusData[FilingStatus.MarriedFilingJoint].AmtExemption.ToString("C0"), 8);
            SetLabels(ref AMTexemptionWS.Descr[0], Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtExemption.ToString("C0"), 16);
            SetLabels(ref AMTexemptionWS.Descr[2], Data.FilingStatusData[FilingStatus.Single].AmtPhaseoutStart.ToString("C0"), 1);
            SetLabels(ref AMTexemptionWS.Descr[2], Data.FilingStatusData[FilingStatus.MarriedFilingJoint].AmtPhaseoutStart.ToString("C0"), 8);
            SetLabels(ref AMTexemptionWS.Descr[2], Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtPhaseoutStart.ToString("C0"), 16);

        }

        /// <summary>
        /// Writes the current Year, or the year before it, into descriptions that name the tax
        /// year.
        /// </summary>
        private void SetYearInLabelDescription()
        {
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
            // For 2020 this writes "(2020)?" at word 7 of description 6.
            SetLabels(ref EicQualWs.Descr[6], "(" + Year + ")?", 7);
            SetLabels(ref EicQualWs.Descr[14], "" + Year + "?", 17);
        }
        private void SetForm1040Labels()
        {
            SetLabels(ref Form1040.Descr[51], Year.ToString(), 9);
        }
        private void SetFormSchedALabels()
        {
            // Shows the cap as a percentage with one decimal, so a cap of 0.075 becomes "7.5%".
            // The next line writes the raw decimal in parentheses, "(0.075)".
            SetLabels(ref SchedA.Descr[2], String.Format("{0:0.0}%", Data.MedicalDeductionCap * 100), 4);
            SetLabels(ref SchedA.Descr[2], String.Format("({0})", Data.MedicalDeductionCap.ToString()), 5);
        }
        private void SetForm2441Labels()
        {
            SetLabels(ref Form2441.Descr[8], Year.ToString(), 7);

            // Year - 1 gives the prior year, which is 2019 for a 2020 return.
            SetLabels(ref Form2441.Descr[15], (Year - 1).ToString(), 13);
            SetLabels(ref Form2441.Descr[15], "" + Year + ",", 16);

            SetLabels(ref Form2441.Descr[18], "" + Year + "...", 11);

            SetLabels(ref Form2441.Descr[19], (Year - 1).ToString(), 9);
            SetLabels(ref Form2441.Descr[19], Year.ToString(), 13);

            SetLabels(ref Form2441.Descr[20], "" + Year + ".", 11);

            SetLabels(ref Form2441.Descr[22], Year.ToString(), 9);
        }
        /// <summary>
        /// Splits on single spaces, replaces the word at the given index and joins the words back
        /// together. For example, "a b c" with index 1 and "X" gives "a X c". An index past the
        /// last word throws IndexOutOfRangeException. Repeated calls on one description keep their
        /// indices only while the inserted content has no spaces.
        /// </summary>
        private void SetLabels(ref string description, string content, int index)
        {
            string[] splitStr = description.Split(' ');
            splitStr[index] = content;
            description = string.Join(" ", splitStr);
        }
        /// <summary>
        /// Every calculator reads the same instance returned by TaxData.GetInstance.
        /// </summary>
        public static ITaxData TaxDataClass
        {
            get
            {
                return TaxData.GetInstance();
            }
        }
        /// <summary>
        /// Data is virtual, so a derived class can supply other figures. All labels and
        /// calculations in this class read through it.
        /// </summary>
        public virtual ITaxData Data
        {
            get { return TaxDataClass; }
        }
        public override TaxPackage CreateTaxPackage()
        {
            return new TaxPackage2020();
        }
        /// <summary>
        /// Gives the per-status figures for the filing status currently in the settings.
        /// </summary>
        public FilingStatusData fsData
        {
            get { return Data.FilingStatusData[settings.FilingStatus]; }
        }
        public TaxPackage2020 UsTaxPackage
        {
            // The cast throws InvalidCastException if the master package holds another package
            // type. Calculate assigns a TaxPackage2020 first.
            get { return (TaxPackage2020)mMasterTp.UsTaxPackage; }
        }
        public TaxPackage2020 ustp
        {
            get { return UsTaxPackage; }
        }
        public west.tax.TaxPackage StateTaxPackage
        {
            get { return mMasterTp.StateTaxPackage; }
        }
        public west.tax.TaxPackage statetp
        {
            get { return StateTaxPackage; }
        }
        public IUsTaxSettings UsTaxSettings
        {
            // The cast requires the settings passed at construction to implement IUsTaxSettings.
            get { return (IUsTaxSettings)Settings; }
        }
        public IUsTaxSettings settings
        {
            get { return UsTaxSettings; }
        }
        public ITaxPayer payer
        {
            get { return Payer; }
        }
        public TaxPayerBase currentPartner { get; set; }
        /// <summary>
        /// The order of steps matters. Payroll and self-employment records must exist before Form
        /// 1040, which reads them through Schedule 2 and the half-SE-tax deduction. Dependents are
        /// qualified before they are counted. Rounding comes last. Each call starts from a new
        /// package, so earlier results are discarded.
        /// </summary>
        public override MasterTaxPackage Calculate()
        {
            mMasterTp.UsTaxPackage = CreateTaxPackage();

            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                // For a joint return each spouse is computed on their own with their own wage
                // base, and the results go into separate records.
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

            RoundOffToNearestValue(ustp.F1040);

            return mMasterTp;
        }
        /// <summary>
        /// SetBasis starts at the full FICA wage base and drops by the wages taxed, so
        /// self-employment tax uses only what remains. For example, with a base of 100,000 and
        /// wages of 80,000, Social Security is taxed on 80,000 less the HSA amount and 20,000
        /// remains. Self-employment income of 50,000 with a multiplier of 0.9235 gives 46,175,
        /// which is more than 20,000, so only 20,000 is taxed at SelfEmpRate.
        /// </summary>
        protected void calculatePayrollAndSeTaxes(ITaxPayer p, PayrollAndSETaxes pseTaxes)
        {
            IUsTaxSettings usSettingsForThisPayer = settings;
            // In joint mode the include flags come from the partner's own settings. The as cast
            // passes null when p is not a Partner.
            if (settings.IsMfjIn)
            {
                usSettingsForThisPayer = ((MfjTaxSettings)settings).GetPartnerSettings(p as Partner);
            }

            decimal partnerSocSecWages = p.PayrollTaxableWages;
            decimal partnerHawWages = p.HealthSavingsAccountDeduction;
            decimal ficaBasis = Data.FicaBasis; // Get the Fica basis from data.
            pseTaxes.SetBasis = Data.FicaBasis;

            // Social Security
            if (usSettingsForThisPayer.IncludeSocialSecurity && partnerSocSecWages > 0)
            {
                if (partnerSocSecWages <= ficaBasis)
                {
                    pseTaxes.SocialSecurity = (partnerSocSecWages - partnerHawWages) * Data.FicaRate;
                    pseTaxes.SetBasis = ficaBasis - partnerSocSecWages;
                }
                else
                {
                    // Wages above the base are capped, and none of the base is left for
                    // self-employment tax.
                    pseTaxes.SocialSecurity = ficaBasis * Data.FicaRate;
                    pseTaxes.SetBasis = 0;
                }
            }
            else
            {
                pseTaxes.SocialSecurity = 0; //set Partner's FICA to 0
            }

            // Net earnings are the self-employment and SE-taxable royalty income times
            // SelfEmpNetMult. Tax applies only above SelfEmpFloor, and the same flag decides the
            // Medicare part on self-employment.
            decimal seTaxPayroll = getSEincome(p) * Data.SelfEmpNetMult;
            bool seTaxApplied = usSettingsForThisPayer.IncludeSet && seTaxPayroll > Data.SelfEmpFloor;

            // Self-employment tax

            if (seTaxApplied)
            {
                if (seTaxPayroll <= pseTaxes.SetBasis) //if se tax is less than or equal to setBasis so 100% SE tax is deducted
                {
                    pseTaxes.SeTax = Data.SelfEmpRate * seTaxPayroll;
                }
                else //if se tax is greater than setBasis only the setBasis amount is taxed
                {
                    pseTaxes.SeTax = Data.SelfEmpRate * pseTaxes.SetBasis;
                }
            }
            else
            {
                pseTaxes.SeTax = 0;
            }

            // Medicare taxes
            if (usSettingsForThisPayer.IncludeMedicare)
            {
                // Wages related tax
                pseTaxes.MedicareDueToWages = partnerSocSecWages > 0 ? Data.MedicareWageRate * (partnerSocSecWages - partnerHawWages) : 0;

                // SE related tax
                pseTaxes.MedicareDueToSe = seTaxApplied && seTaxPayroll > 0 ? Data.MedicareSelfEmpRate * seTaxPayroll : 0;
            }
            else
            {
                pseTaxes.MedicareDueToWages = 0;
                pseTaxes.MedicareDueToSe = 0;
            }
        }

        private bool IncludeSpouse { get { return settings.FilingStatus == FilingStatus.MarriedFilingJoint; } }

        /// <summary>
        /// Adds each person's wages and self-employment income, each clamped at zero
        /// (self-employment only when IncludeSet is on). The combined excess over the threshold is
        /// taxed, and the result is split by income share. For example, with 150,000 and 100,000
        /// against a threshold of 200,000 at 0.009, the total is 450. The taxpayer share of 0.6
        /// gives 270, and the spouse gets the remaining 180.
        /// </summary>
        protected decimal calculateAdditionalMedicareTaxes()
        {
            PayrollAndSETaxes taxpayerPST = ustp.PayrollSeTaxes;

            var taxpayer = payer.PrimaryPayer;
            var spouse = IncludeSpouse ? payer.TaxSpouse : null;

            decimal totalAMT = 0.0m;
            Bracket highestAddBracket = Data.FilingStatusData[settings.FilingStatus].AdditionalMedicareBracket;
            if (highestAddBracket != null && settings.IncludeMedicare)
            {
                decimal taxpayerPortion = 1.0m;
                decimal cap = highestAddBracket.IncomeThreshold;

                var taxpayerSE = settings.IncludeSet ? Math.Max(taxpayer.SelfEmployedIncome, 0.0m) : 0.0m;
                var taxpayerIncome = Math.Max(taxpayer.Wages, 0.0m) + taxpayerSE;

                decimal spouseIncome = 0.0m;
                
                if (IncludeSpouse)
                {
                    var spouseSE = settings.IncludeSet ? Math.Max(spouse.SelfEmployedIncome, 0.0m) : 0.0m;
                    spouseIncome = Math.Max(spouse.Wages, 0.0m) + spouseSE;

                    // When both incomes are zero, the share stays 1.0 to avoid dividing 0 by 0.
                    if (taxpayerIncome != 0.0m || spouseIncome != 0.0m)
                    {
                        taxpayerPortion = (taxpayerIncome)/(taxpayerIncome + spouseIncome);
                    }
                }

                //total tax owed (not portioned)
                totalAMT = Math.Max((taxpayerIncome + spouseIncome) - cap, 0) * highestAddBracket.TaxRate;

                //portioned tax owed
                taxpayerPST.AdditionalMedicare = totalAMT * taxpayerPortion;

                if (IncludeSpouse && spouse != null)
                {
                    ustp.SpousePayrollSeTaxes.AdditionalMedicare = totalAMT - taxpayerPST.AdditionalMedicare;
                }
            }

            return totalAMT;
        }

        protected decimal calculateAdditionalMedicare()
        {
            Form8959 form = ustp.F8959;
            FilingStatusData fsData = Data.FilingStatusData[ustp.FilingStatus];

            form.Clear();

            if (!settings.IncludeMedicare)
            {
                return 0m;
            }

            form.line1 = NotLessThanZero(payer.Wages);
            form.line2 = 0;
            form.line3 = 0;
            form.line4 = form.SumRangeDec(Form8959.L1, Form8959.L3);
            form.line5 = fsData.AdditionalMedicareBracket.IncomeThreshold;
            form.line6 = NotLessThanZero(form.line4 - form.line5);
            form.line7 = form.line6 * fsData.AdditionalMedicareBracket.TaxRate;

            form.line8 = NotLessThanZero(getSEincome(payer) * Data.SelfEmpNetMult);
            form.line9 = fsData.AdditionalMedicareBracket.IncomeThreshold;
            form.line10 = form.line4;
            form.line11 = NotLessThanZero(form.line9 - form.line10);
            form.line12 = NotLessThanZero(form.line8 - form.line11);
            form.line13 = form.line12 * fsData.AdditionalMedicareBracket.TaxRate;

            form.line18 = form.line7 + form.line13 + form.line17;

            form.line19 = 0;
            form.line20 = form.line1;
            form.line21 = form.line20 * Data.MedicareWageRate;
            form.line22 = NotLessThanZero(form.line19 - form.line21);
            form.line23 = 0;
            form.line24 = form.line22 + form.line23;

            form.Used = form.line18 > 0 || form.line24 > 0;

            return form.line18;
        }
        private decimal getSEincome(ITaxPayer payer)
        {
            return payer.SelfEmployedIncome + payer.RoyaltiesEtcIncomeSEtaxable;
        }
        /// <summary>
        /// Fills Form 8960 from figures already on Form 1040 and Schedule 1, and from AGI. It must
        /// run after those lines are computed. The form is cleared first, so the early return
        /// leaves it empty.
        /// </summary>
        protected decimal calculateMedicareFromNII()
        {
            Form8960 form = ustp.F8960;
            FilingStatusData fsData = Data.FilingStatusData[ustp.FilingStatus];

            form.Clear();

            if (!settings.IncludeMedicare)
            {
                return 0m;
            }

            form.line1 = ustp.F1040.line2b;
            form.line2 = ustp.F1040.line3b;
            form.line3 = payer.IraDistributions + payer.PensionDistributions;
            form.line4a = ustp.Sched1.line5;
            // Removes the non-passive part of royalty income, which is the total less the passive
            // part, from the Schedule 1 amount.
            form.line4b = -(payer.RoyaltiesEtcIncome - payer.RoyaltiesEtcIncomePassive);
            form.line4c = form.line4a + form.line4b;
            form.line5a = ustp.F1040.line6 + ustp.Sched1.line4;
            form.line5b = 0;
            form.line5c = 0;
            form.line5d = form.SumRangeDec(Form8960.L5a, Form8960.L5c);
            form.line6 = 0;
            form.line7 = 0;
            form.line8 = form.SumDec(Form8960.L1, Form8960.L2, Form8960.L3, Form8960.L4c, Form8960.L5d, Form8960.L6, Form8960.L7);
            form.line9a = 0;
            form.line9b = getStateInvTaxDeduction();

            if (Year >= 2018)
            {
                // From 2018 on, the state tax deduction is capped at 10,000, or 5,000 when married
                // filing separately.
                var limitation = settings.FilingStatus == FilingStatus.MarriedFilingSeparate ? 10000m / 2 : 10000m;
                form.line9b = Math.Min(limitation, form.line9b);
            }

            form.line9c = 0;
            form.line9d = form.SumRangeDec(Form8960.L9a, Form8960.L9c);
            form.line10 = 0;
            form.line11 = form.SumDec(Form8960.L9d, Form8960.L10);
            form.line12 = NotLessThanZero(form.line8 - form.line11);
            form.line13 = ustp.Agi;
            form.line14 = fsData.UnearnedIncomeMedicareContributionBracket.IncomeThreshold;
            form.line15 = NotLessThanZero(form.line13 - form.line14);

            // By default the taxed amount is the lesser of net investment income and AGI over the
            // threshold. For example, 40,000 of income with AGI 30,000 over the threshold taxes
            // 30,000. Otherwise the custom basis from the settings replaces it, and in annotation
            // mode a note is added to the line.
            if (settings.UseCalculatedNII)
            {
                form.line16 = Math.Min(form.line12, form.line15);
            }
            else
            {
                form.line16 = settings.CustomNiiBasis;

                if (AnnotationMode)
                {
                    ustp.Annotate(form[Form8960.L16],
                        String.Format("Custom NII tax basis enabled in tax settings."));
                }                
            }

            form.line17 = form.line16 * fsData.UnearnedIncomeMedicareContributionBracket.TaxRate;

            form.line18a = 0;
            form.line18b = 0;
            form.line18c = 0;
            form.line19a = 0;
            form.line19b = 0;
            form.line19c = 0;
            form.line20 = 0;
            form.line21 = 0;

            form.Used = form.line17 > 0;

            return form.line17;
        }
        private decimal getStateInvTaxDeduction()
        {
            try
            {
                return ustp.F8960.line8 * (MasterTaxPackage.StateTaxPackage.IncomeTax / ustp.F1040.line11b);
            }
            catch (DivideByZeroException)
            {
                return 0m;
            }
            catch (NullReferenceException)
            {
                return 0m;
            }
        }

        private decimal getItemizedPhaseoutRate()
        {
            if (ustp.ItemDedWs.line1 == 0)
            {
                return 1.0m;
            }

            return ustp.ItemDedWs.line10/ustp.ItemDedWs.line1;
        }

        private decimal calculateSeTaxDeduction()
        {
            // Half of the combined self-employment taxes in the taxpayer and spouse records.
            return (ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes)/2;
        }

        private void calcForm1040Sched2()
        {
            Sched2 form = ustp.Sched2;
            form.line1 = calcForm6251();
            form.line2 = 0;
            form.line3 = form.line1 + form.line2;
            form.line4 = ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes;
            form.line5 = 0;
            form.line5a = false;
            form.line5b = false;
            form.line6 = 0;
            form.line7a = 0;
            form.line7b = 0;

            form.line8 = calculateAdditionalMedicare() + calculateMedicareFromNII();
            form.line8a = ustp.F8959.Used;
            form.line8b = ustp.F8960.Used;
            form.line8c = false;

            form.line9 = "";
            form.line10 = form.line4 + form.line5 + form.line6 + form.line7a
                + form.line7b + form.line8;

            // Marks the schedule as used when there is an amount on Form 6251, 8959 or 8960, or
            // any self-employment or royalty income.
            if (ustp.F6251.line11 != 0 || ustp.F8959.line18 != 0 || ustp.F8960.line17 != 0 || Payer.SelfEmployedIncome != 0 || payer.RoyaltiesEtcIncome != 0)
            {
                form.Used = true;
            }
        }      
    }    
}
