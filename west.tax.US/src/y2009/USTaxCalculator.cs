using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace west.tax.us.y2009
{
    public class USTaxCalculator<TaxDataType> : USTaxCalculatorBase where TaxDataType : class, ITaxData
    {
        // ====================================================================================================
        // Static members
        // ====================================================================================================
        #region Static members
        /// <summary>
        /// See the <see cref="Data"/> property.
        /// </summary>
        protected static TaxDataType mTaxData = default(TaxDataType);
        /// <summary>
        /// These are the inclusive age limits at December 31 of the tax year, compared with &lt;=
        /// when qualifying dependents.
        /// </summary>
        protected static readonly int MaxEicAge = 18;
        protected static readonly int MaxCtcAge = 16;
        #endregion

        // ====================================================================================================
        // Members
        // ====================================================================================================
        #region Members
        #region mLastDayOfTaxYear members
        private
        DateTime
            mLastDayOfTaxYear = new DateTime(2009, 12, 31);
        #endregion
        #endregion

        // ====================================================================================================
        // Construction
        // ====================================================================================================
        #region Construction
        #region USTaxCalculator constructors

        public USTaxCalculator(
            MasterTaxPackage masterTp,
            ITaxPayer payer,
            ITaxSettings settings,
            Dictionary<Child, support.IChildSettings> childSettings,
            TaxCalculator stateTaxCalculator)
            : // Must always assume the latest tax year if this constructor is used.
              base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, 2009)
        {
            // The age cut-off date is set again here so it follows the year passed to the base
            // class.
            initData();
        }

        public USTaxCalculator(
            MasterTaxPackage masterTp,
            ITaxPayer payer,
            ITaxSettings settings,
            Dictionary<Child, support.IChildSettings> childSettings,
            TaxCalculator stateTaxCalculator,
            int year)
            : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, year)
        {
            initData();
        }

        #endregion

        /// <summary>
        /// Initializes member data.
        /// </summary>
        protected virtual void initData()
        {
            // The last day of the tax year follows Year from the base class. Dependent ages are
            // measured on this day.
            mLastDayOfTaxYear = new DateTime(Year, 12, 31);
        }
        #endregion

        /// <summary>
        /// Creates the tax package for the tax year.
        /// </summary>
        public override west.tax.TaxPackage CreateTaxPackage() { return new TaxPackage(Year); }

        /// <summary>
        /// Retrieves the tax data.
        /// </summary>
        public TaxDataType Data { get { return mTaxData; } }

        // ====================================================================================================
        // UsTaxPackage property, ustp, StateTaxPackage property and statetp
        // ====================================================================================================
        #region UsTaxPackage property, ustp, StateTaxPackage property and statetp
        /// <summary>
        /// Retrieves the US tax package. <br></br>
        /// This is a convenience, read-only property that casts the base property member
        /// into a <see cref="TaxPackage"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="TaxPackage"/> that is the same value as 
        /// <see cref="TaxCalculatorBase.UsTaxPackage"/>.
        /// </returns>
        /// <remarks>
        /// This exists for convenience because the property path 
        /// of <see cref="TaxCalculatorBase.MasterTaxPackage"/>.<see cref="TaxCalculatorBase.UsTaxPackage"/>
        /// is quite long. This property will also prevent you from having to cast the 
        /// UsTaxPackage to <see cref="TaxPackage"/>.
        /// </remarks>
        public TaxPackage UsTaxPackage
        {
            get
            {
                return (TaxPackage)mMasterTp.UsTaxPackage;
            }
        }
        /// <summary>
        /// Provides a short cut to <see cref="UsTaxPackage"/>.
        /// </summary>
        /// <seealso cref="UsTaxPackage"/>
        public TaxPackage ustp { get { return UsTaxPackage; } }

        /// <summary>
        /// Retrieves the state tax package of the master tax package.
        /// </summary>
        /// <returns>
        /// The state tax package, or null if none was created.
        /// </returns>
        new public west.tax.TaxPackage StateTaxPackage { get { return mMasterTp.StateTaxPackage; } }
        /// <summary>
        /// Provides a short cut to <see cref="StateTaxPackage"/>.
        /// </summary>
        /// <seealso cref="StateTaxPackage"/>
        public west.tax.TaxPackage statetp { get { return StateTaxPackage; } }
        #endregion

        // ====================================================================================================
        // UsTaxSettings and settings property
        // ====================================================================================================
        #region UsTaxSettings and settings property
        /// <summary>
        /// Retrieves the US settings. <br></br>
        /// This is a convenience, read-only property that casts the 
        /// <see cref="TaxCalculatorBase.Settings"/>
        /// property into a <see cref="IUsTaxSettings"/> object allowing the creator of the object
        /// to call setting specific methods. 
        /// </summary>
        /// <returns>
        /// A <see cref="IUsTaxSettings"/> that is the same value as the Settings property.
        /// </returns>
        /// <remarks>
        /// This exists for convenience because you don't have to cast the Settings property
        /// to <see cref="IUsTaxSettings"/>.
        /// </remarks>
        public IUsTaxSettings UsTaxSettings { get { return (IUsTaxSettings)Settings; } }
        /// <summary>
        /// Provides a short cut to <see cref="UsTaxSettings"/>.
        /// </summary>
        /// <seealso cref="UsTaxSettings"/>
        public IUsTaxSettings settings { get { return UsTaxSettings; } }

        /// <summary>
        /// Provides a read-only shortcut to the
        /// <see cref="TaxCalculatorBase.Payer"/> property.
        /// </summary>
        public ITaxPayer payer { get { return Payer; } }
        #endregion

        // ====================================================================================================
        // Calculate method
        // ====================================================================================================
        #region Calculate method

        /// <summary>
        /// Calculates taxes liabilities.
        /// </summary>
        /// <returns>
        /// A reference to <see cref="TaxCalculatorBase.MasterTaxPackage"/>
        /// filled with calculations.
        /// </returns>
        public override MasterTaxPackage Calculate()
        {
            // Create the tax package object that will hold the results of our calculations.
            mMasterTp.UsTaxPackage = CreateTaxPackage();

            // The spouse's payroll and self-employment taxes are computed only for joint returns.
            // For other statuses, the spouse package keeps whatever values it already holds.
            calculatePayrollAndSeTaxes(payer.PrimaryPayer, ustp.PayrollSeTaxes);
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                calculatePayrollAndSeTaxes(payer.TaxSpouse, ustp.SpousePayrollSeTaxes);
            }

            // Determine which dependents qualify based on status and company rules.
            qualifyDependents();

            // Inform the [USTaxCalculatorBase-derived] object of the number of dependents to use.
            determineDependentCount();

            // Perform the form 1040 related calculations.
            calcForm1040();

            return mMasterTp;
        }

        /// <summary>
        /// Calculates the payroll and self-employment taxes of a payer.
        /// </summary>
        /// <param name="p">The payer.</param>
        /// <param name="pseTaxes">Receives the calculated taxes.</param>
        /// <remarks>
        /// Read from the top to bottom.
        /// </remarks>
        protected void calculatePayrollAndSeTaxes(ITaxPayer p, PayrollAndSETaxes pseTaxes)
        {
            // This is important: MFJ-P may not always request as if married, but calculations
            // must always be as if married since MFJ is being used.
            IUsTaxSettings
                _settings = settings;
            // When married filing jointly covers the primary only, each partner's own settings
            // decide which payroll taxes apply. This keeps the spouse's figures from following the
            // primary's choices.
            if (
                (settings is MfjTaxSettings) &&
                (settings.MfjType == support.MfjType.In))
            {
                _settings = (settings as MfjTaxSettings).GetPartnerSettings(p as Partner);
            }

            // Input values.
            decimal payrollTaxableWages = p.PayrollTaxableWages,
                hsaDeduction = p.HealthSavingsAccountDeduction,
                ficaBasis = this.Data.FicaBasis;

            // Payroll taxes SS
            // Note, this is PAYROLL taxable wages, not gross wages!
            pseTaxes.SetBasis = Data.FicaBasis;
            if (_settings.IncludeSocialSecurity && payrollTaxableWages > 0)
            {
                // If wages fit under the Social Security wage base, the tax is on wages minus the
                // HSA deduction, and the unused base is kept for the SE tax. For example, base
                // 106,800 and wages 60,000 leave 46,800 of room for SE earnings.
                if (payrollTaxableWages <= ficaBasis)
                {
                    pseTaxes.SocialSecurity = (payrollTaxableWages - hsaDeduction) * Data.FicaRate;
                    pseTaxes.SetBasis = ficaBasis - payrollTaxableWages;
                }
                else
                {
                    // Wages at or over the base exhaust it, so no SE Social Security can be
                    // charged.
                    pseTaxes.SocialSecurity = ficaBasis * Data.FicaRate;
                    pseTaxes.SetBasis = 0m;
                }
            }
            else
            {
                pseTaxes.SocialSecurity = 0m;
            }

            // SE taxes
            decimal earningsFromSe = p.SelfEmployedIncome * Data.SelfEmpNetMult;
            // Assume the income is negative or positive.
            bool isMedicareSelfEmp = true;
            // SE earnings at or below the floor give no SE tax and also no SE Medicare, through
            // isMedicareSelfEmp.
            if (_settings.IncludeSet && earningsFromSe > Data.SelfEmpFloor)
            {
                // SE tax applies only to SE earnings that fit in the base room left after wages.
                // For example, with 46,800 of room, 50,000 of net SE earnings is taxed on 46,800.
                pseTaxes.SeTax = (earningsFromSe <= pseTaxes.SetBasis)
                    ? Data.SelfEmpRate * earningsFromSe
                    : Data.SelfEmpRate * pseTaxes.SetBasis;
            }
            else
            {
                pseTaxes.SeTax = 0m;
                isMedicareSelfEmp = false;
            }


            // Payroll medicare
            if (_settings.IncludeMedicare)
            {
                pseTaxes.MedicareDueToWages = (payrollTaxableWages > 0)
                    ? Data.MedicareWageRate * (payrollTaxableWages - hsaDeduction)
                    : decimal.Zero;

                // SE Medicare has no wage-base cap, but it needs positive earnings above the
                // floor.
                pseTaxes.MedicareDueToSe = ((isMedicareSelfEmp) && (earningsFromSe > 0))
                    ? Data.MedicareSelfEmpRate * earningsFromSe
                    : decimal.Zero;
            }
            else
            {
                pseTaxes.MedicareDueToWages = 0m;
                pseTaxes.MedicareDueToSe = 0m;
            }
        }

        /// <summary>
        /// Calculates the federal 1040 form and all its schedules.
        /// </summary>
        private void calcForm1040()
        {
            Form1040
                f1040 = ustp.F1040;
            ScheduleD
                schedD = ustp.ScheduleD;

            // Forms are reused between runs. Clearing one drops values from a previous calculation
            // before it is filled again.
            if (f1040.Used)
            {
                f1040.Clear();
            }
            f1040.Used = true;

            // 1. Instantiate the form 1040's supporting forms.
            ustp.FilingStatus = settings.FilingStatus;

            // 1. Fill in form 1040 up to AGI
            calcForm1040UpToAGI();

            // 3. Fill in standard deduction
            int standardDeductionQualifiers = 0;
            // Age is taken as of January 1 of the next year. A birthday on that day counts the
            // filer as 65 for this tax year.
            DateTime nextYear = new DateTime(Year + 1, 1, 1);
            // Determine standard deduction qualification for user
            if (payer.GetAgeAsOf(nextYear) >= 65)
            {
                f1040.line39aBox1 = true;
                standardDeductionQualifiers++;
            }
            if (payer.Blind)
            {
                f1040.line39aBox2 = true;
                standardDeductionQualifiers++;
            }

            // Determine deduction qualification for spouse
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                ITaxPayer s = payer.TaxSpouse;
                if (s.GetAgeAsOf(nextYear) >= 65)
                {
                    f1040.line39aBox3 = true;
                    standardDeductionQualifiers++;
                }
                if (s.Blind)
                {
                    f1040.line39aBox4 = true;
                    standardDeductionQualifiers++;
                }
            }
            // Line 39a holds the count of checked boxes, from 0 to 4. The standard deduction
            // multiplies the elderly/blind add-on by this count, so it must be set before
            // calcStandardDeduction runs at line 388.
            f1040.line39a = standardDeductionQualifiers;
            f1040.line39b = false;


            // 4.  Calculate the itemized deduction.
            decimal deductionValue;

            // The state return needs federal figures, namely Schedule A and the dependent care
            // credit, and the federal Schedule A needs the state liability. This block runs only
            // while no state package exists, so the state calculation is triggered once per master
            // package.
            if (mStateTaxCalculator != null)
            {
                // The state calculator calculates needed info from the federal calculator. However,
                // it expects all reports to be generated after this calculation. Therefore, all
				// needed amounts are generated without detailed reports the first time the state
                // return is generated. Later, calculations will generate the reports.
                // NOTE: We must have the federal and state tax package originally created. Therefore,
                // the calculations must be triggered once to generate the federal and state tax 
                // package objects.
                // Create the state package.
                if (MasterTaxPackage.StateTaxPackage == null)
                {
                    MasterTaxPackage.StateTaxPackage = mStateTaxCalculator.CreateTaxPackage();

                    // Create the state package and then trigger the federal calculator.  Calculations
                    // for the state tax are also triggered; however, the required state totals are
                    // generated without annotation.
                    bool wasInAnnotationMode = this.AnnotationMode;
                    // Annotations are switched off during this first pass and restored in finally,
                    // so that an exception cannot leave the calculator with annotations off. This
                    // keeps the first pass from writing notes that the real pass would write
                    // again.
                    try
                    {
                        AnnotationMode = false;
                        calcForm1040SchedA();

                        // Need to get the state tax liability
                        if (settings.IncludeCcdc &&
                            ustp.EffectiveCccCount > 0)
                        {
                            calcForm2441();
                        }
                    }
                    finally
                    {
                        AnnotationMode = wasInAnnotationMode;
                    }

                    // And calculate.
                    mStateTaxCalculator.Calculate();
                }
            }
            else
            {
                // Without a state calculator, any earlier state package is dropped, so Schedule A
                // takes no state tax from it.
                MasterTaxPackage.StateTaxPackage = null;
            }



            ustp.StandardDeduction = this.calcStandardDeduction();

            // The actual result is re-calculated below. Do not report this result!
            ustp.ItemizedDeduction = this.NotLessThanZero(calcForm1040SchedA());

            deductionValue = 0m;
            if (shouldItemize())
            {
                deductionValue = ustp.ItemizedDeduction;
                ustp.Itemized = true;
            }
            else
            {
                deductionValue = ustp.StandardDeduction;
                ustp.Itemized = false;
            }
            f1040.line40a = ustp.DeductionsTotal = deductionValue;

            // 5. Form 1040, line 41, subtract the deducation from AGI.
            f1040.line41 = f1040.line38 - f1040.line40a;

            // 6. Form 1040, line 42, calculate/apply exemptions to taxable income.
            f1040.line42 = calcPersonalExemption();

            // 7. Form 1040, line 43, taxable income = line 41 - line 42
            f1040.line43 = this.NotLessThanZero(f1040.line41 - f1040.line42);

            // 8. Form 1040, line 44, calc total tax from the applicable tax worksheet.
            Bracket bracket = null;
            SchedDTaxWorksheet schedDTaxWs = ustp.SchedDTaxWs;
            QualifiedDividendsandCaptialGainTaxWorksheet qualDivCgws = ustp.QualifiedDividendsandCapitalGainTaxWs;
            // When Schedule D was filled, it has already chosen the tax worksheet. Otherwise, the
            // qualified dividends worksheet is used only for positive qualified dividends, and no
            // worksheet means the plain rate schedule.
            if (!schedD.Used)
            {
                ustp.TaxWorksheet = (payer.QualifiedDividends > 0m) ? qualDivCgws : null;
            }
            // The worksheet is selected by reference identity against the package's own worksheet
            // objects.
            if (ustp.TaxWorksheet == schedDTaxWs)
            {
                f1040.line44 = this.calcSchedDTaxWorksheet(out bracket);
            }
            else if (ustp.TaxWorksheet == qualDivCgws)
            {
                f1040.line44 = this.calcForm1040QualDivCapGainTaxWorksheet(out bracket);
            }
            else
            {
                f1040.line44 = this.getTaxOwed(settings.FilingStatus, f1040.line43, out bracket);
            }
            ustp.IncomeTaxBracket = bracket;

            // 9. Calculate the AMT (form 6251) (line 45)
            f1040.line45 = calcForm6251();

            // 10. Calculate the total tax (lime 46) = line 44 + line 45
            f1040.line46 = f1040.line44 + f1040.line45;

            // Calc line 47
            f1040.line47 = 0m;

            // Calculate dependent care credit (line 48).
            if (settings.IncludeCcdc &&
                ustp.EffectiveCccCount > 0)
            {
                f1040.line48 = this.calcForm2441();
            }
            else { f1040.line48 = 0m; }


            // Calc lines 49 and 50
            // Education credit line 50 = 0 currently
            f1040.line49 = 0m;
            f1040.line50 = 0m;

            // Child Tax Credit line 51 and Earned Income Credit.
            f1040.line51 = (settings.IncludeCtc) ? this.calcCtc() : 0m;

            // EIC is later, since the calculation of Worksheet B uses line 55, which
            // wouldn't be calculated.

            // 52 = credit
            // 53 = residential energy credits
            f1040.line52 = 0m;
            f1040.line53 = 0m;

            // 54. Calculate total credits
            f1040.line54 = f1040.SumRangeDec(Form1040.L47, Form1040.L53, true);

            // ===========================================================
            // Begin the Other Taxes, Lines 55-60 
            //
            // 55. Subtract other credits from income tax.
            //     (A taxpayer is generally required to complete Form 1040A, 1040, Line 55, 56 and 57
            //      if they owe the additional tax on a qualified plan.
            f1040.line55 = this.NotLessThanZero(f1040.line46 - f1040.line54);

            // 56. SE Tax
            f1040.line56 = ustp.PayrollSeTaxes.SelfEmploymentTaxes +
                ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes;

            // 57-60. These taxes are not calculated and are set to 0.
            f1040.line57 = 0m;	// Advanced earned income credit payments
            f1040.line58 = 0m;	// Household employment taxes
            f1040.line59 = 0m;	// Other taxes (like SS tax on tips not reported to boss)
            f1040.line60 = f1040.SumRangeDec(Form1040.L55, Form1040.L59, true);

            // 61-64 require prior calculation.
            // Just zero out the withheld tax amounts for now.
            // It is easier to visualize all 3 boxes for each line.
            f1040.line61 = 0m;
            f1040.line62 = 0m;
            f1040.line63 = this.calculateMakeWorkPayCredit();	// Make Work Pay credit
            // The EIC runs after line 60 is summed. Form 8812 on line 65 then reads the EIC and
            // line 64a, so the order of these two lines matters.
            f1040.line64a = (settings.IncludeEic) ? this.calcSchedEic() : 0m;
            f1040.line64b = payer.NonTaxableCombatPay;
            ustp.NonTaxableEarnedIncome = payer.NonTaxableIncome;

            // Form 8812 reads the child tax credit worksheet or Pub 972 results and the EIC, so it
            // must run after lines 51 and 64a.
            f1040.line65 = (settings.IncludeCtc) ? this.calcForm8812() : 0m;
            // 66 Amount paid with request for an extension of time to file.
            // 67 2008 estimated tax payments
            // 68 Foreign premium tax credit (2631)
            // 69 Amount paid with Form 4868 (request for extension of time to file)
            // 70 Excess social security and tier 1 RRTA taxes withheld 
            f1040.line66 = 0m;
            f1040.line67 = 0m;
            f1040.line68 = 0m;
            f1040.line69 = 0m;
            f1040.line70 = 0m;

            // 71 Sum of the payments, excluding line 64b.
            f1040.line71 = f1040.SumDec(Form1040.L61, Form1040.L62,
                Form1040.L63, Form1040.L64a) +
                f1040.SumRangeDec(Form1040.L65, Form1040.L70, true);

            // 72 Refund is set to 0
            f1040.line72 = 0m;
            // 73a Applied to 2009 est taxes
            f1040.line73a = 0m;
            f1040.line74 = 0m;
            // 75 Amount owed
            f1040.line75 = f1040.line60 - f1040.line71;
        }

        /// <summary>
        /// Determines if the client wants to itemize deductions.
        /// </summary>
        /// <returns>True if they want to itemize; false otherwise.</returns>
        private bool shouldItemize()
        {
            bool itemize = false;

            // Client preference
            if (
                (settings.EffectiveDeductionMethod == DeductionMethod.Automatic) &&
                (ustp.ItemizedDeduction > ustp.StandardDeduction))
            {
                itemize = true;
            }
            else if (settings.EffectiveDeductionMethod == DeductionMethod.Itemized)
            {
                itemize = true;
            }
            else
            {
                itemize = false;
            }

            return itemize;
        }

        /// <summary>
        /// Calculates form 1040 from line 1 to line 38
        /// -------------------------------------
        /// AGI. From lines 45-74 see the following forms: <br></br>
        /// <list type="unordered">
        /// <item>
        ///		<b>Line 45.</b> Form 6251.
        ///</item>
        /// <item>
        ///		<b>Line 47.</b> Form 8396 instructions.
        ///</item>
        /// <item>
        ///		<b>Line 50.</b> Form 8863 instructions.
        ///</item>
        /// <item>
        ///		<b>Line 52.</b> Form 5695.
        ///</item>
        /// <item>
        ///		<b>Line 53.</b> Form 8903.
        ///</item>
        /// <item>
        ///		<b>Line 57.</b> Form 7005.
        ///</item>
        /// </list>
        /// Form 1040 instructions. 
        /// </summary>
        /// <returns>The line 38 value (AGI).</returns>
        /// 
        private decimal calcForm1040UpToAGI()
        {
            Form1040
                f1040 = ustp.F1040;
            ScheduleD
                schedD = ustp.ScheduleD;

            // 1. Instantiate the form 1040's supporting forms.
            ustp.FilingStatus = settings.FilingStatus;

            // 2. Fill in filing status
            f1040.line1 = settings.FilingStatus == FilingStatus.Single;
            f1040.line2 = settings.FilingStatus == FilingStatus.MarriedFilingJoint;
            f1040.line3 = settings.FilingStatus == FilingStatus.MarriedFilingSeparate;
            f1040.line4 = settings.FilingStatus == FilingStatus.HeadOfHousehold;
            f1040.line5 = settings.FilingStatus == FilingStatus.SurvivingSpouse;

            //
            // Exemptions first, since they are needed to calc AGI.
            //
            // 6c(4). Calculate the number of children eligible to claim the child tax credit for child
            f1040.line6c4 = ustp.EffectiveCtcCount;

            // 6d. Calculate total exemptions, either from custom option or calculated.
            f1040.line6d = this.calculateNumberOfExemptions();

            // Calculate AGI...
            // 7. Calculate W2 wages
            decimal taxableWageAmount = payer.TaxableWages; 
            if (
                this.AnnotationMode &&
                ((payer.HealthInsurancePreTaxWageDed) > 0m))
            {
                ustp.Annotate(f1040.Lines[Form1040.L7],
                    string.Format("Wages reduced by health insurance deduction in the amount of ${0}",
                            payer.HealthInsurancePreTaxWageDed));
                
            }
            f1040.line7 = taxableWageAmount;


            // 8. Calculate interest
            f1040.line8a = payer.TaxableInterest;
            f1040.line8b = payer.TaxExemptInterest;

            // 9. Calculate dividends (divs)
            f1040.line9a = payer.NonqualifiedDividends + payer.QualifiedDividends;
            f1040.line9b = payer.QualifiedDividends;

            // 10. Calculate refunds
            f1040.line10 = payer.TaxableRefunds;

            // 11. Calculate alimony
            f1040.line11 = payer.CalculateTaxableSpousalSupportIncome(settings);

            // 12. Calculate Business Income
            f1040.line12 = payer.SelfEmployedIncome;

            // 13. Calculate Capital Gain loss.
            if (payer.ShortTermCapitalGain != 0m ||
                payer.LongTermCapitalGain != 0m ||
                payer.UnrecapturedSec1250Gain != 0m)
            {
                f1040.line13 = this.calcForm1040SchedD();
            }
            else
            {
                if (ustp.ScheduleD.Used)
                {
                    ustp.ScheduleD.Clear();
                }
                f1040.line13 = 0m;
            }

            // 14. Calculate other gain loss
            f1040.line14 = payer.OtherGains;

            // 15-16. Calculate pension and IRA distributions
            f1040.line15a = 0m;	// IRA distributions, taxable amount = 0
            f1040.line15b = payer.IraDistributions;
            f1040.line16a = 0m;	// Pesion distributions, taxable amount = 0
            f1040.line16b = payer.PensionDistributions;
            f1040.line17 = payer.RentalIncome + payer.RoyaltiesEtcIncome;

            // 18. Farm income
            f1040.line18 = payer.FarmIncome;

            // 19. Unemployment
            if (mYear == 2009)
            {
                // Manage 2009 TP rules for unemployment compensation.
                const decimal maxExclusion = 2400m;
                // For 2009, the first 2,400 of unemployment compensation is excluded, and only the
                // excess goes on line 19. For example, 5,000 received puts 2,600 on line 19, and
                // the annotation reports the 2,400 reduction.
                decimal amountToExclude = Math.Max(0m,
                    payer.UnemploymentCompensation - maxExclusion);
                // For married filing jointly, the exclusion is applied to each spouse separately.
                // For example, 3,000 and 1,000 give 600 + 0 = 600 taxable, not 4,000 − 2,400 =
                // 1,600.
                if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
                {
                    // Required because each person gets an exclusion amount.
                    amountToExclude = Math.Max(0m,
                        payer.PrimaryPayer.UnemploymentCompensation - maxExclusion);
                    amountToExclude += Math.Max(0m,
                        payer.TaxSpouse.UnemploymentCompensation - maxExclusion);
                }
                f1040.line19 = amountToExclude;
                // This is the excluded amount, the received total minus the taxable part. The
                // annotation reports it as the reduction.
                decimal penalty = payer.UnemploymentCompensation - amountToExclude;
                // The remainder is included/taxed
                if (AnnotationMode && (penalty > 0))
                {
                    ustp.Annotate(f1040.Lines[Form1040.L19],
                        string.Format("Taxable unemployment reduced by ${0}.", penalty));
                }
            }
            else
            {
                // No exclusion for all other years.
                f1040.line19 = payer.UnemploymentCompensation;
            }

            // 20. Social Security benefits 
            f1040.line20a = payer.SocialSecurityBenefits;

            // 21. Taxable income other than above
            // This is all taxable income other than above; hopefully reported on a K1.
            f1040.line21 = payer.OtherTaxableIncome - payer.OperatingLosses;

            // line 27 = half of SE taxes.
            f1040.line27 = (ustp.PayrollSeTaxes.SelfEmploymentTaxes +
                ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2m;

            // line 23 = schedule C and other forms.
            f1040.line23 = 0m;
            // line 24 = business expenses.
            f1040.line24 = payer.BusinessExpenses;
            // line 25 = HSAs
            f1040.line25 = payer.HealthSavingsAccountDeduction;
            // line 31a = alimony ~ this HAS TO BE CALCULATED HERE.
            f1040.line31a = payer.CalculateSupportPaid(settings);

            // 32. Other adjustments to income
            f1040.line32 = payer.IraDeduction +
                payer.OtherAdjustmentsToIncome +
                payer.MandatoryRetirementContributions;

            //Line 20b . Based on lines 7-19 so must be calculated after line 19
            f1040.line20b = calculateFicaWorksheet();

            //Line 22. Total Income. Based on lines 7-21 so must be calculated after line 21
            f1040.line22 = f1040.SumDec(Form1040.L7, Form1040.L8a, Form1040.L9a) +
                    f1040.SumRangeDec(Form1040.L10, Form1040.L14) +
                    f1040.SumDec(Form1040.L15b, Form1040.L16b) +
                    f1040.SumRangeDec(Form1040.L17, Form1040.L19) + f1040.SumDec(Form1040.L20b, Form1040.L21);

            // 26 = moving expenses form 3903
            f1040.line26 = payer.MovingExpenses;
            // 28 = SEP/Keogh Plans 
            f1040.line28 = payer.SelfEmployedSep;
            // 29 = Self-Employed Health Insurance Deduction
            f1040.line29 = ustp.HealthInsFromSeToAgi = Math.Min(this.NotLessThanZero(payer.SelfEmployedIncome),
                payer.SelfEmployedHealthInsuranceDeduction * this.Data.SelfEmpHeaInsDed);
            // Self-employed health insurance that does not fit against net SE income moves to
            // Schedule A medical expenses.
            ustp.HealthInsFromSeToSchedA = payer.SelfEmployedHealthInsuranceDeduction - ustp.HealthInsFromSeToAgi;
            // 30 = Early penalty withdrawal from redentary insturment.
            f1040.line30 = payer.EarlyWithdrawalPenalty;
            // 33 = Student loan interest 
            f1040.line33 = payer.StudentLoanInterest;

            // 24. Total adjustments. line 23 = 0 and line 25 is calced always
            f1040.line36 = f1040.SumRangeDec(Form1040.L23, Form1040.L31a) + f1040.SumRangeDec(Form1040.L32, Form1040.L35);

            // 25. Total income
            // Their calculation means line 37 = line 38 as per form 1040 instructions.
            return f1040.line38 = f1040.line37 = f1040.line22 - f1040.line36;
        }

        /// <summary>
        /// Calculates the total exemptions.
        /// </summary>
        /// <returns></returns>
        protected int calculateNumberOfExemptions()
        {
            int exemptions = 0;

            // Custom values replace every count, and the user's total is returned as given, not
            // the sum of the parts.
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
                // Count up all the exemptions.
                exemptions += ustp.SpecialExemptions = settings.UserExemptions.Special;
                // (self)
                exemptions += ustp.PersonalExemptions = settings.UserExemptions.Personal;
                // (spouse)
                exemptions += ustp.SpouseExemptions = settings.UserExemptions.Spouse;
                exemptions += ustp.DependentExemptions = this.ustp.EffectiveDependentCount;
            }
            else
            {
                // default, federal. 

                // Count up all the exemptions.
                // (self)
                exemptions++;
                ustp.PersonalExemptions = 1;

                // (spouse)
                if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
                {
                    ustp.SpouseExemptions = 1;
                    exemptions++;
                }
                exemptions += ustp.DependentExemptions = this.ustp.EffectiveDependentCount;
                exemptions += ustp.SpecialExemptions = settings.UserExemptions.Special;
            }

            return exemptions;
        }
        #endregion

        /// <summary>
        /// Calculates the tax owed to IRS.
        /// </summary>
        /// <param name="filingStatus"></param>
        /// <param name="amount"></param>
        /// <param name="bracket"></param>
        /// <returns></returns>
        private decimal getTaxOwed(FilingStatus filingStatus, decimal amount, out Bracket bracket)
        {
            return Data.FilingStatusData[filingStatus].IncomeTaxSchedule.getTax(amount, out bracket);
        }

        #region Schedules
        #region Schedule A
        /// <summary>
        /// Calculates Schedule A of Form 1040.
        /// </summary>
        /// <returns>The total itemized deductions (line 29).</returns>
        protected virtual decimal calcForm1040SchedA()
        {
            Form1040
                f1040 = ustp.F1040;
            ScheduleA
                schedA = ustp.ScheduleA;

            if (schedA.Used) { schedA.Clear(); }
            schedA.Used = true;

            var ficFilingStatus = Data.FilingStatusData[settings.FilingStatus];

            //==========================================================================
            // Unreimbursed Medical & Dental Expenses
            schedA.line1 = payer.HealthInsuranceWageDed + ustp.HealthInsFromSeToSchedA +
                payer.MedicalExpenses + payer.ExtraordinaryHealthExpenses +
                payer.UninsuredChildrenHealthExpenses;
            schedA.line2 = ustp.Agi;
            // Medical expenses count only above 7.5% of AGI. For example, AGI 40,000 gives a 3,000
            // floor, so 5,000 of expenses gives 2,000.
            schedA.line3 = this.NotLessThanZero(schedA.line2 * 0.075m);
            schedA.line4 = this.NotLessThanZero(schedA.line1 - schedA.line3);

            //==========================================================================
            // Taxes you paid.
            decimal taxAmount = 0m;

            if (StateTaxPackage != null && settings.ItemizeStateTaxes)
            {
                string payerId = ((ObjId)mPayer).Id;

                // State Income Taxes for married filing separate is different because the
                // liability amount is split between the spouses.
                if (settings.FilingStatus != FilingStatus.MarriedFilingJoint &&
                    StateTaxPackage.PayerLiability.ContainsKey(payerId))
                {
                    taxAmount = StateTaxPackage.PayerLiability[payerId];
                }
                // Joint and MFS/separate.
                else
                {
                    taxAmount = StateTaxPackage.TaxLiability;
                }

                // Re-Evaluating calculated taxes differently than before 2009.
                decimal
                    calculatedStateSalesTaxes = taxAmount;

                // For 2009 and earlier, the setting chooses between the state figure and the sales
                // tax entered, and the matching line 5a or 5b box is set. Later years always use
                // the state figure.
                if (Year <= 2009)
                {
                    switch (settings.StateSalesTaxDeductionOption)
                    {
                        case StateSalesTaxDeductionOption.Automatic:
                            {
                                if (calculatedStateSalesTaxes >= payer.CaStateSalesTaxPaid)
                                {
                                    taxAmount = calculatedStateSalesTaxes;
                                    schedA.line5a = true;
                                }
                                else
                                {
                                    taxAmount = payer.CaStateSalesTaxPaid;
                                    schedA.line5b = true;
                                }
                                break;
                            }
                        case StateSalesTaxDeductionOption.Sales:
                            {
                                taxAmount = payer.CaStateSalesTaxPaid;
                                schedA.line5b = true;
                                break;
                            }
                        case StateSalesTaxDeductionOption.Income:
                            {
                                taxAmount = calculatedStateSalesTaxes;
                                schedA.line5a = true;
                                break;
                            }

                        default:
                            taxAmount = calculatedStateSalesTaxes;
                            schedA.line5a = true;
                            break;
                    }
                } // end if 2009
                else
                {
                    taxAmount = calculatedStateSalesTaxes;
                    schedA.line5a = true;
                }
            }
            schedA.line5 = taxAmount;
            schedA.line6 = payer.PropertyTax;
            schedA.line7 = 0m;
            schedA.line8 = 0m;
            schedA.line9 = schedA.SumRangeDec(ScheduleA.L5, ScheduleA.L8, true);

            //==========================================================================
            // Interest you paid
            schedA.line10 = payer.DeductibleInterestExpense;
            schedA.line11 = 0m;
            schedA.line12 = 0m;
            schedA.line13 = 0m;
            schedA.line14 = 0m;
            schedA.line15 = schedA.SumRangeDec(ScheduleA.L10, ScheduleA.L14);

            //==========================================================================
            // Gifts to Charity
            schedA.line16 = Math.Min(payer.CharitableContributions, ustp.Agi / 2m);
            schedA.line17 = 0m;
            schedA.line18 = 0m;
            schedA.line19 = schedA.SumRangeDec(ScheduleA.L16, ScheduleA.L18);

            //==========================================================================
            // Casualty and theft losses
            schedA.line20 = 0m;

            //==========================================================================
            // Job expenses and certain miscellaneous deductions
            schedA.line21 = payer.RequiredUnionDues + payer.JobRelatedExpenses;
            schedA.line22 = 0m;
            schedA.line23 = payer.MiscellaneuosItemizedDeductions;
            schedA.line24 = schedA.SumRangeDec(ScheduleA.L21, ScheduleA.L23);

            //==========================================================================
            // Other

            // TOTAL
            schedA.line25 = f1040.line38;
            // Miscellaneous deductions count only above 2% of AGI. For example, AGI 40,000 gives
            // an 800 floor.
            schedA.line26 = this.NotLessThanZero(schedA.line25 * 0.02m);
            schedA.line27 = this.NotLessThanZero(schedA.line24 - schedA.line26);
            // line 28... see instructions.
            schedA.line28 = 0m;

            // Itemized  Deductions Worksheet
            //------------------------------
            if (f1040.line38 > ficFilingStatus.ItemDedThresh && Year != 2010)
            {
                calcItemizedDeductionWorksheet();
            }
            else
            {
                if (AnnotationMode && (Year == 2010))
                {
                    ustp.Annotate(schedA.Lines[ScheduleA.L29],
                        "Itemized eductions are not limited for 2010");
                }

                ustp.SchedAItemizedDeductionWs.Used = false;	// no assignment to 29 from worksheet
                schedA.line29 = schedA.SumDec(ScheduleA.L4, ScheduleA.L9, 
                    ScheduleA.L15, ScheduleA.L19,
                    ScheduleA.L20, ScheduleA.L27,
                    ScheduleA.L28);
            }

            return schedA.line29;
        }
        #endregion

        #region Smaller Worksheets and Work
        /// <summary>
        /// Calculates the social security benefits worksheet (form 1040, line 20b).
        /// </summary>
        /// <returns>The taxable social security benefits.</returns>
        private decimal calculateFicaWorksheet()
        {
            Form1040
                f1040 = ustp.F1040;
            SocialSecurityBenefitsWorksheet
                fica = ustp.SocialSecurityBenefitsWs;

            if (fica.Used) { fica.Clear(); }
            fica.Used = true;

            // Line 1. SS Benefits form form 1040 line 20a
            fica.line1 = f1040.line20a;

            // If line 1 is 0, then return 0. Per worksheet, the result is entered into 20b.
            if (fica.line1 <= 0m)
            {
                return 0m;
            }

            // Line 2. half of the social security benefits. 
            fica.line2 = fica.line1 / 2m;

            // Line 3. Sum rows 7-12, 13, 14, 15b, 16b, 17, 18, 19, 21.
            fica.line3 = f1040.SumDec(Form1040.L7, Form1040.L8a, Form1040.L9a, // 7-9
                Form1040.L10, Form1040.L11, // 10-11
                Form1040.L12, Form1040.L13, Form1040.L14, // 12-14
                Form1040.L15b, Form1040.L16b, // 15-16
                Form1040.L17, Form1040.L18, Form1040.L19, // 17-19
                Form1040.L21);   // 21

            // Line 4. 8b.
            fica.line4 = f1040.line8b;

            // Line 5. Subtotal add lines 2-4
            fica.line5 = fica.line2 + fica.line3 + fica.line4;

            // Line 6. Subtotal add lines 23-25, 31a, and 34.
            fica.line6 = f1040.line23 + f1040.line24 +
                f1040.line32 + f1040.line25 +
                f1040.line31a + f1040.line34;

            // Per worksheet, the subtrahend must be positive.
            if (fica.line6 < fica.line5)
            {
                // Line 7. Subtract line 6 from 5
                fica.line7 = fica.line5 - fica.line6;

                FilingStatusData ficFilingStatus = 
                    Data.FilingStatusData[settings.FilingStatus];
                // If MFS, live with spouse and spouse's annual income >= 500 then skip remaining and calc
                // line 16 = line 7 * 85%.
                if ((settings.FilingStatus == FilingStatus.MarriedFilingSeparate) &&
                    payer.LivedWithSpouse)
                {
                    // For married filing separately with the spouse in the home, the worksheet
                    // skips the base amounts, and 85% of line 7 is used.
                    fica.line16 = fica.line7 * 0.85m;
                }
                else
                {
                    // Line 8. Base Amount (ficFilingStatus.FicaWkshtLine8).
                    fica.line8 = ficFilingStatus.FicaWkshtLine8;

                    // Per the work sheet, if this amount is greater than line 7, then 
                    // return 0.
                    if (fica.line8 > fica.line7)
                    {
                        return 0m;
                    }

                    // Calculate line 9 = (7) - (8)
                    fica.line9 = fica.line7 - fica.line8;

                    // Line 10. ficFilingStatus.FicaWkshtLine10
                    fica.line10 = ficFilingStatus.FicaWkshtLine10;

                    // Line 11. line 9 - line 10.
                    // If <0, set to 0.
                    fica.line11 = Math.Max(fica.line9 - fica.line10, 0m);

                    // Line 12. the smaller of line 9 or 10.
                    fica.line12 = Math.Min(fica.line10, fica.line9);

                    // Line 13. line 12 / 2
                    fica.line13 = fica.line12 / 2m;

                    // line 14 is the smaller of line 2 or 13.
                    fica.line14 = Math.Min(fica.line2, fica.line13);

                    // line 15 = line 11 * 85%.
                    fica.line15 = fica.line11 * 0.85m;

                    // line 16 is sum of 14 and 15.
                    fica.line16 = fica.line14 + fica.line15;
                }

                // Line 17 is line 1 * 85%.
                fica.line17 = fica.line1 * 0.85m;

                // Line 18, the lesser of 16 or 17.
                fica.line18 = Math.Min(fica.line16, fica.line17);
            }

            return fica.line18;
        }

        /// <summary>
        /// Calculates Schedule A worksheet for itemized dedeuctions.
        /// </summary>
        protected virtual decimal calcItemizedDeductionWorksheet()
        {
            FilingStatusData
                fic = this.Data.FilingStatusData[this.settings.FilingStatus];
            SchedAItemizedDeductionWorksheet
                schedAWksht = ustp.SchedAItemizedDeductionWs;
            ScheduleA
                schedA = ustp.ScheduleA;
            Form1040
                f1040 = ustp.F1040;

            if (schedAWksht.Used) { schedAWksht.Clear(); }
            schedAWksht.Used = true;


            schedAWksht.line1 = schedA.SumDec(ScheduleA.L4, ScheduleA.L9, 
                ScheduleA.L15, ScheduleA.L19,
                ScheduleA.L20, ScheduleA.L27,
                ScheduleA.L28);
            schedAWksht.line2 = schedA.SumDec(ScheduleA.L4, ScheduleA.L14, ScheduleA.L20);

            // When the exempt categories on line 2 are at least the total, nothing is subject to
            // the limit, and line 29 stays at the full total.
            if (schedAWksht.line2 <= schedAWksht.line1)
            {
                // Line 3
                schedAWksht.line3 = schedAWksht.line1 - schedAWksht.line2;

                // Line 4
                schedAWksht.line4 = schedAWksht.line3 * .80m;

                // Line 5
                schedAWksht.line5 = f1040.line38;

                // Line 6
                schedAWksht.line6 = fic.ItemDedThresh;
                if (schedAWksht.line6 <= schedAWksht.line5)
                {
                    //Line 7
                    schedAWksht.line7 = schedAWksht.line5 - schedAWksht.line6;

                    //Line 8
                    schedAWksht.line8 = schedAWksht.line7 * .03m;

                    // line 9
                    schedAWksht.line9 = Math.Min(schedAWksht.line4, schedAWksht.line8);

                    // line 10
                    decimal alt2009Rate = 1.0m;
                    if (Year == 2009)
                    {
                        alt2009Rate = 1.5m;
                    }
                    else
                    {
                        alt2009Rate = 1.0m;
                    }
                    // For 2009, line 9 is divided by 1.5, so line 11 keeps one third of the
                    // limitation. For example, line 9 = 3,000 gives line 10 = 2,000, line 11 =
                    // 1,000, and itemized deductions drop by 1,000. Any other year gives a rate of
                    // 1, so line 11 is zero and nothing is cut.
                    schedAWksht.line10 = schedAWksht.line9 / alt2009Rate;

                    // line 11
                    schedAWksht.line11 = schedAWksht.line9 - schedAWksht.line10;

                    // line 12
                    schedA.line29 = schedAWksht.line12 = schedAWksht.line1 - schedAWksht.line11;
                }
                else
                {
                    schedA.line29 = schedAWksht.line1;
                }
            }
            else
            {
                schedA.line29 = schedAWksht.line1;
            }
            return schedA.line29;
        }
        #endregion

        /// <summary>
        /// Calculates Schedule D of form 1040.
        /// </summary>
        /// <returns></returns>
        /// <remarks>The pre-required sections were covered earlier in form1040.</remarks>
        private decimal calcForm1040SchedD()
        {
            var ficFilingStatus = Data.FilingStatusData[settings.FilingStatus];
            ScheduleD
                schedD = ustp.ScheduleD;
            Form1040
                f1040 = ustp.F1040;

            if (schedD.Used) { schedD.Clear(); }
            schedD.Used = true;


            decimal line22or16 = 0m;

            // Line 7.  Short-term capital gain or loss
            schedD.line7 = payer.ShortTermCapitalGain; //	-					Income is reported here.

            // Line 13. Capital gain distributions. (classic long term distributions).
            schedD.line13 = payer.LongTermCapitalDistributions;

            // Line 15. Long term gains
            schedD.line15 = payer.LongTermCapitalGain + schedD.line13;

            // Line 16. Net capital gains/ losses.
            // Income before adjustments should be reported in lines 1-6.
            schedD.line16 = schedD.line7 + schedD.line15;

            // Net capital gain or loss
            if (schedD.line16 < 0m)
            {
                // If negative, apply capital loss rules per 1040 worksheet 20-1.
                // See also IRS Pub 550.

                //Test Line 17
                //false branch: was Line 15 from negative to zero?
                schedD.line17 = false;

                //Line 18, Non-applicable to us.
                schedD.line18 = 0m;

                // Line 19 - non-applicable to us.
                schedD.line19 = 0m;

                // Line 20, ensure sale of home not involved.
                schedD.line20 = false;

                // Line 21 = amount from line 16 or -3,000
                line22or16 = schedD.line21 = -Math.Min(Math.Abs(schedD.line16),
                    ficFilingStatus.CapitalLossCap);

                // Line 22:
                schedD.line22 = (f1040.line9b > 0.0m) ? true : false;
                // Schedule D sets the tax worksheet itself. The qualified dividends worksheet is
                // used only when qualified dividends are positive; otherwise no worksheet is used.
                ustp.TaxWorksheet = schedD.line22 ?
                    ustp.QualifiedDividendsandCapitalGainTaxWs : null;
            }
            else			// line 16 >= 0:
            {
                line22or16 = schedD.line16;

                // Line 17, check if not negative (done above) and line 16 is positive.
                schedD.line17 = schedD.line15 >= 0m && schedD.line16 >= 0m;

                // if line 17 is false
                if (!schedD.line17)
                {
                    // Line 18 = 0 since we don't have these gains.
                    schedD.line18 = 0m;

                    // Line 19 = 0 (should be NA).
                    schedD.line19 = 0m;

                    // Line 20, skip line 19 and go to worksheet for line 22.
                    schedD.line20 = false;

                    // Line 21 is set to 0.
                    schedD.line21 = 0m;

                    // Line 22 is dependent on user's qualifying dividends from the 1040.
                    schedD.line22 = 	//	-						Qualified Dividends
                        (f1040.line9b > 0.0m) ? true : false;

                    // The TaxWorksheet is set here instead of being fed to F1040.
                    ustp.TaxWorksheet = (schedD.line22) ?
                        ustp.QualifiedDividendsandCapitalGainTaxWs : null;

                }
                else				// line 17 is true
                {
                    // line 18 is 0.
                    schedD.line18 = 0.0m;

                    // Line 19 is unrecaptured Section 1250 gain
                    schedD.line19 = payer.UnrecapturedSec1250Gain;

                    // Line 20 depends on line 18 and 19.
                    schedD.line20 = (schedD.line19 == 0.0m) && (schedD.line18 == 0.0m);

                    // line 22 worksheet or line 21
                    ustp.TaxWorksheet = (schedD.line20) ? 
                        ustp.QualifiedDividendsandCapitalGainTaxWs : ustp.SchedDTaxWs;

                    // Line 21 = 0
                    schedD.line21 = 0m;
                }
            }
            return line22or16;
        }

        private decimal calcSchedDTaxWorksheet(out Bracket bracket)
        {
            FilingStatusData
                filingStatus = Data.FilingStatusData[settings.FilingStatus];
            ScheduleD
                schedD = ustp.ScheduleD;
            SchedDTaxWorksheet
                schedDTaxWksht = ustp.SchedDTaxWs;

            schedDTaxWksht.Used = true;
            
            // Line 1, from 1040, line 43
            schedDTaxWksht.line1 = ustp.TaxableIncome;

            // Line 2, from line 9b
            schedDTaxWksht.line2 = ustp.F1040.line9b;

            // Line 3 from 2009 2210 Sched d Worksheet - intermediate line 1 (either 4a or 22a, lesser one).
            schedDTaxWksht.line3 = 0m;

            // Line 4 from 2009 2210 Sched d Worksheet - intermediate line 5 (either 4b or 22b, lesser one).
            schedDTaxWksht.line4 = 0m;

            // Line 5 = line 4 - line 3.
            schedDTaxWksht.line5 = schedDTaxWksht.line4 - schedDTaxWksht.line3;

            // Line 6.
            schedDTaxWksht.line6 = schedDTaxWksht.line2 - schedDTaxWksht.line5;

            // Line 7, smaller of schedule D line 15 or line 16.
            schedDTaxWksht.line7 = Math.Min(schedD.line15, schedD.line16);

            // Line 8, smaller of line 3 or line 4.
            schedDTaxWksht.line8 = Math.Min(schedDTaxWksht.line3, schedDTaxWksht.line4);

            // Line 9.
            schedDTaxWksht.line9 = Math.Max(0m, schedDTaxWksht.line7 - schedDTaxWksht.line8);

            // Line 10.
            schedDTaxWksht.line10 = schedDTaxWksht.line6 + schedDTaxWksht.line9;

            // Line 11 = sum of line18 and line19 of schedule D of form 1040.
            schedDTaxWksht.line11 = schedD.line18 + schedD.line19;

            // Line 12: The smaller of line 9 and line 11
            schedDTaxWksht.line12 = Math.Min(schedDTaxWksht.line9, schedDTaxWksht.line11);

            // Line 13.
            schedDTaxWksht.line13 = schedDTaxWksht.line10 - schedDTaxWksht.line12;

            // line 14
            schedDTaxWksht.line14 = Math.Max(schedDTaxWksht.line1 - schedDTaxWksht.line13, 0m);

            // line 15
            decimal[] incomeRange15Pct = filingStatus.IncomeTaxSchedule.getBracketIncomeRange(.15m);
            // Line 15 caps taxable income at the top of the 15% bracket.
            schedDTaxWksht.line15 = Math.Min(schedDTaxWksht.line1, incomeRange15Pct[1]);

            // line 16 and 18
            schedDTaxWksht.line16 = Math.Min(schedDTaxWksht.line14, schedDTaxWksht.line15);

            // line 17
            schedDTaxWksht.line17 = Math.Max(schedDTaxWksht.line1 - schedDTaxWksht.line10, 0m);

            schedDTaxWksht.line18 = Math.Max(schedDTaxWksht.line16, schedDTaxWksht.line17);

            // line 19
            schedDTaxWksht.line19 = schedDTaxWksht.line15 == schedDTaxWksht.line16 ?
                0m : schedDTaxWksht.line15 - schedDTaxWksht.line16;

            // Calculate other lines if the line 1 is greater than 15 bracket.
            if (schedDTaxWksht.line1 == schedDTaxWksht.line15)
            {
                // calc of lines 20-32. All set to o.
                schedDTaxWksht.line20 = schedDTaxWksht.line21 =
                    schedDTaxWksht.line22 = schedDTaxWksht.line23 =
                    schedDTaxWksht.line24 = schedDTaxWksht.line25 =
                    schedDTaxWksht.line26 = schedDTaxWksht.line27 =
                    schedDTaxWksht.line28 = schedDTaxWksht.line29 =
                    schedDTaxWksht.line30 = schedDTaxWksht.line31 =
                    schedDTaxWksht.line32 = 0m;
            }
            else
            {
                schedDTaxWksht.line20 = Math.Min(schedDTaxWksht.line1, schedDTaxWksht.line13);

                schedDTaxWksht.line21 = schedDTaxWksht.line19;

                schedDTaxWksht.line22 = Math.Max(0m, schedDTaxWksht.line20 - schedDTaxWksht.line21);

                schedDTaxWksht.line23 = schedDTaxWksht.line22 * .15m;

                // The 25% tier applies only with unrecaptured section 1250 gain, and the 28% tier
                // only with a line 18 amount.
                if (schedD.line19 == 0m)
                {
                    schedDTaxWksht.line24 = schedDTaxWksht.line25 =
                    schedDTaxWksht.line26 = schedDTaxWksht.line27 =
                    schedDTaxWksht.line28 = schedDTaxWksht.line29 = 0m;
                }
                else
                {
                    schedDTaxWksht.line24 = Math.Min(schedDTaxWksht.line9, schedD.line19);

                    schedDTaxWksht.line25 = schedDTaxWksht.line10 + schedDTaxWksht.line18;

                    schedDTaxWksht.line26 = schedDTaxWksht.line1;

                    schedDTaxWksht.line27 = this.NotLessThanZero(schedDTaxWksht.line25 - schedDTaxWksht.line26);

                    schedDTaxWksht.line28 = this.NotLessThanZero(schedDTaxWksht.line24 - schedDTaxWksht.line27);

                    schedDTaxWksht.line29 = schedDTaxWksht.line28 * .25m;
                }

                if (schedD.line18 == 0m)
                {
                    schedDTaxWksht.line30 = schedDTaxWksht.line31 = schedDTaxWksht.line32 = 0m;
                }
                else
                {
                    schedDTaxWksht.line30 = schedDTaxWksht.SumDec(SchedDTaxWorksheet.L18,
                        SchedDTaxWorksheet.L19, SchedDTaxWorksheet.L22, SchedDTaxWorksheet.L28);
                    schedDTaxWksht.line31 = schedDTaxWksht.line1 - schedDTaxWksht.line30;
                    schedDTaxWksht.line32 = schedDTaxWksht.line31 * .28m;
                }
            }

            Bracket firstBracket = null;
            Bracket secondBracket = null;
            schedDTaxWksht.line33 = getTaxOwed(this.ustp.FilingStatus, schedDTaxWksht.line18, out firstBracket);
            schedDTaxWksht.line34 = schedDTaxWksht.SumDec(SchedDTaxWorksheet.L23, SchedDTaxWorksheet.L29,
                SchedDTaxWorksheet.L32, SchedDTaxWorksheet.L33);
            schedDTaxWksht.line35 = getTaxOwed(this.ustp.FilingStatus, schedDTaxWksht.line1, out secondBracket);

            // The worksheet result is the lower of the split-rate tax and the regular tax on all
            // taxable income. The bracket reported is the one from the chosen path.
            if (schedDTaxWksht.line34 <= schedDTaxWksht.line35)
            {
                bracket = firstBracket;
                schedDTaxWksht.line36 = schedDTaxWksht.line34;
            }
            else
            {
                bracket = secondBracket;
                schedDTaxWksht.line36 = schedDTaxWksht.line35;
            }

            return schedDTaxWksht.line36;
        }

        private decimal calcForm1040QualDivCapGainTaxWorksheet(out Bracket bracket)
        {
            QualifiedDividendsandCaptialGainTaxWorksheet
                qualDivCgws = ustp.QualifiedDividendsandCapitalGainTaxWs;
            Form1040
                f1040 = ustp.F1040;
            ScheduleD
                schedD = ustp.ScheduleD;
            var filingStatus = Data.FilingStatusData[settings.FilingStatus];

            // Intial setup
            qualDivCgws.Used = true;

            qualDivCgws.line1 = f1040.line43;
            qualDivCgws.line2 = f1040.line9b;
            // Only positive net long-term gain counts. The smaller of lines 15 and 16 is taken, so
            // short-term losses reduce it. Without Schedule D, line 13 is used directly.
            qualDivCgws.line3 = schedD.Used ? this.NotLessThanZero(Math.Min(
                schedD.line15, schedD.line16))
                : f1040.line13;
            qualDivCgws.line4 = qualDivCgws.line2 + qualDivCgws.line3;
            qualDivCgws.line5 = 0m;
            qualDivCgws.line6 = this.NotLessThanZero(qualDivCgws.line4 - qualDivCgws.line5);
            qualDivCgws.line7 = this.NotLessThanZero(qualDivCgws.line1 - qualDivCgws.line6);

            decimal[] incomeRange15Pct =  filingStatus.IncomeTaxSchedule.getBracketIncomeRange(.15m);
            qualDivCgws.line8 = Math.Min(incomeRange15Pct[1], qualDivCgws.line1);

            // Line 9, 10, based on 9 <= 10;
            if (qualDivCgws.line7 >= qualDivCgws.line8)
            {
                qualDivCgws.line9 = 0m;
                qualDivCgws.line10 = 0m;
            }
            else
            {
                qualDivCgws.line9 = qualDivCgws.line7;
                qualDivCgws.line10 = qualDivCgws.line8 - qualDivCgws.line9;
            }

            // Lines 11-14.
            if (qualDivCgws.line6 == qualDivCgws.line10)
            {
                qualDivCgws.line11 = qualDivCgws.line12 = qualDivCgws.line13 = qualDivCgws.line14 = 0m;
            }
            else
            {
                qualDivCgws.line11 = Math.Min(qualDivCgws.line1, qualDivCgws.line6);
                qualDivCgws.line12 = qualDivCgws.line10;
                qualDivCgws.line13 = qualDivCgws.line11 - qualDivCgws.line12;
                qualDivCgws.line14 = qualDivCgws.line13 * this.Data.LongTermCapGainsRate;
            }

            // Lines 15-18.
            Bracket bracket1 = null;
            Bracket bracket2 = null;
            qualDivCgws.line15 = getTaxOwed(settings.FilingStatus, qualDivCgws.line7,
                out bracket1);
            qualDivCgws.line16 = qualDivCgws.line14 + qualDivCgws.line15;
            qualDivCgws.line17 = getTaxOwed(settings.FilingStatus, qualDivCgws.line1, out bracket2);
            // The split-rate tax is used only when it is strictly lower. On a tie, the regular tax
            // and its bracket are kept.
            if (qualDivCgws.line16 < qualDivCgws.line17)
            {
                bracket = bracket1;
                qualDivCgws.line18 = qualDivCgws.line16;
            }
            else
            {
                bracket = bracket2;
                qualDivCgws.line18 = qualDivCgws.line17;
            }

            return qualDivCgws.line18;
        }

        /// <summary>
        /// Calculates standard deduction line 39.
        /// </summary>
        /// <returns></returns>
        private decimal calcStandardDeduction()
        {
            FilingStatusData
                filingStatusData = Data.FilingStatusData[settings.FilingStatus];
            decimal standardDeduction = filingStatusData.StandardDeduction;

            var f1040 = ustp.F1040;

            // Apply to AGI.
            int elderlyOrBlindFlags = f1040.line39a;
            if (elderlyOrBlindFlags > 0)
            {
                // Calculate # of qualifiers:
                if (settings.IsFilingAsMarried)
                {
                    // Each elderly or blind box adds one fixed amount. For example, two boxes add
                    // twice the married amount.
                    standardDeduction += Data.ElderlyBlindStdExemptionMarried * elderlyOrBlindFlags;
                }
                else
                {
                    standardDeduction += Data.ElderlyBlindStdExemptionUnmarried * elderlyOrBlindFlags;
                }
            }

            // Deduction for taxes (2009 only)
            if (Year == 2009)
            {
                // For 2009, the standard deduction adds real estate tax paid, up to 1,000 for
                // joint returns and 500 otherwise. For example, 700 paid adds 700 single or 700
                // joint.
                standardDeduction +=
                    Math.Min(
                        (settings.FilingStatus == FilingStatus.MarriedFilingJoint) ? 1000m : 500m,
                        payer.PropertyTax);
            }
            return standardDeduction;
        }

        /// <summary>
        /// Calculates Line 42 (personal exemption);
        /// </summary>
        /// <returns></returns>
        private decimal calcPersonalExemption()
        {
            FilingStatusData
                filingStatusData = Data.FilingStatusData[settings.FilingStatus];
            decimal exemptionPhaseout = filingStatusData.ExemptionPhaseout;
            decimal personalExemptionAmount = Data.PersonalExemption;

            // Below the phaseout threshold, the full amount is allowed: the exemption count times
            // the per-exemption amount.
            if (ustp.Agi < exemptionPhaseout)
            {
                return ustp.PersonalExemptionsCount * personalExemptionAmount;
            }
            else
            {
                decimal yax = (ustp.PersonalExemptionsCount * personalExemptionAmount);

                decimal base0,
                    over0,
                    rowE,
                    rowE_mult;
                base0 = exemptionPhaseout;

                // The phaseout counts started steps of 2,500 over the threshold, or 1,250 for
                // married filing separately. Ceiling means any part of a step counts as a full
                // step, and each step is 2%. For example, AGI 10,001 over the threshold gives
                // 10,001 / 2,500 = 4.0004, which rounds up to 5 steps and a 10% reduction rate.
                over0 = Math.Ceiling((ustp.Agi - base0) /
                    ((settings.FilingStatus == FilingStatus.MarriedFilingSeparate) ?
                                                1250m : 2500m));
                rowE = over0 * 0.02m;

                rowE_mult = 1m;
                // Only part of the phaseout reduction applies, depending on the year: two thirds
                // for 2006–2007 and one third for 2008–2009. Any other year gives zero, so no
                // reduction applies.
                switch (Year)
                {
                    case 2006:
                    case 2007:
                        rowE_mult = 2m / 3m;
                        break;
                    case 2008:
                    case 2009:
                        rowE_mult = 1m / 3m;
                        break;
                    default:
                        rowE_mult = 0.0m;
                        break;
                }

                // This is the reduction actually taken. For example, with 7,300 of full
                // exemptions, a 10% rate and a multiplier of 1/3, the reduction is 7,300 × 0.10 ×
                // 1/3 = 243.33, leaving 7,056.67.
                decimal tax = (ustp.PersonalExemptionsCount * personalExemptionAmount) * rowE * rowE_mult;

                // The Max keeps the exemption from dropping below the share the phaseout cannot
                // touch. For 2009 that floor is 2/3 of the full amount, so once rowE passes 100%
                // the reduction stops growing.
                personalExemptionAmount = Math.Max(yax * (1 - rowE_mult), yax - tax);
            }
            return personalExemptionAmount;
        }
        #endregion
        #region Form 6251
        /// <summary>
        /// Calculates the Pub 972 child tax credit worksheet.
        /// </summary>
        /// <returns></returns>
        private decimal calcPub972()
        {
            FilingStatusData
                filingStatus = Data.FilingStatusData[settings.FilingStatus];
            Pub972
                pub972 = ustp.Pub972;
            pub972.Used = true;

            Form1040
                f1040 = ustp.F1040;

            // 1 = number of kids qualifying for child tax credit * $1,000.
            pub972.line1 = ustp.EffectiveCtcCount * this.Data.CtcCredit;

            // 2 = form 1040, line 38 modified AGI.
            pub972.line2 = f1040.line38;

            // 3 = 0 for us (worksheet 8). These would be foreign taxes.
            pub972.line3 = 0m;

            // 4 = add 2 and 3.
            pub972.line4 = pub972.line2 + pub972.line3;

            // 5 = magic number.
            pub972.line5 = filingStatus.CtcPhaseout;

            decimal line8CalcForLine13;

            if (pub972.line4 > pub972.line5)
            {
                // Subtract 5 from 4.
                pub972.line6 = west.util.Math.RoundUp((pub972.line4 - pub972.line5), 1000m);
                pub972.line7 = pub972.line6 * .05m;
            }
            else
            {
                pub972.line6 = 0m;
                pub972.line7 = 0.0m;
            }

            if (pub972.line1 > pub972.line7)
            {
                pub972.line8 = pub972.line1 - pub972.line7;
                pub972.line9 = f1040.line46;
                pub972.line10 = f1040.SumDec(Form1040.L47, Form1040.L48, 
                    Form1040.L49, Form1040.L50,
                    Form1040.L51);
                pub972.line11 = pub972.line10;
                pub972.line12 = pub972.line9 - pub972.line11;
                line8CalcForLine13 = pub972.line13 = Math.Min(pub972.line12, pub972.line8);
            }
            else
            {
                line8CalcForLine13 = 0m;
            }
            return line8CalcForLine13;
        }

        /// <summary>
        /// Calculates Form 6251 (AMT) (1040, line 45).
        /// </summary>
        /// <returns></returns>
        private decimal calcForm6251()
        {
            FilingStatusData
                filingStatus = Data.FilingStatusData[settings.FilingStatus];
            Form1040
                f1040 = ustp.F1040;
            Form6251
                form6251 = ustp.F6251;
            ScheduleA
                schedA = ustp.ScheduleA;

            if (form6251.Used) { form6251.Clear(); }
            form6251.Used = true;

            // If Itemized, then take itemized value from Schedule A.
            if (ustp.Itemized)
            {
                // When itemizing, the AMT starts from line 41 and adds back the Schedule A items
                // the AMT does not allow. Medical is limited to the smaller of 2.5% of AGI and
                // Schedule A line 4, and the Schedule A items are taxes, miscellaneous deductions
                // and the overall limitation.
                form6251.line1 = f1040.line41;
                form6251.line2 = Math.Min(0.025m * ustp.Agi, schedA.line4);
                form6251.line3 = schedA.line5 + schedA.line6 + schedA.line8;
                form6251.line4 = payer.AmtMortgageInterestAjustment;
                form6251.line5 = schedA.line27;
                // The itemized limitation is reversed only when the worksheet ran, which requires
                // AGI above the threshold. Otherwise its line 11 would be stale or zero.
                form6251.line6 = (ustp.Agi > filingStatus.ItemDedThresh) ?
                                -ustp.SchedAItemizedDeductionWs.line11 : 0m;
            }
            else
            {
                form6251.line1 = f1040.line38;
            }
            form6251.line7 = 0m;
            form6251.line8 = -f1040.line10;
            form6251.line9 = payer.AmtInvestmentInterestExpense;
            form6251.line10 = 0;
            form6251.line11 = payer.OperatingLosses;
            form6251.line12 = 0m;
            form6251.line13 = payer.AmtPrivateActivityBondInterest;
            form6251.line14 = 0m;
            form6251.line15 = payer.AmtExcerciseOfIso;
            form6251.line16 = payer.AmtEstatesAndTrusts;
            form6251.line17 = 0m;
            form6251.line18 = 0m;
            form6251.line19 = payer.AmtPost1986Depreciation;
            form6251.line20 = payer.AmtPassiveActivities;
            form6251.line21 = 0m;
            form6251.line22 = 0m;
            form6251.line23 = 0m;
            form6251.line24 = 0m;
            form6251.line25 = payer.AmtResearchAndExperimentalCosts;
            form6251.line26 = 0m;
            form6251.line27 = 0m;
            form6251.line28 = payer.AmtOtherAdjustments;

            // Line 12.
            decimal total = form6251.SumRangeDec(Form6251.L1, Form6251.L28) + payer.DomesticProductionDed;
            // The AMT net operating loss deduction is limited to 90% of the total adjustments plus
            // the domestic production deduction. It is entered as a negative amount.
            form6251.line12 = -Math.Min((.9m * total), payer.AmtNetOperatingLossDeduction);

            // Line 29.
            form6251.line29 = form6251.SumRangeDec(Form6251.L1, Form6251.L28);
            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
            {
                if (form6251.line29 > filingStatus.AmtCeiling)
                {
                    // For married filing separately, 25% of the amount over the ceiling is added
                    // back, capped at 34,975. For example, 20,000 over the ceiling adds 5,000.
                    form6251.line29 += Math.Min(34975m,
                        (.25m * (form6251.line29 - filingStatus.AmtCeiling)));
                }
            }

            // Line 30.
            decimal _line29AmtPhaseOutUpperLimit = 0m;
            decimal _line30Exemption = 0m;
            decimal _line29AmtCeiling = 0m;
            _line29AmtPhaseOutUpperLimit = filingStatus.AmtPhaseoutStart;
            _line30Exemption = filingStatus.AmtExemption;
            // The line 29 total is taken after line 12 is set, so the NOL limit is included. It
            // must be summed before the married filing separately add-back and the exemption steps
            // that follow.
            _line29AmtCeiling = filingStatus.AmtCeiling;
            if (form6251.line29 <= _line29AmtPhaseOutUpperLimit)
            {
                form6251.line30 = _line30Exemption;
            }
            else if (form6251.line29 >= _line29AmtCeiling)
            {
                form6251.line30 = 0m;
            }
            else
            {
                // Between the phaseout start and the ceiling, the exemption drops by 25 cents per
                // dollar over the start, never below zero. For example, 40,000 over the start cuts
                // 10,000 from the exemption.
                form6251.line30 =
                    Math.Max((_line30Exemption -
                        (Math.Max((form6251.line29 - _line29AmtPhaseOutUpperLimit), 0m) * 0.25m)), 0m);
            }

            // Line 31.
            form6251.line31 = Math.Max(form6251.line29 - form6251.line30, 0m);

            // Line 34.
            if (form6251.line31 <= 0)
            {
                form6251.line34 = 0m;
                return form6251.line36;
            }
            else
            {
                // Capital gains or qualified dividends send the AMT through Part III, so those
                // amounts get the lower rates instead of a flat 26%/28%.
                if ((f1040.line13 > 0m) || (f1040.line9b > 0m) ||
                    ((ustp.ScheduleD.line15 > 0m) && (ustp.ScheduleD.line16 > 0m)))
                {
                    // Part III, calc step for 3 tiered AMT property. 
                    form6251.line32 = calcForm6251PartIII();
                }
                else
                {
                    decimal _29Threshold = 0m;
                    decimal _29MinimumTaxQualifound = 0m;
                    if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
                    {
                        // These are the 26%/28% break points. 3,500 is 175,000 × (0.28 − 0.26), so
                        // both formulas give 45,500 at exactly 175,000. The married filing
                        // separately figures are halved, 87,500 and 1,750, and keep the same
                        // continuity.
                        _29Threshold = 175000m / 2m;
                        _29MinimumTaxQualifound = 3500m / 2m;
                    }
                    else
                    {
                        _29Threshold = 175000m;
                        _29MinimumTaxQualifound = 3500m;
                    }

                    if (form6251.line31 <= _29Threshold)
                    {
                        form6251.line32 = form6251.line31 * 0.26m;
                    }
                    else
                    {
                        form6251.line32 = (form6251.line31 * 0.28m) - _29MinimumTaxQualifound;
                    }
                }
                form6251.line33 = 0;
                form6251.line34 = form6251.line32 - form6251.line33;
                form6251.line35 = f1040.line44;
                // The AMT is only the excess of the tentative minimum tax over the regular tax on
                // line 44. Line 44 must therefore be computed before this method, and a negative
                // difference becomes zero.
                return form6251.line36 = this.NotLessThanZero(form6251.line34 - form6251.line35);
            }
        }

		/// <summary>
		/// Complete worksheet for dividend and capital gain tax, Lines 37-55
		/// </summary>
        protected virtual decimal calcForm6251PartIII()
        {
            Form6251
                form6251 = ustp.F6251;
            QualifiedDividendsandCaptialGainTaxWorksheet
                qualDivCgws = ustp.QualifiedDividendsandCapitalGainTaxWs;
            ScheduleD
                schedD = ustp.ScheduleD;
            SchedDTaxWorksheet schedDws = ustp.SchedDTaxWs;
            FilingStatusData
                fsDef = Data.FilingStatusData[settings.FilingStatus];

            form6251.line37 = form6251.line31;

            // line 38
            if (ustp.TaxWorksheet == qualDivCgws)
            {
                form6251.line38 = qualDivCgws.line6;
            }
            else if (ustp.TaxWorksheet == schedDws)
            {
                form6251.line38 = schedDws.line13;
            }
            else
            {
                form6251.line38 = 0m;
            }

            // Line 39.
            form6251.line39 = schedD.line19;

            // Line 40.
            form6251.line40 = (ustp.TaxWorksheet == schedDws) ? Math.Min(form6251.line38 +
                                form6251.line39, schedDws.line10) : form6251.line38;

            // Line 41.
            form6251.line41 = Math.Min(form6251.line37, form6251.line40);

            // Line 42: 37 - 41
            form6251.line42 = form6251.line37 - form6251.line41;

            // 43.
            decimal _z = 0m, _zz = 0m;
            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
            {
                _z = 87500m;
                _zz = 3500m / 2m;
            }
            else
            {
                _z = 175000m;
                _zz = 3500m;
            }

            // Line 43.
            if (form6251.line42 <= _z)
            {
                form6251.line43 = form6251.line42 * .26m;
            }
            else
            {
                form6251.line43 = form6251.line42 * .28m - _zz;
            }

            // 44, get from table for 15% bracket.
            decimal[] incomeRange15Pct = fsDef.IncomeTaxSchedule.getBracketIncomeRange(.15m);
            // Index 1 of the range is taken as the top of the 15% bracket. The same read is used
            // in both tax worksheets.
            form6251.line44 = incomeRange15Pct[1];

            // Line 45.
            if (ustp.TaxWorksheet == qualDivCgws)
            {
                form6251.line45 = qualDivCgws.line7;
            }
            else if (ustp.TaxWorksheet == schedDws)
            {
                form6251.line45 = schedDws.line14;
            }
            else
            {
                form6251.line45 = 0m;
            }

            // Line 46
            // Subract lines 45 from 44 (this result cannot be < 0).
            // This is geared towards getting available income on wk sht 2. 
            form6251.line46 = this.NotLessThanZero(form6251.line44 - form6251.line45);

            // line 47
            form6251.line47 = Math.Min(form6251.line37, form6251.line38);

            // line 48
            form6251.line48 = Math.Min(form6251.line46, form6251.line47);

            // line 49
            form6251.line49 = form6251.line47 - form6251.line48;

            // line 50
            form6251.line50 = form6251.line49 * .15m;

            // Snippet - From Instructions for Form 6251. 
            // ----------------------------
            // If you do not have qualified dividends or capital gain distributions, skip
            // lines 58 through 62 (lines 51 through 55 here).
            if (form6251.line39 == 0)
            {
                // Line 51 and 52
                form6251.line51 = 0m;
                form6251.line52 = 0m;
            }
            else
            {
                // Line 51 = 41 - 47
                form6251.line51 = form6251.line41 - form6251.line47;

                form6251.line52 = form6251.line51 * 0.25m;
            }
            // ----------------------------

            // line 53 - 55.
            form6251.line53 = form6251.line43 + form6251.line50 + form6251.line52;
            // Line 54 is the flat 26%/28% tax on the whole AMT base, and line 55 takes the smaller
            // of it and the split-rate tax. Preferential rates can lower the AMT but never raise
            // it.
            if (form6251.line37 <= _z)
            {
                form6251.line54 = form6251.line37 * .26m;
            }
            else
            {
                form6251.line54 = form6251.line37 * .28m - _zz;
            }
            return form6251.line55 = Math.Min(form6251.line53, form6251.line54);
        }
        #endregion

        #region Form 2441

        /// <summary>
        /// Calculates Form 2441 (CC/DC).
        /// </summary>
        /// <returns></returns>
        private decimal calcForm2441()
        {
            var fs = Data.FilingStatusData[settings.FilingStatus];
            Form2441
                f2441 = ustp.F2441;
            Form1040
                f1040 = ustp.F1040;

            // Not applicable?
            // If filing separately and lived with the spouse, return 0.
            if (this.settings.FilingStatus == FilingStatus.MarriedFilingSeparate && 
                payer.LivedWithSpouse)
            {
                f2441.Clear();
                return 0.0m;
            }

            f2441.Used = true;

            long qualifiedChildrenCount = ustp.EffectiveCccCount;

            f2441.line2 = (int)qualifiedChildrenCount;

            if (AnnotationMode && Global.QaDebugMode)
            {
                string trace = string.Empty;
                if (ustp.OverridingCccCount)
                {
                    trace = string.Format("Using user count for CCC of {0} qualifying dependents",
                        qualifiedChildrenCount);
                }
                else
                {
                    StringBuilder traceBuilder =
                        new StringBuilder("Children qualifying for CCC: ");
                    if (ustp.QualifiedCcdcChildIds.Count > 0)
                    {
                        var i = 0;
                        foreach (Child dependent in 
                            ustp.QualifiedCcdcChildIds.Select(depId => payer.Dependents[depId]))
                        {
                            if (i > 0) { traceBuilder.Append(", "); }
                            traceBuilder.Append(dependent.Name);
                            i++;
                        }
                    }
                    else
                    {
                        traceBuilder.Append("None");
                    }
                    trace = traceBuilder.ToString();
                }
                ustp.Annotate(f2441.Lines[Form2441.L2], trace);
            }

            // use the 2441-style calculation.
            decimal totalExpenses = base.CalcQualifiedChildCareExpenses(
                ustp, payer, LastDayOfTaxYear);

            if (qualifiedChildrenCount <= 0)
            {
                f2441.line3 = 0.0m;
            }
            else if (qualifiedChildrenCount == 1)
            {
                // CccBase[0] is the expense cap for one child; CccBase[1] applies to two or more.
                f2441.line3 = Math.Min(totalExpenses, Data.CccBase[0]);
            }
            else
            {
                // Two or more children use the higher expense cap.
                f2441.line3 = Math.Min(totalExpenses, Data.CccBase[1]);
            }


            f2441.line4 = payer.PrimaryPayer.EarnedIncome;

            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                f2441.line5 = payer.TaxSpouse.EarnedIncome;
            }
            else
            {
                f2441.line5 = f2441.line4;
            }
            // Expenses are limited to the smaller earned income. When not filing jointly, line 5
            // repeats line 4, so only the payer's income limits them.
            f2441.line6 = Math.Min(Math.Min(f2441.line3, f2441.line4), f2441.line5);
            f2441.line7 = ustp.Agi;
            // The credit rate comes from the AGI table. Line 9 is the allowed expenses times that
            // rate.
            f2441.line8 = this.Data.Cdcc.getRate(f2441.line7);
            f2441.line9 = f2441.line6 * f2441.line8;

            f2441.line10 = f1040.line46;
            f2441.line11 = f1040.line47;
            // The credit cannot exceed the tax on line 46 less line 47. When nothing is left, the
            // result is zero.
            f2441.line12 = f2441.line10 - f2441.line11;

            if (f2441.line12 <= 0.0m)
            {
                f2441.line13 = 0.0m;
            }
            else
            {
                f2441.line13 = Math.Min(f2441.line9, f2441.line12);
            }

            return f2441.line13;
        }
        #endregion

        #region Form 8812
        private decimal calcCtc()
        {
            var fs = Data.FilingStatusData[settings.FilingStatus];
            var ctcws = ustp.CtcWs;
            var f1040 = this.ustp.F1040;

            decimal ctc = 0.0m;
            ctcws.Used = true;

            // Line 1
            ctcws.line1 = (ustp.EffectiveCtcCount * this.Data.CtcCredit);

            // Line 2
            ctcws.line2 = f1040.line38;

            // Line 3
            ctcws.line3 = fs.CtcPhaseout;

            // Line 4 through 6
            if (ctcws.line2 > ctcws.line3)
            {
                // The same rounding to whole thousands applies here: any excess of 1 to 1,000
                // reduces the credit by 50.
                ctcws.line4 = west.util.Math.RoundUp((ctcws.line2 - ctcws.line3), 1000.0m);
                ctcws.line5 = ctcws.line4 * .05m;
            }
            else
            {
                ctcws.line4 = 0.0m;
                ctcws.line5 = 0.0m;
            }

            // Amounts are compared after rounding to whole dollars, so sub-dollar differences give
            // no credit.
            if (Math.Round(ctcws.line1) > Math.Round(ctcws.line5))
            {
                // line 6.
                ctcws.line6 = ctcws.line1 - ctcws.line5;
                ctcws.line7 = f1040.line46;
                ctcws.line8 = f1040.SumRangeDec(Form1040.L47, Form1040.L50, true);

                // When the tax and prior credits round to the same dollar, no tax is left to
                // absorb the credit.
                if (Math.Round(ctcws.line7) == Math.Round(ctcws.line8))
                {
                    ctc = 0.0m;
                }
                else
                {
                    ctcws.line9 = ctcws.line7 - ctcws.line8;
                    ctcws.line10 = Math.Min(ctcws.line6, ctcws.line9);
                    ctc = ctcws.line10;
                }
            }
            else
            {
                ctc = 0.0m;
            }

            return ctc;
        }

        /// <summary>
        /// Fill in Form 8812 - lines 13 and 65 of form 1040.
        /// </summary>
        /// <returns></returns>
        protected virtual decimal calcForm8812()
        {
            var fs = this.Data.FilingStatusData[settings.FilingStatus];
            Form8812 schedL = ustp.F8812;
            Form1040 f1040 = ustp.F1040;
            Pub972 pub972 = ustp.Pub972;
            CtcWorksheet ctcw = ustp.CtcWs;
            decimal result = 0.0m;

            // Line 1 comes from whichever worksheet produced the credit. Pub 972 takes priority
            // when it was used.
            if (pub972.Used)
            {
                schedL.line1 = pub972.line8;
            }
            else
            {
                schedL.line1 = ctcw.line6;
            }

            schedL.Used = true;

            schedL.line2 = this.ustp.CTC;
            schedL.line3 = schedL.line1 - schedL.line2;

            // Limit line to 0+.
            if (schedL.line3 <= 0m)
            {
                schedL.line3 = 0.0m;
                result = 0.0m;
            }
            else
            {
                decimal _tempCombat = this.payer.NonTaxableCombatPay;
                if (pub972.Used)
                {
                    schedL.line4a = calcPub972TaxableEarnedIncomeWs();
                }
                else if (this.ustp.EIC > 0.0m)
                {
                    EicWorksheetB wksh = ustp.EicWsB;
                    EicQualificationWorksheet eicws = ustp.EicQualificationWs;
                    decimal i;
                    if (wksh.Used)
                    {
                        i = wksh.line4b;
                    }
                    else
                    {
                        i = eicws.line5_2;
                    }

                    // When combat pay was not already counted in EIC earned income, it is added
                    // here so line 4a includes it.
                    if (settings.IncludeNonTaxableCombatPayForEic == false)
                    {
                        i += _tempCombat;
                    }

                    schedL.line4a = i;
                }
                else if (this.payer.SelfEmployedIncome > 0)
                {
                    schedL.line4a = calcPub972TaxableEarnedIncomeWs();
                }
                else
                {
                    decimal wages = 0m;
                    wages = payer.TaxableWages;
                    if (settings.IncludeNonTaxableCombatPayForEic == false)
                    {
                        wages += _tempCombat;
                    }
                    schedL.line4a = wages;
                }

                schedL.line4b = _tempCombat;

                var line6Treasury = Data.CtcRefundThreshhold;
                // For example, earned income 3,000 over the threshold gives line 5 = 3,000 and
                // line 6 = 450.
                if (schedL.line4a > line6Treasury)
                {
                    schedL.line5 = schedL.line4a - line6Treasury;
                    schedL.line6 = schedL.line5 * 0.15m;
                }
                else
                {
                    schedL.line6 = schedL.line5 = 0m;
                }

                // check to see if <= 2 kids.
                if (this.ustp.EffectiveCtcCount < 3)
                {
                    // check for line 6 = 0.
                    if (schedL.line6 == 0m)
                    {
                        // 13 is set to 0 if no extra payroll taxes.
                        schedL.line13 = result = 0m;
                    }
                    else
                    {
                        // 13 is set to line 6 or line3
                        schedL.line13 = result = Math.Min(schedL.line6, schedL.line3);
                    }
                } // End the case of less than 3 children.
                else if (schedL.line6 >= schedL.line3)
                {
                    // 3 or more children, line 6 >= line 3.
                    schedL.line13 = result = schedL.line3;
                }
                else
                {
                    // 3 or more children, use the full worksheet.
                    schedL.line7 = this.ustp.PayrollSeTaxes.WageTaxes +
                                   this.ustp.SpousePayrollSeTaxes.WageTaxes;
                    schedL.line8 = f1040.line27 + f1040.line57;
                    schedL.line9 = schedL.line7 + schedL.line8;
                    schedL.line10 = f1040.line64a + f1040.line69;
                    schedL.line11 = Math.Max(0, schedL.line9 - schedL.line10);
                    schedL.line12 = Math.Max(schedL.line6, schedL.line11);

                    schedL.line13 = result = Math.Min(schedL.line3, schedL.line12);
                }
            }
            return result;
        }

        /// <summary>
        /// Calculates the taxable earned income worksheet. 
        /// </summary>
        /// <returns></returns>
        protected virtual decimal calcPub972TaxableEarnedIncomeWs()
        {
            decimal result = 0.0m;
            decimal s14b = 0m,
                d8 = 0m, c11 = 0.0m,
                c10 = 0m, d10 = 0m;

            d8 = this.ustp.F1040.line7;

            s14b = payer.NonTaxableCombatPay;
            c10 = payer.SelfEmployedIncome;

            c11 = d8 + s14b + c10;
            if (c11 > 0m)
            {
                // Half of the self-employment tax is taken off the combined earnings. A total of
                // zero or less gives no earned income.
                d10 = this.ustp.SelfEmploymentTax / 2;
                result = c11 - d10;
            }
            else
            {
                result = 0m;
            }

            return result;
        }
        #endregion


        #region EIC Worksheets
        /// <summary>
        /// Calculates the EIC formula to be used.
        /// </summary>
        protected CreditFormula getEicFormula()
        {
            EicFormulaType
                eicType = EicFormulaType.NoKids;

            // Counts above 2 all use the three-or-more formula; a count of 0 uses the no-children
            // formula.
            switch (ustp.EffectiveEicCount)
            {
                case 0:
                    eicType = EicFormulaType.NoKids;
                    break;
                case 1:
                    eicType = EicFormulaType.OneKid;
                    break;
                case 2:
                    eicType = EicFormulaType.TwoKids;
                    break;
                default:
                    eicType = EicFormulaType.ThreeOrMoreKids;
                    break;
            }

            return Data.EicFormulas[eicType];
        }

        /// <summary>
        /// Calculates EIC using worksheetA.
        /// </summary>
        /// <returns></returns>
        protected virtual decimal calcSchedEic()
        {
            EicQualificationWorksheet
                eicQualW = ustp.EicQualificationWs;
            Form1040
                f1040 = ustp.F1040;

            decimal eic = 0.0m;

            if (eicQualW.Used)
            {
                eicQualW.Clear();
            }

            eicQualW.Used = true;

            CreditFormula
                eicFormula = getEicFormula();

            decimal
                phaseoutIncrease = getEicPhaseOutIncrease(settings.FilingStatus);

            // 1.1
            if (ustp.Agi >= eicFormula.GetPhasedOutAt(phaseoutIncrease))
            {
                eicQualW.line1_1 = false;
                return eic = 0m;
            }
            else
            {
                eicQualW.line1_1 = true;
            }

            // 1.2
            eicQualW.line1_2 = true;

            // Married filing separately cannot take the EIC; this returns zero.
            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
            {
                eicQualW.line1_3 = true;
                return eic;
            }
            else
            {
                eicQualW.line1_3 = false;
            }

            // Row 1.4 (question); always put to false!
            eicQualW.line1_4 = false;

            // Row 1.5 (question); always put to false (starting for 2010)!
            eicQualW.line1_5 = false;

            // 2.1.
            // 8a + 8b + 9a + 13 + 17
            eicQualW.line2_1 = f1040.line8a + f1040.line8b + f1040.line9a +
                this.NotLessThanZero(f1040.line13) + payer.RoyaltiesEtcIncome;

            if (AnnotationMode && (payer.RoyaltiesEtcIncome > 0m))
            {
                ustp.Annotate(eicQualW.Lines[EicQualificationWorksheet.L2_1],
                    string.Format("Amount includes royalties of {0:0.00}", payer.RoyaltiesEtcIncome));
            }

            // 2.2
            if (eicQualW.line2_1 > Data.EicInvestCap)
            {
                eicQualW.line2_2 = true;
                eicQualW.line2_3 = false;
                return eic;
            }
            else
            {
                // 2.2.N
                eicQualW.line2_2 = false;

                // 2.3.N
                eicQualW.line2_3 = false;

                // 2.4.N
                eicQualW.line2_4 = false;
            }

            // 3.1
            if (ustp.EffectiveEicCount == 0)
            {
                eicQualW.line3_1 = false;

                // 4.1
                if (f1040.line38 < eicFormula.GetPhasedOutAt(phaseoutIncrease))
                {
                    eicQualW.line4_1 = true;
                }
                else
                {
                    eicQualW.line4_1 = false;
                    eic = 0;
                    return eic;
                }

                // 4.2.N
                eicQualW.line4_2 = false;

                // 4.3.N
                eicQualW.line4_3 = false;

                // 4.4
                if (f1040.line39aBox1 ||
                    ((settings.FilingStatus == FilingStatus.MarriedFilingJoint) && f1040.line39aBox3)
                    )
                {
                    eicQualW.line4_4 = false;
                    eic = 0;
                    return eic;
                }
                else
                {
                    eicQualW.line4_4 = true;
                }

                // 4.5.Y
                eicQualW.line4_5 = true;
            }
            else
            {
                eicQualW.line3_1 = true;

                // 3.2.N
                eicQualW.line3_2 = false;
            }

            // 5.1.N
            eicQualW.line5_1 = false;

            // 5.2
            eicQualW.line5_2 = f1040.line7;
            if (settings.IncludeNonTaxableCombatPayForEic)
            {
                eicQualW.line5_2 += payer.NonTaxableCombatPay;
            }

            // 5.3
            if (payer.SelfEmployedIncome > 0m)
            {
                eicQualW.line5_3 = true;
                return eic = calcEicWorksheetB();
            }

            // 5.4
            if (eicQualW.line5_2 < eicFormula.GetPhasedOutAt(phaseoutIncrease))
            {
                eicQualW.line5_4 = true;
                eic = calcEicWorksheetA();
            }
            else
            {
                eicQualW.line5_4 = false;
                eic = 0;
                return eic;
            }

            // 6.1.Y.
            // This means that you must use worksheet A. (Apply the maximum shown in
            // Section A).
            eicQualW.line6_1 = false;

            return eic;
        }

        /// <summary>
        /// Calculated Earned Income Credit using EIC Worksheet A.
        /// </summary>
        /// <returns></returns>
        protected virtual decimal calcEicWorksheetA()
        {
            EicWorksheetA
                eicWrkA = ustp.EicWsA;
            Form1040
                f1040 = ustp.F1040;

            decimal eic = 0.0m;

            if (eicWrkA.Used) { eicWrkA.Clear(); }
            eicWrkA.Used = true;

            CreditFormula
                eicFormula = getEicFormula();

            decimal
                phaseoutIncrease = getEicPhaseOutIncrease(settings.FilingStatus);

            eicWrkA.line1 = ustp.EicQualificationWs.line5_2;
            eicWrkA.line2 = eicFormula.GetCredit(eicWrkA.line1, phaseoutIncrease);

            if (eicWrkA.line2 == 0m)
            {
                return eic;
            }

            // Retrieve the adjusted gross income for the taxpayer.
            eicWrkA.line3 = f1040.line37;
            // When earned income equals AGI, the credit from earned income stands as it is.
            // Otherwise, an AGI in the phaseout can only lower it, through the Math.Min.
            if (eicWrkA.line1 == eicWrkA.line3)
            {
                eic = eicWrkA.line6 = eicWrkA.line2;
            }
            else
            {
                if (eicWrkA.line3 < eicFormula.StartPhaseOut + phaseoutIncrease)
                {
                    // Add line 2 amount to 6.
                    eicWrkA.line6 = eicWrkA.line2;
                }
                else
                {
                    eicWrkA.line5 = eicFormula.GetCredit(eicWrkA.line3, phaseoutIncrease);
                    eicWrkA.line6 = Math.Min(eicWrkA.line5, eicWrkA.line2);
                }
                eic = eicWrkA.line6;
            }

            return eic;
        }

        /// <summary>
        /// Calculates Earned Income Credit using EIC Worksheet B.
        /// </summary>
        /// <remarks>
        /// Returns the calculated value from line 11 of EIC worksheet B.
        /// </remarks>
        protected virtual decimal calcEicWorksheetB()
        {
            EicWorksheetB eic_B = this.ustp.EicWsB;
            Form1040 f1040 = this.ustp.F1040;
            decimal eic = 0.0m;

            if (eic_B.Used) { eic_B.Clear(); }
            eic_B.Used = true;

            CreditFormula eic_formula = getEicFormula();
            decimal eic_phaseoutInc = getEicPhaseOutIncrease(this.settings.FilingStatus);

            eic_B.line1a = payer.SelfEmployedIncome;	// Net profit
            eic_B.line1b = 0.0m;						// Adjustments
            eic_B.line1c = eic_B.line1a + eic_B.line1b;

            eic_B.line1d = (this.ustp.PayrollSeTaxes.SelfEmploymentTaxes +
                this.ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2m;
            eic_B.line1e = eic_B.line1c - eic_B.line1d;
            eic_B.line2a = 0.0m;						// Church Employee Income
            eic_B.line2b = 0.0m;						// Line 4 subtraction adjust.

            eic_B.line2c = eic_B.line2b + eic_B.line2a;
            eic_B.line3 = 0.0m;

            eic_B.line4a = this.ustp.EicQualificationWs.line5_2;
            eic_B.line4b = eic_B.line1e + eic_B.line2c + eic_B.line3 + eic_B.line4a;

            // 5
            if (eic_B.line4b >= eic_formula.GetPhasedOutAt(eic_phaseoutInc))
            {
                eic_B.line5 = false;
                return eic = 0.0m;
            }
            else
            {
                eic_B.line5 = true;
            }

            eic_B.line6 = eic_B.line4b;
            eic_B.line7 = eic_formula.GetCredit(eic_B.line6, eic_phaseoutInc);
            if (eic_B.line7 == 0.0m)
            {
                return eic;
            }

            eic_B.line8 = f1040.line38;
            // Worksheet B uses the same rule as Worksheet A, comparing line 38 with the earned
            // income total on line 6.
            if (eic_B.line8 == eic_B.line6)
            {
                // add line 7
                eic = eic_B.line11 = eic_B.line7;
            }
            else if (eic_B.line8 < eic_formula.StartPhaseOut + eic_phaseoutInc)
            {
                // Add line 7 to line 11
                eic = eic_B.line11 = eic_B.line7;
            }
            else
            {
                eic_B.line10 = eic_formula.GetCredit(eic_B.line8, eic_phaseoutInc);
                eic = eic_B.line11 = Math.Min(eic_B.line7, eic_B.line10);
            }

            return eic;
        }

        /// <summary>
        /// Calculates the EIC phase out amount based on the filing status.
        /// Default value returned is 0.
        /// </summary>
        protected virtual decimal getEicPhaseOutIncrease(FilingStatus fs)
        {
            decimal phaseoutInc = 0m;

            // Only joint filers get the higher phaseout range, 5,000 above the formula's figures.
            if (fs == FilingStatus.MarriedFilingJoint)
            {
                phaseoutInc = 5000.0m;
            }

            return phaseoutInc;
        }
        #endregion

        #region Dependents
        /// <summary>
        /// Determines which of the payer's dependents qualify for exemptions and credits.
        /// </summary>
        private void qualifyDependents()
        {
            foreach (Child dependent in payer.Dependents.Values)
            {
                // Omit if ommited by account for all cases.
                if (dependent.Omit == true) continue;

                // Omit if there was an error in calculating age; this should be checked
                // elsewhere.
                int childAge = dependent.GetAgeAsOf(mLastDayOfTaxYear);
                // A negative age, such as a birth date after the end of the year, leaves the child
                // out entirely.
                if (childAge < 0) continue;

                DependentQualifications qResult = ustp.AddDependent(dependent.Id);

                support.IChildSettings childSettings = ChildSettings[dependent];

                // Qualified if:			He lived with you for more than half of the year AND
                // Inv. prem. portion  (X)   The child is under age 19 OR							(C)
                //                           is a student under age 24 OR										(S)
                //						     is permanently and totally disabled(PAC)     (PLJ)
                bool receivesExemption =
                    settings.ReceivesExemption(dependent);

                // Is a child or the "custodian", basically if the filer provided over 50% support.
                if (settings.IsCustodianOf(dependent))
                {
                    qResult.Ccdc = resolveCreditOption(
                        childSettings.EnableChildCareCredit,
                        childAge <= MaxCdccAge);
                    qResult.Eic = resolveCreditOption(
                        childSettings.EnableEarnedIncomeCredit,
                        childAge <= MaxEicAge);
                    qResult.Ctc = resolveCreditOption(
                        childSettings.EnableChildTaxCredit,
                        childAge <= MaxCtcAge) && receivesExemption;

                    // Exemption is coupled to custodian, therefore calculations are performed here.
                    qResult.ExemptionRelease = (!receivesExemption);

                    // If the dependent receives an exemption, then they qualify as a dependent.
                    qResult.Dependent = receivesExemption;
                }
                else if (receivesExemption)
                {
                    // Only SOME credits are available to those who are children, but are
                    // not typically custodians.
                    // Additionally, any child who receives an exemption is treated as a dependent on
                    // at least one return.
                    qResult.Ctc = resolveCreditOption(
                        childSettings.EnableChildTaxCredit,
                        childAge <= MaxCtcAge);
                    qResult.Dependent = true;
                    qResult.ExemptionRelease = true;
                }
            }
        }

        /// <summary>
        /// Determines if a credit should be claimed for a child.
        /// </summary>
        /// <param name="option"></param>
        /// <param name="autoAnswer"></param>
        /// <returns></returns>
        private static bool resolveCreditOption(
            CreditQualificationMode option, bool autoAnswer)
        {
            // An explicit setting overrides the age test; any other mode falls back to autoAnswer.
            switch (option)
            {
                case CreditQualificationMode.Qualify:
                    return true;
                case CreditQualificationMode.Exclude:
                    return false;
                default:
                    break;
            }
            return autoAnswer;
        }

        /// <summary>
        /// Determines the dependent count overrides from the client's exemption settings.
        /// </summary>
        private void determineDependentCount()
        {
            // Make sure the base override is -1.
            ustp.HardshipDependents = payer.HardshipDependentChildrenCount;
            // A value of −1 marks no override, so the counts computed from dependents are used.
            ustp.CtcCountOverride = -1;
            ustp.DependentCountOverride = -1;
            

            // Apart from the auto-with-hardship method, the child tax credit and child care counts
            // are limited to the dependents entered by the user.
            if (settings.ExemptionCountMethod != ExemptionCountMethod.Automatic)
            {
                // CCC could be limited by the number of dependents.
                ustp.CtcCountOverride = Math.Min(
                    settings.UserExemptions.Dependent, 
                    settings.UserExemptions.CtcKids);
                ustp.CccCountOverride = Math.Min(
                    settings.UserExemptions.Dependent,
                    settings.UserExemptions.CccKids);
                ustp.EicCountOverride = settings.UserExemptions.EicKids;
            }
            
            // A custom dependent count overrides the computed count only when the two differ.
            if (settings.ExemptionCountMethod == ExemptionCountMethod.User &&
                (ustp.QualifiedDependentCount != settings.UserExemptions.Dependent))
            {
                ustp.DependentCountOverride = settings.UserExemptions.Dependent;
            }

            return;
        }
        #endregion

        #region Make Work Pay Credit

        /// <summary>
        /// Calculated helper for 2010's Make Work Pay credit as per the 1040 instructions.
        /// </summary>
        /// <returns>The Make Work Pay income tax credit.</returns>
        protected decimal calculateMakeWorkPayCredit()
        {
            Form1040
                f1040 = ustp.F1040;
            decimal mwpc = 0;

            // The credit exists only for 2009 and 2010; every other year returns zero.
            if (mYear == 2009 || mYear == 2010)
            {
                decimal wages_and_self_emp = mPayer.EarnedIncome;
                decimal credit = 400,
                    threshold = 75000,
                    mult = 0.02m;

                if (ustp.FilingStatus == FilingStatus.MarriedFilingJoint)
                {
                    credit = 800;
                    threshold = 150000;
                }

                // This is the income where the credit reaches zero: the threshold plus credit /
                // rate. Single: 75,000 + 400 / 0.02 = 95,000. Married filing jointly: 150,000 +
                // 800 / 0.02 = 190,000. At or above this AGI the credit stays zero.
                decimal fullAmtIncome = threshold + (credit / mult);
                decimal agi = f1040.line38;
                if (agi < fullAmtIncome)
                {
                    if (agi > threshold)
                    {
                        // In the phaseout band, the credit drops 2 cents per dollar over the
                        // threshold. For example, a single filer with AGI 85,000 gets 400 − 10,000
                        // × 0.02 = 200. The credit is first limited to 6.2% of earned income,
                        // and the result never drops below zero.
                        mwpc = Math.Max(0m, Math.Min(credit, wages_and_self_emp * .062m) - ((agi - threshold) * mult));
                    }
                    else
                    {
                        // Up to the threshold, the credit is 6.2% of earned income, capped at the
                        // full credit. For example, 5,000 earned gives 310, and 7,000 earned would
                        // give 434, which is capped at 400 for a single filer.
                        mwpc = Math.Min(credit, wages_and_self_emp * .062m);
                    }
                }
            }
            return mwpc;
        }
        #endregion


        public override WithholdingDetails CalculateOptimalWithholding(Partner p,
            ITaxSettings pSettings, decimal targetAnnualIncomeTax, west.tax.TaxPackage fedTaxPkg)
        {
            var result = new WithholdingDetails();

            bool isMarriedStatus = pSettings.IsFilingAsMarried;
            result.WithholdingAllowance = 0.0m;
            result.WithholdingAllowanceCount = 0;
            result.Withholding = 0.0m;

            // Annual taxable wages are spread evenly over 12 months, because the withholding
            // tables are monthly.
            var taxableWagesPerMonth = p.TaxableWages / 12;

            // The EIC is added back to the target before it is split into months. Withholding
            // therefore covers the tax before the credit, and the result is clamped at zero for a
            // negative target.
            decimal estimatedMonthlyTaxesOwed = Math.Max(
                (targetAnnualIncomeTax +
                ((TaxPackage)fedTaxPkg).EIC) / 12, 0.0m);

            TaxRateSchedule wkhSchedule = Data.WithholdingTables[
                ((isMarriedStatus) ? MaritalStatus.Married :
                MaritalStatus.Unmarried)];

            Bracket b = null;

            result.Aeic = 0.0m;
            // With no positive monthly wages, no allowance is counted and the table is applied to
            // the wages as they are.
            if (taxableWagesPerMonth > 0)
            {
                result.WithholdingAllowance = Data.WhAllowance;
                result.Withholding = wkhSchedule.getTax(
                    taxableWagesPerMonth, out b);

                // Adds one allowance at a time until monthly withholding no longer exceeds the
                // target. Each allowance takes one more WithholdingAllowance off the monthly wages
                // before the table is applied. The loop ends because taxable wages fall as the
                // count grows, and the table tax falls with them.
                while (result.Withholding - estimatedMonthlyTaxesOwed > 0)
                {
                    ++result.WithholdingAllowanceCount;

                    result.Withholding = wkhSchedule.getTax(
                        taxableWagesPerMonth - (result.WithholdingAllowanceCount *
                            result.WithholdingAllowance), out b);
                }

                // Steps back by one allowance, so the final withholding is the last amount at or
                // above the monthly target rather than the first amount below it. For example, if
                // 3 allowances give 410 and 4 give 380 against a target of 400, the result is 3
                // allowances and 410. The count is only reduced when at least one allowance was
                // added.
                if (result.WithholdingAllowanceCount > 0)
                {
                    --result.WithholdingAllowanceCount;
                    result.Withholding = wkhSchedule.getTax(
                        taxableWagesPerMonth - (result.WithholdingAllowanceCount *
                            result.WithholdingAllowance), out b);
                }
            }
            else
            {
                result.Withholding = wkhSchedule.getTax(
                        taxableWagesPerMonth, out b);
            }

            // Estimated payments are suggested only when no allowance was taken. With zero
            // allowances, the table withholding may still fall short of the target, and the
            // shortfall, never negative, is reported as monthly estimated tax.
            result.EstimatedTaxes = (result.WithholdingAllowanceCount == 0) ?
                Math.Max(estimatedMonthlyTaxesOwed - result.Withholding, 0.0m) : 0.0m;


            // The advance EIC applies only when the setting asks for it, the package shows a
            // positive EIC and the year is before 2011. Head of household is treated as single for
            // the advance EIC table.
            if (((IUsTaxSettings)pSettings).IncludeAeic &&
                ((TaxPackage)fedTaxPkg).EIC > 0.0m && (Year < 2011))
            {
                // Only goes through 2010.
                MaritalStatus
                    aeicStatus = (((IUsTaxSettings)pSettings).FilingStatus ==
                                  FilingStatus.HeadOfHousehold ||
                                  ((IUsTaxSettings)pSettings).FilingStatus ==
                                  FilingStatus.Single)
                        ? MaritalStatus.Unmarried
                        : MaritalStatus.Married;

                result.Aeic = Data.AeicFormulas[aeicStatus].GetCredit(taxableWagesPerMonth);
            }
            else
            {
                result.Aeic = 0.0m;
            }
            
            return result;
        }
    }
}
