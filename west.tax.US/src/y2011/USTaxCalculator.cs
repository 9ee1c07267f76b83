using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using west.support;
using west.tax;

namespace west.tax.us.y2011
{
    //-----------------------------------------------------------
    // US federal tax calculator
    //-----------------------------------------------------------
    public class USTaxCalculator<TaxDataType> : USTaxCalculatorBase where TaxDataType : class, ITaxData
    {
        private DateTime mLastDayOfTaxYear = new DateTime(2011, 12, 31);

        //-------------
        // Constructors
        //-------------
        public USTaxCalculator(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator)
        : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, 2011)
        {
            initData();
        }
        public USTaxCalculator(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year)
        : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, year)
        {
            initData();
        }
        protected virtual void initData()
        {
            mLastDayOfTaxYear = new DateTime(this.Year, 12, 31);
        }
        
        //-------------
        // Properties
        //-------------
        public override west.tax.TaxPackage CreateTaxPackage() { return new TaxPackage(this.Year); }
        public TaxDataType Data
        {
            get { return mTaxData; }
        }
        public TaxPackage UsTaxPackage
        {
            get { return (TaxPackage)(mMasterTp.UsTaxPackage); }
        }
        public TaxPackage ustp
        {
            get { return this.UsTaxPackage; }
        }
        public west.tax.TaxPackage StateTaxPackage
        {
            get { return mMasterTp.StateTaxPackage; }
        }
        public west.tax.TaxPackage statetp
        {
            get { return this.StateTaxPackage; }
        }
        public IUsTaxSettings UsTaxSettings
        {
            get { return (IUsTaxSettings)(this.Settings); }
        }
        public IUsTaxSettings settings
        {
            get { return this.UsTaxSettings; }
        }
        public ITaxPayer payer
        {
            get { return this.Payer; }
        }

        #region IBaseTaxPackageCreator Members
        //---------------
        // Calculations
        //---------------
        public override MasterTaxPackage Calculate()
        {
            mMasterTp.UsTaxPackage = CreateTaxPackage();

            // calculate payroll taxes of partners
            calculatePayrollAndSeTaxes(payer.PrimaryPayer, ustp.PayrollSeTaxes);
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                calculatePayrollAndSeTaxes(payer.TaxSpouse, ustp.SpousePayrollSeTaxes);
            }

            // determine which children qualify as dependents
            qualifyDependents();

            // determine the number of possible dependents
            determineDependentCount();

            // calculate the tax form pages
            calcForm1040();

            // return the result
            return mMasterTp;
        }
        protected void calculatePayrollAndSeTaxes( ITaxPayer p, PayrollAndSETaxes pseTaxes )
        {
            // some of the calculations require spousal data, but we need the sse
            // settings for the current calc, so we have to have a proper spousal
            // settings object if we pass sse settings directly to the calc in a
            // m&m situation
            IUsTaxSettings sse = this.settings;
            // For married-and-married joint settings, each partner's own settings drive inclusion
            // flags and filing status.
            if( this.settings is MfjTaxSettings && 
                this.settings.MfjType==MfjType.In )
            {
                sse = ((MfjTaxSettings)this.settings).GetPartnerSettings( p as Partner );
            }
            
            //-----------------------
            // Calculate FICA Data
            //-----------------------
            decimal wage = p.PayrollTaxableWages;
            decimal hsa = p.HealthSavingsAccountDeduction;
            decimal ficaBasis = this.Data.FicaBasis;
            pseTaxes.SetBasis = this.Data.FicaBasis;
            
            // Social security applies only to positive wages. At or under the wage base, the tax
            // is on wages minus the HSA deduction, and the unused base is kept for self-employment
            // tax.
            if (sse.IncludeSocialSecurity && (wage > 0))
            {
                if (wage <= ficaBasis)
                {
                    pseTaxes.SocialSecurity = (wage - hsa) * this.Data.FicaRate;
                    pseTaxes.SetBasis = ficaBasis - wage;
                }
                else
                {
                    // Above the base, tax is on the full base and nothing is left for
                    // self-employment.
                    pseTaxes.SocialSecurity = ficaBasis * this.Data.FicaRate;
                    pseTaxes.SetBasis = 0;
                }
            }
            else
            {
                pseTaxes.SocialSecurity = 0;
            }

            //-----------------------
            // Calculate SE Data
            //-----------------------
            decimal seNet = p.SelfEmployedIncome * this.Data.SelfEmpNetMult;
            bool includeSet = sse.IncludeSet && (seNet > this.Data.SelfEmpFloor);

            if (includeSet)
            {
                // For example, with 80000 of base left after wages and 100000 net SE, only 80000
                // is taxed at the SE rate.
                pseTaxes.SeTax = (seNet <= pseTaxes.SetBasis) ?
                    (this.Data.SelfEmpRate * seNet) :
                    (this.Data.SelfEmpRate * pseTaxes.SetBasis);
            }
            else
            {
                pseTaxes.SeTax = 0;
            }

            // additional medicare
            Bracket adBracket = this.Data.FilingStatusData[sse.FilingStatus].AdditionalMedicareBracket;
            if(adBracket!=null && sse.IncludeMedicare)
            {
                decimal myWages = ( wage>0 ? wage : 0.0M );
                decimal mySeNet = ( seNet>0 ? seNet : 0.0M );
                // Additional Medicare is taxed on wages plus net SE, with each part floored at
                // zero, above the filing-status threshold. It is never negative.
                pseTaxes.AdditionalMedicare = Math.Max(0,
                    ((myWages + mySeNet) - adBracket.IncomeThreshold) * adBracket.TaxRate);
            }

            // if the the AGI is over the unearned income medicare contribution tax threshold...
            Bracket uBracket = 
                this.Data.FilingStatusData[sse.FilingStatus].UnearnedIncomeMedicareContributionBracket;
            if (uBracket != null && sse.IncludeMedicare)
            {
                // This fills Form 1040 page 1 to obtain AGI. It relies on self-employment taxes
                // already stored in the package, so which payer is calculated first affects the
                // result.
                decimal agi = this.calcForm1040UpToAGI();
                if (agi > uBracket.IncomeThreshold)
                {
                    // The tax is the rate times the smaller of net investment income and AGI over
                    // the threshold.
                    pseTaxes.UnearnedIncomeMedicareContributionTax =
                        Math.Min(uBracket.TaxRate * p.NetInvestmentIncome,
                        uBracket.TaxRate * (agi - uBracket.IncomeThreshold));
                }
            }

            #region Check medicare inclusion
            if(sse.IncludeMedicare)
            {
                pseTaxes.MedicareDueToWages = ( wage > 0 ? 
                    (this.Data.MedicareWageRate * (wage - hsa)) :
                    decimal.Zero );
                // Medicare on SE earnings is charged only when SE tax itself was included.
                pseTaxes.MedicareDueToSe = ( includeSet && seNet>0 ?
                    (this.Data.MedicareSelfEmpRate * seNet) :
                    decimal.Zero );
            }
            else
            {
                pseTaxes.MedicareDueToWages = 0;
                pseTaxes.MedicareDueToSe = 0;
            }
            #endregion
        }
        private decimal calculateSeTaxDeduction()
        {
            decimal campus;
            decimal selfMplmntTx = ( ustp.PayrollSeTaxes.SelfEmploymentTaxes +
                ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes );

            #region See Self-Emp Deduction Ws
            // In 2011 and 2012 the deduction is 57.51% of SE tax up to the maximum, and half plus
            // a rounded fixed add-on above it. Other years take half.
            if( this.Year==2011||
                this.Year==2012 )
            {
                decimal maxSocialSecurity = this.Data.FicaBasis *
                    (this.Data.SelfEmpRate + this.Data.MedicareSelfEmpRate);

                // For example, 10000 of SE tax under the maximum gives a 5751 deduction.
                campus = ( selfMplmntTx < maxSocialSecurity ) ?
                    ( .5751M * selfMplmntTx ) :
                    ( 0.5M * selfMplmntTx + Math.Round( .0751M * maxSocialSecurity ) );
            }
            else
            {
                campus = selfMplmntTx / 2;
            }
            #endregion

            return campus;
        }
        private void calcForm1040()
        {
            #region Set up shortcuts
            Form1040 F1040 = ustp.F1040;
            SchedD SchedD = ustp.SchedD;
            #endregion
            // The form is cleared before reuse so lines from an earlier run are not carried over.
            if (F1040.Used) { F1040.Clear(); }
            F1040.Used = true;
            ((west.tax.TaxPackage)ustp).FilingStatus = settings.FilingStatus;

            //-------------------------------------
            // Page 1
            //-------------------------------------
            calcForm1040UpToAGI();

            // count age and blindness exemptions and save to surplus data
            int exemptions = 0;
            // Age is checked as of January 1 of the next year, which counts someone whose 65th
            // birthday falls on that day.
            DateTime dateToCheckAge = new DateTime(this.Year + 1, 1, 1);
            if (payer.GetAgeAsOf(dateToCheckAge) >= 65)
            {
                F1040.line39aBox1 = true;
                ++exemptions;
            }
            if (payer.Blind)
            {
                F1040.line39aBox2 = true;
                ++exemptions;
            }
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                ITaxPayer spouse = payer.TaxSpouse;
                if (spouse.GetAgeAsOf(dateToCheckAge) >= 65)
                {
                    F1040.line39aBox3 = true;
                    ++exemptions;
                }
                if (spouse.Blind)
                {
                    F1040.line39aBox4 = true;
                    ++exemptions;
                }
            }
            F1040.line39a = exemptions;
            F1040.line39b = false;

            //-------------------
            // Get a state tax data if avail
            //-------------------
            if (mStateTaxCalculator != null)
            {
                // calculate state taxes if not already done
                if (base.MasterTaxPackage.StateTaxPackage == null)
                {
                    #region Calc state taxes
                    base.MasterTaxPackage.StateTaxPackage = mStateTaxCalculator.CreateTaxPackage();
               
                    //-------------------
                    // Check for anns and put them off until after securing state tax data
                    //-------------------
                    bool savedAnnotationMode = this.AnnotationMode;
                    try 
                    {
                        this.AnnotationMode = false;
                        
                        // deductible state/local taxes (inc state taxes for SchA)
                        calcForm1040SchedA();
                        
                        // section 10: childcare expenses
                        if (settings.IncludeCcdc && ustp.EffectiveCccCount > 0)
                        {
                            calcForm2441();
                        }
                    }
                    finally
                    {
                        // The annotation mode is restored even if the early pass throws.
                        this.AnnotationMode = savedAnnotationMode;
                    }
                    
                    // calculate state return
                    mStateTaxCalculator.Calculate();
                    #endregion 
                }
            }
            else 
            {
                // ensure no state tax pkg is available
                base.MasterTaxPackage.StateTaxPackage = null;
            }

            // Section 11: Itemized or Standard deductions
            ustp.StandardDeduction = calcStandardDeduction();
            // Schedule A is recomputed now that state liability is available for line 5.
            ustp.ItemizedDeduction = this.NotLessThanZero(calcForm1040SchedA());
            
            // Section 12: deductions
            decimal leDeductions = 0;

            if (this.shouldItemize())
            {
                leDeductions = ustp.ItemizedDeduction;
                ustp.Itemized = true;
            }
            else
            {
                leDeductions = ustp.StandardDeduction;
                ustp.Itemized = false;
            }
            F1040.line40 = ustp.DeductionsTotal = leDeductions;

            // Section 14: Personal Exemptions
            F1040.line41 = F1040.line38 - F1040.line40;
            F1040.line42 = calcPersonalExemption();

            // Section 15: taxable income
            F1040.line43 = this.NotLessThanZero( F1040.line41 - F1040.line42 );
            
            // Section 16: tax
            #region Calculate line 44/45/46
            Bracket taxBracket = null;
            SchedDTaxWs schedDWs = ustp.SchedDTaxWs;
            DivCgWs divWs = ustp.DivCgWs;
            
            // List alternate tax calculation methods
            if (!SchedD.Used)
            {
                ustp.TaxWorksheet = (payer.QualifiedDividends > 0) ? divWs : null;
            }

            // The tax worksheet is chosen by Schedule D, or by qualified dividends when Schedule D
            // was not used. Without either, the rate schedule applies to taxable income.
            if (ustp.TaxWorksheet == schedDWs)
            {
                F1040.line44 = calcSchedDTaxWorksheet(out taxBracket);
            }
            else if (ustp.TaxWorksheet == divWs)
            {
                F1040.line44 = calcForm1040QualDivCapGainTaxWorksheet(out taxBracket);
            }
            else
            {
                F1040.line44 = getTaxOwed(settings.FilingStatus,
                    F1040.line43, out taxBracket);
            }

            ((west.tax.TaxPackage)ustp).IncomeTaxBracket = taxBracket;

            // AMT
            F1040.line45 = calcForm6251();

            // Combine all tax components:
            F1040.line46 = F1040.line44 + F1040.line45;
            #endregion

            // Section 17: credits
            F1040.line47 = 0;
            if (settings.IncludeCcdc && ustp.EffectiveCccCount > 0)
            {
                // The care credit must come before the child credit, which subtracts line 48 from
                // tax.
                F1040.line48 = calcForm2441();
            }
            else
            {
                F1040.line48 = 0;
            }
            F1040.line49 = 0;
            F1040.line50 = 0;
            F1040.line51 = settings.IncludeCtc ? calcCtc() : 0;
            F1040.line52 = 0;
            F1040.line53 = 0;
            F1040.line54 = F1040.SumRangeDec(Form1040.L47, Form1040.L53, true);

            // Section 18: subtotal
            F1040.line55 = this.NotLessThanZero( F1040.line46 - F1040.line54 );

            #region Section 19: tax summary
            F1040.line56 = ustp.PayrollSeTaxes.SelfEmploymentTaxes +
                ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes;
            F1040.line57 = 0;
            F1040.line58 = 0;
            F1040.line59a = 0;
            F1040.line59b = 0;
            F1040.line60 = 0;
            F1040.line61 = F1040.SumRangeDec(Form1040.L55,Form1040.L60, true);
            #endregion

            #region Section 20: refund/amount owed
            F1040.line62 = 0;
            F1040.line63 = 0;
            // The earned income credit is computed before Form 8812, which reads its worksheets
            // and the EIC amount.
            F1040.line64a = settings.IncludeEic ? calcSchedEic() : 0;
            F1040.line64b = payer.NonTaxableCombatPay;
            ustp.NonTaxableEarnedIncome = payer.NonTaxableIncome;

            F1040.line65 = settings.IncludeCtc ? calcForm8812() : 0;
            F1040.line66 = 0;
            F1040.line67 = 0;
            F1040.line68 = 0;
            F1040.line69 = 0;
            F1040.line70 = 0;
            F1040.line71 = 0;
            F1040.line72 = F1040.SumDec( Form1040.L62, Form1040.L63, Form1040.L64a ) +
                F1040.SumRangeDec( Form1040.L65, Form1040.L71, true );
            F1040.line73 = 0;
            F1040.line74a = 0;
            F1040.line75 = 0;
            // A positive result is owed and a negative one is refunded.
            F1040.line76 = F1040.line61 - F1040.line72;
            #endregion
        }
        private bool shouldItemize()
        {
            bool r = false;
            // Itemize when the user chose itemizing, or when recommending and itemized deductions
            // exceed the standard amount. Ties go to standard.
            if ((this.settings.EffectiveDeductionMethod == DeductionMethod.Automatic &&
                this.ustp.ItemizedDeduction > this.ustp.StandardDeduction) ||
                this.settings.EffectiveDeductionMethod == DeductionMethod.Itemized)
            {
                r = true;
            }
            else
            {
                r = false;
            }
            return r;
        }
        private decimal calcForm1040UpToAGI()
        {
            #region Set up shortcuts
            Form1040 F1040 = this.ustp.F1040;
            SchedD SchedD = this.ustp.SchedD;
            #endregion
            ((west.tax.TaxPackage)this.ustp).FilingStatus = this.settings.FilingStatus;
            
            // header chkboxes
            F1040.line1 = ( settings.FilingStatus == FilingStatus.Single);
            F1040.line2 = ( settings.FilingStatus == FilingStatus.MarriedFilingJoint);
            F1040.line3 = ( settings.FilingStatus == FilingStatus.MarriedFilingSeparate);
            F1040.line4 = ( settings.FilingStatus == FilingStatus.HeadOfHousehold);
            F1040.line5 = ( settings.FilingStatus == FilingStatus.SurvivingSpouse);
            
            // first & last name, ssn
            // (print from profile)
            
            // exemptions
            F1040.line6c4 = ustp.EffectiveCtcCount;
            F1040.line6d = calculateNumberOfExemptions();
            
            //-------------------
            // section 1: income
            //-------------------
            decimal regWages = payer.TaxableWages;

            // annotate lines
            if(this.AnnotationMode)
            {
                if(payer.HealthInsurancePreTaxWageDed>0)
                {
                    ((west.tax.TaxPackage)this.ustp).Annotate(F1040.Lines[Form1040.L7],
                            string.Format("Wages reduced by health insurance deduction in the amount of ${0}",
                            payer.HealthInsurancePreTaxWageDed));
                }
            }

            // fill in lines
            F1040.line7 = regWages;
            F1040.line8a = payer.TaxableInterest;
            F1040.line8b = payer.TaxExemptInterest;
            F1040.line9a = payer.NonqualifiedDividends +
                payer.QualifiedDividends;
            F1040.line9b = payer.QualifiedDividends;
            F1040.line10 = payer.TaxableRefunds;
            F1040.line11 = payer.CalculateTaxableSpousalSupportIncome( settings );
            F1040.line12 = payer.SelfEmployedIncome;

            // schedule D management
            if (payer.ShortTermCapitalGain != 0 ||
                payer.LongTermCapitalGain != 0 ||
                payer.UnrecapturedSec1250Gain != 0)
            {
                F1040.line13 = calcForm1040SchedD();
            }
            else
            {
                if (SchedD.Used) { SchedD.Clear(); }
                F1040.line13 = 0;
            }
            // --->end schedD
            
            F1040.line14 = payer.OtherGains;
            F1040.line15a = 0;
            F1040.line15b = payer.IraDistributions;
            F1040.line16a = 0;
            F1040.line16b = payer.PensionDistributions;
            F1040.line17 = payer.RentalIncome +
                payer.RoyaltiesEtcIncome;
            F1040.line18 = payer.FarmIncome;
            F1040.line19 = payer.UnemploymentCompensation;
            F1040.line20a = payer.SocialSecurityBenefits;
            F1040.line21 = payer.OtherTaxableIncome - payer.OperatingLosses;

            //-------------------
            // section II-A: adjustments to income
            //-------------------
            F1040.line23 = 0;
            F1040.line24 = payer.BusinessExpenses;
            F1040.line25 = payer.HealthSavingsAccountDeduction;
            
            // Use Schedule SE to determine line 27 -- must be done before setting 29
            decimal line27Value = F1040.line27 = calculateSeTaxDeduction();
            
            F1040.line26 = payer.MovingExpenses;
            F1040.line28 = payer.SelfEmployedSep;
            F1040.line29 = ustp.HealthInsFromSeToAgi = Math.Min( 
                NotLessThanZero( payer.SelfEmployedIncome - line27Value), 
                payer.SelfEmployedHealthInsuranceDeduction * mTaxData.SelfEmpHeaInsDed );
            // The SE health insurance that does not fit above the line moves to Schedule A medical
            // expenses.
            ustp.HealthInsFromSeToSchedA = payer.SelfEmployedHealthInsuranceDeduction - ustp.HealthInsFromSeToAgi;
            F1040.line30 = payer.EarlyWithdrawalPenalty;
            F1040.line31a = payer.CalculateSupportPaid( settings );
            F1040.line32 = payer.IraDeduction + payer.OtherAdjustmentsToIncome +
                payer.MandatoryRetirementContributions;

            //-------------------
            // section II-B: total income tax
            //-------------------
            
            // note: these two must be performed in this order
            F1040.line20b = calculateFicaWorksheet();
            F1040.line22 = F1040.SumDec( Form1040.L7, Form1040.L8a, Form1040.L9a ) +
                F1040.SumRangeDec( Form1040.L10, Form1040.L14 ) +
                F1040.SumDec( Form1040.L15b, Form1040.L16b ) + 
                F1040.SumRangeDec( Form1040.L17, Form1040.L19 ) +
                F1040.SumDec( Form1040.L20b, Form1040.L21);
                
            F1040.line33 = payer.StudentLoanInterest;
            
            // total adjustments to income
            F1040.line36 = F1040.SumRangeDec( Form1040.L23, Form1040.L31a) +
                F1040.SumRangeDec( Form1040.L32, Form1040.L35 );

            // calculate agi
            return F1040.line38 = F1040.line37 = F1040.line22 - F1040.line36;

        }
        protected int calculateNumberOfExemptions()
        {
            int total = 0;

            // count personal exemptions
            if (settings.ExemptionCountMethod == ExemptionCountMethod.User)
            {
                ustp.DependentExemptions = settings.UserExemptions.Dependent;
                ustp.SpecialExemptions = settings.UserExemptions.Special;
                ustp.PersonalExemptions = settings.UserExemptions.Personal;
                ustp.SpouseExemptions = settings.UserExemptions.Spouse;
                total = settings.UserExemptions.Total;
            }
            else if (settings.ExemptionCountMethod == ExemptionCountMethod.AutomaticForDependents)
            {
                total += ustp.SpecialExemptions = settings.UserExemptions.Special;
                total += ustp.PersonalExemptions = settings.UserExemptions.Personal;
                total += ustp.SpouseExemptions = settings.UserExemptions.Spouse;
                total += ustp.DependentExemptions = ustp.EffectiveDependentCount;
            }
            else
            {
                ++total; // personal exemption
                ustp.PersonalExemptions = 1;
                if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
                {
                    ustp.SpouseExemptions = 1;
                    ++total;
                }
                total += ustp.DependentExemptions = ustp.EffectiveDependentCount;
                total += ustp.SpecialExemptions = settings.UserExemptions.Special;
            }

            return total;
        }
        private decimal getTaxOwed(FilingStatus filingStatus, decimal amount, out Bracket bracket)
        {
            return mTaxData.FilingStatusData[filingStatus].IncomeTaxSchedule.getTax(amount, out bracket);
        }
        protected virtual decimal calcForm1040SchedA()
        {
            Form1040 F1040 = this.ustp.F1040;
            SchedA SchedA = this.ustp.SchedA;
            if(SchedA.Used) { SchedA.Clear(); }
            SchedA.Used = true;

            // get filing status data
            FilingStatusData fsData =
                mTaxData.FilingStatusData[this.settings.FilingStatus];

            // Medical/Dental expenses
            SchedA.line1 = payer.HealthInsuranceWageDed +
                ustp.HealthInsFromSeToSchedA + payer.MedicalExpenses + 
                payer.ExtraordinaryHealthExpenses + 
                payer.UninsuredChildrenHealthExpenses;

            // agi
            SchedA.line2 = ustp.Agi;
            // Medical expenses count only above 7.5% of AGI. For example, AGI 60000 puts the floor
            // at 4500.
            SchedA.line3 = NotLessThanZero(SchedA.line2 * .075M);

            // fill line 4 -- uses SchedA.line3 which is a subtraction
            SchedA.line4 = NotLessThanZero(SchedA.line1 - SchedA.line3);

            // State/local income tax or state sales tax
            decimal stateSalesIncomeTax;
            stateSalesIncomeTax = 0;
            if (StateTaxPackage != null && settings.ItemizeStateTaxes)
            {
                string id = ((ObjId)mPayer).Id;
                // Outside joint filing, the payer's own state liability is used when present, and
                // the total otherwise.
                if (settings.FilingStatus != FilingStatus.MarriedFilingJoint &&
                    StateTaxPackage.PayerLiability.ContainsKey(id))
                {
                    stateSalesIncomeTax = StateTaxPackage.PayerLiability[id];
                }
                else
                {
                    stateSalesIncomeTax = StateTaxPackage.TaxLiability;
                }

                decimal stateIncomeTax = stateSalesIncomeTax;

                // In 2011 and earlier, state sales tax may replace income tax. The recommended
                // option picks the larger, with ties going to income tax.
                if (this.Year <= 2011)
                {
                    switch (settings.StateSalesTaxDeductionOption)
                    {
                        case StateSalesTaxDeductionOption.Automatic:
                            if (stateIncomeTax >= payer.CaStateSalesTaxPaid)
                            {
                                stateSalesIncomeTax = stateIncomeTax;
                                SchedA.line5a = true;
                            }
                            else
                            {
                                stateSalesIncomeTax = payer.CaStateSalesTaxPaid;
                                SchedA.line5b = true;
                            }
                            break;
                        case StateSalesTaxDeductionOption.Sales:
                            stateSalesIncomeTax = payer.CaStateSalesTaxPaid;
                            SchedA.line5b = true;
                            break;
                        case StateSalesTaxDeductionOption.Income:
                            stateSalesIncomeTax = stateIncomeTax;
                            SchedA.line5a = true;
                            break;
                        default:
                            stateSalesIncomeTax = stateIncomeTax;
                            SchedA.line5a = true;
                            break;
                    }
                }
                else
                {
                    // state sales tax is not allowed for 2012 returns
                    stateSalesIncomeTax = stateIncomeTax;
                    SchedA.line5a = true;
                }
            }

            SchedA.line5 = stateSalesIncomeTax;

            // other taxes
            SchedA.line6 = payer.PropertyTax;
            SchedA.line7 = 0;
            SchedA.line8 = 0;

            SchedA.line9 = SchedA.SumRangeDec( SchedA.L5, SchedA.L8, true );

            // Interest you paid
            SchedA.line10 = payer.DeductibleInterestExpense;
            SchedA.line11 = 0;
            SchedA.line12 = 0;
            SchedA.line13 = 0;
            SchedA.line14 = 0;
            SchedA.line15 = SchedA.SumRangeDec( SchedA.L10, SchedA.L14 );

            // gifts to charity
            SchedA.line16 = Math.Min( payer.CharitableContributions, ustp.Agi / 2 );
            SchedA.line17 = 0;
            SchedA.line18 = 0;
            SchedA.line19 = SchedA.SumRangeDec( SchedA.L16, SchedA.L18 );

            // casualty and theft losses
            SchedA.line20 = 0;

            // job expenses and certain miscellaneous deductions
            SchedA.line21 = payer.RequiredUnionDues + payer.JobRelatedExpenses;
            SchedA.line22 = 0;
            SchedA.line23 = payer.MiscellaneuosItemizedDeductions;
            SchedA.line24 = SchedA.SumRangeDec( SchedA.L21, SchedA.L23 );

            SchedA.line25 = F1040.line38;
            // Miscellaneous deductions count only above 2% of AGI.
            SchedA.line26 = NotLessThanZero(SchedA.line25 * 0.02M);
            SchedA.line27 = NotLessThanZero( SchedA.line24 - SchedA.line26 );
            SchedA.line28 = 0;

            // total itemized deductions
            SchedA.line29 = SchedA.SumDec(
                                SchedA.L4, SchedA.L9,
                                SchedA.L15, SchedA.L19, SchedA.L20,
                                SchedA.L27, SchedA.L28 );

            // total...
            return SchedA.line29; // total
        }
        private decimal calculateFicaWorksheet()
        {
            #region Set up shortcuts
            Form1040 F1040 = this.ustp.F1040;
            SSBeneWs Ws = this.ustp.SSBeneWs;
            #endregion
            if (Ws.Used) { Ws.Clear(); }
            Ws.Used = true;

            // determine taxable amount from whatever data we
            // have in F1040
            Ws.line1 = F1040.line20a;
            // With no benefits, nothing is taxable and the worksheet stops here.
            if (Ws.line1 <= 0) { return 0; }
            Ws.line2 = Ws.line1 / 2;
            Ws.line3 = F1040.SumDec(
                Form1040.L7, Form1040.L8a, Form1040.L9a, Form1040.L10,
                Form1040.L11, Form1040.L12, Form1040.L13, Form1040.L14,
                Form1040.L15b, Form1040.L16b, Form1040.L17, Form1040.L18,
                Form1040.L19, Form1040.L21);
            Ws.line4 = F1040.line8b;
            Ws.line5 = Ws.line2 + Ws.line3 + Ws.line4;
            Ws.line6 = F1040.SumRangeDec(Form1040.L23, Form1040.L32);
            // When adjustments reach or exceed half the benefits plus income, line 18 remains at
            // its cleared value.
            if (Ws.line6 < Ws.line5)
            {
                Ws.line7 = Ws.line5 - Ws.line6;

                // take the worksheet thresholds for the filing status
                FilingStatusData fsData = mTaxData.FilingStatusData[settings.FilingStatus];

                // married filing separately and lived with spouse
                if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse)
                {
                    Ws.line16 = Ws.line7 * 0.8500M;
                }
                else
                {
                    Ws.line8 = fsData.FicaWkshtLine8;
                    // Income under the first base amount leaves the benefits untaxed.
                    if (Ws.line8 > Ws.line7)
                    {
                        return 0;
                    }
                    Ws.line9 = Ws.line7 - Ws.line8;
                    Ws.line10 = fsData.FicaWkshtLine10;
                    Ws.line11 = Math.Max(Ws.line9 - Ws.line10, 0);
                    Ws.line12 = Math.Min(Ws.line10, Ws.line9);
                    Ws.line13 = Ws.line12 / 2;
                    Ws.line14 = Math.Min(Ws.line2, Ws.line13);
                    Ws.line15 = Ws.line11 * .8500M;
                    Ws.line16 = Ws.line14 + Ws.line15;
                }
                // The taxable amount never exceeds 85% of the benefits. For example, 20000 of
                // benefits caps it at 17000.
                Ws.line17 = Ws.line1 * .8500M;
                Ws.line18 = Math.Min(Ws.line16, Ws.line17);
            }


            return Ws.line18;
        }
        private decimal calcForm1040SchedD()
        {
            #region Set up shortcuts
            FilingStatusData fsData = mTaxData.
                FilingStatusData[this.settings.FilingStatus];
            SchedD SchedD = this.ustp.SchedD;
            Form1040 F1040 = this.ustp.F1040;
            if(SchedD.Used) { SchedD.Clear(); }
            SchedD.Used = true;
            decimal l21;
            l21 = 0;
            #endregion

            // part I: short term gains and losses
            SchedD.line7 = payer.ShortTermCapitalGain;

            // part II: long term gains and losses
            SchedD.line13 = payer.LongTermCapitalDistributions;
            SchedD.line15 = payer.LongTermCapitalGain + SchedD.line13;
            // --> line 16
            SchedD.line16 = SchedD.line7 + SchedD.line15;

            // part III: summary of ltg and l.t. losses
            //-------------
            // all losses
            //-------------
            if (SchedD.line16 < (decimal)0)
            {
                SchedD.line17 = false;
                SchedD.line18 = 0;
                SchedD.line19 = 0;
                SchedD.line20 = false;
                SchedD.line21 = l21 = -Math.Min(Math.Abs(SchedD.line16),fsData.CapitalLossCap);
                SchedD.line22 = ( F1040.line9b > 0 ) ? true: false;
                ustp.TaxWorksheet = ( SchedD.line22 ) ? ustp.DivCgWs : null;
                return l21;
            }

            //-------------
            // at least one profit
            //-------------
            l21 = SchedD.line16;
            // With a net gain but a long-term loss, there are no preferential rates and line 21
            // stays 0.
            SchedD.line17 = ( SchedD.line15>=0 && SchedD.line16>=0 );
            if (!SchedD.line17)
            {
                SchedD.line18 = 0;
                SchedD.line19 = 0;
                SchedD.line20 = false;
                SchedD.line21 = 0;
                SchedD.line22 = ( F1040.line9b > 0 );
                ustp.TaxWorksheet = ( SchedD.line22 ) ? ustp.DivCgWs : null;
                return l21;
            }
            
            //-------------
            // ltg gain and overall gain
            //-------------
            SchedD.line18 = 0;
            SchedD.line19 = payer.UnrecapturedSec1250Gain;
            SchedD.line20 = ( SchedD.line19==0 && SchedD.line18==0 );
            // Without unrecaptured gain, the simpler dividend worksheet applies. With it, the
            // Schedule D worksheet applies.
            ustp.TaxWorksheet = ( SchedD.line20 ) ? (west.tax.CTaxForm)ustp.DivCgWs : ustp.SchedDTaxWs;
            SchedD.line21 = 0;
            return l21;
        }
        private decimal calcSchedDTaxWorksheet(out Bracket bracket)
        {
            #region Set up shortcuts
            FilingStatusData fsData = mTaxData.FilingStatusData[settings.FilingStatus];
            SchedD SchedD = this.ustp.SchedD;
            SchedDTaxWs Ws = this.ustp.SchedDTaxWs;
            Ws.Used = true;
            #endregion

            Ws.line1 = this.ustp.TaxableIncome;
            Ws.line2 = this.ustp.F1040.line9b;

            // we'll ignore 28% rate/unrecaptured sec 1245 gain reporting
            Ws.line3 = 0;
            Ws.line4 = 0;
            Ws.line5 = Ws.line4 - Ws.line3;
            Ws.line6 = Ws.line2 - Ws.line5;
            Ws.line7 = Math.Min(SchedD.line15, SchedD.line16);
            Ws.line8 = Math.Min(Ws.line3, Ws.line4);
            Ws.line9 = Math.Max(0, Ws.line7 - Ws.line8);
            Ws.line10 = Ws.line6 + Ws.line9;

            // formula for unrecaptured sec 1250 gain worksheet
            Ws.line11 = SchedD.line18 + SchedD.line19;
            Ws.line12 = Math.Min(Ws.line9, Ws.line11);
            Ws.line13 = Ws.line10 - Ws.line12;
            Ws.line14 = Math.Max(Ws.line1 - Ws.line13, 0);
            decimal[] bracketRange = fsData.IncomeTaxSchedule.getBracketIncomeRange(0.15M);
            Ws.line15 = bracketRange[1];
            Ws.line16 = Math.Min(Ws.line1, Ws.line15);
            Ws.line17 = Math.Min(Ws.line14, Ws.line16);
            Ws.line18 = Math.Max(Ws.line1 - Ws.line10, 0);
            Ws.line19 = Math.Max(Ws.line18, Ws.line17);
            Ws.line20 = Ws.line16 - Ws.line17;

            // other worksheet lines depend on the difference
            // between taxable income and 0.15M range of ordinary income
            // which amount is stored now as Ws.line15
            if (Ws.line1 == Ws.line16)
            {
                Ws.line21 = 0;
                Ws.line22 = 0;
                Ws.line23 = 0;
                Ws.line24 = 0;
                Ws.line25 = 0;
                Ws.line26 = 0;
                Ws.line27 = 0;
                Ws.line28 = 0;
                Ws.line29 = 0;
                Ws.line30 = 0;
                Ws.line31 = 0;
                Ws.line32 = 0;
                Ws.line33 = 0;
            }
            else
            {
                Ws.line21 = Math.Min(Ws.line1, Ws.line13);
                Ws.line22 = Ws.line20;
                Ws.line23 = Math.Max(0, Ws.line21 - Ws.line22);
                Ws.line24 = Ws.line23 * 0.15M;

                if (SchedD.line19 == 0)
                {
                    Ws.line25 = 0;
                    Ws.line26 = 0;
                    Ws.line27 = 0;
                    Ws.line28 = 0;
                    Ws.line29 = 0;
                    Ws.line30 = 0;
                }
                else
                {
                    Ws.line25 = Math.Min(Ws.line9, SchedD.line19);
                    Ws.line26 = Ws.line10 + Ws.line19;
                    Ws.line27 = Ws.line1;
                    Ws.line28 = NotLessThanZero(Ws.line26 - Ws.line27);
                    Ws.line29 = NotLessThanZero(Ws.line25 - Ws.line28);
                    Ws.line30 = Ws.line29 * 0.25M;
                }

                if (SchedD.line18 == 0)
                {
                    Ws.line31 = 0;
                    Ws.line32 = 0;
                    Ws.line33 = 0;
                }
                else
                {
                    Ws.line31 = Ws.SumDec(
                        SchedDTaxWs.L19, SchedDTaxWs.L20,
                        SchedDTaxWs.L23, SchedDTaxWs.L29);
                    Ws.line32 = Ws.line1 - Ws.line31;
                    Ws.line33 = Ws.line32 * 0.28M;
                }
            }
            Bracket formDiffBracket = null;
            Bracket worksheetDiffBracket = null;
            Ws.line34 = getTaxOwed(((west.tax.TaxPackage)ustp).FilingStatus, Ws.line19, out formDiffBracket);
            Ws.line35 = Ws.SumDec(
                SchedDTaxWs.L24, SchedDTaxWs.L30,
                SchedDTaxWs.L33, SchedDTaxWs.L34);
            Ws.line36 = getTaxOwed(((west.tax.TaxPackage)ustp).FilingStatus, Ws.line1, out worksheetDiffBracket);

            // set bracket ptr and return line37
            if (Ws.line35 <= Ws.line36)
            {
                bracket = formDiffBracket;
                return Ws.line37 = Ws.line35;
            }
            bracket = worksheetDiffBracket;
            return Ws.line37 = Ws.line36;
        }
        private decimal calcForm1040QualDivCapGainTaxWorksheet(out Bracket bracket)
        {
            #region Set up shortcuts
            DivCgWs Ws = ustp.DivCgWs;
            Form1040 F1040 = ustp.F1040;
            SchedD SchedD = ustp.SchedD;
            FilingStatusData fsData =
                mTaxData.FilingStatusData[settings.FilingStatus];
            #endregion
            Ws.Used = true;

            Ws.line1 = F1040.line43;
            Ws.line2 = F1040.line9b;
            // With Schedule D used, the smaller of net long-term and overall gain counts, floored
            // at zero. Otherwise line 13 counts.
            Ws.line3 = SchedD.Used ? NotLessThanZero(Math.Min(SchedD.line15, SchedD.line16)) : F1040.line13;
            Ws.line4 = Ws.line2 + Ws.line3;
            Ws.line5 = 0;
            Ws.line6 = NotLessThanZero(Ws.line4 - Ws.line5);
            Ws.line7 = NotLessThanZero(Ws.line1 - Ws.line6);
            decimal[] bracketRange = fsData.IncomeTaxSchedule.getBracketIncomeRange(0.15M);
            Ws.line8 = bracketRange[1];
            Ws.line9 = Math.Min(Ws.line8, Ws.line1);
            Ws.line10 = Math.Min(Ws.line7, Ws.line9);
            Ws.line11 = Ws.line9 - Ws.line10;
            Ws.line12 = Math.Min(Ws.line1, Ws.line6);
            Ws.line13 = Ws.line11;
            Ws.line14 = Ws.line12 - Ws.line13;
            // Gains above the 15%-bracket room are taxed at the long-term rate. Gains inside it
            // get 0%.
            Ws.line15 = Ws.line14 * mTaxData.LongTermCapGainsRate;

            Bracket formDiffBracket = null;
            Bracket worksheetDiffBracket = null;
            Ws.line16 = getTaxOwed(settings.FilingStatus, Ws.line7, out formDiffBracket);
            Ws.line17 = Ws.line15 + Ws.line16;
            Ws.line18 = getTaxOwed(settings.FilingStatus, Ws.line1, out worksheetDiffBracket);

            // choose direction based on values at l17/18
            if (Ws.line17 < Ws.line18)
            {
                bracket = formDiffBracket;
                return Ws.line19 = Ws.line17;
            }
            bracket = worksheetDiffBracket;
            return Ws.line19 = Ws.line18;
        }
        private decimal calcStandardDeduction()
        {
            // deterimine standard deduction
            decimal deduction = mTaxData.
                FilingStatusData[settings.FilingStatus].
                StandardDeduction;

            // adjust for 65/blind
            int bits = ustp.F1040.line39a;
            // Each age or blindness box adds the married or unmarried extra amount. For example,
            // two boxes at 1150 add 2300.
            if (bits > 0)
            {
                if (((ITaxSettings)settings).IsFilingAsMarried)
                {
                    deduction += mTaxData.ElderlyBlindStdExemptionMarried
                        * bits;
                }
                else
                {
                    deduction += mTaxData.ElderlyBlindStdExemptionUnmarried
                        * bits;
                }
            }
            return deduction;
        }
        private decimal calcPersonalExemption()
        {
            // The AGI where phaseout begins depends on filing status. Below it, every exemption
            // counts in full.
            decimal stdExempt = mTaxData.FilingStatusData[settings.FilingStatus].ExemptionPhaseout;
            decimal exempt = mTaxData.PersonalExemption;

            #region Calculate exemption
            if (ustp.Agi < stdExempt)
            {
                // no reduction
                return (decimal)ustp.PersonalExemptionsCount * exempt;
            }

            // else personal exemption reduced
            decimal totalExempt = (decimal)ustp.PersonalExemptionsCount * exempt;
            decimal base1;
            base1 = stdExempt;
            decimal appliedPhaseOut;
            // Phaseout steps are 2% per 2500 of AGI over the start, or per 1250 for married filing
            // separately, with partial steps rounded up. For example, 6000 over the start gives 3
            // steps, which is 6%.
            appliedPhaseOut = Math.Ceiling((ustp.Agi - base1) / 
                (settings.FilingStatus==FilingStatus.MarriedFilingSeparate ? 1250M : 2500.0M)) * .02M;
            decimal percentToUse;
            percentToUse = 0;
            decimal exemptionReduction =
                (totalExempt * appliedPhaseOut * percentToUse);
            exempt = Math.Max(totalExempt * (1 - percentToUse), totalExempt - exemptionReduction);
            #endregion

            return exempt;    
        }
        private decimal calcPub972()
        {
            FilingStatusData fsData = mTaxData.FilingStatusData[settings.FilingStatus];

            #region Set up shortcuts
            Pub972 Ws = ustp.Pub972; 
            Ws.Used = true;
            Form1040 F1040 = ustp.F1040;
            #endregion
            decimal l13;
            l13 = 0;

            #region Check CTC
            // Like the credit worksheet: 5% of each 1000 (rounded up) above the phaseout is
            // removed from the per-child credit. What remains is limited to tax left after lines
            // 47–51.
            Ws.line1 = (decimal)ustp.EffectiveCtcCount * mTaxData.CtcCredit;
            Ws.line2 = F1040.line38;
            Ws.line3 = 0;
            Ws.line4 = Ws.line2 + Ws.line3;
            Ws.line5 = fsData.CtcPhaseout;
            if (Ws.line4 > Ws.line5)
            {
                Ws.line6 = west.util.Math.RoundUp(Ws.line4 - Ws.line5, 1000);
                Ws.line7 = Ws.line6 * 0.05M;
            }
            else
            {
                Ws.line6 = 0;
                Ws.line7 = 0;
            }
            if (Ws.line1 > Ws.line7)
            {
                Ws.line8 = Ws.line1 - Ws.line7;
                Ws.line9 = F1040.line46;
                Ws.line10 = F1040.SumDec(
                    Form1040.L47, Form1040.L48,
                    Form1040.L49, Form1040.L50, Form1040.L51);
                Ws.line11 = Ws.line10;
                Ws.line12 = Ws.line9 - Ws.line11;
                l13 = Ws.line13 = Math.Min(Ws.line12, Ws.line8);
            }
            else
            {
                l13 = 0;
            }
            #endregion
            return l13;
        }
        private decimal calcForm6251()
        {
            FilingStatusData fsData =
                mTaxData.FilingStatusData[settings.FilingStatus];

            #region Set up short cuts
            Form1040 F1040 = ustp.F1040;
            Form6251 F6251 = ustp.F6251;
            SchedA SchedA = ustp.SchedA;
            if(F6251.Used) { F6251.Clear(); }
            F6251.Used = true;
            #endregion

            // When itemizing, start from income after deductions and add back the itemized amounts
            // that the minimum tax does not allow. Otherwise start from AGI.
            if (this.ustp.Itemized)
            {
                F6251.line1 = F1040.line41;
                F6251.line2 = Math.Min(0.025M * ustp.Agi,
                    SchedA.line4);
                F6251.line3 = SchedA.line5 + SchedA.line6 + SchedA.line8;
                F6251.line4 = payer.AmtMortgageInterestAjustment;
                F6251.line5 = SchedA.line27;
            }
            else
            {
                F6251.line1 = F1040.line38;
            }

            F6251.line6 = 0;
            // Taxable refunds are subtracted because the state taxes they came from were not
            // deductible here either.
            F6251.line7 = -F1040.line10;
            F6251.line8 = payer.AmtInvestmentInterestExpense;
            F6251.line9 = 0;
            F6251.line10 = payer.OperatingLosses;
            F6251.line11 = 0;
            F6251.line12 = payer.AmtPrivateActivityBondInterest;
            F6251.line13 = 0;
            F6251.line14 = payer.AmtExcerciseOfIso;
            F6251.line15 = payer.AmtEstatesAndTrusts;
            F6251.line16 = 0;
            F6251.line17 = 0;
            F6251.line18 = payer.AmtPost1986Depreciation;
            F6251.line19 = payer.AmtPassiveActivities;
            F6251.line20 = 0;
            F6251.line21 = 0;
            F6251.line22 = 0;
            F6251.line23 = 0;
            F6251.line24 = payer.AmtResearchAndExperimentalCosts;
            F6251.line25 = 0;
            F6251.line26 = 0;
            F6251.line27 = payer.AmtOtherAdjustments;
            // This sum includes line 11, which is still zero at this point, plus the domestic
            // production deduction. The operating-loss adjustment is limited to 90% of it.
            decimal preCheckLoss =
                F6251.SumRangeDec(Form6251.L1, Form6251.L27) +
                payer.DomesticProductionDed;
            F6251.line11 = -Math.Min(0.90M * (preCheckLoss),
                payer.AmtNetOperatingLossDeduction);
            // Line 28 is summed after line 11 has been replaced, so the loss adjustment is
            // included.
            F6251.line28 = F6251.SumRangeDec(Form6251.L1, Form6251.L27);

            // Check line 28 for max. addition
            if(settings.FilingStatus==FilingStatus.MarriedFilingSeparate &&
                F6251.line28 > fsData.AmtCeiling)
            {
                // For married filing separately above the ceiling, line 28 is increased by a
                // quarter of the excess, capped at 36225. This runs before the exemption lookup
                // below, so the larger amount also feeds the exemption phaseout.
                F6251.line28 += Math.Min(36225,
                    (F6251.line28 - fsData.AmtCeiling) * .25M);
            }
            decimal l30thresh;
            l30thresh = 0;
            decimal l29base;
            l29base = 0;
            decimal l29ceiling;
            l29ceiling = 0;
            l30thresh = fsData.AmtPhaseoutStart;
            l29base = fsData.AmtExemption;
            l29ceiling = fsData.AmtCeiling;
            // The exemption is full up to the phaseout start and zero at or above the ceiling.
            // Between the two it shrinks by 25 cents per dollar. For example, with base 74450,
            // start 150000 and line 28 at 170000, the exemption is 74450 − 20000 × 0.25 = 69450.
            if (F6251.line28 <= l30thresh)
            {
                F6251.line29 = l29base;
            }
            else if (F6251.line28 >= l29ceiling)
            {
                F6251.line29 = 0;
            }
            else
            {
                F6251.line29 = NotLessThanZero(l29base - NotLessThanZero(F6251.line28 - l30thresh) * .25M);
            }
            F6251.line30 = NotLessThanZero(F6251.line28 - F6251.line29);
            // With nothing left after the exemption, Part III and the tentative minimum tax are
            // skipped. Line 35 is returned as it stands right after the Clear above.
            if (F6251.line30 <= 0)
            {
                F6251.line33 = 0; // assuming part 3 is skipped
                return F6251.line35;
            }

            // Part III is used when there are capital gains or qualified dividends, so that the
            // lower capital-gain rates also apply to the minimum tax.
            if (F1040.line13 > 0 || F1040.line9b > 0 ||
                (ustp.SchedD.line15 > 0 && ustp.SchedD.line16 > 0))
                F6251.line31 = calcForm6251PartIII();
            else
            {
                decimal rate26BracketMax = 0;
                decimal rate28Reduction = 0;
                #region Determine tier thresholds
                if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
                {
                    rate26BracketMax = 87500;
                    rate28Reduction = 1750;
                }
                else
                {
                    rate26BracketMax = 175000;
                    // Same 26%/28% tiers as Part III. This path is used when there are no capital
                    // gains or qualified dividends.
                    rate28Reduction = 3500;
                }
                #endregion

                // do manual calcs for l31 w/o part II
                if (F6251.line30 <= rate26BracketMax)
                {
                    F6251.line31 = F6251.line30 * .26M;
                }
                else
                {
                    F6251.line31 = F6251.line30 * .28M - rate28Reduction;
                }
            }
            F6251.line32 = 0;
            F6251.line33 = F6251.line31 - F6251.line32;
            // Only the part of the tentative minimum tax above the regular tax (line 44) becomes
            // line 45. Line 44 must therefore be computed before this method runs.
            F6251.line34 = F1040.line44;
            return F6251.line35 = (decimal)NotLessThanZero( F6251.line33 - F6251.line34  );
        }
        protected virtual decimal calcForm6251PartIII()
        {
            #region Set up shortcuts
            Form6251 F6251 = ustp.F6251;
            DivCgWs DivCg = ustp.DivCgWs;
            SchedD SchedD = ustp.SchedD;
            SchedDTaxWs SchedD1250TaxWs = ustp.SchedDTaxWs;
            FilingStatusData fsData = mTaxData.FilingStatusData[settings.FilingStatus];
            #endregion

            F6251.line36 = F6251.line30;

            // find out what tax worksheet was used and direct flow to it
            if (ustp.TaxWorksheet == DivCg)
            {
                F6251.line37 = DivCg.line6;
            }
            else if (ustp.TaxWorksheet == SchedD1250TaxWs)
            {
                F6251.line37 = SchedD1250TaxWs.line13;
            }
            else F6251.line37 = 0;

            F6251.line38 = SchedD.line19;
            // With the Schedule D worksheet, the unrecaptured gain on line 38 is added, but the
            // total is capped at that worksheet's line 10.
            F6251.line39 = (ustp.TaxWorksheet == SchedD1250TaxWs) ?
                Math.Min(F6251.line37 + F6251.line38, SchedD1250TaxWs.line10) :
                F6251.line37;
            F6251.line40 = Math.Min(F6251.line36, F6251.line39);
            F6251.line41 = F6251.line36 - F6251.line40;

            // do thresholds

            decimal rate26BracketMax = 0, rate28Reduction = 0;
            #region Determine tier thresholds
            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
            {
                rate26BracketMax = 87500;
                rate28Reduction = 1750;
            }
            else
            {
                rate26BracketMax = 175000;
                rate28Reduction = 3500;
            }
            #endregion

            // do manual calcs for l42 w/o part II
            if (F6251.line41 <= rate26BracketMax)
            {
                F6251.line42 = F6251.line41 * .26M;
            }
            else
            {
                F6251.line42 = F6251.line41 * .28M - rate28Reduction;
            }
            // Element 1 of the range is used as the top of the 15% ordinary bracket. Income below
            // it, less ordinary income already counted, gets the 15% gain rate on line 49.
            decimal[] bracketList = fsData.IncomeTaxSchedule.getBracketIncomeRange(0.15M);

            F6251.line43 = bracketList[1];
            if (ustp.TaxWorksheet == DivCg)
            {
                F6251.line44 = DivCg.line7;
            }
            else if (ustp.TaxWorksheet == SchedD1250TaxWs)
            {
                F6251.line44 = SchedD1250TaxWs.line14;
            }
            else
            {
                F6251.line44 = 0;
            }
            F6251.line45 = NotLessThanZero(F6251.line43 - F6251.line44);
            F6251.line46 = Math.Min(F6251.line36, F6251.line37);
            F6251.line47 = Math.Min(F6251.line45, F6251.line46);
            F6251.line48 = F6251.line46 - F6251.line47;
            F6251.line49 = F6251.line48 * 0.15M;
            // When there is no unrecaptured gain, the 25% tier is skipped entirely.
            if (F6251.line38 == 0)
            {
                F6251.line50 = 0;
                F6251.line51 = 0;
            }
            else
            {
                F6251.line50 = F6251.line40 - F6251.line46;
                F6251.line51 = F6251.line50 * .25M;
            }
            F6251.line52 = F6251.line42 + F6251.line49 + F6251.line51;
            if (F6251.line36 <= rate26BracketMax)
            {
                F6251.line53 = F6251.line36 * .26M;
            }
            else
            {
                F6251.line53 = F6251.line36 * .28M - rate28Reduction;
            }
            // Part III returns the smaller of the split-rate tax and the flat two-tier tax on all
            // of line 36.
            return F6251.line54 = Math.Min(F6251.line52, F6251.line53);
        }
        private decimal calcForm2441()
        {
            FilingStatusData fsData =
                mTaxData.FilingStatusData[settings.FilingStatus];
            #region Set ups
            Form2441 F2441 = ustp.F2441;
            Form1040 F1040 = ustp.F1040;
            // Married filing separately while living with the spouse gets no credit. The form is
            // cleared so no stale lines remain.
            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse)
            {
                F2441.Clear();
                return 0;
            }

            F2441.Used = true;
            #endregion

            decimal l03;

            // ==== FORM
            long eCccCount = ustp.EffectiveCccCount;
            F2441.line2 = (int)eCccCount;

            //--------
            // check ccc dependents
            //--------
            if (this.AnnotationMode && Global.QaDebugMode)
            {
                string annotation = string.Empty;
                if (this.ustp.OverridingCccCount)
                {
                    annotation = string.Format("Using user count for CCC of {0} qualifying dependents", eCccCount);
                }
                else
                {
                    StringBuilder sb = new StringBuilder("Children qualifying for CCC: ");
                    if (this.ustp.QualifiedCcdcChildIds.Count > 0)
                    {
                        int j = 0;
                        foreach (string id in ustp.QualifiedCcdcChildIds)
                        {
                            Child c = payer.Dependents[id];
                            if (j > 0) sb.Append(", ");
                            sb.Append(c.Name);
                            j++;
                        }
                    }
                    else
                    {
                        sb.Append("None");
                    }
                    annotation = sb.ToString();
                }
                ((west.tax.TaxPackage)ustp).Annotate(F2441.Lines[Form2441.L2], annotation);
            }

            // Expenses are capped per the qualifying-child count: zero when there is none, the
            // first base amount for one child, and the second for two or more.
            l03 = CalcQualifiedChildCareExpenses(ustp, payer, LastDayOfTaxYear);
            if (eCccCount <= 0L)
            {
                F2441.line3 = 0;
            }
            else if (eCccCount == 1L)
            {
                F2441.line3 = Math.Min(l03, mTaxData.CccBase[0]);
            }
            else
            {
                F2441.line3 = Math.Min(l03, mTaxData.CccBase[1]);
            }

            // Negative earned income is floored at zero. If it is zero, line 6 is zero and no
            // credit follows.
            F2441.line4 = Math.Max(0, payer.PrimaryPayer.EarnedIncome);
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                F2441.line5 = Math.Max(0, payer.TaxSpouse.EarnedIncome);
            }
            else
            {
                // When not filing jointly, the payer's own earned income stands in for the
                // spouse's, so the minimum over lines 3–5 is unaffected.
                F2441.line5 = F2441.line4;
            }

            F2441.line6 = Math.Min(Math.Min(F2441.line3, F2441.line4), F2441.line5);
            F2441.line7 = ustp.Agi;
            // The rate comes from the credit-rate table keyed by AGI on line 7.
            F2441.line8 = mTaxData.Cdcc.getRate(F2441.line7);
            F2441.line9 = F2441.line6 * F2441.line8;
            decimal taxBeforeCredits, foreignTaxCredit;
            taxBeforeCredits = F1040.line46;
            foreignTaxCredit = F1040.line47;
            decimal tmpl10 = taxBeforeCredits - foreignTaxCredit;
            F2441.line10 = tmpl10;
            // The credit is limited to tax minus line 47. When that leaves nothing, the credit is
            // zero and an annotation records why.
            if (tmpl10 <= 0)
            {
                if (this.AnnotationMode)
                {
                    ((west.tax.TaxPackage)this.ustp).Annotate(F2441.Lines[Form2441.L10], "Credit disqualified by Line 10, Credit Limit Worksheet");
                }
                F2441.line11 = 0;
            }
            else
            {
                F2441.line11 = Math.Min(F2441.line9, F2441.line10);
            }

            return F2441.line11;
        }
        private decimal calcCtc()
        {
            FilingStatusData fsData =
                mTaxData.FilingStatusData[this.settings.FilingStatus];
            decimal L17;
            L17 = 0;
            CtcWs Ws = this.ustp.CtcWs;
            Form1040 F1040 = this.ustp.F1040;
            Ws.Used = true;
            Ws.line1 = (decimal)ustp.EffectiveCtcCount * mTaxData.CtcCredit;
            Ws.line2 = F1040.line38;
            Ws.line3 = fsData.CtcPhaseout;
            if (Ws.line2 > Ws.line3)
            {
                // The excess over the phaseout is rounded up to the next 1000, and each 1000 costs
                // 50. For example, an excess of 1200 rounds to 2000 and reduces the credit by 100.
                Ws.line4 = west.util.Math.RoundUp(Ws.line2 - Ws.line3, 1000);
                Ws.line5 = Ws.line4 * .05M;
            }
            else
            {
                Ws.line4 = 0;
                Ws.line5 = 0;
            }
            // Both comparisons round to whole dollars, so sub-dollar differences between the
            // credit and its reduction are treated as equal.
            if (Math.Round(Ws.line1) > Math.Round(Ws.line5))
            {
                Ws.line6 = Ws.line1 - Ws.line5;
                Ws.line7 = F1040.line46;
                // The credit is limited to tax left after lines 47–50. Line 48 must already hold
                // the child care credit when this runs.
                Ws.line8 = F1040.SumRangeDec(Form1040.L47, Form1040.L50, true);
                // When tax and earlier credits match to the dollar, there is no tax left to offset
                // and the credit is zero.
                if (Math.Round(Ws.line7) == Math.Round(Ws.line8))
                {
                    L17 = 0;
                }
                else
                {
                    Ws.line9 = Ws.line7 - Ws.line8;
                    L17 = Ws.line10 = Math.Min(Ws.line6, Ws.line9);
                }
            }
            else
            {
                L17 = 0;
            }
            return L17;
        }
        protected virtual decimal calcForm8812()
        {
            FilingStatusData fsData =
                mTaxData.FilingStatusData[this.settings.FilingStatus];
            Form8812 F8812 = this.ustp.F8812;
            Form1040 F1040 = this.ustp.F1040;
            Pub972 Pub972 = this.ustp.Pub972;
            CtcWs CtcWs = this.ustp.CtcWs;
            decimal L21;
            L21 = 0;
            // The starting amount comes from Pub 972 when that worksheet was used, and from the
            // credit worksheet otherwise.
            if (Pub972.Used) F8812.line1 = Pub972.line8;
            else F8812.line1 = CtcWs.line6;
            F8812.Used = true;
            F8812.line2 = ustp.CTC;
            // Only the part of the child credit that could not be used against tax can become
            // refundable.
            F8812.line3 = F8812.line1 - F8812.line2;
            if (F8812.line3 <= 0)
            {
                F8812.line3 = 0;
                L21 = 0;
            }
            else
            {
                decimal combatPay = payer.NonTaxableCombatPay;
                if (Pub972.Used)
                {
                    F8812.line4a = calcPub972TaxableEarnedIncomeWs();
                }
                else if (ustp.EIC > 0)
                {
                    EicWsB schedEicWsB = ustp.EicWsB;
                    EicQualWs schedEicWsA = ustp.EicQualWs;
                    decimal normalPayInc = 0;
                    if (schedEicWsB.Used)
                    {
                        normalPayInc = schedEicWsB.line4b;
                    }
                    else
                    {
                        normalPayInc = schedEicWsA.line5_2;
                    }
                    // When combat pay was not already counted in EIC earned income, it is added
                    // here so it still counts toward the refundable credit.
                    if (!settings.IncludeNonTaxableCombatPayForEic)
                    {
                        normalPayInc += combatPay;
                    }
                    F8812.line4a = normalPayInc;


                }
                else if (payer.SelfEmployedIncome > 0)
                {
                    F8812.line4a = calcPub972TaxableEarnedIncomeWs();
                }
                else
                    {
                    decimal normalPayInc = 0;
                    normalPayInc = payer.TaxableWages;
                    if (!settings.IncludeNonTaxableCombatPayForEic)
                    {
                        normalPayInc += combatPay;
                    }
                    F8812.line4a = normalPayInc;
                }
                F8812.line4b = combatPay;
                // 15% of earned income above the threshold is the refund limit. For example, 20000
                // of earned income with a 3000 threshold gives 2550.
                decimal refundThreshold = mTaxData.CtcRefundThreshhold;
                if (F8812.line4a > refundThreshold)
                {
                    F8812.line5 = F8812.line4a - refundThreshold;
                    F8812.line6 = F8812.line5 * .15M;
                }
                else
                {
                    F8812.line5 = F8812.line6 = 0;
                }
                // Under three qualifying children, only the 15% earned-income limit applies.
                if (ustp.EffectiveCtcCount < 3)
                {
                    if (F8812.line6 == 0)
                        F8812.line13 = L21 = 0;
                    else
                        F8812.line13 = L21 = Math.Min(F8812.line6, F8812.line3);
                }
                else
                {
                    // With three or more children, the payroll-tax method may raise the limit
                    // above the 15% amount. It is used only when the 15% amount falls short of the
                    // unused credit.
                    if (F8812.line6 >= F8812.line3)
                        F8812.line13 = L21 = F8812.line3;
                    else
                    {
                        // Line 11 is payroll and self-employment tax (half of SE tax from line 27,
                        // plus line 57) minus the earned income credit and line 69. It is floored
                        // at zero.
                        F8812.line7 = ustp.PayrollSeTaxes.WageTaxes +
                          ustp.SpousePayrollSeTaxes.WageTaxes;
                        F8812.line8 = F1040.line27 + F1040.line57;
                        F8812.line9 = F8812.line7 + F8812.line8;
                        F8812.line10 = F1040.line64a + F1040.line69;
                        F8812.line11 = Math.Max(0, F8812.line9 - F8812.line10);
                        F8812.line12 = Math.Max(F8812.line6, F8812.line11);
                        F8812.line13 = L21 = Math.Min(F8812.line3, F8812.line12);
                    }
                }
            }

            return L21;
        }
        protected virtual decimal calcPub972TaxableEarnedIncomeWs()
        {
            decimal campus;
            campus = 0;
            decimal wgs, combPay, seIncome;
            wgs = 0;
            combPay = 0;
            seIncome = 0;
            decimal SELF_EMP_TAX_CUT;
            SELF_EMP_TAX_CUT = 0;
            decimal l07 = ustp.F1040.line7;

            combPay = payer.NonTaxableCombatPay;
            seIncome = payer.SelfEmployedIncome;
            wgs = l07 + combPay + seIncome;
            if (wgs > 0)
            {
                // Half of self-employment tax is taken from wages, combat pay and self-employment
                // income. When their total is zero or negative, the result is 0.
                SELF_EMP_TAX_CUT = ustp.SelfEmploymentTax / 2;
                campus = wgs - SELF_EMP_TAX_CUT;
            }
            else
            {
                campus = 0;
            }


            return campus;
        }
        protected CreditFormula getEicFormula()
        {
            // Three or more qualifying children share one formula.
            EicFormulaType bkt = EicFormulaType.NoKids;
            int eicTier = ustp.EffectiveEicCount;
            if (eicTier == 0)
            {
                bkt = EicFormulaType.NoKids;
            }
            else if (eicTier == 1)
            {
                bkt = EicFormulaType.OneKid;
            }
            else if (eicTier == 2)
            {
                bkt = EicFormulaType.TwoKids;
            }
            else
            {
                bkt = EicFormulaType.ThreeOrMoreKids;
            }
            return mTaxData.EicFormulas[bkt];
        }
        protected virtual decimal calcSchedEic()
        {
            #region Set up shortcuts
            EicQualWs Ws = this.ustp.EicQualWs;
            Form1040 F1040 = this.ustp.F1040;
            if (Ws.Used) { Ws.Clear(); }
            Ws.Used = true;
            #endregion
            decimal returnVar;
            returnVar = 0;

            // get the phase out
            CreditFormula bracket = getEicFormula();
            decimal phaseOutIncrease = this.getEicPhaseOutIncrease(this.settings.FilingStatus);
            // The credit is fully phased out at this income, raised by the joint-filer increase.
            // AGI at or above it ends the check with 0. The same 0 is read when filling Form 8812.
            decimal pi = bracket.GetPhasedOutAt(phaseOutIncrease);
            if (ustp.Agi >= pi)
            {
                // exit section
                Ws.line1_1 = false;
                returnVar = 0;
                return returnVar; // also used by 8812
            }
            Ws.line1_1 = true;
            Ws.line1_2 = true;
            // Married filing separately cannot claim the credit, so it returns 0 after marking the
            // box.
            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
            {

                Ws.line1_3 = true;
                return returnVar; // also used by 8812
            }
            Ws.line1_3 = false;
            Ws.line1_4 = false;
            Ws.line1_5 = false;
            // Investment income includes interest (taxable and exempt), dividends, positive
            // capital gain and royalties. Above the cap, the credit is 0.
            Ws.line2_1 = F1040.line8a + F1040.line8b + F1040.line9a +
                NotLessThanZero(F1040.line13) +
                payer.RoyaltiesEtcIncome;
            if (this.AnnotationMode && payer.RoyaltiesEtcIncome > 0)
            {
                ((west.tax.TaxPackage)this.ustp).Annotate(Ws.Lines[EicQualWs.L2_1], string.Format("Amount includes royalties of {0:0.00}",
                    payer.RoyaltiesEtcIncome));
            }
            if (Ws.line2_1 > mTaxData.EicInvestCap)
            {
                Ws.line2_2 = true;
                Ws.line2_3 = false;
                return returnVar; // also used by 8812
            }
            Ws.line2_2 = false;
            Ws.line2_3 = false;
            Ws.line2_4 = false;
            // Without qualifying children, the payer (and a joint spouse) must be at least 25 and
            // under 65 at year end.
            if (ustp.EffectiveEicCount == 0)
            {
                Ws.line3_1 = false;

                // now launch into disqualifying check at A
                if (F1040.line38 < pi)
                {
                    Ws.line4_1 = true;
                }
                else
                {
                    Ws.line4_1 = false;
                    returnVar = 0;
                    return returnVar; // also used by 8812
                }

                Ws.line4_2 = false; // non-tax combat excluded from earned inc for CTC

                // age comparison
                int tAge = payer.GetAgeAsOf(mLastDayOfTaxYear);
                if (tAge >= 25 && tAge < 65)
                {
                    // test spouse age as well when filing jointly
                    if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
                    {
                        int spouseAge = payer.TaxSpouse.GetAgeAsOf(mLastDayOfTaxYear);
                        if (spouseAge >= 25 && spouseAge < 65)
                        {
                            Ws.line4_3 = true;
                        }
                        else
                        {
                            Ws.line4_3 = false;
                        }
                    }
                    else
                    {
                        Ws.line4_3 = true;
                    }
                }
                else
                {
                    Ws.line4_3 = false;
                }
                if (Ws.line4_3 == false)
                {
                    returnVar = 0;
                    return returnVar; // also used by 8812
                }
                Ws.line4_4 = true;
                if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
                {
                    Ws.line4_5 = true;
                    Ws.line4_6 = false;
                }
                else
                {
                    Ws.line4_5 = false;
                    Ws.line4_6 = false;
                }
            }
            else
            {
                Ws.line3_1 = true;
                Ws.line3_2 = false;
            }

            Ws.line5_1 = false;

            // End of Section A

            Ws.line5_2 = F1040.line7;
            if (settings.IncludeNonTaxableCombatPayForEic)
            {
                // Combat pay counts toward earned income for the credit only. Form 1040 line 7
                // is left as it is.
                Ws.line5_2 += payer.NonTaxableCombatPay;
            }
            // SE income detected, use EIC Ws B
            if (payer.SelfEmployedIncome > 0)
            {
                Ws.line5_3 = true;
                return returnVar = calcEicWorksheetB();
            }
            if (Ws.line5_2 < pi)
            {
                Ws.line5_4 = true;
                returnVar = calcEicWorksheetA();
            }
            else
            {
                Ws.line5_4 = false;
                returnVar = 0;
                return returnVar; // also used by 8812
            }
            Ws.line6_1 = false;

            return returnVar;
        }
        protected virtual decimal calcEicWorksheetA()
        {
            #region Set up shortcuts
            EicWsA Ws = this.ustp.EicWsA;
            Form1040 F1040 = this.ustp.F1040;
            if (Ws.Used) { Ws.Clear(); }
            Ws.Used = true;
            #endregion
            decimal returnVar;
            returnVar = 0;

            CreditFormula bracket = getEicFormula();
            decimal phaseOutIncrease = this.getEicPhaseOutIncrease(this.settings.FilingStatus);
            Ws.line1 = ustp.EicQualWs.line5_2;
            Ws.line2 = bracket.GetCredit(Ws.line1, phaseOutIncrease);
            // A zero credit at earned income ends the worksheet. Line 6 keeps its cleared value.
            if (Ws.line2 == 0) return returnVar;
            Ws.line3 = F1040.line37;
            // When AGI equals earned income, the credit at earned income is final.
            if (Ws.line1 == Ws.line3)
            {
                return returnVar = Ws.line6 = Ws.line2;
            }
            // If AGI is below the phaseout start, it cannot reduce the credit. Otherwise the
            // smaller of the two credit amounts is used.
            if (Ws.line3 < (bracket.StartPhaseOut + phaseOutIncrease))
            {
                Ws.line6 = Ws.line2;
            }
            else
            {
                Ws.line5 = bracket.GetCredit(Ws.line3, phaseOutIncrease);
                Ws.line6 = Math.Min(Ws.line5, Ws.line2);
            }
            return returnVar = Ws.line6;
        }
        protected virtual decimal calcEicWorksheetB()
        {
            #region Set up shortcuts
            EicWsB Ws = this.ustp.EicWsB;
            Form1040 F1040 = this.ustp.F1040;
            if (Ws.Used) { Ws.Clear(); }
            Ws.Used = true;
            #endregion

            decimal returnVar;
            returnVar = 0;
            CreditFormula bracket = getEicFormula();
            decimal phaseOutIncrease = this.getEicPhaseOutIncrease(this.settings.FilingStatus);
            Ws.line1a = payer.SelfEmployedIncome;
            Ws.line1b = 0;
            Ws.line1c = Ws.line1a + Ws.line1b;
            Ws.line1d = F1040.line27;
            // Net self-employment earnings are income minus the deductible half of SE tax from
            // line 27. Line 27 must already be set.
            Ws.line1e = Ws.line1c - Ws.line1d;
            Ws.line2a = 0;
            Ws.line2b = 0;
            Ws.line2c = Ws.line2b + Ws.line2a;
            Ws.line4a = ustp.EicQualWs.line5_2;
            Ws.line4b = Ws.line1e + Ws.line2c + Ws.line3 + Ws.line4a;
            // Total earned income at or past the full phaseout gives no credit.
            if (Ws.line4b >= bracket.GetPhasedOutAt(phaseOutIncrease))
            {
                Ws.line5 = false;
                return returnVar;
            }
            Ws.line5 = true;
            Ws.line6 = Ws.line4b;
            Ws.line7 = bracket.GetCredit(Ws.line6, phaseOutIncrease);
            if (Ws.line7 == 0) return returnVar;
            Ws.line8 = F1040.line38;
            // The credit is computed at earned income and, once AGI passes the phaseout start,
            // again at AGI. The smaller amount wins.
            if (Ws.line8 == Ws.line6)
            {
                Ws.line11 = returnVar = Ws.line7;
            }
            else if (Ws.line8 < (bracket.StartPhaseOut + phaseOutIncrease))
            {
                Ws.line11 = returnVar = Ws.line7;
            }
            else
            {
                Ws.line10 = bracket.GetCredit(Ws.line8, phaseOutIncrease);
                Ws.line11 = returnVar = Math.Min(Ws.line7, Ws.line10);
            }
            return returnVar;
        }
        protected virtual decimal getEicPhaseOutIncrease(FilingStatus fs)
        {
            decimal returnVar;
            returnVar = 0; // default
            if (fs == FilingStatus.MarriedFilingJoint)
                returnVar = 5000;
            return returnVar;
        }
        //-----------------------------
        // Helper calculation methods
        //-----------------------------
        private void qualifyDependents()
        {
            // cycle through children and qualify for various credits
            foreach (Child c in payer.Dependents.Values)
            {
                int age = c.GetAgeAsOf( this.mLastDayOfTaxYear );

                #region Qualify one dependent
                // Omitted children and those with a negative age (born after year end) are skipped
                // and get no package entry.
                if(c.Omit || age<0){ continue; }

                // insert dependent into package
                DependentQualifications dq =
                    this.ustp.AddDependent( c.Id );
                
                // set up relationship of child to payer
                IChildSettings chSettings = this.ChildSettings[c];
                bool receivesExemption = ((ITaxSettings)settings)
                    .ReceivesExemption( c );
                // A custodian gets care, earned-income and child-credit eligibility. The child
                // credit also requires receiving the exemption. A released exemption means the
                // custodian does not claim the dependent.
                if(((ITaxSettings)settings).IsCustodianOf( c ))
                {
                    dq.Ccdc = resolveCreditOption(chSettings.EnableChildCareCredit, age <= USTaxCalculatorBase.MaxCdccAge);
                    // set qualification levels based on custodian settings
                    dq.Eic = resolveCreditOption(chSettings.EnableEarnedIncomeCredit, age <= MaxEicAge);
                    dq.Ctc = resolveCreditOption(chSettings.EnableChildTaxCredit, age <= MaxCtcAge) && receivesExemption;
                    dq.ExemptionRelease = !receivesExemption;                       
                    dq.Dependent = receivesExemption;
                }
                else if (receivesExemption)
                {
                    dq.Ctc = resolveCreditOption(chSettings.EnableChildTaxCredit, age <= MaxCtcAge);

                    // set the exemptions, i.e. target the dependent
                    dq.Dependent = true;
                    dq.ExemptionRelease = true;
                }
                #endregion
            }
        }

        private static bool resolveCreditOption(CreditQualificationMode option, bool autoAnswer)
        {
            switch (option)
            {
                case CreditQualificationMode.Qualify:
                    return true;
                case CreditQualificationMode.Exclude:
                    return false;
                case CreditQualificationMode.Auto:
                    return autoAnswer;
            }
            // Unknown modes fall back to the age-based answer.
            return autoAnswer;
        }

        private void determineDependentCount()
        {
            ustp.HardshipDependents = payer.HardshipDependentChildrenCount;

            // step 1: allow user to override custodial depend counts for credits
            ustp.CtcCountOverride = -1;
            ustp.DependentCountOverride = -1;
            // User counts override credit counts unless settings are to be ignored. Child and care
            // counts are capped at the user's dependent count.
            if (settings.ExemptionCountMethod != ExemptionCountMethod.Automatic)
            {
                ustp.CtcCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CtcKids);
                ustp.CccCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CccKids);
                ustp.EicCountOverride = settings.UserExemptions.EicKids;
            }

            // step 2: a manual dependent count overrides the qualified count
            if (settings.ExemptionCountMethod == ExemptionCountMethod.User &&
                ustp.QualifiedDependentCount != settings.UserExemptions.Dependent)
            {
                ustp.DependentCountOverride = settings.UserExemptions.Dependent;
            }
        }
        public override WithholdingDetails CalculateOptimalWithholding(Partner p,
            ITaxSettings pSettings, decimal targetAnnualIncomeTax, west.tax.TaxPackage fedTaxPkg)
        {
            WithholdingDetails details = new WithholdingDetails();
            bool isMarried = pSettings.IsFilingAsMarried;

            // reset for check
            details.WithholdingAllowance = 0;
            details.WithholdingAllowanceCount = 0;

            // calc monthly stuff
            details.Withholding = 0;
            decimal monthlyIncome = ((TaxPayerBase)p).TaxableWages / 12;
            // The target is the annual tax plus the earned income credit, spread over 12 months
            // and floored at zero. For example, a 6000 tax with a 600 credit gives a monthly
            // target of 550.
            decimal target = Math.Max((targetAnnualIncomeTax + ((TaxPackage)(object)fedTaxPkg).EIC) / 12, 0);
            TaxRateSchedule table = 
                mTaxData.WithholdingTables[isMarried ? MaritalStatus.Married : MaritalStatus.Unmarried];

            Bracket bracket = null;
            details.Aeic = 0;
            
            if (monthlyIncome > 0)
            {
                details.WithholdingAllowance = mTaxData.WhAllowance;
                details.Withholding = table.getTax(monthlyIncome, out bracket);
                // Each pass adds one more allowance and subtracts allowance × count from monthly
                // income, until the computed withholding no longer exceeds the target.
                while (details.Withholding - target > 0)
                {
                    ++details.WithholdingAllowanceCount;
                    details.Withholding = table.getTax(monthlyIncome - (details.WithholdingAllowanceCount * details.WithholdingAllowance), out bracket);
                }
                // The loop stops one allowance past the point where withholding drops to or below
                // the target. Stepping back one count restores the last withholding that was still
                // above the target, so withholding never falls short. If no allowance was ever
                // added, the count stays at zero.
                if (details.WithholdingAllowanceCount > 0)
                {
                    --details.WithholdingAllowanceCount;
                    details.Withholding = table.getTax(monthlyIncome - (details.WithholdingAllowanceCount * details.WithholdingAllowance), out bracket);
                }
            }
            else
            {
                // no exemptions... calc the old way
                details.Withholding = table.getTax(monthlyIncome, out bracket);
            }

            // since we're underwithholding, calculate how much it will cost
            // this user for the remaining months of the year
            details.EstimatedTaxes = 
                ( details.WithholdingAllowanceCount  == 0 ? Math.Max(target - details.Withholding, 0) : 0 );

            // advance earned income credit
            if (((IUsTaxSettings)((object)pSettings)).IncludeAeic && ((TaxPackage)((object)fedTaxPkg)).EIC > 0.0M && Year < 2011)
            {
                // Head of household and single use the single advance-credit formula. Every other
                // status uses the married one.
                MaritalStatus filingStatus = ((IUsTaxSettings)((object)pSettings)).FilingStatus == FilingStatus.HeadOfHousehold || ((IUsTaxSettings)((object)pSettings)).FilingStatus == FilingStatus.Single ? MaritalStatus.Unmarried : MaritalStatus.Married;
                details.Aeic = mTaxData.AeicFormulas[filingStatus].GetCredit(monthlyIncome);
            }
            else
            {
                details.Aeic = 0.0M;
            }

            // return
            return details;
        }

        #endregion
        // members
        static protected TaxDataType mTaxData = default(TaxDataType);
        static protected readonly int MaxEicAge = 18;
        static protected readonly int MaxCtcAge = 16;
    }
}
