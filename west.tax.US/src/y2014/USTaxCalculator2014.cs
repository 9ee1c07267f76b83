/*
 * Computes a 2014 US federal return for one filer or a joint couple by filling form and worksheet
 * objects on a TaxPackage2014 held by the master package. Calculate sets the order: payroll and
 * self-employment taxes for each partner, then dependent qualification and counts, then
 * calcForm1040. calcForm1040 works out income up to AGI, deductions, exemptions, regular tax
 * through a chosen worksheet, AMT, credits, other taxes and payments. Methods pass results to each
 * other mainly through lines already written on the package, so a later step reads earlier lines
 * and changing the call order changes the results. An optional state calculator runs part way
 * through, after a Schedule A pass with annotations off, and withholding advice is computed
 * separately from a finished federal package.
 */
using System;
using System.Collections.Generic;
using System.Text;
using west.support;
using west.tax.us;
using west.util;

using math = System.Math;


namespace west.tax.us.y2014
{
    [TaxCalculatorAttribute(Jurisdiction.US, 2014)]
    public class USTaxCalculator2014 : USTaxCalculatorBase
    {
        /// <summary>
        /// These limits are compared with &lt;= against a dependent's age as of LastDayOfTaxYear in
        /// qualifyDependents. A dependent aged exactly 18 still qualifies automatically for EIC,
        /// and one aged exactly 16 for the child tax credit. A per-child setting of Qualify or
        /// Exclude overrides both tests.
        /// </summary>
        protected static readonly int MaxEicAge = 18;
        protected static readonly int MaxCtcAge = 16;

        public USTaxCalculator2014(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
            Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator)
            : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, 2014)
        {
            initData();
        }

        /// <summary>
        /// Lets a caller pass another year, so a derived calculator can reuse these rules under its
        /// own Year. Year feeds the taxYearEnd date in calcForm1040 and the Year &lt; 2011 test in
        /// CalculateOptimalWithholding.
        /// </summary>
        public USTaxCalculator2014(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
            Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year)
            : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, year)
        {
            initData();
        }

        /// <summary>
        /// Empty hook called from both constructors. Because it is virtual and is called during
        /// construction, an override runs before the derived class's own constructor body, so it
        /// cannot rely on state that body sets.
        /// </summary>
        protected virtual void initData()
        {}

        /// <summary>
        /// Every method below casts the US package to TaxPackage2014 through UsTaxPackage, so
        /// returning another type here would make that cast throw InvalidCastException.
        /// </summary>
        public override TaxPackage CreateTaxPackage()
        {
            return new TaxPackage2014();
        }

        /// <summary>
        /// Fetched from TaxData.GetInstance() on every access. It is virtual so a derived
        /// calculator can supply other rate tables. All thresholds, rates and per-status data below
        /// come through this property.
        /// </summary>
        public virtual ITaxData Data
        {
            get { return TaxData.GetInstance(); }
        }

        public FilingStatusData fsData
        {
            get { return Data.FilingStatusData[settings.FilingStatus]; }
        }


        /// <summary>
        /// Casts on every read and is only valid after Calculate has put CreateTaxPackage's result
        /// on mMasterTp.UsTaxPackage.
        /// </summary>
        public TaxPackage2014 UsTaxPackage
        {
            get { return (TaxPackage2014)mMasterTp.UsTaxPackage; }
        }

        public TaxPackage2014 ustp
        {
            get { return UsTaxPackage; }
        }


        /// <summary>
        /// May be null. calcForm1040 creates and fills it only when a state calculator exists and
        /// sets it to null otherwise, so Schedule A and Form 8960 test for null before reading it.
        /// </summary>
        public TaxPackage StateTaxPackage
        {
            get { return mMasterTp.StateTaxPackage; }
        }
        public TaxPackage statetp
        {
            get { return StateTaxPackage; }
        }


        public IUsTaxSettings UsTaxSettings
        {
            get { return (IUsTaxSettings) Settings; }
        }
        /// <summary>
        /// This lower-case alias is what the methods use. It casts the base Settings to
        /// IUsTaxSettings on each read, so the calculator needs US settings.
        /// </summary>
        public IUsTaxSettings settings
        {
            get { return UsTaxSettings; }
        }


        public ITaxPayer payer
        {
            get { return Payer; }
        }


        public ITaxPayer currentPartner { get; set; }

        #region order of calculations
        public override MasterTaxPackage Calculate()
        {
            mMasterTp.UsTaxPackage = CreateTaxPackage();

            // On a joint return each partner is computed separately, so the wage base limit for
            // social security and self-employment tax applies per person. Otherwise the whole
            // payer goes into the primary record and the spouse record keeps the values of the new
            // package.
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                calculatePayrollAndSeTaxes(payer.PrimaryPayer, ustp.PayrollSeTaxes);
                calculatePayrollAndSeTaxes(payer.TaxSpouse, ustp.SpousePayrollSeTaxes);
            }
            else calculatePayrollAndSeTaxes(payer, ustp.PayrollSeTaxes);

            qualifyDependents();
            determineDependentCount();

            calcForm1040();
           
            return mMasterTp;
        }
        /// <summary>
        /// Fills one PayrollAndSETaxes record. SetBasis carries the part of the social security
        /// wage base that wages leave unused, and self-employment tax is limited to it. Example
        /// with a basis of 100000 and wages of 60000: SetBasis becomes 40000, so 70000 of net SE
        /// earnings is taxed on 40000 only. Medicare has no such limit here.
        /// </summary>
        protected void calculatePayrollAndSeTaxes(ITaxPayer p, PayrollAndSETaxes pseTaxes)
        {
            // In the MfjIn mode the include flags come from the passed partner's own settings.
            // Otherwise the shared settings apply to whoever is passed in.
            var partnerSettings = settings;
            if (settings.IsMfjIn)
                partnerSettings = ((MfjTaxSettings)settings).GetPartnerSettings(p as Partner);
            
            
            var reportedWages = p.PayrollTaxableWages;
            var hsaDed = p.HealthSavingsAccountDeduction;
            var ficaBasis = Data.FicaBasis;

            // calc FICA
            pseTaxes.SetBasis = Data.FicaBasis;
            if (partnerSettings.IncludeSocialSecurity && reportedWages > 0)
            {
                // When wages are at or under the basis, the tax applies to wages less the HSA
                // deduction and the unused base is kept for SE tax. When wages are above the
                // basis, only the basis is taxed and no base remains.
                if (reportedWages <= ficaBasis)
                {
                    pseTaxes.SocialSecurity = (reportedWages - hsaDed) * Data.FicaRate;
                    pseTaxes.SetBasis = ficaBasis - reportedWages;
                }
                else
                {
                    pseTaxes.SocialSecurity = ficaBasis * Data.FicaRate;
                    pseTaxes.SetBasis = 0;
                }
            }
            else
                pseTaxes.SocialSecurity = 0;

            // calc SE Tax
            var seIncome = getSEincome(p) * Data.SelfEmpNetMult;
            // Net SE earnings are SE income plus SE-taxable royalties, scaled by SelfEmpNetMult.
            // SE tax applies only when the flag is on and the earnings exceed SelfEmpFloor. The
            // same useSET flag also decides Medicare on SE earnings.
            var useSET = partnerSettings.IncludeSet && seIncome > Data.SelfEmpFloor;
            if (useSET)
                pseTaxes.SeTax = seIncome <= pseTaxes.SetBasis ?
                    Data.SelfEmpRate * seIncome : Data.SelfEmpRate * pseTaxes.SetBasis;
            else
                pseTaxes.SeTax = 0;
            
            // calc Medicare
            if (partnerSettings.IncludeMedicare)
            {
                // Wage Medicare uses wages less the HSA deduction, with no cap. Zero or negative
                // reported wages give no wage Medicare.
                pseTaxes.MedicareDueToWages = reportedWages > 0 ? Data.MedicareWageRate * (reportedWages - hsaDed) : 0;
                pseTaxes.MedicareDueToSe = useSET && seIncome > 0 ? Data.MedicareSelfEmpRate * seIncome : 0;
            }
            else
            {                 
                pseTaxes.MedicareDueToWages = 0;
                pseTaxes.MedicareDueToSe = 0;
            }
        }

        /// <summary>
        /// True only for married filing jointly. It decides whether the spouse's income and age
        /// enter the combined calculations.
        /// </summary>
        bool IncludeSpouse
        {
            get { return settings.FilingStatus == FilingStatus.MarriedFilingJoint; }
        }
        /// <summary>
        /// Splits the additional Medicare tax between partners by each one's share of wages plus
        /// non-negative SE income, with SE income counted only when IncludeSet is on. Example:
        /// primary 150000 and spouse 50000 give primaryRatio 0.75. The tax on the combined amount
        /// above the threshold then goes 75% to the primary record, and the rest goes to the spouse
        /// record.
        /// </summary>
        protected decimal calculateAdditionalMedicareTaxes()
        {   
            var pseTaxes = ustp.PayrollSeTaxes;
            var wages = payer.PrimaryPayer;
            var spouseWages = IncludeSpouse ? payer.TaxSpouse : null;
            var additionalMedicareTax = 0.0M;

            var additionalMedicareBracket = Data.FilingStatusData[settings.FilingStatus].AdditionalMedicareBracket;
            // A status with no additional Medicare bracket, or Medicare turned off, returns 0 and
            // leaves both records' AdditionalMedicare untouched.
            if (additionalMedicareBracket != null && settings.IncludeMedicare)
            {
                var primaryRatio = 1M;
                var threshhold = additionalMedicareBracket.IncomeThreshold;
                var primarySe = settings.IncludeSet ? math.Max(wages.SelfEmployedIncome, 0) : 0;
                var primaryMedWage = math.Max(wages.Wages, 0) + primarySe;
                var spouseMedWage = 0.0M;
                if (IncludeSpouse)
                {
                    var spouseSe = settings.IncludeSet ? math.Max(spouseWages.SelfEmployedIncome, 0) : 0;
                    spouseMedWage = math.Max(spouseWages.Wages, 0) + spouseSe;
                    if (primaryMedWage != 0 || spouseMedWage != 0)
                        primaryRatio = primaryMedWage / (primaryMedWage + spouseMedWage);
                }
                additionalMedicareTax = math.Max(primaryMedWage + spouseMedWage - threshhold, 0) * additionalMedicareBracket.TaxRate;
                pseTaxes.AdditionalMedicare = additionalMedicareTax * primaryRatio;

                if (IncludeSpouse && spouseWages != null)
                    ustp.SpousePayrollSeTaxes.AdditionalMedicare = additionalMedicareTax - pseTaxes.AdditionalMedicare;
            }
            return additionalMedicareTax;
        }
        #endregion

        #region Additional Medicare Tax (Form 8959)
        protected decimal calculateAdditionalMedicare()
        {

            var f8959 = ustp.F8959;
            var fsData = Data.FilingStatusData[ustp.FilingStatus];
            // Cleared first, so with Medicare off the form holds no earlier values and the early
            // return gives 0.
            f8959.Clear();

            if (settings.IncludeMedicare == false)
            {
                return 0;
            }

            f8959.line1 = NotLessThanZero(payer.Wages);
            f8959.line2 = 0;
            f8959.line3 = 0;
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
            f8959.line19 = 0.0M;
            f8959.line20 = f8959.line1;
            f8959.line21 = f8959.line20 * Data.MedicareWageRate;
            f8959.line22 = f8959.line19 - f8959.line21;
            f8959.line23 = 0;
            f8959.line24 = f8959.line22 + f8959.line23;
            f8959.Used = f8959.line18 > 0 || f8959.line24 > 0;
            return f8959.line18;
        }

        decimal getSEincome(ITaxPayer payer)
        {
            return payer.SelfEmployedIncome + payer.RoyaltiesEtcIncomeSEtaxable;
        }
        #endregion

        #region Net Investment Income (Form 8960)
        protected decimal calculateMedicareFromNII()
        {
            var f8960 = ustp.F8960;
            var fsData = Data.FilingStatusData[ustp.FilingStatus];
            f8960.Clear();

            if (settings.IncludeMedicare == false)
            {
                return 0;
            }

            f8960.line1 = ustp.F1040.line8a;
            f8960.line2 = ustp.F1040.line9a;
            f8960.line3 = payer.IraDistributions + payer.PensionDistributions;
            f8960.line4a = ustp.F1040.line17;
            f8960.line4b = -(payer.RoyaltiesEtcIncome - payer.RoyaltiesEtcIncomePassive);
            f8960.line4c = f8960.line4a + f8960.line4b;
            f8960.line5a = ustp.F1040.line13 + ustp.F1040.line14;
            f8960.line5b = 0;
            f8960.line5c = 0;
            f8960.line5d = f8960.SumRangeDec(Form8960.L5a, Form8960.L5c);
            f8960.line6 = 0;
            f8960.line7 = 0;
            f8960.line8 = f8960.SumDec(Form8960.L1, Form8960.L2,
                Form8960.L3, Form8960.L4c, Form8960.L5d, Form8960.L6, Form8960.L7);
            f8960.line9a = 0;
            f8960.line9b = settings.IncludeStateTaxes && StateTaxPackage != null && f8960.line8 > 0 ? (getStateInvTaxDeduction() * getItemizedPhaseoutRate()) : 0;
            f8960.line9c = 0;
            f8960.line9d = f8960.SumRangeDec(Form8960.L9a, Form8960.L9c);
            f8960.line10 = 0;
            f8960.line11 = f8960.SumDec(Form8960.L9d, Form8960.L10);
            f8960.line12 = NotLessThanZero(f8960.line8 - f8960.line11);
            f8960.line13 = ustp.Agi;
            f8960.line14 = fsData.UnearnedIncomeMedicareContributionBracket.IncomeThreshold;
            f8960.line15 = NotLessThanZero(f8960.line13 - f8960.line14);
            
            if (settings.UseCalculatedNII)
                f8960.line16 = math.Min(f8960.line12, f8960.line15);                
            else
            {
                f8960.line16 = settings.CustomNiiBasis;
                if (AnnotationMode)                
                    ustp.Annotate(f8960[Form8960.L16], 
                        string.Format("Custom NII tax basis enabled in tax settings."));
            }

            f8960.line17 = f8960.line16 * fsData.UnearnedIncomeMedicareContributionBracket.TaxRate;
            f8960.line18a = 0;
            f8960.line18b = 0;
            f8960.line18c = 0;
            f8960.line19a = 0;
            f8960.line19b = 0;
            f8960.line19c = 0;
            f8960.line20 = 0;
            f8960.line21 = 0;
            f8960.Used = f8960.line17 > 0;
            return f8960.line17;
        }

        decimal getStateInvTaxDeduction()
        {
            return ustp.F8960.line8 * MasterTaxPackage.StateTaxPackage.EffectiveTaxRate;
        }

        decimal getItemizedPhaseoutRate()
        {
            if (ustp.ItemDedWs.line1 != 0)
                return ustp.ItemDedWs.line10 / ustp.ItemDedWs.line1;
            return 1.0M;
        }
        #endregion

        decimal calculateSeTaxDeduction()
        {
            return (ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2;
        }

        #region Form 1040
        void calcForm1040()
        {
            var f1040 = ustp.F1040;
            var schedD = ustp.SchedD;

            if (f1040.Used) f1040.Clear();
            f1040.Used = true;
            ustp.FilingStatus = settings.FilingStatus;

            calcForm1040UpToAGI();

            var taxYearEnd = new DateTime(Year + 1, 1, 1); // form 1040 and sched A used ages as of the first day after the tax year apparently
            if (payer.GetAgeAsOf(taxYearEnd) >= 65)
            {
                f1040.line39aBox1 = true;
                f1040.line39a++;
            }
            if (payer.Blind)
            {
                f1040.line39aBox2 = true;
                f1040.line39a++;
            }

            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                var spouse = payer.TaxSpouse;
                if (spouse.GetAgeAsOf(taxYearEnd) >= 65)
                {
                    f1040.line39aBox3 = true;
                    f1040.line39a++;
                }
                if (spouse.Blind)
                {
                    f1040.line39aBox4 = true;
                    f1040.line39a++;
                }
            }
            f1040.line39b = false;

            // schedule A get altered below if necessary
            // do calc that schedA worksheet uses first
            if (mStateTaxCalculator != null)
            {
                // The state calculation runs only when the master package has no state package
                // yet.
                if (MasterTaxPackage.StateTaxPackage == null)
                {
                    MasterTaxPackage.StateTaxPackage = mStateTaxCalculator.CreateTaxPackage();

                    // we must calculate the state itemized deductions from the nominal amounts calculated here
                    var savedAnnotationMode = AnnotationMode;
                    try
                    {
                        // Annotation is off for this first Schedule A pass, so notes are added
                        // only in the final pass. The finally block restores the mode even if a
                        // calculation throws.
                        AnnotationMode = false;
                        // Gives the state calculator itemized amounts and, when the care credit
                        // applies, Form 2441 values before its Calculate runs. Schedule A is
                        // computed again once the state result exists.
                        calcForm1040SchedA();

                        // we must calculate the state credits for dependent care
                        if (settings.IncludeCcdc && ustp.EffectiveCccCount > 0)
                            calcForm2441();
                    }
                    finally
                    {
                        AnnotationMode = savedAnnotationMode;
                    }
                    mStateTaxCalculator.Calculate();
                }
            }
            else 
                MasterTaxPackage.StateTaxPackage = null;

            // Both deductions are computed so that shouldItemize can compare them. The itemized
            // total goes through NotLessThanZero.
            ustp.StandardDeduction = calcStandardDeduction();
            ustp.ItemizedDeduction = NotLessThanZero(calcForm1040SchedA());

            var stdDeduction = 0.0M;
            if (shouldItemize())
            {
                stdDeduction = ustp.ItemizedDeduction;
                ustp.Itemized = true;
            }
            else
            {
                stdDeduction = ustp.StandardDeduction;
                ustp.Itemized = false;
            }

            f1040.line40 = ustp.DeductionsTotal = stdDeduction;
            f1040.line41 = f1040.line38 - f1040.line40;
            f1040.line42 = calcPersonalExemption();
            f1040.line43 = NotLessThanZero(f1040.line41 - f1040.line42);

            //determine the tax - we may change "ustp.TaxWorksheet" because of negative taxable income
            var bracket = (Bracket)null;

            // Kept as references so the worksheet chosen can be matched by identity below.
            var taxWorksheet = ustp.SchedDTaxWs;
            var divCgWs = ustp.DivCgWs;

            // prediction for form 6251 if the taxpayer has to pay the Alternative Minimum Tax
            if (schedD.Used == false)
                ustp.TaxWorksheet = (payer.QualifiedDividends > 0) ? divCgWs : null;

            if (ustp.TaxWorksheet == taxWorksheet)
                f1040.line44 = calcSchedDTaxWorksheet(out bracket);
            else if (ustp.TaxWorksheet == divCgWs)
                f1040.line44 = calcForm1040QualDivCapGainTaxWorksheet(out bracket);
            else
                f1040.line44 = getTaxOwed(settings.FilingStatus, f1040.line43, out bracket);

            ustp.IncomeTaxBracket = bracket;
                        
            /// at this point we only have the federal income tax and not the state tax
			/// as of 2013, the state tax and the federal tax are independent
            f1040.line45 = calcForm6251();

            f1040.line46 = 0;
            f1040.line47 = f1040.SumRangeDec(Form1040.L44, Form1040.L46);
            f1040.line48 = 0;
            f1040.line49 = (settings.IncludeCcdc && (ustp.EffectiveCccCount > 0)) ? calcForm2441() : 0;
            f1040.line50 = 0;
            f1040.line51 = 0;
            f1040.line52 = (settings.IncludeCtc && (ustp.EffectiveCtcCount > 0)) ? calcCtc() : 0;
            f1040.line53 = 0;
            f1040.line54 = 0;
            f1040.line55 = f1040.SumRangeDec(Form1040.L48,Form1040.L54, true); 
            f1040.line56 = NotLessThanZero(f1040.line47 - f1040.line55);
            f1040.line57 = ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes;
            f1040.line58 = 0;
            f1040.line59 = 0;
            f1040.line60a = 0;
            f1040.line60b = 0;
            f1040.line61 = CaculateHealthCareIndividualResponsibilityTax();

            // we need to record which medicare forms were used. if 8959 comes out to zero, but 8960
            // has a non-zero value, we don't want to list 8959 just to show zero value.
            f1040.line62 = calculateAdditionalMedicare() + calculateMedicareFromNII();
            // Both Medicare forms are recalculated on every call, each starting with Clear, and
            // their Used flags become the 62a and 62b marks.
            f1040.line62a = ustp.F8959.Used;
            f1040.line62b = ustp.F8960.Used;

            f1040.line63 = f1040.SumRangeDec(Form1040.L56, Form1040.L62, true);
            f1040.line64 = 0;
            f1040.line65 = 0;
            f1040.line66a = settings.IncludeEic ? calcSchedEic() : 0;
            f1040.line66b = payer.NonTaxableCombatPay;
            ustp.NonTaxableEarnedIncome = payer.NonTaxableIncome;
            f1040.line67 = settings.IncludeCtc ? calcForm8812() : 0;
            f1040.line68 = 0;
            f1040.line69 = 0;
            f1040.line70 = 0;
            f1040.line71 = 0;
            f1040.line72 = 0;
            f1040.line73 = 0;
            f1040.line74 = f1040.SumDec(Form1040.L64, Form1040.L65, Form1040.L66a) + f1040.SumRangeDec(Form1040.L67, Form1040.L73, true);
            f1040.line75 = 0;
            f1040.line76a = 0;
            f1040.line77 = 0;
            f1040.line78 = f1040.line63 - f1040.line74;
        }

        /// <summary>
        /// Passes the payer's figure straight through; nothing is calculated here.
        /// </summary>
        decimal CaculateHealthCareIndividualResponsibilityTax()
        {
            return payer.HeathCareIndividualResponsibilityTax;
        }

        /// <summary>
        /// Itemized mode always itemizes. Automatic itemizes only when the itemized total is
        /// strictly larger, so a tie uses the standard deduction. Any other mode uses the standard
        /// deduction.
        /// </summary>
        bool shouldItemize()
        {
            var shouldItemize = false;
            if ( (settings.EffectiveDeductionMethod == DeductionMethod.Automatic && 
                ustp.ItemizedDeduction > ustp.StandardDeduction) ||
                settings.EffectiveDeductionMethod == DeductionMethod.Itemized)
                shouldItemize = true; 
            else
                shouldItemize = false;
            return shouldItemize;
        }

        decimal calcForm1040UpToAGI()
        {
            var f1040 = ustp.F1040;
            var schedD = ustp.SchedD;
            
            ustp.FilingStatus = settings.FilingStatus;
            f1040.line1 = settings.FilingStatus == FilingStatus.Single;
            f1040.line2 = settings.FilingStatus == FilingStatus.MarriedFilingJoint;
            f1040.line3 = settings.FilingStatus == FilingStatus.MarriedFilingSeparate;
            f1040.line4 = settings.FilingStatus == FilingStatus.HeadOfHousehold;
            f1040.line5 = settings.FilingStatus == FilingStatus.SurvivingSpouse;
            f1040.line6c4 = ustp.EffectiveCtcCount;
            f1040.line6d = calculateNumberOfExemptions();

            if (AnnotationMode && payer.HealthInsurancePreTaxWageDed > 0M)
                ustp.Annotate(f1040.Lines[Form1040.L7], string.Format("Wages reduced by health insurance deduction in the amount of ${0}", payer.HealthInsurancePreTaxWageDed));
            
            f1040.line7 = Payer.TaxableWages;
            f1040.line8a = payer.TaxableInterest;
            f1040.line8b = payer.TaxExemptInterest;
            f1040.line9a = payer.NonqualifiedDividends + payer.QualifiedDividends;
            f1040.line9b = payer.QualifiedDividends;
            f1040.line10 = payer.TaxableRefunds;
            f1040.line11 = payer.CalculateTaxableSpousalSupportIncome(settings); // received alimony
            f1040.line12 = payer.SelfEmployedIncome;
            if (payer.hasGain)
                f1040.line13 = calcForm1040SchedD();
            else
            {
                if(schedD.Used) schedD.Clear();
                f1040.line13 = 0; // Capital gain or loss
            }
            f1040.line14 = payer.OtherGains;           
            f1040.line15a = 0; // IRA lines
            f1040.line15b = payer.IraDistributions;
            f1040.line16a = 0; // pension lines
            f1040.line16b = payer.PensionDistributions;
            f1040.line17 = payer.RentalIncome + payer.RoyaltiesEtcIncome;
            f1040.line18 = payer.FarmIncome;
            f1040.line19 = payer.UnemploymentCompensation;
            f1040.line20a = payer.SocialSecurityBenefits; // gross benefit less any repayments

            f1040.line21 = payer.OtherTaxableIncome - payer.OperatingLosses;

            var seTaxDeduction = f1040.line27 = calculateSeTaxDeduction();
            f1040.line23 = AdjustEducatorExpensesCap(payer.EducatorExpenses);
            f1040.line24 = payer.BusinessExpenses;
            f1040.line25 = payer.HealthSavingsAccountDeduction;
            f1040.line31a = payer.CalculateSupportPaid(settings);  // paid alimony
            f1040.line26 = payer.MovingExpenses;
            f1040.line28 = payer.SelfEmployedSep;
            f1040.line29 = ustp.HealthInsFromSeToAgi =
                math.Min(NotLessThanZero(payer.SelfEmployedIncome - seTaxDeduction), 
                payer.SelfEmployedHealthInsuranceDeduction * Data.SelfEmpHeaInsDed);
            ustp.HealthInsFromSeToSchedA = payer.SelfEmployedHealthInsuranceDeduction - ustp.HealthInsFromSeToAgi;
            f1040.line30 = payer.EarlyWithdrawalPenalty;
            f1040.line32 = payer.IraDeduction + payer.MandatoryRetirementContributions;
            // Computed after the other income lines and adjustments 23 to 32, which the benefits
            // worksheet reads.
            f1040.line20b = calculateFicaWorksheet();

            // The sums take the taxable amount lines. They leave out 8b (tax-exempt interest), 9b
            // (already inside 9a), 15a, 16a and 20a (gross benefits).
            f1040.line22 = f1040.SumDec(Form1040.L7, Form1040.L8a, Form1040.L9a) +
                           f1040.SumRangeDec(Form1040.L10, Form1040.L14) +
                           f1040.SumDec(Form1040.L15b, Form1040.L16b) + 
                           f1040.SumRangeDec(Form1040.L17, Form1040.L19) +
                           f1040.SumDec(Form1040.L20b, Form1040.L21);
            f1040.line33 = calculateStudentInterestWorksheet();
            f1040.line34 = payer.TuitionAndFees;
            f1040.line35 = payer.DomesticProductionDed;
            // Other adjustments are added outside the line range, so they lower AGI without having
            // a line of their own.
            f1040.line36 = f1040.SumRangeDec(Form1040.L23, Form1040.L35) + payer.OtherAdjustmentsToIncome;

            f1040.line38 = f1040.line37 = f1040.line22 - f1040.line36;
            return f1040.line38;
        }

        /// <summary>
        /// Caps educator expenses at 250, or at 500 on a joint return. Example: 300 gives 250 for a
        /// single filer and 300 on a joint return. Negative input passes through unchanged.
        /// </summary>
        decimal AdjustEducatorExpensesCap(decimal educatorExpenses)
        {
            decimal baseCap = 0;
            decimal jointCap = 0;
            baseCap = 250;
            jointCap = 500;
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                if (educatorExpenses >= jointCap)
                    return jointCap;
                return educatorExpenses;
            }
            if (educatorExpenses >= baseCap)
                return baseCap;
            return educatorExpenses;
        }

        protected decimal calculateStudentInterestWorksheet()
        {
            var fedStudentLoanDeductionWs = ustp.FedStudentLoanDeductionWs;
            fedStudentLoanDeductionWs.Clear();
            if ((payer.StudentLoanInterest <= 0) || (settings.FilingStatus == FilingStatus.MarriedFilingSeparate))
                return 0;

            var jointHigherLimit = settings.FilingStatus == FilingStatus.MarriedFilingJoint;
            fedStudentLoanDeductionWs.Used = true;
            fedStudentLoanDeductionWs.line1 = math.Min(2500, NotLessThanZero(payer.StudentLoanInterest));
            fedStudentLoanDeductionWs.line2 = ustp.F1040.line22;
            fedStudentLoanDeductionWs.line3 = ustp.F1040.SumRangeDec(Form1040.L23, Form1040.L32, true);
            fedStudentLoanDeductionWs.line4 = fedStudentLoanDeductionWs.line2 - fedStudentLoanDeductionWs.line3;

            fedStudentLoanDeductionWs.line5 = jointHigherLimit ? 130000 : 65000;            
            if(fedStudentLoanDeductionWs.line4 > fedStudentLoanDeductionWs.line5)
            {
                fedStudentLoanDeductionWs.line6 = fedStudentLoanDeductionWs.line4 - fedStudentLoanDeductionWs.line5;
                fedStudentLoanDeductionWs.line7 = fedStudentLoanDeductionWs.line6 / (jointHigherLimit ? 30000 : 15000);
                fedStudentLoanDeductionWs.line7 = math.Min(1.0M, math.Round(fedStudentLoanDeductionWs.line7, 3));

                fedStudentLoanDeductionWs.line8 = (fedStudentLoanDeductionWs.line1 * fedStudentLoanDeductionWs.line7);
            }
			else
                fedStudentLoanDeductionWs.line8 = fedStudentLoanDeductionWs.line6 = fedStudentLoanDeductionWs.line7 = 0;

            return fedStudentLoanDeductionWs.line9 = fedStudentLoanDeductionWs.line1 - fedStudentLoanDeductionWs.line8;
        }
        #region form 1040 helper methods

        /// <summary>
        /// Counts exemptions in one of three modes. User mode takes the user's four counts and
        /// their Total as given. AutomaticForDependents adds the user's special, personal and
        /// spouse counts to the effective dependent count. Any other mode counts 1 for the filer, 1
        /// more on a joint return, the effective dependents and the user's special exemptions. For
        /// example, a joint return with two dependents and no special exemptions gives 4.
        /// </summary>
        protected int calculateNumberOfExemptions()
        {
            var number = 0;

            if (settings.ExemptionCountMethod == ExemptionCountMethod.User)
            {
                // use the four number values instead
                ustp.DependentExemptions = settings.UserExemptions.Dependent;
                ustp.SpecialExemptions = settings.UserExemptions.Special;
                ustp.PersonalExemptions = settings.UserExemptions.Personal;
                ustp.SpouseExemptions = settings.UserExemptions.Spouse;

                number = settings.UserExemptions.Total;
            }
            else if (settings.ExemptionCountMethod == ExemptionCountMethod.AutomaticForDependents)
            {
              // auto means to add up the three or four numbers
                number += ustp.SpecialExemptions = settings.UserExemptions.Special;
                number += ustp.PersonalExemptions = settings.UserExemptions.Personal;
                number += ustp.SpouseExemptions = settings.UserExemptions.Spouse;
                number += ustp.DependentExemptions = (int)ustp.EffectiveDependentCount;
            }
            else
            {
                number++;
                ustp.PersonalExemptions = 1;
                if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
                {
                    ustp.SpouseExemptions = 1;
                    number++;
                }
                number += ustp.DependentExemptions = (int)ustp.EffectiveDependentCount;
                number += ustp.SpecialExemptions = settings.UserExemptions.Special;
            }
            return number;
        }

        /// <summary>
        /// Looks up the income tax schedule for the given status and returns the bracket reached
        /// through the out parameter.
        /// </summary>
        decimal getTaxOwed(FilingStatus filingStatus, decimal amount, out Bracket bracket)
        {
            var incomeTaxSchedule = Data.FilingStatusData[filingStatus].IncomeTaxSchedule;
            var tax = incomeTaxSchedule.getTax(amount, out bracket);
            return tax;
        }
        #endregion

        protected virtual decimal calcForm1040SchedA()
        {
            var f1040 = ustp.F1040;
            var schedA = ustp.SchedA;

            if (schedA.Used) schedA.Clear();
            schedA.Used = true;


            var fsData = Data.FilingStatusData[settings.FilingStatus];
            schedA.line1 = payer.HealthInsuranceWageDed + ustp.HealthInsFromSeToSchedA +
                           payer.MedicalExpenses + payer.ExtraordinaryHealthExpenses + payer.UninsuredChildrenHealthExpenses;
            schedA.line2 = ustp.Agi;

            // pick the higher age if there is a spouse

            var age = payer.PrimaryPayer.GetAgeAsOf(LastDayOfTaxYear); 
            // For married statuses with a spouse record, the older partner's age decides. An age
            // of 65 or more sets the floor at 7.5% of AGI, so an AGI of 60000 gives a 4500 floor.
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint || settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
                if (payer.TaxSpouse != null)
                    age = math.Max(age, payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear));

            var deductionCap = (age >= 65 ? 
                                0.075M : Data.MedicalDeductionCap);
            schedA.line3 = NotLessThanZero(schedA.line2 * deductionCap);
            schedA.line4 = NotLessThanZero(schedA.line1 - schedA.line3);

            var stateSalesTaxes = 0.0M;

            if (StateTaxPackage != null && settings.ItemizeStateTaxes)
            {
                // Separate filers use their own liability when the state package has an entry
                // under the payer's id. Joint filers, or payers with no such entry, use the total
                // liability.
                var payerId = ((ObjId)mPayer).Id;
                if (settings.FilingStatus != FilingStatus.MarriedFilingJoint && StateTaxPackage.PayerLiability.ContainsKey(payerId))
                    stateSalesTaxes = StateTaxPackage.PayerLiability[payerId];
                else
                    stateSalesTaxes = StateTaxPackage.TaxLiability;

                var stateIncomeTax = stateSalesTaxes;
                // Automatic takes the larger of state income tax and sales tax paid, and prefers
                // income tax on a tie. The 5a or 5b flag records which one was used.
                switch (settings.StateSalesTaxDeductionOption)
                {
                    case StateSalesTaxDeductionOption.Automatic:
                        if (stateIncomeTax >= payer.CaStateSalesTaxPaid)
                        {
                            stateSalesTaxes = stateIncomeTax;
                            schedA.line5a = true;
                        }
                        else
                        {
                            stateSalesTaxes = payer.CaStateSalesTaxPaid;
                            schedA.line5b = true;
                        }
                        break;
                    case StateSalesTaxDeductionOption.Sales:
                        stateSalesTaxes = payer.CaStateSalesTaxPaid; schedA.line5b = true;
                        break;
                    case StateSalesTaxDeductionOption.Income:
                        stateSalesTaxes = stateIncomeTax; schedA.line5a = true;
                        break;
                    default: // UseAuto - prefer state income tax paid
                        stateSalesTaxes = stateIncomeTax; schedA.line5a = true;
                        break;
                }
            }

            schedA.line5 = stateSalesTaxes;
            schedA.line6 = payer.PropertyTax;
            schedA.line7 = 0; // not used
            schedA.line8 = 0; // not used
            schedA.line9 = schedA.SumRangeDec(SchedA.L5, SchedA.L8);
            schedA.line10 = payer.DeductibleInterestExpense;
            schedA.line11 = 0; // not used
            schedA.line12 = 0; // not used
            schedA.line13 = 0; // not used
            schedA.line14 = 0; // not used
            schedA.line15 = schedA.SumRangeDec(SchedA.L10, SchedA.L14);

            schedA.line16 = math.Min(payer.CharitableContributions, ustp.Agi / 2);
            schedA.line17 = 0;
            schedA.line18 = 0; // not used
            schedA.line19 = schedA.SumRangeDec(SchedA.L16, SchedA.L18);
            schedA.line20 = 0; // not used
            schedA.line21 = payer.RequiredUnionDues + payer.JobRelatedExpenses;
            schedA.line22 = 0; // not used
            schedA.line23 = payer.MiscellaneuosItemizedDeductions;
            schedA.line24 = schedA.SumRangeDec(SchedA.L21, SchedA.L23);
            schedA.line25 = f1040.line38;
            schedA.line26 = NotLessThanZero(schedA.line25 * 0.02M);
            schedA.line27 = NotLessThanZero(schedA.line24 - schedA.line26);
            schedA.line28 = 0; // not used
            if (f1040.line38 > fsData.ItemDedThresh)
                calcItemizedDeductionWorksheet();
            else
            {
                ustp.ItemDedWs.Used = false;
                schedA.line29 = schedA.SumDec(SchedA.L4, SchedA.L9,
                    SchedA.L15, SchedA.L19, SchedA.L20, SchedA.L27, SchedA.L28);
            }

            return schedA.line29;
        }

        decimal calculateFicaWorksheet()
        {
            var f1040 = ustp.F1040;
            var ssBeneWs = ustp.SSBeneWs;

            if (ssBeneWs.Used) ssBeneWs.Clear();
            ssBeneWs.Used = true;


            // determine if taxpayer has to pay additional taxes, because the benefits are too high
            ssBeneWs.line1 = f1040.line20a;
            if (ssBeneWs.line1 <= 0) 
                return 0;

            ssBeneWs.line2 = ssBeneWs.line1 / 2;
            ssBeneWs.line3 = f1040.SumDec(Form1040.L7, Form1040.L8a, Form1040.L9a, Form1040.L10, Form1040.L11, Form1040.L12, Form1040.L13,
                                          Form1040.L14, Form1040.L15b, Form1040.L16b, Form1040.L17, Form1040.L18, Form1040.L19, Form1040.L21);
            ssBeneWs.line4 = f1040.line8b;
            ssBeneWs.line5 = ssBeneWs.line2 + ssBeneWs.line3 + ssBeneWs.line4;
            ssBeneWs.line6 = f1040.SumRangeDec(Form1040.L23, Form1040.L32);

            if (ssBeneWs.line6 < ssBeneWs.line5)
            {
                ssBeneWs.line7 = ssBeneWs.line5 - ssBeneWs.line6;

                var fsData = Data.FilingStatusData[settings.FilingStatus];
                if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse)
                    ssBeneWs.line16 = ssBeneWs.line7 * .85M;
                else
                {
                    ssBeneWs.line8 = fsData.FicaWkshtLine8;
                    if (ssBeneWs.line8 > ssBeneWs.line7)
                        return 0;

                    ssBeneWs.line9 = ssBeneWs.line7 - ssBeneWs.line8;
                    ssBeneWs.line10 = fsData.FicaWkshtLine10;
                    ssBeneWs.line11 = math.Max(ssBeneWs.line9 - ssBeneWs.line10, 0);
                    ssBeneWs.line12 = math.Min(ssBeneWs.line10, ssBeneWs.line9);
                    ssBeneWs.line13 = ssBeneWs.line12 / 2;
                    ssBeneWs.line14 = math.Min(ssBeneWs.line2, ssBeneWs.line13);
                    ssBeneWs.line15 = ssBeneWs.line11 * .85M;
                    ssBeneWs.line16 = ssBeneWs.line14 + ssBeneWs.line15;
                }

                ssBeneWs.line17 = ssBeneWs.line1 * 0.85M;
                ssBeneWs.line18 = math.Min(ssBeneWs.line16, ssBeneWs.line17);
            }
            return ssBeneWs.line18;
        }

        protected virtual decimal calcItemizedDeductionWorksheet()
        { 
            var fsData = Data.FilingStatusData[settings.FilingStatus];
            var itemDedWs = ustp.ItemDedWs;
            var schedA = ustp.SchedA;
            var form1040 = ustp.F1040;

            if (itemDedWs.Used) itemDedWs.Clear();
            itemDedWs.Used = true;

            schedA.line29 = itemDedWs.line1 = schedA.SumDec(SchedA.L4, SchedA.L9, SchedA.L15, SchedA.L19, SchedA.L20, SchedA.L27, SchedA.L28);

            itemDedWs.line2 = schedA.SumDec(SchedA.L4, SchedA.L14, SchedA.L20);
            if (itemDedWs.line2 < itemDedWs.line1)
            {
                // decreased amount
                itemDedWs.line3 = itemDedWs.line1 - itemDedWs.line2;
                itemDedWs.line4 = itemDedWs.line3 * 0.8M;

                // recalc the itemized deduction
                itemDedWs.line5 = form1040.line38;
                itemDedWs.line6 = fsData.ItemDedThresh;
                if (itemDedWs.line6 < itemDedWs.line5)
                {
                    itemDedWs.line7 = itemDedWs.line5 - itemDedWs.line6;
                    itemDedWs.line8 = itemDedWs.line7 * 0.03M;
                    itemDedWs.line9 = math.Min(itemDedWs.line4, itemDedWs.line8);
                    schedA.line29 = itemDedWs.line10 =  itemDedWs.line1 - itemDedWs.line9;
                }
            }
            return schedA.line29;
        }

        decimal calcForm1040SchedD()
        {
            var fsData = Data.FilingStatusData[settings.FilingStatus];
            var schedD = ustp.SchedD; 
            var f1040 = ustp.F1040;

            // From this function, the line21 value may be equal to a calculated value or fsData.CapitalLossCap.

            schedD.Clear(); schedD.Used = true;
            schedD.line1a = payer.ShortTermCapitalGain;
            schedD.line5 = payer.ShortTermK1Gain;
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
                    schedD.line18 = 0;
                    schedD.line19 = payer.UnrecapturedSec1250Gain;
                    schedD.line20 = schedD.line19 == 0 && schedD.line18 == 0;
                    ustp.TaxWorksheet = schedD.line20 ? (CTaxForm)ustp.DivCgWs : 
                                                        (CTaxForm)ustp.SchedDTaxWs;
                    return schedD.line16;
                }
            }

            //line 21 and 22
            schedD.line21 = math.Max(schedD.line16, -fsData.CapitalLossCap);
            schedD.line22 = f1040.line9b > 0;
            ustp.TaxWorksheet = schedD.line22 ? (CTaxForm)ustp.DivCgWs : null;
            return schedD.line21;
        }

        decimal calcSchedDTaxWorksheet(out Bracket bracket)
        {
            var bracket1 = (Bracket) null;
            var bracket2 = (Bracket)null;
            var fsData = Data.FilingStatusData[settings.FilingStatus];
            var schedD = ustp.SchedD;
            var schedDTaxWs = ustp.SchedDTaxWs;

            schedDTaxWs.Clear();
            schedDTaxWs.Used = true;
            schedDTaxWs.line1 = ustp.TaxableIncome;
            schedDTaxWs.line2 = ustp.F1040.line9b;
            schedDTaxWs.line3 = 0; // qualified dividends from form 1099
            schedDTaxWs.line4 = 0; // capital gains up the stack for figures during form 883x
            schedDTaxWs.line5 = NotLessThanZero(schedDTaxWs.line4 - schedDTaxWs.line3);
            schedDTaxWs.line6 = NotLessThanZero(schedDTaxWs.line2 - schedDTaxWs.line5);
            schedDTaxWs.line7 = math.Min(schedD.line15, schedD.line16);
            schedDTaxWs.line8 = math.Min(schedDTaxWs.line3, schedDTaxWs.line4);
            schedDTaxWs.line9 = math.Max(0, schedDTaxWs.line7 - schedDTaxWs.line8);
            schedDTaxWs.line10 = schedDTaxWs.line6 + schedDTaxWs.line9;
            schedDTaxWs.line11 = schedD.line18 + schedD.line19;

            schedDTaxWs.line12 = math.Min(schedDTaxWs.line9, schedDTaxWs.line11);
            schedDTaxWs.line13 = schedDTaxWs.line10 - schedDTaxWs.line12;
            schedDTaxWs.line14 = NotLessThanZero(schedDTaxWs.line1 - schedDTaxWs.line13);
            schedDTaxWs.line15 = fsData.IncomeTaxSchedule.getBracketIncomeRange(0.15M)[1];
            schedDTaxWs.line16 = math.Min(schedDTaxWs.line1, schedDTaxWs.line15);
            schedDTaxWs.line17 = math.Min(schedDTaxWs.line14, schedDTaxWs.line16);
            schedDTaxWs.line18 = NotLessThanZero(schedDTaxWs.line1 - schedDTaxWs.line10);
            schedDTaxWs.line19 = math.Max(schedDTaxWs.line18, schedDTaxWs.line17);
            schedDTaxWs.line20 = schedDTaxWs.line16 - schedDTaxWs.line17;

            // When all taxable income fits under the 15% breakpoint, the 15% and higher parts are
            // not computed here.
            if (schedDTaxWs.line1 != schedDTaxWs.line16)
            {
                schedDTaxWs.line21 = math.Min(schedDTaxWs.line1, schedDTaxWs.line13);
                schedDTaxWs.line22 = schedDTaxWs.line20;
                schedDTaxWs.line23 = NotLessThanZero(schedDTaxWs.line21 - schedDTaxWs.line22);
                schedDTaxWs.line24 = fsData.IncomeTaxSchedule.getBracketIncomeRange(0.35M)[1];
                schedDTaxWs.line25 = math.Min(schedDTaxWs.line1, schedDTaxWs.line24);
                schedDTaxWs.line26 = schedDTaxWs.line19 + schedDTaxWs.line20;
                schedDTaxWs.line27 = NotLessThanZero(schedDTaxWs.line25 - schedDTaxWs.line26);
                schedDTaxWs.line28 = math.Min(schedDTaxWs.line23, schedDTaxWs.line27);
                schedDTaxWs.line29 = schedDTaxWs.line28 * 0.15M;
                schedDTaxWs.line30 = schedDTaxWs.line22 + schedDTaxWs.line28;

                if (schedDTaxWs.line1 != schedDTaxWs.line30)
                {
                    schedDTaxWs.line31 = schedDTaxWs.line21 - schedDTaxWs.line30;
                    schedDTaxWs.line32 = schedDTaxWs.line31 * 0.20M;

                    if (schedD.line19 != 0)
                    {
                        schedDTaxWs.line33 = math.Min(schedDTaxWs.line9, schedD.line19);
                        schedDTaxWs.line34 = schedDTaxWs.line10 + schedDTaxWs.line19;
                        schedDTaxWs.line35 = schedDTaxWs.line1;
                        schedDTaxWs.line36 = NotLessThanZero(schedDTaxWs.line34 - schedDTaxWs.line35);
                        schedDTaxWs.line37 = NotLessThanZero(schedDTaxWs.line33 - schedDTaxWs.line36);
                        schedDTaxWs.line38 = schedDTaxWs.line37 * 0.25M;
                    }

                    if (schedD.line18 != 0)
                    {
                        schedDTaxWs.line39 = schedDTaxWs.SumDec(SchedDTaxWs.L19, SchedDTaxWs.L20, SchedDTaxWs.L28, SchedDTaxWs.L31, SchedDTaxWs.L37);
                        schedDTaxWs.line40 = schedDTaxWs.line1 - schedDTaxWs.line39;
                        schedDTaxWs.line41 = schedDTaxWs.line40 * 0.28M;
                    }
                }
            }

            schedDTaxWs.line42 = getTaxOwed(ustp.FilingStatus, schedDTaxWs.line19, out bracket1);
            schedDTaxWs.line43 = schedDTaxWs.SumDec(SchedDTaxWs.L29, SchedDTaxWs.L32, SchedDTaxWs.L38, SchedDTaxWs.L41, SchedDTaxWs.L42);
            schedDTaxWs.line44 = getTaxOwed(ustp.FilingStatus, schedDTaxWs.line1, out bracket2);

            if (schedDTaxWs.line43 <= schedDTaxWs.line44)
            {
                bracket = bracket1;
                schedDTaxWs.line45 = schedDTaxWs.line43;
            }
            else
            {
                bracket = bracket2;
                schedDTaxWs.line45 = schedDTaxWs.line44;
            }
            return schedDTaxWs.line45;
        }

        decimal calcForm1040QualDivCapGainTaxWorksheet(out Bracket bracket)
        {
            var divCgWs = ustp.DivCgWs;
            var f1040 = ustp.F1040;
            var schedD = ustp.SchedD;
            var fsData = Data.FilingStatusData[settings.FilingStatus];

            divCgWs.Clear(); divCgWs.Used = true;
            divCgWs.line1 = f1040.line43;
            divCgWs.line2 = f1040.line9b;
            divCgWs.line3 = schedD.Used ? NotLessThanZero(math.Min(schedD.line15, schedD.line16)) :
                            f1040.line13; // kluge
            divCgWs.line4 = divCgWs.line2 + divCgWs.line3;
            divCgWs.line5 = 0; // part of higher schedD capital gain assignment: handled
            divCgWs.line6 = NotLessThanZero(divCgWs.line4 - divCgWs.line5);
            divCgWs.line7 = NotLessThanZero(divCgWs.line1 - divCgWs.line6);
            var fifteenPercentBracketRange = fsData.IncomeTaxSchedule.getBracketIncomeRange(0.15M);
            divCgWs.line8 = fifteenPercentBracketRange[1];
            divCgWs.line9 = math.Min(divCgWs.line8, divCgWs.line1);
            divCgWs.line10 = math.Min(divCgWs.line7, divCgWs.line9);
            divCgWs.line11 = divCgWs.line9 - divCgWs.line10;
            divCgWs.line12 = math.Min(divCgWs.line1, divCgWs.line6);
            divCgWs.line13 = divCgWs.line11; // part of higher-schedD-capgain assignment
            divCgWs.line14 = divCgWs.line12 - divCgWs.line13;
            var thirtyFivePercentBracketRange = fsData.IncomeTaxSchedule.getBracketIncomeRange(0.35M);
            divCgWs.line15 = thirtyFivePercentBracketRange[1];
            divCgWs.line16 = math.Min(divCgWs.line1, divCgWs.line15);
            divCgWs.line17 = divCgWs.SumDec(DivCgWs.L7, DivCgWs.L11);
            divCgWs.line18 = NotLessThanZero(divCgWs.line16 - divCgWs.line17);
            divCgWs.line19 = math.Min(divCgWs.line14, divCgWs.line18);
            divCgWs.line20 = divCgWs.line19 * 0.15M;
            divCgWs.line21 = divCgWs.line11 + divCgWs.line19;
            divCgWs.line22 = divCgWs.line12 - divCgWs.line21;
            divCgWs.line23 = divCgWs.line22 * 0.20M;

            Bracket bracket1 = null, bracket2 = null;
            divCgWs.line24 = getTaxOwed(settings.FilingStatus, divCgWs.line7, out bracket1);
            divCgWs.line25 = divCgWs.SumDec(DivCgWs.L20, DivCgWs.L23, DivCgWs.L24);
            divCgWs.line26 = getTaxOwed(settings.FilingStatus, divCgWs.line1, out bracket2);
            // The bracket follows the plain schedule result only when that result is strictly
            // lower.
            bracket = divCgWs.line26 < divCgWs.line25 ? bracket2 : bracket1;
            return divCgWs.line27 = math.Min(divCgWs.line25, divCgWs.line26);
        }

        decimal calcStandardDeduction()
        {
            var stdDed = Data.FilingStatusData[settings.FilingStatus].StandardDeduction;
            var elderNum = ustp.F1040.line39a;

            if (elderNum > 0)
            {
                if (((ITaxSettings)settings).IsFilingAsMarried)
                    stdDed += Data.ElderlyBlindStdExemptionMarried * elderNum;
                else stdDed += Data.ElderlyBlindStdExemptionUnmarried * elderNum;
            }
            return stdDed;
        }

        /// <summary>
        /// At or below the phase-out start, the full count times the exemption is returned; this
        /// calls calculateNumberOfExemptions again, which rewrites the package's exemption fields.
        /// Above the start, each 2500 of excess or part of it (1250 when separate) removes 2%.
        /// Example: 5001 over gives a ceiling of 2.0004, which is 3 steps or 6%, so 8000 becomes
        /// 7520. An excess over 122500, or 61250 when separate, returns 0.
        /// </summary>
        decimal calcPersonalExemption()
        {
            var fsData = Data.FilingStatusData[settings.FilingStatus];
            var exPhWs = ustp.ExemptionPhaseoutWs;
            exPhWs.Clear();

            exPhWs.line1 = ustp.Agi > fsData.ExemptionPhaseout;

            if (!exPhWs.line1)
                return calculateNumberOfExemptions() * Data.PersonalExemption;

            exPhWs.line2 = Data.PersonalExemption * ustp.F1040.line6d;
            exPhWs.line3 = ustp.Agi;
            exPhWs.line4 = fsData.ExemptionPhaseout;
            exPhWs.line5 = exPhWs.line3 - exPhWs.line4;

            if (ustp.FilingStatus == FilingStatus.MarriedFilingSeparate && exPhWs.line5 > 61250M)
                return 0;
            if (exPhWs.line5 > 122500M)
                return 0;

            var divisor = ustp.FilingStatus == FilingStatus.MarriedFilingSeparate ? 1250M : 2500M;
            exPhWs.line6 = math.Ceiling(exPhWs.line5 / divisor);
            exPhWs.line7 = exPhWs.line6 * 2 * .01M;
            exPhWs.line8 = exPhWs.line2 * exPhWs.line7;
            exPhWs.line9 = exPhWs.line2 - exPhWs.line8;

            return exPhWs.line9;
        }

        decimal calcPub972()
        {
            var fsData = Data.FilingStatusData[settings.FilingStatus];
            var pub972 = ustp.Pub972;
            var f1040 = ustp.F1040;
            pub972.Clear();

            pub972.Used = true;
            pub972.line1 = ustp.EffectiveCtcCount * Data.CtcCredit;
            pub972.line2 = f1040.line38;
            pub972.line3 = 0;
            pub972.line4 = pub972.line2 + pub972.line3;
            pub972.line5 = fsData.CtcPhaseout;
            if (pub972.line4 > pub972.line5)
            {
                pub972.line6 = west.util.Math.RoundUp(pub972.line4 - pub972.line5, 1000);
                pub972.line7 = pub972.line6 * .05M;
            }
            else
            {
                pub972.line6 = 0;
                pub972.line7 = 0;
            }

            if (pub972.line1 > pub972.line7)
            {
                pub972.line8 = pub972.line1 - pub972.line7;
                pub972.line9 = f1040.line47;
                pub972.line10 = f1040.SumRangeDec(Form1040.L48, Form1040.L51);
                pub972.line11 = pub972.line10;
                pub972.line12 = pub972.line9 - pub972.line11;
                pub972.line13 = math.Min(pub972.line12, pub972.line8);
            }

            return pub972.line13;
        }

        /// <summary>
        /// Ages are taken as of LastDayOfTaxYear, and the spouse counts only on a joint return.
        /// </summary>
        bool EitherTaxPayerIsAge(int age)
        {
            if (payer.PrimaryPayer.GetAgeAsOf(LastDayOfTaxYear) >= age) return true;
            if (IncludeSpouse && payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear) >= age) return true;
            return false;
        }

        decimal calcForm6251()
        {
            var fsData = Data.FilingStatusData[settings.FilingStatus];
            var f1040 = ustp.F1040;
            var f6251 = ustp.F6251;
            var schedA = ustp.SchedA;

            if (f6251.Used) f6251.Clear();
            f6251.Used = true;

            if (ustp.Itemized)
            {
                f6251.line1 = f1040.line41;
                f6251.line2 = EitherTaxPayerIsAge(65) ?
                                    math.Min(0.025M * ustp.Agi, schedA.line4) : 0;
                f6251.line3 = schedA.line9;
                f6251.line4 = payer.AmtMortgageInterestAjustment;
                f6251.line5 = schedA.line27;
                f6251.line6 = ustp.Agi > fsData.ItemDedThresh ? -ustp.ItemDedWs.line9 : 0;
            }
            else
            {
                f6251.line1 = f1040.line38;
                f6251.line6 = 0;
            }
            f6251.line7 = -f1040.line10;
            f6251.line8 = payer.AmtInvestmentInterestExpense;
            f6251.line9 = 0;
            f6251.line10 = payer.OperatingLosses;
            f6251.line11 = 0;
            f6251.line12 = payer.AmtPrivateActivityBondInterest;
            f6251.line13 = 0;
            f6251.line14 = payer.AmtExcerciseOfIso;
            f6251.line15 = payer.AmtEstatesAndTrusts;
            f6251.line16 = 0;
            f6251.line17 = 0;
            f6251.line18 = payer.AmtPost1986Depreciation;
            f6251.line19 = payer.AmtPassiveActivities;
            f6251.line20 = 0;
            f6251.line21 = 0;
            f6251.line22 = 0;
            f6251.line23 = 0;
            f6251.line24 = payer.AmtResearchAndExperimentalCosts;
            f6251.line25 = 0;
            f6251.line26 = 0;
            f6251.line27 = payer.AmtOtherAdjustments;

            var line1Through27 = f6251.SumRangeDec(Form6251.L1, Form6251.L27) + payer.DomesticProductionDed;
            f6251.line11 = -math.Min(0.9M * line1Through27, payer.AmtNetOperatingLossDeduction);

            f6251.line28 = f6251.SumRangeDec(Form6251.L1, Form6251.L27);
            // Separate filers above the ceiling get part of the exemption added back: 25% of the
            // excess, capped at one full exemption.
            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && f6251.line28 > fsData.AmtCeiling)
                f6251.line28 += math.Min(fsData.AmtExemption, 
                                         (f6251.line28 - fsData.AmtCeiling) * 0.25M);

            // At or below the phase-out start the full exemption applies; above it, the worksheet
            // reduces the exemption.
            if(f6251.line28 <= fsData.AmtPhaseoutStart)
				f6251.line29 = fsData.AmtExemption;
			else
				f6251.line29 = calculateAmtExemptionWorkSheet();

            f6251.line30 = NotLessThanZero(f6251.line28 - f6251.line29);
            if (f6251.line30 <= 0)
                return f6251.line35 = f6251.line33 = f6251.line31 = 0;

            if (f1040.line13 > 0 || f1040.line9b > 0 ||
                (ustp.SchedD.line15 > 0 && ustp.SchedD.line16 > 0))
                f6251.line31 = calcForm6251PartIII();
            else
                f6251.line31 = calcAmtTax(f6251.line30);

            f6251.line32 = payer.AmtForeignTaxCredit;
            f6251.line33 = f6251.line31 - f6251.line32;
            f6251.line34 = f1040.line44;
            return f6251.line35 = NotLessThanZero(f6251.line33 - f6251.line34);
        }

        /// <summary>
        /// Flat AMT is 26% up to AmtLine30Cap. Above the cap it is 28% less AmtLine30Reduction.
        /// Example: an amount of 100000 at or under the cap gives 26000.
        /// </summary>
        private decimal calcAmtTax(decimal amount)
        {
            var AMTpart1Limit = fsData.AmtLine30Cap;
            var AMTpart2Reduce = fsData.AmtLine30Reduction;
            if (amount <= AMTpart1Limit)
                return amount * 0.26M;
            return amount * 0.28M - AMTpart2Reduce;
        }

        protected decimal calculateAmtExemptionWorkSheet()
        {
            var amtExWs = ustp.AMTexemptionWS;
            amtExWs.Clear();

            // use early exit to save time
            if (ustp.F6251.line28 > fsData.AmtCeiling)
                return 0;

            amtExWs.Used = true;
            amtExWs.line1 = fsData.AmtExemption;
            amtExWs.line2 = ustp.F6251.line28;
            amtExWs.line3 = fsData.AmtPhaseoutStart;
            amtExWs.line4 = NotLessThanZero(amtExWs.line2 - amtExWs.line3);
            amtExWs.line5 = amtExWs.line4 * .25M;
            return amtExWs.line6 = NotLessThanZero(amtExWs.line1 - amtExWs.line5);
        }

        protected virtual decimal calcForm6251PartIII()
        {
            var f6251 = ustp.F6251;
            var divCgWs = ustp.DivCgWs;
            var schedD = ustp.SchedD;
            var schedDTaxWs = ustp.SchedDTaxWs;

            f6251.line36 = f6251.line30;

            // ustp.TaxWorksheet is compared by reference, so it must be this package's own DivCgWs
            // or SchedDTaxWs object.
            if (ustp.TaxWorksheet == divCgWs)
            {
                f6251.line37 = divCgWs.line6;
            }
            else if (ustp.TaxWorksheet == schedDTaxWs)
            {
                f6251.line37 = schedDTaxWs.line13;
            }
            else
                f6251.line37 = 0.0M;
            f6251.line38 = schedD.line19;
            f6251.line39 = (ustp.TaxWorksheet == schedDTaxWs) ?
                math.Min(f6251.line37 + f6251.line38, schedDTaxWs.line10) : f6251.line37;
            f6251.line40 = math.Min(f6251.line36, f6251.line39);
            f6251.line41 = f6251.line36 - f6251.line40;
            f6251.line42 = calcAmtTax(f6251.line41);

            var fifteenBracketRange = fsData.IncomeTaxSchedule.getBracketIncomeRange(0.15M);
            f6251.line43 = fifteenBracketRange[1];

            if (ustp.TaxWorksheet == divCgWs)
                f6251.line44 = divCgWs.line7;
            else if (ustp.TaxWorksheet == schedDTaxWs)
                f6251.line44 = schedDTaxWs.line14;
            else 
                f6251.line44 = NotLessThanZero(ustp.F1040.line43);

            f6251.line45 = NotLessThanZero(f6251.line43 - f6251.line44);
            f6251.line46 = math.Min(f6251.line36, f6251.line37);
            f6251.line47 = math.Min(f6251.line45, f6251.line46);
            f6251.line48 = f6251.line46 - f6251.line47;

            var thirtyfiveeBracketRange = fsData.IncomeTaxSchedule.getBracketIncomeRange(0.35M);
            f6251.line49 = thirtyfiveeBracketRange[1];

            f6251.line50 = f6251.line45;
            if (ustp.TaxWorksheet == divCgWs)
                f6251.line51 = divCgWs.line7;
            else if (ustp.TaxWorksheet == schedDTaxWs)
                f6251.line51 = schedDTaxWs.line19;
            else
                f6251.line51 = NotLessThanZero(ustp.F1040.line43);

            f6251.line52 = f6251.line50 + f6251.line51;
            f6251.line53 = NotLessThanZero(f6251.line49 - f6251.line52);
            f6251.line54 = math.Min(f6251.line48, f6251.line53);
            f6251.line55 = f6251.line54 * .15M;

            f6251.line56 = f6251.line47 + f6251.line54;
            if (f6251.line56 != f6251.line36)
            {
                f6251.line57 = f6251.line46 - f6251.line56;
                f6251.line58 = f6251.line57 * .20M;
                if (f6251.line38 != 0)
                {
                    f6251.line59 = f6251.line41 + f6251.line56 + f6251.line57;
                    f6251.line60 = f6251.line36 - f6251.line59;
                    f6251.line61 = f6251.line60 * .25M;
                }
            }

            f6251.line62 = f6251.line42 + f6251.line55 + f6251.line58 + f6251.line61;

            f6251.line63 = calcAmtTax(f6251.line36);
            return f6251.line64 = math.Min(f6251.line62, f6251.line63);
        }

        private decimal calculateLine49Worksheet()
        {
            var ws = ustp.AMTline49Ws;
            ws.Clear();
            ws.Used = true;

            var thirtyBracketRange = fsData.IncomeTaxSchedule.getBracketIncomeRange(0.35M);
            ws.line1 = thirtyBracketRange[1];
            ws.line2 = ustp.F6251.line45;
            if (ustp.TaxWorksheet == ustp.DivCgWs)
                ws.line3 = ustp.DivCgWs.line7;
            else if (ustp.TaxWorksheet == ustp.SchedDTaxWs)
                ws.line3 = ustp.SchedDTaxWs.line19;
            else
                ws.line3 = NotLessThanZero(ustp.F1040.line43);

            ws.line4 = ws.line2 + ws.line3;
            return ws.line5 = NotLessThanZero(ws.line1 - ws.line4);
        }

        decimal calcForm2441()
        {
            var fsData = Data.FilingStatusData[settings.FilingStatus];
            var f2441 = ustp.F2441;
            var f1040 = ustp.F1040;

            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse)
            {
                f2441.Clear();
                return 0;
            }

            f2441.Used = true;
            var kids = ustp.EffectiveCccCount;
            f2441.line2 = (int)kids;

            // Lists the qualifying children by name, or notes a user override. It runs only when
            // both annotation mode and QA debug mode are on.
            if (AnnotationMode && Global.QaDebugMode)
            {
                var label = string.Empty;
                if (ustp.OverridingCccCount)
                    label = string.Format("Using user count for CCC of {0} qualifying dependents", kids);
                else
                {
                    var sb = new StringBuilder("Children qualifying for CCC: ");
                    if (ustp.QualifiedCcdcChildIds.Count > 0)
                    {
                        var kidCount = 0;
                        foreach (var cId in ustp.QualifiedCcdcChildIds)
                        {
                            var child = payer.Dependents[cId];
                            if (kidCount > 0) sb.Append(", ");
                            sb.Append(child.Name);
                            kidCount++;
                        }
                    }
                    else sb.Append("None");
                    label = sb.ToString();
                }                                        
                ustp.Annotate(f2441.Lines[Form2441.L2], label);
            }

            var expense = CalcQualifiedChildCareExpenses((UsTaxPackage)ustp, payer, LastDayOfTaxYear);

            if (kids <= 0)
                f2441.line3 = 0;
            else if (kids == 1)
                f2441.line3 = math.Min(expense, Data.CccBase[0]);
            else
                f2441.line3 = math.Min(expense, Data.CccBase[1]);
            f2441.line4 = NotLessThanZero(payer.PrimaryPayer.EarnedIncome);
            f2441.line5 = settings.FilingStatus == FilingStatus.MarriedFilingJoint
                              ? NotLessThanZero(payer.TaxSpouse.EarnedIncome)
                              : f2441.line4;
            f2441.line6 = math.Min(math.Min(f2441.line3, f2441.line4), f2441.line5);
            f2441.line7 = ustp.Agi;
            f2441.line8 = Data.Cdcc.getRate(f2441.line7);
            f2441.line9 = f2441.line6 * f2441.line8;

            var line47Num = f1040.line47;
            var line48Num = f1040.line48;
            var line10Num = f2441.line10 = line47Num - line48Num;
            if (line10Num <= 0)
            {
                if (AnnotationMode)
                    ustp.Annotate(f2441.Lines[Form2441.L10], "Credit disqualified by Line 10, Credit Limit Worksheet");
                f2441.line11 = 0;
            }
            else
                f2441.line11 = math.Min(f2441.line9, f2441.line10);

            return f2441.line11;
        }

        decimal calcCtc()
        {
            var fsData = Data.FilingStatusData[settings.FilingStatus];
            var ctcWs = ustp.CtcWs;
            var f1040 = ustp.F1040;

            ctcWs.Clear();
            ctcWs.Used = true;
            ctcWs.line1 = ustp.EffectiveCtcCount * Data.CtcCredit;
            ctcWs.line2 = f1040.line38;
            ctcWs.line3 = fsData.CtcPhaseout;
            if (ctcWs.line2 > ctcWs.line3)
            {
                ctcWs.line4 = west.util.Math.RoundUp(ctcWs.line2 - ctcWs.line3, 1000);
                ctcWs.line5 = ctcWs.line4 * .05M;
            }
            ctcWs.line6 = NotLessThanZero(ctcWs.line1 - ctcWs.line5);
            ctcWs.line7 = f1040.line47;
            ctcWs.line8 = f1040.SumRangeDec(Form1040.L48, Form1040.L51);
            if (math.Round(ctcWs.line7) == math.Round(ctcWs.line8)) // may be percent rounding error
                return 0;
            ctcWs.line9 = ctcWs.line7 - ctcWs.line8;
            return ctcWs.line10 = math.Min(ctcWs.line6, ctcWs.line9);
        }

        protected virtual decimal calcForm8812()
        {
            var fsData = Data.FilingStatusData[settings.FilingStatus];
            var form8812 = ustp.F8812;
            var f1040 = ustp.F1040;
            var pub972 = ustp.Pub972;
            var ctcWs = ustp.CtcWs;
            if (pub972.Used)
                form8812.line1 = pub972.line8;
            else
                form8812.line1 = ctcWs.line6;
            form8812.Used = true;
            form8812.line2 = ustp.CTC;
            form8812.line3 = form8812.line1 - form8812.line2;
            if (form8812.line3 <= 0)
            {
                form8812.line3 = 0;
                return 0;
            }


            var nonTaxCombatPay = payer.NonTaxableCombatPay;


            // Earned income comes from the first source that applies: the Pub 972 worksheet if it
            // was used, the EIC worksheets if EIC was paid, the earned income worksheet if there
            // is SE income, and taxable wages otherwise. Combat pay is added in the EIC and wage
            // cases when the EIC setting leaves it out.
            if (pub972.Used)
                form8812.line4a = calcPub972TaxableEarnedIncomeWs();
            else if (ustp.EIC > 0.0M)
            {
                var eicwsb = ustp.EicWsB;
                var eicQw = ustp.EicQualWs;

                var rawEarnedIncome = 0.0M;
                if (eicwsb.Used)
                    rawEarnedIncome = eicwsb.line4b;
                else rawEarnedIncome = eicQw.line5_2;

                if (!settings.IncludeNonTaxableCombatPayForEic)
                    rawEarnedIncome += nonTaxCombatPay;

                form8812.line4a = rawEarnedIncome;
            }
            else if (payer.SelfEmployedIncome > 0)
                form8812.line4a = calcPub972TaxableEarnedIncomeWs();
            else
            {
                var rawEarnedIncome = 0.0M;
                rawEarnedIncome = payer.TaxableWages;

                if (!settings.IncludeNonTaxableCombatPayForEic)
                    rawEarnedIncome += nonTaxCombatPay;

                form8812.line4a = rawEarnedIncome;
            }

            form8812.line4b = nonTaxCombatPay;

            var cap = Data.CtcRefundThreshhold;
            if (form8812.line4a > cap)
            {
                form8812.line5 = form8812.line4a - cap;
                form8812.line6 = form8812.line5 * .15M;
            }
            else
                form8812.line6 = form8812.line5 = 0;

            if (ustp.EffectiveCtcCount < 3)
            {
                if (form8812.line6 == 0)
                    return form8812.line13 = 0.0M;
                return form8812.line13 = math.Min(form8812.line6, form8812.line3);
            }
            else if (form8812.line6 >= form8812.line3)
                return form8812.line13 = form8812.line3;
            else
            {
                form8812.line7 = ustp.PayrollSeTaxes.Fica + ustp.SpousePayrollSeTaxes.Fica;
                form8812.line8 = f1040.line27 + f1040.line58;
                form8812.line9 = form8812.line7 + form8812.line8;
                form8812.line10 = f1040.line66a + f1040.line71;
                form8812.line11 = NotLessThanZero(form8812.line9 - form8812.line10);
                form8812.line12 = math.Max(form8812.line6, form8812.line11);
                return form8812.line13 = math.Min(form8812.line3, form8812.line12);
            }
        }

        // Subroutine of Form 8812 calculation
        virtual protected decimal calcPub972TaxableEarnedIncomeWs()
        {
            var line7_sum = 0.0M;
            var line9_altn = 0.0M;
            var line10 = 0.0M;

            var f1040line7 = ustp.F1040.line7;
            var combatPay = payer.NonTaxableCombatPay;
            var seIncome = payer.SelfEmployedIncome;

            line7_sum = f1040line7 + combatPay + seIncome;
            if(line7_sum > 0M)
            {
                line9_altn = ustp.SelfEmploymentTax / 2;
                line10 = line7_sum - line9_altn;
            }
            else line10 = 0M;
            
            return line10;
        }

        /// <summary>
        /// Returns the formula for the exact child count, or the formula for the largest count when
        /// the request is higher, and otherwise a new EarnedIncomeCreditFormula. Example with keys
        /// 0 to 3: 5 children use the 3-child formula, while a count below every key gets the new
        /// formula.
        /// </summary>
        protected EarnedIncomeCreditFormula getEicFormula(int numberOfKids)
        {
            var maxKids = 0;

            foreach (var kids in Data.EicFormulas.Keys)
                if (kids > maxKids)
                    maxKids = kids;

            if (Data.EicFormulas.ContainsKey(numberOfKids))
                return Data.EicFormulas[numberOfKids];

            if (numberOfKids > maxKids)
                return Data.EicFormulas[maxKids];

            return new EarnedIncomeCreditFormula();
        }

        /// <summary>
        /// EIC eligibility screening followed by worksheet A or B. Note that when combat pay is
        /// included it is added to the earned income on line5_2, and F1040.line7 is left as is.
        /// </summary>
        protected virtual decimal calcSchedEic()
        {
            // Check if wages for Earned Income Credit included in the nonqualified dependent income.

            var eicQualWs = ustp.EicQualWs;
            var form1040 = ustp.F1040;
            var result = 0m;

            if (eicQualWs.Used)
                eicQualWs.Clear();
            eicQualWs.Used = true;

            // Form 1040 line 6b multiple child worksheet
            var earningLimit = getEicFormula(ustp.EffectiveEicCount).getEarnedIncomeCap(settings.FilingStatus);
            // AGI at or above the earned income cap for this child count ends the screening with
            // no credit. Each early return leaves the later worksheet lines unset.
            if (ustp.Agi >= earningLimit) { eicQualWs.line1_1 = false; return result = 0; }
            eicQualWs.line1_1 = true;

            eicQualWs.line1_2 = true;

            // Married filing separately gets no credit.
            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate) { eicQualWs.line1_3 = true; return result = 0; }
            eicQualWs.line1_3 = false;

            eicQualWs.line1_4 = false;

            eicQualWs.line1_5 = false;

            // Line 2 worksheet
            eicQualWs.line2_1 = form1040.line8a + form1040.line8b +
                                form1040.line9a + NotLessThanZero(form1040.line13);
            if (eicQualWs.line2_2 = (eicQualWs.line2_1 > Data.EicInvestCap))
                return result = 0;

            // Excluded earned income worksheet
            eicQualWs.line2_3 = false;
            eicQualWs.line2_4 = false;

            // Line 3 worksheet
            if (ustp.EffectiveEicCount == 0)
            {
                eicQualWs.line3_1 = false;

                if(form1040.line38 < earningLimit)
                    eicQualWs.line4_1 = true;
                else { eicQualWs.line4_1 = false; return result = 0; }

                var age = payer.GetAgeAsOf(LastDayOfTaxYear);
                eicQualWs.line4_2 = 25 <= age && age < 65;

                if(settings.FilingStatus == FilingStatus.MarriedFilingJoint)
                {
                    var sAge = payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear);
                    eicQualWs.line4_2 = eicQualWs.line4_2 || 
                                        (25 <= sAge && sAge < 65);
                }

                if (!eicQualWs.line4_2) { return result = 0; }

                eicQualWs.line4_3 = true;
                eicQualWs.line4_4 = (settings.FilingStatus == FilingStatus.MarriedFilingJoint);

                eicQualWs.line4_5 = eicQualWs.line4_6 = false;
            }
            else
            {
                eicQualWs.line3_1 = true;
                eicQualWs.line3_2 = false;
            }

            // Line 5 worksheet
            eicQualWs.line5_1 = false;
            // Earned income is taxable wages plus nontaxable combat pay when the setting allows
            // it. Any SE income sends the calculation to worksheet B; otherwise, earned income
            // under the cap goes to worksheet A.
            eicQualWs.line5_2 = form1040.line7; // Line 64 amount in fact
            if (settings.IncludeNonTaxableCombatPayForEic)
                eicQualWs.line5_2 += payer.NonTaxableCombatPay;

            if (payer.SelfEmployedIncome > 0.0M)
            {
                eicQualWs.line5_3 = true;
                return result = calcEicWorksheetB();
            }

            if (eicQualWs.line5_2 < earningLimit)
            {
                eicQualWs.line5_4 = true;
                result = calcEicWorksheetA();
            }
            else
            {
                eicQualWs.line5_4 = false;
                return result = 0;
            }

            // Line 6 worksheet
            eicQualWs.line6_1 = false;
            // Action none

            return result;
        }

        /// <summary>
        /// Works out the credit on earned income. When AGI differs from earned income and is at or
        /// above the phase-out start, the result is the smaller of that credit and the credit on
        /// AGI. Example: 3000 on earned income and 2400 on a higher AGI give 2400. A zero or
        /// negative credit on earned income returns 0.
        /// </summary>
        protected virtual decimal calcEicWorksheetA()
        {
            // worksheet footnote: If line 58 includes amounts excluded under section 112 or 933,
            //                     use tax talbe instead.
            var eicWsA = ustp.EicWsA;
            var form1040 = ustp.F1040;
            if (eicWsA.Used)
                eicWsA.Clear();
            eicWsA.Used = true;

            var result = 0.0m;

            var eicFormula = getEicFormula(ustp.EffectiveEicCount);
            eicWsA.line1 = ustp.EicQualWs.line5_2;
            eicWsA.line2 = eicFormula.GetCredit(eicWsA.line1, settings.FilingStatus);
            if (eicWsA.line2 <= 0)
                return result;
            eicWsA.line3 = form1040.line38;
            if (eicWsA.line1 == eicWsA.line3)
            {
                return result = eicWsA.line6 = eicWsA.line2;
            }

            if (eicWsA.line3 < eicFormula.StartPhaseOut(settings.FilingStatus))
                eicWsA.line6 = eicWsA.line2;
            else
            {
                eicWsA.line5 = eicFormula.GetCredit(eicWsA.line3, settings.FilingStatus);
                eicWsA.line6 = math.Min(eicWsA.line5, eicWsA.line2);
            }
            return result = eicWsA.line6;
        }

        protected virtual decimal calcEicWorksheetB()
        {
            var eicWsB = ustp.EicWsB;
            var form1040 = ustp.F1040;
            if (eicWsB.Used) 
                eicWsB.Clear();
            eicWsB.Used = true;

            var result = 0.0m;

            var eicFormula = getEicFormula(ustp.EffectiveEicCount);
            eicWsB.line1a = payer.SelfEmployedIncome;
            eicWsB.line1b = 0M;
            eicWsB.line1c = eicWsB.line1a + eicWsB.line1b;
            eicWsB.line1d = form1040.line27;
            eicWsB.line1e = eicWsB.line1c - eicWsB.line1d;
            eicWsB.line2a = 0M;
            eicWsB.line2b = 0M;
            eicWsB.line2c = eicWsB.line2b + eicWsB.line2a;
            eicWsB.line4a = ustp.EicQualWs.line5_2;
            eicWsB.line4b = eicWsB.line1e + eicWsB.line2c + eicWsB.line3 + eicWsB.line4a;

            if (eicWsB.line4b <= 0 || eicWsB.line4b >= eicFormula.getEarnedIncomeCap(settings.FilingStatus))
            {
                eicWsB.line5 = false;
                return result;
            }
            eicWsB.line5 = true;
            eicWsB.line6 = eicWsB.line4b;
            eicWsB.line7 = eicFormula.GetCredit(eicWsB.line6, settings.FilingStatus);
            if (eicWsB.line7 <= 0)
                return result = 0;

            eicWsB.line8 = form1040.line38;
            if (eicWsB.line8 == eicWsB.line6)
                result = eicWsB.line11 = eicWsB.line7;
            else if (eicWsB.line8 < eicFormula.StartPhaseOut(settings.FilingStatus))
                result = eicWsB.line11 = eicWsB.line7;
            else
            {
                eicWsB.line10 = eicFormula.GetCredit(eicWsB.line8, settings.FilingStatus);
                result = eicWsB.line11 = math.Min(eicWsB.line7, eicWsB.line10);
            }

            return result;
        }

        /// <summary>
        /// Adds a qualification record for each dependent that is not omitted and has a
        /// non-negative age at year end. Custodial dependents get care, EIC and child tax credit
        /// flags by age or by user override; the child credit also needs the exemption, and an
        /// exemption not received marks a release. A non-custodial dependent counts only when the
        /// settings give this filer the exemption, and then only for the child tax credit.
        /// </summary>
        void qualifyDependents()
        {
            foreach (var dep in payer.Dependents.Values)
            {
                var age = dep.GetAgeAsOf(LastDayOfTaxYear);
                if (dep.Omit || age < 0)
                    continue;

                var depQual = ustp.AddDependent(dep.Id);
                var childSetting = ChildSettings[dep];
                var receivesExemption = settings.ReceivesExemption(dep);
                
                if(settings.IsCustodianOf(dep))
                {
                    depQual.Ccdc = resolveCreditOption(childSetting.EnableChildCareCredit, age <= MaxCdccAge);
                    depQual.Eic = resolveCreditOption(childSetting.EnableEarnedIncomeCredit, age <= MaxEicAge);
                    depQual.Ctc = resolveCreditOption(childSetting.EnableChildTaxCredit, age <= MaxCtcAge) & receivesExemption;
                    depQual.ExemptionRelease = !receivesExemption;
                    depQual.Dependent = receivesExemption;
                }
                else if (receivesExemption)
                {
                    depQual.Ctc = resolveCreditOption(childSetting.EnableChildTaxCredit, age <= MaxCtcAge);
                    depQual.Dependent = true;
                    depQual.ExemptionRelease = true;
                }
            }
        }

        /// <summary>
        /// Qualify and Exclude override the age test; any other mode returns autoAnswer.
        /// </summary>
        static bool resolveCreditOption(CreditQualificationMode option, bool autoAnswer)
        {
            if (option == CreditQualificationMode.Qualify)
                return true;
            if (option == CreditQualificationMode.Exclude)
                return false;
            return autoAnswer;
        }

        /// <summary>
        /// Resets the child tax credit and dependent overrides to -1. For non-automatic counting,
        /// it sets the child credit and care counts to the user's numbers, capped by the user's
        /// dependent count; the EIC count is not capped. Example: 2 dependents and 3 child credit
        /// kids give an override of 2. In User mode the dependent override is set only when the
        /// user's count differs from the qualified count.
        /// </summary>
        void determineDependentCount()
        {
            ustp.HardshipDependents = payer.HardshipDependentChildrenCount;
            ustp.CtcCountOverride = -1;
            ustp.DependentCountOverride = -1;
            if (settings.ExemptionCountMethod != ExemptionCountMethod.Automatic)
            {
                ustp.CtcCountOverride = math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CtcKids);
                ustp.CccCountOverride = math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CccKids);
                ustp.EicCountOverride = settings.UserExemptions.EicKids;
            }
            if (settings.ExemptionCountMethod == ExemptionCountMethod.User)
            {
                if (ustp.QualifiedDependentCount != settings.UserExemptions.Dependent)
                    ustp.DependentCountOverride = settings.UserExemptions.Dependent;
            }
        }
        #endregion

        #region withholding
        /// <summary>
        /// Suggests withholding allowances for one partner using monthly wages and a monthly
        /// target. The loop adds allowances, each worth a month's personal exemption, until table
        /// withholding no longer exceeds the target. It then steps back one, so withholding stays
        /// at or above the target; for example, dropping below at 3 allowances means 2 are
        /// suggested. Estimated payments are suggested only when no allowance was added.
        /// </summary>
        public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax,
                                                            TaxPackage fedTaxPkg)
        {
            var result = new WithholdingDetails();
            var isMarried = pSettings.IsFilingAsMarried;
            result.WithholdingAllowance = 0;
            result.WithholdingAllowanceCount = 0;
            result.Withholding = 0;

            var payWages = p.TaxableWages / 12;
            // EIC from the federal package is added to the annual target before dividing by 12,
            // and a negative result becomes 0.
            var requiredWithholding = math.Max((targetAnnualIncomeTax + ((TaxPackage2014)fedTaxPkg).EIC) / 12, 0);

            var taxTable = Data.WithholdingTables[isMarried ? MaritalStatus.Married : MaritalStatus.Unmarried];
            var whBracket = (Bracket)null;

            result.Aeic = 0;
            // Zero or negative monthly wages skip the allowance search and use the table tax on
            // that amount.
            if (payWages > 0)
            {
                result.WithholdingAllowance = Data.PersonalExemption / 12;
                result.Withholding = taxTable.getTax(payWages, out whBracket);
                while (result.Withholding - requiredWithholding > 0)
                {
                    result.WithholdingAllowanceCount++;
                    result.Withholding = taxTable.getTax(payWages - (result.WithholdingAllowanceCount * result.WithholdingAllowance), out whBracket);
                }
                if (result.WithholdingAllowanceCount > 0)
                {
                    result.WithholdingAllowanceCount--;
                    result.Withholding = taxTable.getTax(payWages - (result.WithholdingAllowanceCount * result.WithholdingAllowance), out whBracket);
                }
            }
            else
                result.Withholding = taxTable.getTax(payWages, out whBracket);

            result.EstimatedTaxes = result.WithholdingAllowanceCount == 0 ?
                math.Max(requiredWithholding - result.Withholding, 0) : 0;


            // Advance EIC is computed only when enabled, when EIC is positive and when Year is
            // before 2011. It uses the unmarried formula for head of household and single filers.
            if (((IUsTaxSettings)pSettings).IncludeAeic && ((TaxPackage2014)fedTaxPkg).EIC > 0 && Year < 2011)
            {
                var status = ((IUsTaxSettings)pSettings).FilingStatus == FilingStatus.HeadOfHousehold ||
                             ((IUsTaxSettings)pSettings).FilingStatus == FilingStatus.Single ?
                             MaritalStatus.Unmarried : MaritalStatus.Married;
                result.Aeic = Data.AeicFormulas[status].GetCredit(payWages);
            }
            else
                result.Aeic = 0;

            return result;
        }
        #endregion
    } // class
} // namespace
