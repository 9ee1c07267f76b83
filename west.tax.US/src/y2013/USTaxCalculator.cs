/*
 * Computes a US federal return into a new tax package held by the master package. Calculate first
 * fills payroll and self-employment taxes for each earner, then marks which dependents qualify for
 * exemptions and credits, records user count overrides, and finally fills Form 1040 line by line.
 * The 1040 pass computes income through AGI, then Schedule A (a first time before the state
 * calculation when one is pending), the deduction choice, exemptions, regular tax by one of three
 * paths, AMT, credits, other taxes and payments. Forms and worksheets live on the US package, and
 * many steps read lines written by earlier ones, so the order of calls inside calcForm1040
 * matters. Rates, thresholds and tables come from the TaxData singleton, mostly keyed by filing
 * status; a separate entry point searches for a monthly withholding allowance count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using west.support;
using west.tax;

namespace west.tax.us.y2013
{
    /// <summary>
    ///   This is the US federal tax calculator.  It calculates taxes for a MasterTaxPkg.
    /// </summary>
    public class USTaxCalculator : USTaxCalculatorBase
    {
        /// <summary>
        /// Inclusive age limits used by qualifyDependents in Auto mode. A child aged exactly 18 on
        /// the last day of the tax year still passes the EIC test, and a child aged exactly 16
        /// still passes the CTC test; one year older fails.
        /// </summary>
        protected static readonly int MaxEicAge = 18;
        protected static readonly int MaxCtcAge = 16;

        /// <summary>
        /// Passes a fixed year to the base class. initData runs after the base constructor has set
        /// the shared fields.
        /// </summary>
        public USTaxCalculator(
            MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
            Dictionary<Child, support.IChildSettings> childSettings,
            TaxCalculator stateTaxCalculator)
            : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, 2013)
        {
            // initData is virtual, so an override on a derived calculator runs here, before that
            // derived class's own constructor body.
            initData();
        }

        /// <summary>
        /// Same as the constructor above, but the caller supplies the year, which is what the
        /// registered derived calculator uses.
        /// </summary>
        public USTaxCalculator(
            MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
            Dictionary<Child, support.IChildSettings> childSettings,
            TaxCalculator stateTaxCalculator, int year)
            : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, year)
        {
            initData();
        }

        /// <summary>
        /// Empty hook called from both constructors. A derived calculator can override it to
        /// prepare year-specific data.
        /// </summary>
        protected virtual void initData() { }

        /// <summary>
        /// Each call returns a new package stamped with Year. Calculate assigns it to the master
        /// package, so every run starts from a fresh set of US forms.
        /// </summary>
        public override west.tax.TaxPackage CreateTaxPackage()
        {
            return new TaxPackage(Year);
        }

        /// <summary>
        /// Every rate, cap, threshold and table in this class is read through this singleton on
        /// each access.
        /// </summary>
        public ITaxData Data { get { return TaxData.GetInstance(); } }

        /// <summary>
        /// Filing-status data for the status in the current settings. Several methods instead index
        /// by ustp.FilingStatus, which calcForm1040 sets to the same value before they run.
        /// </summary>
        public FilingStatusData fsData { get { return Data.FilingStatusData[settings.FilingStatus]; } }
        /// <summary>
        /// The direct casts here and on UsTaxSettings throw InvalidCastException if the master
        /// package holds a different package type or if the settings do not implement
        /// IUsTaxSettings.
        /// </summary>
        public TaxPackage UsTaxPackage { get { return (TaxPackage) mMasterTp.UsTaxPackage; } }
        /// <summary>
        /// Lowercase aliases return the same objects as the longer properties and are used
        /// throughout the methods below.
        /// </summary>
        public TaxPackage ustp { get { return UsTaxPackage; } }
        public west.tax.TaxPackage StateTaxPackage { get { return mMasterTp.StateTaxPackage; } }
        public west.tax.TaxPackage statetp { get { return StateTaxPackage; } }
        public IUsTaxSettings UsTaxSettings { get { return (IUsTaxSettings) Settings; } }
        public IUsTaxSettings settings { get { return UsTaxSettings; } }
        public ITaxPayer payer { get { return Payer; } }

        public ITaxPayer currentPartner { get; set; }

        /// <summary>
        ///   <para>
        ///     This is the top-level function that performs the federal tax calculation.
        ///     It calls mStateTaxCalculator.Calculate() when it needs to
        ///     calculate state taxes to deduct on Schedule A.
        ///   </para>
        /// </summary>
        /// <returns></returns>
        public override MasterTaxPackage Calculate()
        {
            // Replacing the US package first means that every Used flag and line below is written
            // into a new package, not into results from an earlier run.
            mMasterTp.UsTaxPackage = CreateTaxPackage();

            // Under joint filing each spouse gets a separate payroll and SE record. Otherwise the
            // whole payer object is taxed into the primary record, and the spouse record keeps the
            // values the new package gave it.
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                calculatePayrollAndSeTaxes(payer.PrimaryPayer, ustp.PayrollSeTaxes);
                calculatePayrollAndSeTaxes(payer.TaxSpouse, ustp.SpousePayrollSeTaxes);
            }
            else
            {
                calculatePayrollAndSeTaxes(payer, ustp.PayrollSeTaxes);
            }

            // Qualify dependents for exemptions, CCC, EIC and CTC
            qualifyDependents();

            // Dependent Count is used for CCC, EIC and CTC calcs
            determineDependentCount();

            // Calculate the rest of the 1040
            calcForm1040();

            return mMasterTp;
        }

        /// <summary>
        /// Fills one earner's social security, SE tax and Medicare figures. The social security
        /// wage base is shared between wages and SE income: wages use it first, and SetBasis holds
        /// what is left for SE tax. For example, with a base of 100,000, wages of 60,000 leave
        /// SetBasis at 40,000, so 50,000 of net SE income is taxed only on 40,000.
        /// </summary>
        protected void calculatePayrollAndSeTaxes(ITaxPayer p, PayrollAndSETaxes pseTaxes)
        {
            var s = settings;
            // In joint-in mode each partner's own inclusion flags replace the household settings.
            // The cast assumes that IsMfjIn implies MfjTaxSettings and that p is a Partner.
            if (settings.IsMfjIn) s = ((MfjTaxSettings)settings).GetPartnerSettings(p as Partner);

            decimal payrollWages = p.PayrollTaxableWages;
            decimal hsaDeduction = p.HealthSavingsAccountDeduction;

            // SetBasis starts at the full base, so an earner with no wages, or with social
            // security excluded, leaves the whole base available to SE tax.
            var socialSecurityTaxableIncome = Data.FicaBasis;
            pseTaxes.SetBasis = Data.FicaBasis;

            // Social Security
            if (s.IncludeSocialSecurity && (payrollWages > 0))
            {
                // At or below the base, the tax applies to wages less the HSA deduction, and the
                // unused part of the base passes to SE tax. Above the base, the tax is base times
                // rate and nothing is left over, so SE tax becomes zero.
                if (payrollWages <= socialSecurityTaxableIncome)
                {
                    pseTaxes.SocialSecurity = (payrollWages - hsaDeduction) * Data.FicaRate;
                    pseTaxes.SetBasis = socialSecurityTaxableIncome - payrollWages;
                }
                else
                {
                    pseTaxes.SocialSecurity = socialSecurityTaxableIncome * Data.FicaRate;
                    pseTaxes.SetBasis = 0;
                }
            }
            else
                pseTaxes.SocialSecurity = 0;

            // SE tax
            decimal businessManIncome = getSEincome(p) * Data.SelfEmpNetMult;
            // SE tax applies only when net SE income (gross SE income times SelfEmpNetMult) is
            // strictly above SelfEmpFloor. The same flag also gates Medicare on SE income below.
            bool seTaxApplies = s.IncludeSet && businessManIncome > Data.SelfEmpFloor;
            if (seTaxApplies)
            {
                // SE tax is capped at what remains of the wage base. For example, SetBasis of
                // 40,000 and net SE income of 50,000 give SelfEmpRate times 40,000, while net SE
                // income of 30,000 gives SelfEmpRate times 30,000.
                pseTaxes.SeTax = businessManIncome <= pseTaxes.SetBasis
                                     ? Data.SelfEmpRate * businessManIncome
                                     : Data.SelfEmpRate * pseTaxes.SetBasis;
            }
            else
                pseTaxes.SeTax = 0;


            // Medicare has no wage base. Wages less the HSA deduction and the full net SE income
            // are each taxed at their own rate, and both are zero when Medicare is excluded.
            if (s.IncludeMedicare)
            {
                pseTaxes.MedicareDueToWages = (payrollWages > 0) ? Data.MedicareWageRate * (payrollWages - hsaDeduction) : 0;
                pseTaxes.MedicareDueToSe = seTaxApplies && businessManIncome > 0 ? Data.MedicareSelfEmpRate * businessManIncome : 0;
            }
            else
            {
                pseTaxes.MedicareDueToWages = 0;
                pseTaxes.MedicareDueToSe = 0;
            }
        }

        /// <summary>
        /// True only for joint filing. Spouse income and the spouse share of additional Medicare
        /// are included only then.
        /// </summary>
        private bool IncludeSpouse { get { return settings.FilingStatus == FilingStatus.MarriedFilingJoint; } }

        /// <summary>
        /// Splits the additional Medicare tax on combined income between the spouses in proportion
        /// to each one's wages plus SE income (SE income counts only if SE tax is included). For
        /// example, with a 250,000 threshold, a primary at 200,000 and a spouse at 100,000 owe the
        /// rate on 50,000, and two thirds of it go to the primary record.
        /// </summary>
        protected decimal calculateAdditionalMedicareTaxes()
        {
            var payroll = ustp.PayrollSeTaxes;
            var p = payer.PrimaryPayer;
            var s = IncludeSpouse ? payer.TaxSpouse : null;
            decimal amt = 0.0M;
            var addMedBracket = Data.FilingStatusData[settings.FilingStatus].AdditionalMedicareBracket;
            // When the status has no additional Medicare bracket, or Medicare is excluded, the
            // method returns 0 and leaves both records untouched.
            if (addMedBracket != null && settings.IncludeMedicare)
            {
                // Defaults to 1, so a non-joint filer, or a couple with no wages or SE income,
                // books the whole amount to the primary record.
                decimal primaryInc = 1.0M;
                decimal threshold = addMedBracket.IncomeThreshold;
                // Negative wages or SE income are floored at zero, so a loss cannot offset the
                // other person's income.
                decimal primSecondaryActiveIncome = settings.IncludeSet ? Math.Max(p.SelfEmployedIncome, 0.0M) : 0.0M;
                decimal prim = Math.Max(p.Wages, 0.0M) + primSecondaryActiveIncome;

                decimal secondaryIncome = 0.0M;
                decimal sec = 0.0M;
                if (IncludeSpouse)
                {
                    decimal secSecondaryActiveIncome = settings.IncludeSet ? Math.Max(s.SelfEmployedIncome, 0.0M) : 0.0M;
                    sec = Math.Max(s.Wages, 0.0M) + secSecondaryActiveIncome;
                    // This guard avoids a division by zero when both incomes are zero.
                    if (prim != 0.0M || sec != 0.0M){
                        primaryInc = prim/(prim + sec);
                    }
                }

                // A single threshold applies to combined income. The spouse share is the
                // remainder, so the two shares always add up to the total.
                amt = Math.Max((prim + sec) - threshold, 0.0M) * addMedBracket.TaxRate;
                payroll.AdditionalMedicare = amt * primaryInc;
                if (IncludeSpouse && s != null){
                    ustp.SpousePayrollSeTaxes.AdditionalMedicare = amt - payroll.AdditionalMedicare;
                }
            }
            return amt;
        }

        /// <summary>
        ///   Form 8959 - Additional Medicare Tax
        /// </summary>
        /// <returns></returns>
        protected decimal calculateAdditionalMedicare()
        {
            var form = ustp.F8959;
            var fsData = Data.FilingStatusData[ustp.FilingStatus];

            // The form is cleared before the early return, so excluding Medicare leaves no lines
            // from an earlier call in place.
            form.Clear();

            if (!settings.IncludeMedicare)
                return 0.0M;

            // Part I - Additional Medicare Tax on Medicare Wages
            form.line1 = NotLessThanZero(payer.Wages);  // Medicare wages
            form.line2 = 0.0M;  // Tips not reported
            form.line3 = 0.0M;  // Wages NOT train compensation
            form.line4 = form.SumRangeDec(Form8959.L1, Form8959.L3);    // Total medicare wages
            form.line5 = fsData.AdditionalMedicareBracket.IncomeThreshold;  // HH/Single - 200k; MFJ - 250k; MFS - 125k; Widow(er) - 200k
            form.line6 = NotLessThanZero(form.line4 - form.line5);
            form.line7 = form.line6 * fsData.AdditionalMedicareBracket.TaxRate;    // 0.009

            // Part II - Self-employement Income
            form.line8 = NotLessThanZero(getSEincome(payer) * Data.SelfEmpNetMult);
            form.line9 = fsData.AdditionalMedicareBracket.IncomeThreshold;
            form.line10 = form.line4;
            form.line11 = NotLessThanZero(form.line9 - form.line10);
            form.line12 = NotLessThanZero(form.line8 - form.line11);
            form.line13 = form.line12 * fsData.AdditionalMedicareBracket.TaxRate;  //0.009

            //Part V - total
            //below is for line 18
            form.line18 = form.line7 + form.line13 + form.line17;

            //below if for lines 20-22
            form.line19 = 0.0M;
            form.line20 = form.line1;
            form.line21 = form.line20 * Data.MedicareWageRate;
            form.line22 = form.line19 - form.line21;
            form.line23 = 0.0M;
            form.line24 = form.line22 + form.line23;


            form.Used = (form.line18 > 0.0M || form.line24 > 0.0M);

            return form.line18;
        }

        /// <summary>
        /// The SE income used for SE tax and Form 8959 adds royalty-type income marked as subject
        /// to SE tax to plain self-employment income.
        /// </summary>
        private decimal getSEincome(ITaxPayer payer)
        {
            return payer.SelfEmployedIncome + payer.RoyaltiesEtcIncomeSEtaxable;
        }

        /// <summary>
        ///   Form 8960 - Net Investment Income Tax
        /// </summary>
        /// <returns></returns>
        protected decimal calculateMedicareFromNII()
        {
            var form = ustp.F8960;
            var taxData = Data.FilingStatusData[ustp.FilingStatus];

            form.Clear();

            if (!settings.IncludeMedicare)
                return 0.0M;

            // Part I - Investment Income Tax
            // Line 1 - taxable interest
            form.line1 = ustp.F1040.line8a;
            // Line 2 - ordinary dividends, INTENTIONALLY CORRECT, USING ORDINARY, NOT QUALIFIED DIVS
            form.line2 = ustp.F1040.line9a;

            // Line 3 is taxable IRA and annuity distributions (not withdrawals)
            form.line3 = payer.IraDistributions + payer.PensionDistributions;
            form.line4a = ustp.F1040.line17;
            form.line4b = -(payer.RoyaltiesEtcIncome - payer.RoyaltiesEtcIncomePassive);
            form.line4c = form.line4a + form.line4b;
            form.line5a = ustp.F1040.line13 + ustp.F1040.line14;
            form.line5b = 0.0M;
            form.line5c = 0.0M;
            form.line5d = form.SumRangeDec(Form8960.L5a, Form8960.L5c);
            form.line6 = 0.0M;
            form.line7 = 0.0M;
            form.line8 = form.SumDec(Form8960.L1, Form8960.L2, Form8960.L3, Form8960.L4c, Form8960.L5d, Form8960.L6,
                                     Form8960.L7);

            form.line9a = 0.0M;
            // State tax on investment income is estimated as line 8 times the state's effective
            // rate, then scaled by the itemized-deduction phase-out ratio. This needs the itemized
            // worksheet to be filled in already; with no state package it is 0.
            form.line9b = (settings.IncludeStateTaxes && StateTaxPackage != null && form.line8 > 0.0M) ? getStateInvTaxDeduction()*getItemizedPhaseoutRate() : 0 ;
            form.line9c = 0.0M;
            form.line9d = form.SumRangeDec(Form8960.L9a, Form8960.L9c);
            form.line10 = 0.0M;
            form.line11 = form.SumDec(Form8960.L9d, Form8960.L10);

            //Figure out if clients even have a net investment income tax, using lines 12-17
            form.line12 = NotLessThanZero(form.line8 - form.line11);
            //Adjusted Gross Income (AGI)
            form.line13 = ustp.Agi;
            form.line14 = taxData.UnearnedIncomeMedicareContributionBracket.IncomeThreshold;
            form.line15 = NotLessThanZero(form.line13 - form.line14);
            if (settings.UseCalculatedNII)
                form.line16 = Math.Min(form.line12, form.line15);
            else //if custom NII basis #, use that instead
                form.line16 = settings.CustomNiiBasis;

            form.line17 = form.line16 * taxData.UnearnedIncomeMedicareContributionBracket.TaxRate;

            // Part II - Tax for US Citizens and Resident Aliens Living Abroad
            form.line18a = 0;
            form.line18b = 0;
            form.line18c = 0;

            // Part III - Tax for Nonresident Individuals
            form.line19a = 0;
            form.line19b = 0;
            form.line19c = 0;
            form.line20 = 0;
            form.line21 = 0;

            // Parts II and III are set to zero. The form counts as used only when some tax
            // results.
            form.Used = (form.line17 > 0);

            return form.line17;
        }

        private decimal getStateInvTaxDeduction()
        {
            return ustp.F8960.line8*MasterTaxPackage.StateTaxPackage.EffectiveTaxRate;
        }

        private decimal getItemizedPhaseoutRate()
        {
            return (ustp.ItemDedWs.line1 != 0) ? ustp.ItemDedWs.line10/ustp.ItemDedWs.line1 : 1.0M;
        }

        private decimal calculateSeTaxDeduction() { return (ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2; }
        
        private void calcForm1040()
        {
            Form1040 form = ustp.F1040;
            SchedD schedD = ustp.SchedD;

            if (form.Used)
                form.Clear();

            form.Used = true;
            ustp.FilingStatus = settings.FilingStatus;

            //UpTo AGI and after AGI are separated so calcs might be accessible by other classes
            calcForm1040UpToAGI();

            // Age is measured on January 1 of the following year, so someone whose 65th birthday
            // falls on that day already counts as 65 for this year.
            var nextYear = new DateTime(Year + 1, 1, 1);

            if (payer.GetAgeAsOf(nextYear) >= 65){
                form.line39aBox1 = true;
                ++form.line39a;
            }
            if (payer.Blind){
                form.line39aBox2 = true;
                ++form.line39a;
            }
            // Spouse boxes 3 and 4 apply only to joint filing.
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                ITaxPayer spouse = payer.TaxSpouse;
                if (spouse.GetAgeAsOf(nextYear) >= 65){
                    form.line39aBox3 = true;
                    ++form.line39a;
                }
                if (spouse.Blind){
                    form.line39aBox4 = true;
                    ++form.line39a;
                }
            }
            form.line39b = false;

            //Plop in state taxes for Sched A before schedA if necessary!
            if (mStateTaxCalculator != null)
            {
                if (MasterTaxPackage.StateTaxPackage == null)
                {
                    MasterTaxPackage.StateTaxPackage = mStateTaxCalculator.CreateTaxPackage();
                    // The previous annotation mode is restored in finally, so an exception in the
                    // preliminary pass cannot leave annotations switched off.
                    var anno = AnnotationMode;
                    try
                    {
                        AnnotationMode = false;

                        calcForm1040SchedA();
                        if (settings.IncludeCcdc && ustp.EffectiveCccCount > 0) calcForm2441();
                    }
                    finally
                    {
                        AnnotationMode = anno;
                    }

                    mStateTaxCalculator.Calculate();
                }
            }
            else MasterTaxPackage.StateTaxPackage = null;
            // Both deductions are stored on the package. Schedule A is recomputed here with the
            // state liability in place, and a negative result is floored at zero.
            ustp.StandardDeduction = calcStandardDeduction();
            ustp.ItemizedDeduction = NotLessThanZero(calcForm1040SchedA());

            var deductionAmount = 0.0m;
            if (shouldItemize())
            {
                deductionAmount = ustp.ItemizedDeduction;
                ustp.Itemized = true;
            }
            else
            {
                deductionAmount = ustp.StandardDeduction;
                ustp.Itemized = false;
            }

            form.line40 = ustp.DeductionsTotal = deductionAmount;
            form.line41 = form.line38 - form.line40;

            form.line42 = calcPersonalExemption();
            form.line43 = NotLessThanZero(form.line41 - form.line42);

            Bracket bracket = null;
            SchedDTaxWs schedDTaxWs = ustp.SchedDTaxWs;
            DivCgWs divCgWs = ustp.DivCgWs;

            // Diverting to either a div & cg tax ws or a regular schedD-based tax ws
            if (!schedD.Used)
                ustp.TaxWorksheet = (Convert.ToDecimal(payer.QualifiedDividends)) > 0 ? divCgWs : null;

            // Regular tax comes from one of three paths, and each returns the tax along with the
            // bracket used, which is stored as IncomeTaxBracket.
            if (ustp.TaxWorksheet == schedDTaxWs)
                form.line44 = calcSchedDTaxWorksheet(out bracket);
            else if (ustp.TaxWorksheet == divCgWs)
                form.line44 = calcForm1040QualDivCapGainTaxWorksheet(out bracket);
            else
                form.line44 = getTaxOwed(settings.FilingStatus, form.line43, out bracket);

            ustp.IncomeTaxBracket = bracket;

            form.line45 = calcForm6251();
            form.line46 = form.line44 + form.line45;
            form.line47 = 0;

            if (settings.IncludeCcdc && ustp.EffectiveCccCount > 0)
                form.line48 = calcForm2441();
            else
                form.line48 = 0;

            form.line49 = 0;
            form.line50 = 0;
            form.line51 = settings.IncludeCtc && ustp.EffectiveCtcCount > 0 ? calcCtc() : 0;
            form.line52 = 0;
            form.line53 = 0;
            form.line54 = form.SumRangeDec(Form1040.L47, Form1040.L53, true);
            form.line55 = NotLessThanZero(form.line46 - form.line54);

            // SE tax for both records. For non-joint filers the spouse record keeps the new
            // package's values.
            form.line56 = ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes;
            form.line57 = 0;
            form.line58 = 0;
            form.line59a = 0;
            form.line59b = 0;
            form.line60 = calculateAdditionalMedicare() + calculateMedicareFromNII();
            form.line60a = ustp.F8959.Used;
            form.line60b = ustp.F8960.Used;
            form.line61 = form.SumRangeDec(Form1040.L55, Form1040.L60, true);

            form.line62 = 0;
            form.line63 = 0;
            form.line64a = settings.IncludeEic ? calcSchedEic() : 0;
            form.line64b = payer.NonTaxableCombatPay;
            ustp.NonTaxableEarnedIncome = payer.NonTaxableIncome;
            //formula changes and is no longer identical to federal
            form.line65 = settings.IncludeCtc ? calcForm8812() : 0;
            form.line66 = 0;
            form.line67 = 0;
            form.line68 = 0;
            form.line69 = 0;
            form.line70 = 0;
            form.line71 = 0;
            form.line72 = form.SumDec(Form1040.L62, Form1040.L63, Form1040.L64a) + form.SumRangeDec(Form1040.L65, Form1040.L71, true);
            form.line73 = 0;
            form.line74a = 0;

            form.line75 = 0;
            // A positive result means tax owed; a negative result means a refund.
            form.line76 = form.line61 - form.line72;
        }

        /// <summary>
        /// Automatic itemizes only when itemized is strictly larger, so a tie takes the standard
        /// deduction. Forced Itemized itemizes even when smaller, and any other method takes the
        /// standard deduction.
        /// </summary>
        private bool shouldItemize()
        {
            bool shouldItemize;
            if ((settings.EffectiveDeductionMethod == DeductionMethod.Automatic && ustp.ItemizedDeduction > ustp.StandardDeduction)
                || settings.EffectiveDeductionMethod == DeductionMethod.Itemized){
                // use itemized
                shouldItemize = true;
            }
            else {
                // use standard
                shouldItemize = false;
            }
            return shouldItemize;
        }

        private decimal calcForm1040UpToAGI()
        {
            Form1040 form = ustp.F1040;
            var us = ustp.SchedD;
            ustp.FilingStatus = settings.FilingStatus;

            // Filing Status
            form.line1 = settings.FilingStatus == FilingStatus.Single;
            form.line2 = settings.FilingStatus == FilingStatus.MarriedFilingJoint;
            form.line3 = settings.FilingStatus == FilingStatus.MarriedFilingSeparate;
            form.line4 = settings.FilingStatus == FilingStatus.HeadOfHousehold;
            form.line5 = settings.FilingStatus == FilingStatus.SurvivingSpouse;

            // Reads EffectiveCtcCount, which depends on qualifyDependents and
            // determineDependentCount having run in Calculate.
            form.line6c4 = ustp.EffectiveCtcCount;
            form.line6d = calculateNumberOfExemptions();

            if (AnnotationMode && payer.HealthInsurancePreTaxWageDed > 0)
            {
                ustp.Annotate(form.Lines[Form1040.L7],
                    string.Format("Wages reduced by health insurance deduction in the amount of ${0}", payer.HealthInsurancePreTaxWageDed));
            }
            form.line7 = Payer.TaxableWages;
            form.line8a = payer.TaxableInterest;
            form.line8b = payer.TaxExemptInterest;
            form.line9a = payer.NonqualifiedDividends + payer.QualifiedDividends;   //ordinary dividends
            form.line9b = payer.QualifiedDividends;
            form.line10 = payer.TaxableRefunds;

            // Child support does not affect FS 1040.
            form.line11 = payer.CalculateTaxableSpousalSupportIncome(settings);
            form.line12 = payer.SelfEmployedIncome;
            // Schedule D runs only when the payer reports a gain. Otherwise a Schedule D left from
            // earlier is cleared, so calcForm1040 picks the tax worksheet by the dividend test
            // alone.
            if (payer.hasGain) form.line13 = calcForm1040SchedD();
            else
            {
                if (ustp.SchedD.Used) ustp.SchedD.Clear();
                form.line13 = 0.0M;
            }
            form.line14 = payer.OtherGains;

            form.line15a = 0;
            form.line15b = payer.IraDistributions;
            form.line16a = 0;
            form.line16b = payer.PensionDistributions;
            form.line17 = payer.RentalIncome + payer.RoyaltiesEtcIncome;
            form.line18 = payer.FarmIncome;
            form.line19 = payer.UnemploymentCompensation;
            form.line20a = payer.SocialSecurityBenefits;

            form.line21 = payer.OtherTaxableIncome - payer.OperatingLosses;

            var selfEmpTaxDeduction = calculateSeTaxDeduction();
            form.line27 = selfEmpTaxDeduction;
            // Educator expenses are capped by filing status in AdjustEducatorExpensesCap.
            form.line23 = AdjustEducatorExpensesCap(payer.EducatorExpenses);
            form.line24 = payer.BusinessExpenses;
            form.line25 = payer.HealthSavingsAccountDeduction;
            form.line31a = payer.CalculateSupportPaid(settings);
            form.line26 = payer.MovingExpenses;
            form.line28 = payer.SelfEmployedSep;
            // SE health insurance is deductible above the line up to SE income less half the SE
            // tax, and the rest goes to Schedule A. For example, with a multiplier of 1, SE income
            // of 20,000, half SE tax of 1,400 and premiums of 25,000 give 18,600 here and 6,400
            // for Schedule A.
            form.line29 = ustp.HealthInsFromSeToAgi =
                          Math.Min(NotLessThanZero(payer.SelfEmployedIncome - selfEmpTaxDeduction),
                                   payer.SelfEmployedHealthInsuranceDeduction*Data.SelfEmpHeaInsDed);
            ustp.HealthInsFromSeToSchedA = payer.SelfEmployedHealthInsuranceDeduction - ustp.HealthInsFromSeToAgi;

            form.line30 = payer.EarlyWithdrawalPenalty;
            form.line32 = payer.IraDeduction + payer.MandatoryRetirementContributions;

            // taxable portion of SS
            form.line20b = calculateFicaWorksheet();
            form.line22 = form.SumDec(Form1040.L7, Form1040.L8a, Form1040.L9a) + form.SumRangeDec(Form1040.L10, Form1040.L14)
                          + form.SumDec(Form1040.L15b, Form1040.L16b) + form.SumRangeDec(Form1040.L17, Form1040.L19)
                          + form.SumDec(Form1040.L20b, Form1040.L21);

            form.line33 = calculateStudentInterestWorksheet();
            form.line34 = payer.TuitionAndFees;
            form.line35 = payer.DomesticProductionDed;
            

            form.line36 = form.SumRangeDec(Form1040.L23, Form1040.L35) + payer.OtherAdjustmentsToIncome;
            // use line 36, not 38, for this subtraction.
            return form.line38 = form.line37 = form.line22 - form.line36;
        }

        /// <summary>
        /// Caps educator expenses at 500 for joint filers and at 250 for every other status. For
        /// example, 400 of expenses stay 400 on a joint return but become 250 otherwise.
        /// </summary>
        private decimal AdjustEducatorExpensesCap(decimal educatorExpenses)
        {
            decimal married, single, lesserCap;
            married = 250;
            single = 500;
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                lesserCap = educatorExpenses < single ? educatorExpenses : single;
                return lesserCap;
            }
            else
            {
                lesserCap = educatorExpenses < married ? educatorExpenses : married;
                return lesserCap;
            }
        }

        protected decimal calculateStudentInterestWorksheet()
        {
            //If there is no interest, or you are married but filing separately, you have no student int ded.
            if (payer.StudentLoanInterest <= 0 || settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
                return 0;

            // Phases the student loan interest deduction out by modified AGI. There is no
            // deduction without interest or for married filing separately.
            FedStudentLoanDeductionWs ws = ustp.FedStudentLoanDeductionWs;
            var isMfj = settings.FilingStatus == FilingStatus.MarriedFilingJoint;

            ws.Clear();
            ws.Used = true;

            // Interest is capped at 2,500, and a negative amount becomes zero.
            ws.line1 = Math.Min(2500, NotLessThanZero(payer.StudentLoanInterest));
            ws.line2 = ustp.F1040.line22;
            ws.line3 = ustp.F1040.SumRangeDec(Form1040.L23, Form1040.L32, true);
            ws.line4 = ws.line2 - ws.line3;
            ws.line5 = isMfj ? 125000 : 60000;

            // MFJ is capped at $125k/$60k.  This should be a ceiling, not a just a switch
            // case for when it will be zero.
            if (ws.line4 > ws.line5)
            {
                // The disallowed fraction is the excess over the threshold divided by 30,000
                // (joint) or 15,000, rounded to three places and capped at 1. For example, a
                // single filer with MAGI of 67,500 and interest of 2,000 gets 7,500 / 15,000 =
                // 0.5, so 1,000 is disallowed and 1,000 deducted.
                ws.line6 = ws.line4 - ws.line5;
                ws.line7 = ws.line6/(isMfj ? 30000 : 15000);
                // Math.Round with decimals uses banker's rounding, so a midpoint goes to the even
                // third digit.
                ws.line7 = Math.Min(1.0M, Math.Round(ws.line7, 3));
                ws.line8 = ws.line1*ws.line7;
            }
            else { ws.line8 = ws.line7 = ws.line6 = 0; }

            return ws.line9 = ws.line1 - ws.line8;
        }

        /// <summary>
        /// Calculate the number exemption count according to the setting settings
        /// </summary>
        protected int calculateNumberOfExemptions()
        {
            // Three modes. User takes every count and the total from settings.
            // AutomaticForDependents takes the personal, spouse and special counts from settings
            // and the dependent count from the package. Automatic counts one for the filer, one
            // more for a joint spouse, and then adds dependents and the user's special exemptions.
            // Each mode also writes the counts onto the package.
            var result = 0;
            if (settings.ExemptionCountMethod == ExemptionCountMethod.User)
            {
                // Not checking exemptions for clients, just plugging in user input into exemptions count.
                ustp.DependentExemptions = settings.UserExemptions.Dependent;
                ustp.SpecialExemptions = settings.UserExemptions.Special;
                ustp.PersonalExemptions = settings.UserExemptions.Personal;
                ustp.SpouseExemptions = settings.UserExemptions.Spouse;
                // The total is taken from UserExemptions.Total as entered, not from the four parts
                // above.
                result = settings.UserExemptions.Total;
            }
            else if (settings.ExemptionCountMethod == ExemptionCountMethod.AutomaticForDependents)
            {
                // Each chained assignment stores a part on the package and adds it to the result
                // in one step.
                result += ustp.SpecialExemptions = settings.UserExemptions.Special;
                result += ustp.PersonalExemptions = settings.UserExemptions.Personal;
                result += ustp.SpouseExemptions = settings.UserExemptions.Spouse;
                result += ustp.DependentExemptions = ustp.EffectiveDependentCount;
            }
            else // automatic, only and always
            {
                // In Automatic mode SpouseExemptions is set only for joint filing. Other statuses
                // keep whatever value the package held.
                result++;
                ustp.PersonalExemptions = 1;
                if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
                {
                    ustp.SpouseExemptions = 1;
                    result++;
                }
                result += ustp.DependentExemptions = ustp.EffectiveDependentCount;
                result += ustp.SpecialExemptions = settings.UserExemptions.Special;
            }
            return result;
        }

        /// <summary>
        /// Looks up the tax schedule for the given status. The out bracket is the bracket the
        /// amount fell into.
        /// </summary>
        private decimal getTaxOwed(FilingStatus filingStatus, decimal amount, out Bracket bracket)
        {
            return Data.FilingStatusData[filingStatus].IncomeTaxSchedule.getTax(amount, out bracket);
        }

        protected virtual decimal calcForm1040SchedA()
        {
            Form1040 form1040 = ustp.F1040;
            SchedA schedA = ustp.SchedA;
            if (schedA.Used) schedA.Clear();
            schedA.Used = true;

            var filingData = Data.FilingStatusData[settings.FilingStatus];

            schedA.line1 = payer.HealthInsuranceWageDed + ustp.HealthInsFromSeToSchedA + payer.MedicalExpenses +
                           payer.ExtraordinaryHealthExpenses + payer.UninsuredChildrenHealthExpenses;
            schedA.line2 = ustp.Agi;

            var elderlyAge = payer.PrimaryPayer.GetAgeAsOf(LastDayOfTaxYear);

            var spouseIsAu = (settings.FilingStatus == FilingStatus.MarriedFilingJoint ||
                        settings.FilingStatus == FilingStatus.MarriedFilingSeparate);

            if (spouseIsAu) elderlyAge = Math.Max(elderlyAge, payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear));

            var medicalDeductionGate = (elderlyAge >= 65 ? 0.075M : Data.MedicalDeductionCap);

            schedA.line3 = NotLessThanZero(schedA.line2 * medicalDeductionGate);
            schedA.line4 = NotLessThanZero(schedA.line1 - schedA.line3);

            decimal stateTaxPayment = 0.0M;

            // State tax counts only when a state package exists and itemizing state taxes is on.
            // Non-joint filers use their own PayerLiability entry when there is one; otherwise the
            // household TaxLiability is used.
            if (StateTaxPackage != null && settings.ItemizeStateTaxes)
            {
                // The payer is cast to ObjId to get its id, so a payer of another type throws
                // here.
                string payerId = ((ObjId)mPayer).Id;
                if (settings.FilingStatus != FilingStatus.MarriedFilingJoint && StateTaxPackage.PayerLiability.ContainsKey(payerId))
                {
                    stateTaxPayment = StateTaxPackage.PayerLiability[payerId];
                }
                else
                {
                    stateTaxPayment = StateTaxPackage.TaxLiability;
                }
                var calculatedSalesTax = stateTaxPayment;
                // Automatic takes sales tax paid only when it is larger than the state liability
                // and checks box 5b, otherwise it takes the liability and checks 5a; a tie goes to
                // the liability. Sales and Income force their choice, and any other option behaves
                // like Income.
                switch (settings.StateSalesTaxDeductionOption)
                {
                    case StateSalesTaxDeductionOption.Automatic:
                        if (calculatedSalesTax < payer.CaStateSalesTaxPaid)
                        {
                            stateTaxPayment = payer.CaStateSalesTaxPaid;
                            schedA.line5b = true;
                            //line 5b checkbox
                        }
                        else
                        {
                            stateTaxPayment = calculatedSalesTax;
                            schedA.line5a = true;
                            //line 5a checkbox + calc'd amt
                        }
                        break;

                    case StateSalesTaxDeductionOption.Sales:
                        stateTaxPayment = payer.CaStateSalesTaxPaid;
                        schedA.line5b = true;
                        //line 5b checkbox + table est select
                        break;
                    case StateSalesTaxDeductionOption.Income:
                        stateTaxPayment = calculatedSalesTax;
                        schedA.line5a = true;
                        //line 5a checkbox + calc'd amt
                        break;
                    default:
                        stateTaxPayment = calculatedSalesTax;
                        schedA.line5a = true;
                        break;
                }
            }
            
            schedA.line5 = stateTaxPayment;

            schedA.line6 = payer.PropertyTax;
            schedA.line7 = 0;
            schedA.line8 = 0;
            schedA.line9 = schedA.SumRangeDec(SchedA.L5, SchedA.L8);
            schedA.line10 = payer.DeductibleInterestExpense;
            schedA.line11 = 0;
            schedA.line12 = 0;
            schedA.line13 = 0;
            schedA.line14 = 0;
            schedA.line15 = schedA.SumRangeDec(SchedA.L10, SchedA.L14);
            // Charitable gifts are capped at half of AGI. For example, 60,000 given with AGI of
            // 100,000 allows 50,000.
            schedA.line16 = Math.Min(payer.CharitableContributions, ustp.Agi/2);
            schedA.line17 = 0;
            schedA.line18 = 0;
            schedA.line19 = schedA.SumRangeDec(SchedA.L16, SchedA.L18);
            schedA.line20 = 0;

            schedA.line21 = payer.RequiredUnionDues + payer.JobRelatedExpenses;
            schedA.line22 = 0;
            schedA.line23 = payer.MiscellaneuosItemizedDeductions;
            schedA.line24 = schedA.SumRangeDec(SchedA.L21, SchedA.L23);
            schedA.line25 = form1040.line38;
            schedA.line26 = NotLessThanZero(schedA.line25*0.02M);

            schedA.line27 = NotLessThanZero(schedA.line24 - schedA.line26);
            schedA.line28 = 0.0M; //add any other deductions here

            //We we have to do a L29 Worksheet in case client makes too much
            if (form1040.line38 > filingData.ItemDedThresh)
            {
                calcItemizedDeductionWorksheet();
            }
            else
            {
                ustp.ItemDedWs.Used = false;
                schedA.line29 = schedA.SumDec(SchedA.L4, SchedA.L9, SchedA.L15, SchedA.L19, SchedA.L20, SchedA.L27, SchedA.L28);
            }
            return schedA.line29;
        }

        private decimal calculateFicaWorksheet()
        {
            // Computes the taxable part of Social Security benefits, which is at most 85% of
            // benefits. The result is 0 when there are no benefits, or when provisional income is
            // at or below the first base amount.
            var form = ustp.F1040;
            var bene = ustp.SSBeneWs;
            if(bene.Used)  bene.Clear();
            bene.Used = true;
            bene.line1 = form.line20a;
            if (bene.line1 <= 0) return 0.0m;
            bene.line2 = bene.line1 / 2.0m;
            bene.line3 = form.SumDec(Form1040.L7, Form1040.L8a, Form1040.L9a, Form1040.L10, Form1040.L11, Form1040.L12, Form1040.L13,
                                     Form1040.L14, Form1040.L15b, Form1040.L16b, Form1040.L17, Form1040.L18, Form1040.L19, Form1040.L21);
            bene.line4 = form.line8b;
            bene.line5 = bene.line2 + bene.line3 + bene.line4;
            bene.line6 = form.SumRangeDec(Form1040.L23, Form1040.L32);
            if (bene.line6 < bene.line5)
            {
                bene.line7 = bene.line5 - bene.line6;

                FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];

                if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse)
                {
                    bene.line16 = (bene.line7*.85M);
                }
                else 
                {
                    //base amounts
                    bene.line8 = fsData.FicaWkshtLine8;

                    if (bene.line8 > bene.line7) return 0.0M;

                    bene.line9 = (bene.line7 - bene.line8);
                    bene.line10 = fsData.FicaWkshtLine10;
                    bene.line11 = Math.Max(bene.line9 - bene.line10, 0);
                    bene.line12 = Math.Min(bene.line10, bene.line9);
                    bene.line13 = (bene.line12/2.0m);
                    bene.line14 = Math.Min(bene.line2, bene.line13);
                    bene.line15 = (bene.line11*.85M);
                    bene.line16 = (bene.line14 + bene.line15);
                }
            
                bene.line17 = (bene.line1*0.85M);                
                bene.line18 = Math.Min(bene.line16, bene.line17);
            }
            return bene.line18;
        }

        /// <summary>
        ///   Eligibility: If Form 1040, line 38 Adjusted Gross Income (AGI) exceeds the "phaseout" amount
        ///   for yout filing status, you are NOT eligible for deductions from medical expenses and miscellaneous items.
        /// </summary>
        /// <remarks>
        ///   Although we do not ask about most of the items in this worksheet, we
        ///   need to fill in line 29 - "adjusted itemized deductions," if client is ineligible.
        /// </remarks>
        /// <returns></returns>
        protected virtual decimal calcItemizedDeductionWorksheet()
        {
            var fsData = Data.FilingStatusData[settings.FilingStatus];
            ItemDedWs ws = ustp.ItemDedWs;
            SchedA schedA = ustp.SchedA;
            Form1040 f1040 = ustp.F1040;

            if (ws.Used) ws.Clear();
            ws.Used = true;            

            ws.line1 = schedA.SumDec(SchedA.L4, SchedA.L9, SchedA.L15, SchedA.L19, SchedA.L20, SchedA.L27, SchedA.L28);
            ws.line2 = schedA.SumDec(SchedA.L4, SchedA.L14, SchedA.L20);

            if (ws.line2 <= ws.line1)
            {
                ws.line3 = ws.line1 - ws.line2;
                ws.line4 = ws.line3*0.80M;
                ws.line5 = f1040.line38;
                ws.line6 = fsData.ItemDedThresh;
                if (ws.line6 <= ws.line5)
                {
                    ws.line7 = ws.line5 - ws.line6;
                    ws.line8 = ws.line7*0.03M;
                    ws.line9 = Math.Min(ws.line4, ws.line8);
                    schedA.line29 = ws.line10 = ws.line1 - ws.line9;
                }
                else
                    schedA.line29 = ws.line1;
            }
            else
                schedA.line29 = ws.line1;

            return schedA.line29 ;
        }

        private decimal calcForm1040SchedD()
        {
            FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
            SchedD schedD = ustp.SchedD;
            Form1040 form1040 = ustp.F1040;

            schedD.Clear();
            schedD.Used = true;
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
                schedD.line17 = (schedD.line15 > 0.0M && schedD.line16 > 0.0M);
                if (schedD.line17)
                {
                    schedD.line18 = 0.0M;
                    schedD.line19 = payer.UnrecapturedSec1250Gain;
                    schedD.line20 = (schedD.line19 == 0.0M && schedD.line18 == 0.0M);
                    ustp.TaxWorksheet = schedD.line20 ? (CTaxForm)ustp.DivCgWs : ustp.SchedDTaxWs;
                    return schedD.line16;
                }
            }

            // Losses are limited to CapitalLossCap. For example, a net loss of 10,000 with a cap
            // of 3,000 gives -3,000, while a net loss of 2,000 stays -2,000.
            schedD.line21 = Math.Max(schedD.line16, -fsData.CapitalLossCap);
            schedD.line22 = form1040.line9b > 0;
            ustp.TaxWorksheet = schedD.line22 ? ustp.DivCgWs : null;
            return schedD.line21;
        }

        private decimal calcSchedDTaxWorksheet(out Bracket bracket)
        {
            Bracket defaultBracket = null;
            Bracket capGainsBracket = null;
            var fsData = Data.FilingStatusData[settings.FilingStatus];
            SchedD schedD = ustp.SchedD;

            SchedDTaxWs schedDTaxWs = ustp.SchedDTaxWs;

            schedDTaxWs.Clear();
            schedDTaxWs.Used = true;

            schedDTaxWs.line1 = ustp.TaxableIncome;
            schedDTaxWs.line2 = ustp.F1040.line9b;
            schedDTaxWs.line3 = 0.0M;
            schedDTaxWs.line4 = 0.0M;
            schedDTaxWs.line5 = NotLessThanZero(schedDTaxWs.line4 - schedDTaxWs.line3);
            schedDTaxWs.line6 = NotLessThanZero(schedDTaxWs.line2 - schedDTaxWs.line5);
            schedDTaxWs.line7 = Math.Min(schedD.line15, schedD.line16);
            schedDTaxWs.line8 = Math.Min(schedDTaxWs.line3, schedDTaxWs.line4);
            schedDTaxWs.line9 = Math.Max(0.0M, schedDTaxWs.line7 - schedDTaxWs.line8);
            schedDTaxWs.line10 = schedDTaxWs.line6 + schedDTaxWs.line9;
            schedDTaxWs.line11 = schedD.line18 + schedD.line19;
            schedDTaxWs.line12 = Math.Min(schedDTaxWs.line9, schedDTaxWs.line11);
            schedDTaxWs.line13 = schedDTaxWs.line10 - schedDTaxWs.line12;
            schedDTaxWs.line14 = NotLessThanZero(schedDTaxWs.line1 - schedDTaxWs.line13);
            schedDTaxWs.line15 = fsData.IncomeTaxSchedule.getBracketIncomeRange(0.15M)[1];
            schedDTaxWs.line16 = Math.Min(schedDTaxWs.line1, schedDTaxWs.line15);
            schedDTaxWs.line17 = Math.Min(schedDTaxWs.line14, schedDTaxWs.line16);
            schedDTaxWs.line18 = NotLessThanZero(schedDTaxWs.line1 - schedDTaxWs.line10);
            schedDTaxWs.line19 = Math.Max(schedDTaxWs.line18, schedDTaxWs.line17);
            schedDTaxWs.line20 = schedDTaxWs.line16 - schedDTaxWs.line17;

            if (schedDTaxWs.line1 != schedDTaxWs.line16)
            {
                schedDTaxWs.line21 = Math.Min(schedDTaxWs.line1, schedDTaxWs.line13);
                schedDTaxWs.line22 = schedDTaxWs.line20;
                schedDTaxWs.line23 = NotLessThanZero(schedDTaxWs.line21 - schedDTaxWs.line22);
                schedDTaxWs.line24 = fsData.IncomeTaxSchedule.getBracketIncomeRange(0.35M)[1];
                schedDTaxWs.line25 = Math.Min(schedDTaxWs.line1, schedDTaxWs.line24);
                schedDTaxWs.line26 = schedDTaxWs.line19 + schedDTaxWs.line20;
                schedDTaxWs.line27 = NotLessThanZero(schedDTaxWs.line25 - schedDTaxWs.line26);
                schedDTaxWs.line28 = Math.Min(schedDTaxWs.line23, schedDTaxWs.line27);
                schedDTaxWs.line29 = schedDTaxWs.line28 * 0.15M;
                schedDTaxWs.line30 = schedDTaxWs.line22 + schedDTaxWs.line28;
                if (schedDTaxWs.line1 != schedDTaxWs.line30)
                {
                    schedDTaxWs.line31 = schedDTaxWs.line21 - schedDTaxWs.line30;
                    schedDTaxWs.line32 = schedDTaxWs.line31*0.20M;

                    if (schedD.line19 != 0.0M)
                    {
                        schedDTaxWs.line33 = Math.Min(schedDTaxWs.line9, schedD.line19);
                        schedDTaxWs.line34 = schedDTaxWs.line10 + schedDTaxWs.line19;
                        schedDTaxWs.line35 = schedDTaxWs.line1;
                        schedDTaxWs.line36 = NotLessThanZero(schedDTaxWs.line34 - schedDTaxWs.line35);
                        schedDTaxWs.line37 = NotLessThanZero(schedDTaxWs.line33 - schedDTaxWs.line36);
                        schedDTaxWs.line38 = schedDTaxWs.line37 * 0.25M;
                    }

                    if (schedD.line18 != 0.0M)
                    {
                        schedDTaxWs.line39 = schedDTaxWs.SumDec(
                                             SchedDTaxWs.L19, SchedDTaxWs.L20, SchedDTaxWs.L28, SchedDTaxWs.L31, SchedDTaxWs.L37);
                        schedDTaxWs.line40 = schedDTaxWs.line1 - schedDTaxWs.line39;
                        schedDTaxWs.line41 = schedDTaxWs.line40*0.28M;
                    }
                }
            }

            schedDTaxWs.line42 = getTaxOwed(ustp.FilingStatus, schedDTaxWs.line19, out defaultBracket);
            schedDTaxWs.line43 = schedDTaxWs.SumDec(
                                 SchedDTaxWs.L29, SchedDTaxWs.L32, SchedDTaxWs.L38, SchedDTaxWs.L41, SchedDTaxWs.L42);

            schedDTaxWs.line44 = getTaxOwed(ustp.FilingStatus, schedDTaxWs.line1, out capGainsBracket);
            if (schedDTaxWs.line43 <= schedDTaxWs.line44)
            {
                bracket = defaultBracket;
                schedDTaxWs.line45 = schedDTaxWs.line43;
            }
            else
            {
                bracket = capGainsBracket;
                schedDTaxWs.line45 = schedDTaxWs.line44;
            }

            return schedDTaxWs.line45;
        }

        private decimal calcForm1040QualDivCapGainTaxWorksheet(out Bracket bracket)
        {
            var dataSet =     Data.FilingStatusData[settings.FilingStatus];
            var divCgWs =       ustp.DivCgWs;
            var form1040 =      ustp.F1040;
            var schedD =        ustp.SchedD;

            divCgWs.Clear();
            divCgWs.Used = true;
            divCgWs.line1 = form1040.line43;
            divCgWs.line2 = form1040.line9b;
            divCgWs.line3 = schedD.Used ? NotLessThanZero(Math.Min(schedD.line15, schedD.line16)) : form1040.line13;
            divCgWs.line4 = divCgWs.line2 + divCgWs.line3;
            divCgWs.line5 = 0.0M;
            divCgWs.line6 = NotLessThanZero(divCgWs.line4 - divCgWs.line5);
            divCgWs.line7 = NotLessThanZero(divCgWs.line1 - divCgWs.line6);

            var dataSetA = dataSet.IncomeTaxSchedule.getBracketIncomeRange(0.15M);
            divCgWs.line8 = dataSetA[1];
            divCgWs.line9 = Math.Min(divCgWs.line8, divCgWs.line1);

            divCgWs.line10 = Math.Min(divCgWs.line7, divCgWs.line9);
            divCgWs.line11 = divCgWs.line9 - divCgWs.line10;
            divCgWs.line12 = Math.Min(divCgWs.line1, divCgWs.line6);
            divCgWs.line13 = divCgWs.line11;
            divCgWs.line14 = divCgWs.line12 - divCgWs.line13;

            var dataSetB = dataSet.IncomeTaxSchedule.getBracketIncomeRange(0.35M);
            divCgWs.line15 = dataSetB[1];
            divCgWs.line16 = Math.Min(divCgWs.line1, divCgWs.line15);
            divCgWs.line17 = divCgWs.SumDec(DivCgWs.L7, DivCgWs.L11);
            divCgWs.line18 = NotLessThanZero(divCgWs.line16 - divCgWs.line17);
            divCgWs.line19 = Math.Min(divCgWs.line14, divCgWs.line18);
            divCgWs.line20 = divCgWs.line19*0.15M;
            divCgWs.line21 = divCgWs.line11 + divCgWs.line19;
            divCgWs.line22 = divCgWs.line12 - divCgWs.line21;
            divCgWs.line23 = divCgWs.line22*0.20M;

            Bracket defaultBracket = null;
            Bracket capGainsBracket = null;
            divCgWs.line24 = getTaxOwed(settings.FilingStatus, divCgWs.line7, out defaultBracket);
            divCgWs.line25 = divCgWs.SumDec(DivCgWs.L20, DivCgWs.L23, DivCgWs.L24);
            divCgWs.line26 = getTaxOwed(settings.FilingStatus, divCgWs.line1, out capGainsBracket);
            bracket = divCgWs.line26 < divCgWs.line25 ? capGainsBracket : defaultBracket;
            return divCgWs.line27 = Math.Min(divCgWs.line25, divCgWs.line26);
        }

        private decimal calcStandardDeduction()
        {
            decimal standardDeduction = Data.FilingStatusData[settings.FilingStatus].StandardDeduction;
            int numberOfElderlyAndBlind = ustp.F1040.line39a;
            if (numberOfElderlyAndBlind > 0)
            {
                if (settings.IsFilingAsMarried)
                    standardDeduction += Data.ElderlyBlindStdExemptionMarried*(decimal)numberOfElderlyAndBlind;
                else
                    standardDeduction += Data.ElderlyBlindStdExemptionUnmarried*(decimal)numberOfElderlyAndBlind;
            }
            return standardDeduction;
        }

        private decimal calcPersonalExemption()
        {
            // At or below ExemptionPhaseout, the result is exemptions times PersonalExemption.
            // Above it, each 2,500 of excess (1,250 for separate filers), or any part of one,
            // removes 2%. For example, an excess of 10,001 gives ceiling(4.0004) = 5 steps, so 10%
            // is removed and 90% of the amount remains.
            FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
            ExemptionPhaseoutWs ex = ustp.ExemptionPhaseoutWs;
            ex.Clear();
            ex.line1 = ustp.F1040.line38 > fsData.ExemptionPhaseout;

            // Below the Exemption phaseout...
            if (!ex.line1)
                return calculateNumberOfExemptions() * Data.PersonalExemption;

            ex.line2 = Data.PersonalExemption * ustp.F1040.line6d;
            ex.line3 = ustp.F1040.line38;
            ex.line4 = fsData.ExemptionPhaseout;
            ex.line5 = ex.line3 - ex.line4;
            // disallow exemptions for MFS clients more than $61,250 over the phaseout
            if (ustp.FilingStatus == FilingStatus.MarriedFilingSeparate && ex.line5 > 61250.0M)
                return 0;
            // disallow exemptions for ALL CLIENTS more than $122,500 over the phaseout.
            if (ex.line5 > 122500.0M)
                return 0;

            decimal divisor = ustp.FilingStatus == FilingStatus.MarriedFilingSeparate ? 1250 : 2500;

            ex.line6 = Math.Ceiling(ex.line5 / divisor);
            ex.line7 = ex.line6 * 0.02M;
            ex.line8 = ex.line2 * ex.line7;
            return ex.line9 = ex.line2 - ex.line8;
        }

        private decimal calcPub972()
        {
            FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
            Pub972 pub972 = ustp.Pub972;
            pub972.Used = true;
            Form1040 form1040 = ustp.F1040;
            decimal reducedCtcApplied = 0;
            pub972.line1 = ustp.EffectiveCtcCount*Data.CtcCredit;
            pub972.line2 = form1040.line38;
            pub972.line3 = 0;
            pub972.line4 = pub972.line2 + pub972.line3;
            pub972.line5 = fsData.CtcPhaseout;
            if (pub972.line4 > pub972.line5)
            {
                pub972.line6 = west.util.Math.RoundUp(pub972.line4 - pub972.line5, 1000) ;
                pub972.line7 = pub972.line6 * 0.05M;
            }
            else 
            {
                pub972.line6 = 0;
                pub972.line7 = 0;                
            }
            if (pub972.line1 > pub972.line7)
            {
                pub972.line8 = pub972.line1 - pub972.line7;
                pub972.line9 = form1040.line46;
                pub972.line10 = form1040.SumDec(Form1040.L47, Form1040.L48, Form1040.L49, Form1040.L50, Form1040.L51);
                pub972.line11 = pub972.line10;
                pub972.line12 = pub972.line9 - pub972.line11;
                reducedCtcApplied = pub972.line13 = Math.Min(pub972.line12, pub972.line8);
            }
            else
                reducedCtcApplied = 0;
            return reducedCtcApplied;
            
        }

        private bool EitherTaxPayerIsAge(int age)
        {
            // The spouse's age counts only for joint filing. Age is taken on the last day of the
            // tax year.
            return payer.PrimaryPayer.GetAgeAsOf(LastDayOfTaxYear) >= age 
                || ((IncludeSpouse) && (payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear) >= age));
        }

        private decimal calcForm6251()
        {
            FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
            Form1040        form1040    = ustp.F1040;
            Form6251        form6251    = ustp.F6251;
            SchedA          schedA      = ustp.SchedA;

            #region Line Calcs

            //Clear form
            if (form6251.Used)
            {
                form6251.Clear();
            }
            form6251.Used = true;

            //Part I - Alt. Minimum Taxable Income

            //Line 1
            if (ustp.Itemized)
            {
                form6251.line1 = form1040.line41;
                //Line 2
                form6251.line2 = (EitherTaxPayerIsAge(65)) ? Math.Min(0.025M * ustp.Agi, schedA.line4) : 0.00M;

                //Line 3 - State tax diff. after 12-31-07
                form6251.line3 = schedA.line9;

                //Line 4 - Differnet mortgage amount calcs for AMT
                form6251.line4 = payer.AmtMortgageInterestAjustment;

                //Line 5
                form6251.line5 = schedA.line27;                
                //Line 6 - Itemized Deductions

                form6251.line6 = (ustp.Agi > fsData.ItemDedThresh) 
                               ? -ustp.ItemDedWs.line9 : 0.0M;
            }
            else 
            {
                form6251.line1 = form1040.line38;
                form6251.line6 = 0.0M;
            }

            //Line 7 - AMT
            form6251.line7 = -form1040.line10;

            //Line 8 - AMT Investment Interest Expense
            form6251.line8 = payer.AmtInvestmentInterestExpense;

            //Line 9 - AMT Depletion
            form6251.line9 = 0.0M;

            //Line 10 - AMT NOL Deduction
            form6251.line10 = payer.OperatingLosses;

            //Line 11 - AMT Net NOL Deduction
            form6251.line11 = 0.0M;

            //Line 12 - AMT Private Activity Bond Interest
            form6251.line12 = payer.AmtPrivateActivityBondInterest;

            //Line 13 - AMT QSB Markout
            form6251.line13 = 0.0M;

            //Line 14 - AMT ISO Stock Excericise
            form6251.line14 = payer.AmtExcerciseOfIso;

            //Line 15 - AMT Estates & Trusts
            form6251.line15 = payer.AmtEstatesAndTrusts;

            //Line 16 - AMT Electing large partneships
            form6251.line16 = 0.0M;

            //Line 17 - AMT Disposition of Property - IF Note 1 is answered
            form6251.line17 = 0.0M;

            //Line 18 - AMT Post 1986 Depreciation
            form6251.line18 = payer.AmtPost1986Depreciation;

            //Line 19 - AMT MSRs - IF Note 2 is answered
            form6251.line19 = payer.AmtPassiveActivities;

            //Line 20 - AMT oil, gas and geothermal properity
            form6251.line20 = 0.0M;

            //Line 21 - Long term contracts - IF Note 3 is answered
            form6251.line21 = 0.0M;

            //Line 22 - Mining Costs - IF Note 4 is answered
            form6251.line22 = 0.0M;

            //Line 23 - Research & Experimental Costs - IF Note 5 is answered
            form6251.line23 = 0.0M;

            //Line 24 - AMT Income From Certain Installment Sales
            form6251.line24 = payer.AmtResearchAndExperimentalCosts;

            //Line 25 - Passive Activities - IF Note 6 is answered
            form6251.line25 = 0.0M;

            //Line 26 - Loss Limitations - IF Note 7 is answered
            form6251.line26 = 0.0M;

            //Line 27 - Other adjustments
            form6251.line27 = payer.AmtOtherAdjustments;

            decimal tempAmt = form6251.SumRangeDec(Form6251.L1, Form6251.L27) + payer.DomesticProductionDed;

            form6251.line11 = -Math.Min(0.9M * tempAmt, payer.AmtNetOperatingLossDeduction);

            //Line 28 - AMTI
            form6251.line28 = form6251.SumRangeDec(Form6251.L1, Form6251.L27);
            // Separate filers above AmtCeiling add back 25% of the excess, up to the exemption
            // amount.
            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && form6251.line28 > fsData.AmtCeiling)
            {
                decimal tempamount = Math.Min(fsData.AmtExemption, ((form6251.line28 - fsData.AmtCeiling)*0.25M));
                form6251.line28 = form6251.line28 + tempamount;
            }

            //AMT Exemption Amount
            form6251.line29 = (form6251.line28 <= fsData.AmtPhaseoutStart)
                            ? fsData.AmtExemption
                            : calculateAmtExemptionWorkSheet();

            //AMT Taxable Income
            form6251.line30 = NotLessThanZero(form6251.line28 - form6251.line29);
            if (form6251.line30 <= 0)
                return form6251.line35 = form6251.line33 = form6251.line31 = 0;

            //Part II - Tax Computation using AMT Rates
            if (form1040.line13 > 0.0M || form1040.line9b > 0 || (ustp.SchedD.line15 > 0.0M && ustp.SchedD.line16 > 0.0M))
                form6251.line31 = calcForm6251PartIII();
            else
            {
                // Flat rate computation: 26% up to the limit, then 28% less a constant that makes
                // the two pieces meet. For example, 179,500 × 0.02 = 3,590, so 179,500 gives
                // 46,670 either way; separate filers use half of each figure.
                decimal localMax;
                decimal localLess;
                if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
                {
                    localMax = 89750;
                    localLess = 1795;
                }
                else
                {
                    localMax = 179500;
                    localLess = 3590;
                }

                if (form6251.line30 <= localMax)
                    form6251.line31 = form6251.line30 * 0.26m;
                else
                    form6251.line31 = ((form6251.line30 * 0.28m) - localLess);
            }

            //AMT Foreign Tax Credit (if eligible)
            form6251.line32 = payer.AmtForeignTaxCredit;
            // The AMT foreign tax credit reduces tentative minimum tax before it is compared with
            // regular tax.
            form6251.line33 = form6251.line31 - form6251.line32;

            //Regular Tax Liability Form 6251, Line 34 is Form 1040, Line 44
            form6251.line34 = form1040.line44;
            #endregion Line Calcs

            return form6251.line35 = NotLessThanZero(form6251.line33 - form6251.line34); // Amount owed under AMT
        }

        protected decimal calculateAmtExemptionWorkSheet()
        {
            // Reduces the exemption by 25% of AMTI above AmtPhaseoutStart, floored at zero. When
            // AMTI is above AmtCeiling it returns 0 without marking the worksheet used. For
            // example, an exemption of 80,000 and AMTI of 200,000 over a 150,000 start lose
            // 12,500, leaving 67,500.
            AMTexemptionWS worksheet = ustp.AMTexemptionWS;
            worksheet.Clear();
            if (ustp.F6251.line28 > fsData.AmtCeiling) return 0.0M;
            worksheet.Used = true;
            worksheet.line1 = fsData.AmtExemption;
            worksheet.line2 = ustp.F6251.line28;
            worksheet.line3 = fsData.AmtPhaseoutStart;
            worksheet.line4 = NotLessThanZero(worksheet.line2 - worksheet.line3);
            worksheet.line5 = worksheet.line4 * 0.25M;
            return worksheet.line6 = NotLessThanZero(worksheet.line1 - worksheet.line5);
        }

        protected virtual decimal calcForm6251PartIII()
        {
            
         var form6251      = ustp.F6251;
            DivCgWs divCgWs         = ustp.DivCgWs;
            SchedD schedD           = ustp.SchedD;
            SchedDTaxWs schedDTaxWs = ustp.SchedDTaxWs;
            
            form6251.line36 = form6251.line30;

            if (ustp.TaxWorksheet == divCgWs) form6251.line37 = divCgWs.line6;
            else if (ustp.TaxWorksheet == schedDTaxWs) form6251.line37 = schedDTaxWs.line13;
            else form6251.line37 = 0.0M;

            form6251.line38 = schedD.line19;
            form6251.line39 = ustp.TaxWorksheet == schedDTaxWs ? 
                         Math.Min(form6251.line37 + form6251.line38, schedDTaxWs.line10) : form6251.line37;

            form6251.line40 = Math.Min(form6251.line36, form6251.line39);
            form6251.line41 = form6251.line36 - form6251.line40;

            decimal less;
            decimal localMax;

            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
            {
                localMax = 89750;
                less = 1795;
            }
            else
            {
                localMax = 179500;
                less = 3590;
            }
            // Uses the same 26% and 28% split, limits and constants as the flat computation in
            // calcForm6251.
            form6251.line42 = form6251.line41 <= localMax
                                  ? form6251.line41*0.26M
                                  : form6251.line41*0.28M - less;

            var TaxRange = fsData.IncomeTaxSchedule.getBracketIncomeRange(0.15M);
            form6251.line43 = TaxRange[1];

            if (ustp.TaxWorksheet == divCgWs) form6251.line44 = divCgWs.line7;
            else if (ustp.TaxWorksheet == schedDTaxWs) form6251.line44 = schedDTaxWs.line14;
            else form6251.line44 = NotLessThanZero(ustp.F1040.line43);

            form6251.line45 = NotLessThanZero(form6251.line43 - form6251.line44);
            form6251.line46 = Math.Min(form6251.line36, form6251.line37);
            form6251.line47 = Math.Min(form6251.line45, form6251.line46);
            form6251.line48 = form6251.line46 - form6251.line47;
            form6251.line49 = calculateLine49Worksheet();
            form6251.line50 = Math.Min(form6251.line48, form6251.line49);
            form6251.line51 = form6251.line50*0.15M;
            form6251.line52 = form6251.line47 + form6251.line50;

            if (form6251.line52 != form6251.line36)
            {
                form6251.line53 = form6251.line46 - form6251.line52;
                form6251.line54 = form6251.line53*0.20M;

                if (form6251.line38 != 0.0M)
                {
                    form6251.line55 = form6251.line41 + form6251.line52 + form6251.line53;
                    form6251.line56 = form6251.line36 - form6251.line55;
                    form6251.line57 = form6251.line56*0.25M;
                }
            }
            form6251.line58 = form6251.line42 + form6251.line51 + form6251.line54 + form6251.line57;

            form6251.line59 = form6251.line36 <= localMax ? form6251.line36*0.26M : form6251.line36*0.28M - less;

            return form6251.line60 = Math.Min(form6251.line58, form6251.line59);
        }

        private decimal calculateLine49Worksheet()
        {
            AMTline49Ws ws = ustp.AMTline49Ws;
            ws.Clear();
            ws.Used = true;

            ws.line1 = (fsData.IncomeTaxSchedule.getBracketIncomeRange(0.35M)[1]);
            ws.line2 = ustp.F6251.line45;
            if (ustp.TaxWorksheet == ustp.DivCgWs) ws.line3 = ustp.DivCgWs.line7;
            else if (ustp.TaxWorksheet == ustp.SchedDTaxWs) ws.line3 = ustp.SchedDTaxWs.line19;
            else ws.line3 = NotLessThanZero(ustp.F1040.line43);
            ws.line4 = ws.line2 + ws.line3;
            return ws.line5 = NotLessThanZero(ws.line1 - ws.line4);
        }

        private decimal calcForm2441()
        {
            Form2441 form2441 = ustp.F2441;
            Form1040 form1040 = ustp.F1040;
            int qualifyingChildCount;
            decimal qualifyingExpensesAmount, taxPayerEarnedIncome, spousalEarnedIncome;

            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate &&
                payer.LivedWithSpouse)
            {
                form2441.Clear();
                return 0;
            }

            form2441.Used = true;

            //this will be the qualifying dependent count number
            qualifyingChildCount = (int)ustp.EffectiveCccCount;

            form2441.line2 = qualifyingChildCount;

            // Annotates only in QA debug mode. The note lists either the override count or the
            // names of qualifying children, and each qualified id is looked up in Dependents.
            if (AnnotationMode && Global.QaDebugMode)
            {
                string msg = string.Empty;
                if (ustp.OverridingCccCount)
                {
                    msg = string.Format("Using user count for CCC of {0} qualifying dependents", qualifyingChildCount);
                }
                else
                {
                    StringBuilder annotBuilder = new StringBuilder("Children qualifying for CCC: ");

                    if (ustp.QualifiedCcdcChildIds.Count > 0)
                    {
                        int cnt = 0;
                        foreach (string id in ustp.QualifiedCcdcChildIds)
                        {
                            Child c = payer.Dependents[id];
                            if (cnt > 0) annotBuilder.Append(", ");
                            annotBuilder.Append(c.Name);
                            ++cnt;
                        }
                    }
                    else { annotBuilder.Append("None"); }
                    msg = annotBuilder.ToString();
                }
                ustp.Annotate(form2441.Lines[Form2441.L2], msg);
            }
            
            qualifyingExpensesAmount = CalcQualifiedChildCareExpenses(ustp, payer, LastDayOfTaxYear);

            // No qualifying child gives 0, one uses CccBase[0], and two or more use CccBase[1].
            if (qualifyingChildCount <= 0)
                form2441.line3 = 0.0M;
            else if (qualifyingChildCount == 1)
                form2441.line3 = Math.Min(qualifyingExpensesAmount, Data.CccBase[0]);
            else //They have 2 or more
                form2441.line3 = Math.Min(qualifyingExpensesAmount, Data.CccBase[1]);

            form2441.line4 = Math.Max(0,payer.PrimaryPayer.EarnedIncome); //This will need to be updated if we every account for partners
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                form2441.line5 = Math.Max(0,payer.TaxSpouse.EarnedIncome);
            }
            else
                form2441.line5 = form2441.line4;

            form2441.line6 = Math.Min(Math.Min(form2441.line3,form2441.line4), form2441.line5);
            form2441.line7 = ustp.Agi;

            form2441.line8 = Data.Cdcc.getRate(form2441.line7);

            form2441.line9 = form2441.line6 * form2441.line8;

            decimal incomeLimit = form1040.line46;
            decimal taxableIncome = form1040.line47;
            
            //Step 10
            form2441.line10 = (incomeLimit - taxableIncome);

            if (form2441.line10 <= 0) //did not qualify, tax credit is disallowed
            {
                if (AnnotationMode)
                {
                    ustp.Annotate(form2441.Lines[Form2441.L10], "Credit disqualified by Line 10, Credit Limit Worksheet");
                }
                form2441.line11 = 0;
            }
            else
            {
                form2441.line11 = Math.Min(form2441.line9, form2441.line10);
            }
            return form2441.line11;
        }

        private decimal calcCtc()
        {
            FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
            CtcWs ctc = ustp.CtcWs;
            Form1040 form1040 = ustp.F1040;

            ctc.Clear();
            ctc.Used = true;
            ctc.line1 = ustp.EffectiveCtcCount * Data.CtcCredit;
            ctc.line2 = form1040.line38;
            ctc.line3 = fsData.CtcPhaseout;
            if (ctc.line2 > ctc.line3)
            {
                ctc.line4 = west.util.Math.RoundUp((ctc.line2 - ctc.line3), 1000);
                ctc.line5 = ctc.line4*0.05M;
            }
            if (Math.Round(ctc.line1) <= Math.Round(ctc.line5))
                return ctc.line6 = 0;
            ctc.line6 = NotLessThanZero(ctc.line1 - ctc.line5);
            ctc.line7 = form1040.line46;
            ctc.line8 = form1040.SumRangeDec(Form1040.L47, Form1040.L50);
            if (Math.Round(ctc.line7) == Math.Round(ctc.line8))
                return 0;
            ctc.line9 = ctc.line7 - ctc.line8;
            return ctc.line10 = Math.Min(ctc.line6, ctc.line9);
        }

        protected virtual decimal calcForm8812()
        {
            FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
            Form8812 form8812 = ustp.F8812;
            Form1040 form1040 = ustp.F1040;
            Pub972 pub972 = ustp.Pub972;
            CtcWs ctc = ustp.CtcWs;
            if (pub972.Used)
            {
                form8812.line1 = pub972.line8;
            }
            else
            {
                form8812.line1 = ctc.line6;
            }
            form8812.Used = true;

            form8812.line2 = ustp.CTC;
            form8812.line3 = form8812.line1 - form8812.line2;
            //if you maxed out your child tax credit, you can't get the negative!
            if (form8812.line3 <= 0)
            {
                form8812.line3 = 0.0M;
                return 0.0M;
            }
            decimal line12a = payer.NonTaxableCombatPay;

            if (pub972.Used)
            {
                form8812.line4a = calcPub972TaxableEarnedIncomeWs();
            }
            else if (ustp.EIC > 0) // if line 27 is > 0, the income limit MUST have been less than the actual income
            {
                EicWsB ews = ustp.EicWsB;
                EicQualWs eicqual = ustp.EicQualWs;
                var calcIncome = 0.0M;
                if (ews.Used){
                    calcIncome = ews.line4b; 
                }else{
                    calcIncome = eicqual.line5_2;
                }
                if (!settings.IncludeNonTaxableCombatPayForEic){
                    calcIncome += line12a;
                }
                form8812.line4a = calcIncome;
            }
            else if (payer.SelfEmployedIncome > 0.0M)
                form8812.line4a = calcPub972TaxableEarnedIncomeWs();
            else{
                // Wages alone; combat pay is added only when IncludeNonTaxableCombatPayForEic is
                // off.
                decimal wages = payer.TaxableWages;
                if (!settings.IncludeNonTaxableCombatPayForEic){
                    wages += line12a;
                }
                form8812.line4a = wages;
            }
            form8812.line4b = line12a;

            decimal refundReceived = Data.CtcRefundThreshhold;
            //If income greater than the refund threshold
            if (form8812.line4a > refundReceived)
            {
                form8812.line5 = form8812.line4a - refundReceived;
                //.15 * income - above
                form8812.line6 = form8812.line5*0.15M;
            }
            else
            {
                form8812.line6 = form8812.line5 = 0;
            }
            if (ustp.EffectiveCtcCount < 3)
            {
                if (form8812.line6 == 0) //no fancy sauce for you!
                    return form8812.line13 = 0;
                return form8812.line13 = Math.Min(form8812.line6, form8812.line3);
            }

            if (form8812.line6 >= form8812.line3)
                return form8812.line13 = form8812.line3;

            form8812.line7 = ustp.PayrollSeTaxes.Fica + ustp.SpousePayrollSeTaxes.Fica;
            form8812.line8 = form1040.line27 + form1040.line57;
            form8812.line9 = (form8812.line7 + form8812.line8);

            form8812.line10 = (form1040.line64a + form1040.line69);


            form8812.line11 = Math.Max(0, form8812.line9 - form8812.line10);

            form8812.line12 = Math.Max(form8812.line6, form8812.line11);

            return form8812.line13 = Math.Min(form8812.line3, form8812.line12);
        }

        // Calculates the TAXABLE EARNED INCOME that is fed in a few places.
        protected virtual decimal calcPub972TaxableEarnedIncomeWs()
        {
            decimal worksheet1040Line7;
            decimal addLine7;
            decimal SelfEmployIncome;

            decimal eicCombatPay = payer.NonTaxableCombatPay;
            decimal wkst1040Line7 = ustp.F1040.line7;
            decimal selfEmpInc = payer.SelfEmployedIncome;
            decimal subTotalChk = wkst1040Line7 + eicCombatPay + selfEmpInc;

            if (subTotalChk <= 0) {
                worksheet1040Line7 = 0.0M;
                return worksheet1040Line7;
            }
            else {
                decimal halfSETax;

                SelfEmployIncome = ustp.SelfEmploymentTax;
                halfSETax = SelfEmployIncome / 2.0M;
                addLine7 = subTotalChk - halfSETax;

                worksheet1040Line7 = addLine7;
                return worksheet1040Line7;
            }
        }

        /// <summary>
        ///   Take a number of children, and if between 0 and 3 inclusive, delivers a Refundable credit
        ///   in the stepped function fashion indicated by the IRS EIC instructions.
        /// </summary>
        /// <param name="numberOfKids"></param>
        /// <returns></returns>
        protected EarnedIncomeCreditFormula getEicFormula(int numberOfKids)
        {
            // Calculate MAXKIDS:
            int maxKids = 0;
            // Finds the largest key so that a child count above it (four children when the table
            // stops at three) uses that formula. A count that is not a key and not above the
            // largest key, such as a negative one, gets a default formula.
            foreach (int n in Data.EicFormulas.Keys) if (n > maxKids) maxKids = n;
            if (Data.EicFormulas.ContainsKey(numberOfKids))
                return Data.EicFormulas[numberOfKids];
            else if (numberOfKids > maxKids) return Data.EicFormulas[maxKids];
            else return new EarnedIncomeCreditFormula();
        }

        protected virtual decimal calcSchedEic()
        {
            // Runs the EIC checks in order and returns 0 at the first failure: AGI below the
            // formula's cap, not married filing separately, investment income within EicInvestCap,
            // and for filers without qualifying children an AGI and age test. It then goes to
            // worksheet B when there is SE income, or to worksheet A when earned income is below
            // the cap.
            EicQualWs worksheet2 = ustp.EicQualWs;
            Form1040 form1040 = ustp.F1040;
            decimal eicWorksheetResult = 0;
            if (worksheet2.Used)
                worksheet2.Clear();
            worksheet2.Used = true;

            // Part I - AGI limits
            EarnedIncomeCreditFormula formula = getEicFormula(ustp.EffectiveEicCount);
            decimal maxIncomeLevel = formula.getEarnedIncomeCap(settings.FilingStatus);

            // AGI equal to the cap already disqualifies.
            if (ustp.Agi >= maxIncomeLevel)
            {
                worksheet2.line1_1 = false;
                return 0;
            }
            worksheet2.line1_1 = true;
            worksheet2.line1_2 = true;
            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
            {
                worksheet2.line1_3 = true;
                return 0;
            }
            worksheet2.line1_3 = false;
            worksheet2.line1_4 = false;
            worksheet2.line1_5 = false;

            // Part II - Disqualifying Investment Income
            worksheet2.line2_1 = form1040.line8a + form1040.line8b + form1040.line9a + NotLessThanZero(form1040.line13);
            // Investment income is taxable and tax-exempt interest, ordinary dividends and net
            // capital gain floored at zero. Any amount above EicInvestCap disqualifies.
            worksheet2.line2_2 = worksheet2.line2_1 > Data.EicInvestCap;
            if (worksheet2.line2_2)
            {
                return 0;
            }
            else
            {
                worksheet2.line2_3 = false;
                worksheet2.line2_4 = false;
            }

            // Part III - info re: EITC
            if (ustp.EffectiveEicCount == 0)
            {
                // Without qualifying children, the filer also needs AGI below the cap and an age
                // test.
                worksheet2.line3_1 = false;
                // Assuming they don't lie, this is it.

                // assuming childless earners in our papers have a correct AGI and determine Qual by adding that in
                if (form1040.line38 < maxIncomeLevel) worksheet2.line4_1 = true;
                else
                {
                    worksheet2.line4_1 = false;
                    return 0;
                }
                // Client is at least 25 and under 65
                worksheet2.line4_2 = (25 <= payer.GetAgeAsOf(LastDayOfTaxYear) && payer.GetAgeAsOf(LastDayOfTaxYear) < 65);
                // Joint filers pass the age test if either spouse is 25 through 64 on the last day
                // of the year.
                if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
                {
                    int sa = payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear);
                    worksheet2.line4_2 = worksheet2.line4_2 || (25 <= sa && sa < 65);
                }
                if (!worksheet2.line4_2)
                {
                    return 0;
                }
                // Client is not Dependent
                worksheet2.line4_3 = true;
                // Client Not a qualifying child
                worksheet2.line4_4 = settings.FilingStatus == FilingStatus.MarriedFilingJoint;
                worksheet2.line4_5 = worksheet2.line4_6 = false;
            }
            else
            {
                worksheet2.line3_1 = true;
                worksheet2.line3_2 = false;
            }

            worksheet2.line5_1 = false;
            //Subtotal of lines 1040.7 for the main worksheet
            worksheet2.line5_2 = form1040.line7;

            // Combat pay counts toward earned income for the credit only; line 7 is left as it is.
            if (settings.IncludeNonTaxableCombatPayForEic) worksheet2.line5_2 += payer.NonTaxableCombatPay; // add here only if settings say so

            //If the client is self-employed in some manner, take worksheet B branch
            if (payer.SelfEmployedIncome > 0)
            {
                worksheet2.line5_3 = true;
                return eicWorksheetResult = calcEicWorksheetB();
            }
            //Otherwise, the client may use Worksheet A
            else
                if (worksheet2.line5_2 < maxIncomeLevel)
            {
                // Worksheet A runs only when earned income is strictly below the cap.
                worksheet2.line5_4 = true;
                eicWorksheetResult = calcEicWorksheetA();
            }
                else
                {
                    worksheet2.line5_4 = false;
                    return 0;
                }

            worksheet2.line6_1 = false;

            return eicWorksheetResult;
        }

        protected virtual decimal calcEicWorksheetA()
        {
            EicWsA worksheetA = ustp.EicWsA;
            Form1040 form1040 = ustp.F1040;
            decimal eicA;

            if (worksheetA.Used)
                worksheetA.Clear();
            worksheetA.Used = true;

            eicA = 0;
            //From the below we can see that it's wrong to use the Child FCC, but instead the eic-specific formula
            EarnedIncomeCreditFormula formula = getEicFormula(ustp.EffectiveEicCount);

            worksheetA.line1 = ustp.EicQualWs.line5_2;
            worksheetA.line2 = formula.GetCredit(worksheetA.line1, settings.FilingStatus);

            // If line 2 produce no credit, disqualify and stop here
            if (worksheetA.line2 <= 0)
                return eicA;

            // Line 3 uses AGI received from a taxpayer a calculated 1040.
            worksheetA.line3 = form1040.line38;

            // 4 is a yes/no question about the knockout bound from above.  YES on purpose

            // Line 5 generates another, possibly higher line worksheet.

            if (worksheetA.line1 == worksheetA.line3)
                return eicA = worksheetA.line6 = worksheetA.line2; // par state a go, credit line 2 amt via step 6
            
            // Below the phase-out start, the credit on earned income stands as it is.
            if (worksheetA.line3 < formula.StartPhaseOut(settings.FilingStatus)) worksheetA.line6 = worksheetA.line2;
            else
            {
                worksheetA.line5 = formula.GetCredit(worksheetA.line3, settings.FilingStatus);

                // Line 6 gives the lesser of lines 2 & 5
                worksheetA.line6 = Math.Min(worksheetA.line5, worksheetA.line2); // if line 3 is less than line 6
            }
            return eicA = worksheetA.line6;  // no rounding here necessary, recursive calls are round down as you reach the worksheet 2 value
        }

        protected virtual decimal calcEicWorksheetB()
        {
            EicWsB worksheetB = ustp.EicWsB;
            Form1040 form1040 = ustp.F1040;

            decimal eic = 0;
            if (worksheetB.Used)
                worksheetB.Clear();
            worksheetB.Used = true;

            EarnedIncomeCreditFormula formula = getEicFormula(ustp.EffectiveEicCount);

            worksheetB.line1a = payer.SelfEmployedIncome;
            worksheetB.line1b = 0.0M;
            worksheetB.line1c = worksheetB.line1a + worksheetB.line1b;
            worksheetB.line1d = form1040.line27;
            worksheetB.line1e = worksheetB.line1c - worksheetB.line1d;
            worksheetB.line2a = 0.0M;
            worksheetB.line2b = 0.0M;
            worksheetB.line2c = worksheetB.line2b + worksheetB.line2a;

            worksheetB.line4a = ustp.EicQualWs.line5_2;

            worksheetB.line4b = worksheetB.line1e + worksheetB.line2c + worksheetB.line3 + worksheetB.line4a;
            if (worksheetB.line4b <= 0 ||
                worksheetB.line4b >= formula.getEarnedIncomeCap(settings.FilingStatus))
            {
                worksheetB.line5 = false;
                return eic;
            }
            worksheetB.line5 = true;
            worksheetB.line6 = worksheetB.line4b;
            worksheetB.line7 = formula.GetCredit(worksheetB.line6, settings.FilingStatus);
            if (worksheetB.line7 <= 0)
                return 0;
            worksheetB.line8 = form1040.line38;
            // When AGI equals earned income, or is below the phase-out start, the credit on earned
            // income is final.
            if (worksheetB.line8 == worksheetB.line6)
                return eic = worksheetB.line11 = worksheetB.line7;
            if (worksheetB.line8 < formula.StartPhaseOut(settings.FilingStatus)) return eic = worksheetB.line11 = worksheetB.line7;
            worksheetB.line10 = formula.GetCredit(worksheetB.line8, settings.FilingStatus);
            return eic = worksheetB.line11 = Math.Min(worksheetB.line7, worksheetB.line10);
        }

        private void qualifyDependents()
        {
            // Adds each non-omitted dependent aged 0 or more on the last day of the year to the
            // package and sets its flags. A custodial parent can get child care, EIC and CTC, with
            // CTC also requiring the exemption. A non-custodial parent who receives the exemption
            // gets CTC and the dependency. Dependents that match neither case are added with their
            // flags left as AddDependent made them.
            foreach (Child dep in payer.Dependents.Values)
            {
                int ageAsOf = dep.GetAgeAsOf(LastDayOfTaxYear);
                if (!dep.Omit && ageAsOf >= 0)  // disqualify unborns
                {
                    var qual = ustp.AddDependent(dep.Id);
                    var childSettings = ChildSettings[dep];
                    var receivingExemption = settings.ReceivesExemption(dep);
                    if (settings.IsCustodianOf(dep))
                    {
                        qual.Ccdc = resolveCreditOption(childSettings.EnableChildCareCredit, (ageAsOf <= MaxCdccAge));
                        qual.Eic = resolveCreditOption(childSettings.EnableEarnedIncomeCredit, (ageAsOf <= MaxEicAge));
                        qual.Ctc = resolveCreditOption(childSettings.EnableChildTaxCredit, (ageAsOf <= MaxCtcAge)) && receivingExemption;
                        // A custodian who does not receive the exemption is marked as releasing it
                        // and is not counted as a dependent.
                        qual.ExemptionRelease = !receivingExemption;
                        qual.Dependent = receivingExemption;
                    }
                    else if (receivingExemption)
                    {
                        qual.Ctc = resolveCreditOption(childSettings.EnableChildTaxCredit, (ageAsOf <= MaxCtcAge));
                        qual.Dependent = true;
                        qual.ExemptionRelease = true;
                    }
                }
            }
        }

        /// <summary>
        /// Qualify forces true, Auto uses the age test passed in, and any other mode gives false.
        /// </summary>
        private static bool resolveCreditOption(CreditQualificationMode option, bool autoAnswer)
        {
            switch (option)
            {
                case CreditQualificationMode.Qualify:
                    return true;
                case CreditQualificationMode.Auto:
                    return autoAnswer;
                default:
                    return false;
            }
        }

        private void determineDependentCount()
        {
            // ActorForm.HardshipDependentChildren may not be zero, at least based on existing law
            ustp.HardshipDependents = payer.HardshipDependentChildrenCount;
            // Init or disable overrides
            ustp.CtcCountOverride = -1;
            ustp.DependentCountOverride = -1;

            // For any method other than Automatic, the CTC and child care counts come from user
            // input but are capped at the user's dependent count, while the EIC count is taken as
            // entered. The child care and EIC overrides are not reset to -1 here.
            if (settings.ExemptionCountMethod != ExemptionCountMethod.Automatic)
            {
                ustp.CtcCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CtcKids);
                ustp.CccCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CccKids);
                ustp.EicCountOverride = settings.UserExemptions.EicKids;
            }
            // The dependent count is overridden only in User mode, and only when it differs from
            // the qualified count.
            if (settings.ExemptionCountMethod == ExemptionCountMethod.User &&
                ustp.QualifiedDependentCount != settings.UserExemptions.Dependent)
                ustp.DependentCountOverride = settings.UserExemptions.Dependent;
        }

        #region Withholding

        public override WithholdingDetails CalculateOptimalWithholding(
            Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax, west.tax.TaxPackage fedTaxPkg)
        {
            // Finds the largest allowance count at which monthly withholding still exceeds the
            // target. Annual amounts are divided by 12. It adds allowances while withholding is
            // above the target, then steps back one. For example, if 0 allowances withhold 500
            // against a 300 target, 1 withholds 400 and 2 withhold 280, the loop stops at 2 and
            // settles on 1.
            var result = new WithholdingDetails();
            bool isFilingAsMarried = pSettings.IsFilingAsMarried;

            result.WithholdingAllowance = 0.0M;
            result.WithholdingAllowanceCount = 0;
            result.Withholding = 0.0M;

            decimal semiMonthlyPayrollTaxableWages = p.TaxableWages / 12.0M;
            // The target adds back the EIC from the federal package and is floored at zero.
            decimal semiMonthlyTarget = Math.Max(((targetAnnualIncomeTax + ((TaxPackage)fedTaxPkg).EIC)) / 12.0M, 0.0M);

            TaxRateSchedule monthlySchedule = Data.WithholdingTables[isFilingAsMarried ? MaritalStatus.Married : MaritalStatus.Unmarried];
            Bracket bracket = null;

            result.Aeic = 0.0M;
            if (semiMonthlyPayrollTaxableWages > 0)
            {
                result.WithholdingAllowance = Data.PersonalExemption / 12.0M;
                result.Withholding = monthlySchedule.getTax(semiMonthlyPayrollTaxableWages, out bracket);
                while ((result.Withholding - semiMonthlyTarget) > 0)
                {
                    ++result.WithholdingAllowanceCount;
                    result.Withholding = monthlySchedule.getTax(
                        semiMonthlyPayrollTaxableWages - (result.WithholdingAllowanceCount * result.WithholdingAllowance), out bracket);
                }
                if (result.WithholdingAllowanceCount > 0)
                {
                    --result.WithholdingAllowanceCount;
                    result.Withholding = monthlySchedule.getTax(
                        semiMonthlyPayrollTaxableWages - (result.WithholdingAllowanceCount * result.WithholdingAllowance), out bracket);
                }
            }
            else
            {
                // Without positive wages, no allowances are claimed, and withholding is the
                // schedule's tax on zero or negative wages.
                result.Withholding = monthlySchedule.getTax(semiMonthlyPayrollTaxableWages, out bracket);
            }

            // Estimated payments cover the monthly shortfall only when no allowance is claimed.
            // With allowances, the final withholding is above the target by construction.
            result.EstimatedTaxes = result.WithholdingAllowanceCount == 0 ? Math.Max(semiMonthlyTarget - result.Withholding, (decimal)0.0) : (decimal)0.0;

            // Advance EIC is added only when it is included in the settings, the federal package
            // has EIC, and Year is below the constant in the test; otherwise Aeic is 0.
            if (((IUsTaxSettings)pSettings).IncludeAeic && ((TaxPackage)fedTaxPkg).EIC > 0.0M && Year < 2011)
            {
                MaritalStatus maritalStatus = ((IUsTaxSettings)pSettings).FilingStatus == FilingStatus.HeadOfHousehold || ((IUsTaxSettings)pSettings).FilingStatus == FilingStatus.Single
                                                    ? MaritalStatus.Unmarried : MaritalStatus.Married;
                result.Aeic = Data.AeicFormulas[maritalStatus].GetCredit(semiMonthlyPayrollTaxableWages);
            }
            else result.Aeic = 0.0M;

            return result;
        }

        #endregion Withholding
    }
}
