/*
 * Computes a year-specific US federal return into a tax package by filling Form 1040 line by line,
 * along with its schedules, worksheets and credit forms. Calculate builds a fresh US package,
 * computes payroll and self-employment taxes for the primary payer (and the spouse on a joint
 * return), flags which dependents qualify for which credits, sets count overrides, then runs
 * calcForm1040. calcForm1040 calls the AGI section, deductions, tax worksheets, AMT and credit
 * methods in a fixed order, because each reads lines that earlier steps wrote. All methods share
 * state through ustp, the settings and payer accessors and the static Data tables. When a state
 * calculator exists and no state package has been made yet, the state calculation runs partway
 * through, so Schedule A can use its liability.
 */
using System;
using System.Collections.Generic;

namespace west.tax.us.y2007 {
    /// <summary>
    /// TaxDataType supplies the year's rate tables through Data. Year, Payer, Settings,
    /// ChildSettings and the master package come from the base class. The class constraint is what
    /// lets mTaxData start as default(TaxDataType), that is null.
    /// </summary>
    public class USTaxCalculator<TaxDataType> : USTaxCalculatorBase where TaxDataType: class, ITaxData {

        /// <summary>
        /// </summary>
        public USTaxCalculator(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, west.support.IChildSettings> childSettings, TaxCalculator stateTaxCalculator) : 
                base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, 2007) {
            // The base constructor has already set Year at this point, so initData can build dates
            // from it. Because initData is virtual, a subclass override runs here, before that
            // subclass's own constructor body.
            initData();
        }

        /// <summary>
        /// </summary>
        public USTaxCalculator(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, west.support.IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year) : 
                base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, year) {
            // This overload lets the same calculation run for another year. The Year-dependent
            // switches in calcItemizedDeductionWorksheet, calcPersonalExemption, both capital-gain
            // worksheets and getEicPhaseOutIncrease then pick their factors from it.
            initData();
        }

        protected virtual void initData() {
            // Replaces the field initializer's fixed December 31 with the last day of the actual
            // Year. qualifyDependents measures every child's age on this date, so an override that
            // skips this keeps the initializer's date.
            mLastDayOfTaxYear = new DateTime(Year, 12, 31);
        }

        /// <summary>
        /// Creates the correct type of TaxPackage object.
        /// </summary>
        public override west.tax.TaxPackage CreateTaxPackage() {
            // The unqualified TaxPackage here is the nearer-namespace type, not
            // west.tax.TaxPackage. UsTaxPackage casts back to it, so the package that Calculate
            // installs must come from this method.
            return new TaxPackage(Year);
        }

        /// <summary>
        /// Gets the Year specific TaxData object.
        /// </summary>
        public TaxDataType Data {
            // Returns the static mTaxData, so every calculator of the same closed generic type
            // reads one shared table object.
            get { return mTaxData; }
        }

        /// <summary>
        /// </summary>
        public TaxPackage UsTaxPackage {
            // The cast throws if MasterTaxPackage.UsTaxPackage holds a package of another type.
            // Calculate assigns it from CreateTaxPackage before any calc method reads it.
            get { return (TaxPackage)MasterTaxPackage.UsTaxPackage; }
        }

        /// <summary>
        /// </summary>
        public TaxPackage ustp {
            // Short alias used throughout the calc methods. Each access goes back through
            // MasterTaxPackage, so it always reflects the package currently installed.
            get { return UsTaxPackage; }
        }

        /// <summary>
        /// </summary>
        public west.tax.TaxPackage StateTaxPackage {
            // Null when no state calculator is configured, or before one has created its package.
            // calcForm1040SchedA checks for null before reading state liability.
            get { return MasterTaxPackage.StateTaxPackage; }
        }

        /// <summary>
        /// </summary>
        public west.tax.TaxPackage statetp {
            // Alias for StateTaxPackage. It carries the same null possibility.
            get { return StateTaxPackage; }
        }

        /// <summary>
        /// </summary>
        public IUsTaxSettings UsTaxSettings {
            // Throws InvalidCastException if the base Settings object does not implement
            // IUsTaxSettings. Every US-only flag (IncludeEic, IncludeCtc and the others) is read
            // through it.
            get { return (IUsTaxSettings)Settings; }
        }

        /// <summary>
        /// </summary>
        public IUsTaxSettings settings {
            // Lowercase alias that all calc methods use. It differs from the base Settings
            // property only by case and by its US-specific type.
            get { return UsTaxSettings; }
        }

        /// <summary>
        /// </summary>
        public ITaxPayer payer {
            // Lowercase alias for the base Payer. PrimaryPayer and TaxSpouse are reached through
            // it for the per-partner payroll step.
            get { return Payer; }
        }

        // Calc

        /// <summary>
        /// This is the starting point of any tax calculations.  Instantiates a taxPackage for the partner and then recursivly calculates all taxes.
        /// </summary>
        public override MasterTaxPackage Calculate() {
            MasterTaxPackage mtp = MasterTaxPackage;

            // Create a new tax package.
            mtp.UsTaxPackage = CreateTaxPackage();

            // SET POINT: Primary-Payroll And SE Taxes
            calculatePayrollAndSeTaxes(payer.PrimaryPayer, ustp.PayrollSeTaxes);

            // SET POINT: Spouse-Payroll And SE Taxes
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint) {
                calculatePayrollAndSeTaxes(payer.TaxSpouse, ustp.SpousePayrollSeTaxes);
            }

            // *** Child *** //
            qualifyDependents();
            // Dependents are registered and overrides are reset before calcForm1040, which reads
            // the Effective...Count properties for exemptions, child care, CTC and EIC.
            determineDependentCount();

            // SET POINT: Form1040
            calcForm1040();

            // Returns the same MasterTaxPackage instance the base holds. Its UsTaxPackage is now
            // filled, and its StateTaxPackage may have been created and calculated along the way.
            return mtp;
        }

        // << Partner Methods >> //

        /// <summary>
        /// </summary>
        protected void calculatePayrollAndSeTaxes(ITaxPayer p, PayrollAndSETaxes pseTaxes) {
            // The `as` cast yields null for any other settings type, so the partner-specific
            // settings step runs only for MfjTaxSettings whose MfjType is In.
            MfjTaxSettings tSettings = settings as MfjTaxSettings;
            if (tSettings != null && settings.MfjType == west.support.MfjType.In) {
                tSettings.GetPartnerSettings(p as Partner);
            }
            // Calculate FICA taxes.
            var wages = p.PayrollTaxableWages;
            // The HSA deduction is subtracted from the wages that carry Social Security and
            // Medicare tax, but only on the uncapped paths below.
            var hsaDeduction = p.HealthSavingsAccountDeduction;
            var ficaBasis = Data.FicaBasis;

            // Set the SET to the Fica Basis, subtract out the wages later
            // Need to remove hsa deduction as hsa gets taxed for soc.sec. but not medicare.
            pseTaxes.SetBasis = Data.FicaBasis;

            // SetBasis starts at the full FICA basis and shrinks by the wages already taxed.
            // Taking a basis of 100,000: wages of 60,000 with 2,000 HSA give Social Security on
            // 58,000 and leave SetBasis at 40,000. Wages of 120,000 tax the full 100,000 and leave
            // 0. If the flag is off, or wages are zero or less, SetBasis keeps the full basis.
            if (settings.IncludeSocialSecurity && wages > 0m) {
                if (wages <= ficaBasis) {
                    pseTaxes.SocialSecurity = (wages - hsaDeduction) * Data.FicaRate;
                    pseTaxes.SetBasis = ficaBasis - wages;
                } else {
                    pseTaxes.SocialSecurity = ficaBasis * Data.FicaRate;
                    pseTaxes.SetBasis = 0m;
                }
            }

            // Calculate self-employment taxes.  Remove any FICA tax paid from the basis, this will leave the unexhausted remainder for SE taxes.
            var seBasis = p.SelfEmployedIncome * Data.SelfEmpNetMult;
            // SE tax applies only when the flag is on and the scaled SE income strictly exceeds
            // SelfEmpFloor. It is then taxed up to whatever basis the wages left. For example,
            // with SetBasis at 40,000 and seBasis at 46,000, only 40,000 is taxed.
            var includeSe = settings.IncludeSet && seBasis > Data.SelfEmpFloor;
            if (includeSe) {
                if (seBasis <= pseTaxes.SetBasis) {
                    pseTaxes.SeTax = Data.SelfEmpRate * seBasis;
                } else {
                    pseTaxes.SeTax = Data.SelfEmpRate * pseTaxes.SetBasis;
                }
            }

            // Calculate Medicare taxes.
            if (settings.IncludeMedicare) {
                // Medicare has no cap here. Wage Medicare uses wages less the HSA deduction. SE
                // Medicare is charged only when SE tax applied, so scaled SE income at or below
                // the floor adds no Medicare either.
                pseTaxes.MedicareDueToWages = wages > 0 ? Data.MedicareWageRate * (wages - hsaDeduction) : 0;
                pseTaxes.MedicareDueToSe = includeSe && seBasis > 0m ? Data.MedicareSelfEmpRate * seBasis : 0;
            }
        }

        /// <summary>
        /// </summary>
        private void calcForm1040() {
            Form1040 f1040 = ustp.F1040;
            ScheduleD sd = ustp.ScheduleD;

            // Clearing a form already marked Used and then re-marking it is the pattern every form
            // method follows. A second calculation then starts from empty lines, and other methods
            // can test Used to see whether a form took part.
            if (f1040.Used) {
                f1040.Clear();
            }
            f1040.Used = true;

            ((west.tax.TaxPackage)ustp).FilingStatus = settings.FilingStatus;

            calcForm1040UpToAGI();

            // *** TAXPAYER AND DEPENDENTS ***

            // ** Age and Blindness **
            int trueCount = 0;
            // Age is taken on 1 January of the next year, as the IRS counts a filer as 65 on the
            // day before the 65th birthday.
            DateTime nextYear = new DateTime(Year + 1, 1, 1);

            // Primary Payer
            if (payer.GetAgeAsOf(nextYear) >= 65) {
                // Each checked age or blindness box adds one to trueCount. A joint filer who is 66
                // and blind, with a 60-year-old spouse who can see, gives line39a = 2, and
                // calcStandardDeduction multiplies its extra amount by that count.
                f1040.line39aBox1 = true;
                trueCount++;
            }

            if (payer.Blind) {
                f1040.line39aBox2 = true;
                trueCount++;
            }

            // Spouse
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint) {
                // Spouse boxes are considered only on a joint return. Under any other status the
                // spouse's age and blindness add nothing to line39a.
                ITaxPayer spouse = payer.TaxSpouse;
                if (spouse.GetAgeAsOf(nextYear) >= 65) {
                    f1040.line39aBox3 = true;
                    trueCount++;
                }
                if (spouse.Blind) {
                    f1040.line39aBox4 = true;
                    trueCount++;
                }
            }

            f1040.line39a = trueCount;
            f1040.line39b = false;

            // The state package is created and calculated only while it is still null. A state
            // package already present on the master package is reused without recalculation.
            if (mStateTaxCalculator != null) {
                // (recursivly) Calc State Taxes or some other tax package, like AMT etc.
                if (MasterTaxPackage.StateTaxPackage == null) {

                    // The new state package exists before the state calculation runs, so the
                    // Schedule A pass just below finds a non-null package but reads it before the
                    // state calculation fills it in. The second Schedule A pass, after the state
                    // run, is the one that sees the computed liability.
                    MasterTaxPackage.StateTaxPackage = mStateTaxCalculator.CreateTaxPackage();

                    // Schedule A and Form 2441 are filled here so that their figures are already
                    // in ustp when the state calculator runs. Both are computed again below for
                    // the federal return.
                    calcForm1040SchedA();
                    calcForm2441();

                    mStateTaxCalculator.Calculate();
                }
            }
            else {
                // Without a state calculator the state package is cleared, so Schedule A's
                // state-tax line stays 0.
                MasterTaxPackage.StateTaxPackage = null;
            }

            // The standard deduction must follow the age and blindness boxes, since it reads
            // line39a. Itemized deductions are floored at zero before they are compared with it.
            ustp.StandardDeduction = calcStandardDeduction();
            ustp.ItemizedDeduction = NotLessThanZero(calcForm1040SchedA());

            decimal tp = 0.0m;
            if (shouldItemize()) {
                tp = ustp.ItemizedDeduction;
                ustp.Itemized = true;
            }
            else {
                tp = ustp.StandardDeduction;
                ustp.Itemized = false;
            }

            f1040.line40 = ustp.DeductionsTotal = tp;
            f1040.line41  = f1040.line38 - f1040.line40;
            f1040.line42  = calcPersonalExemption();
            f1040.line43  = NotLessThanZero(f1040.line41 - f1040.line42);

            Bracket bracket = null;

            var schedDWorksheet = ustp.SchedDTaxWs;
            var qualDivCapGainsWorksheet = ustp.QualifiedDividendsandCaptialGainTaxWs;

            // Pick a worksheet if one wasn't in already
            if (!sd.Used) {
                // When Schedule D took no part, the worksheet is chosen here: the
                // qualified-dividends worksheet if there are qualified dividends, otherwise null,
                // which falls through to the plain rate schedule. When Schedule D ran, its own
                // choice stands.
                ustp.TaxWorksheet = (payer.QualifiedDividends > 0 ? qualDivCapGainsWorksheet : null);
            }

            // TaxWorksheet is compared by reference against the package's own worksheet objects. A
            // worksheet reached by any other route would not match, and the regular schedule would
            // be used.
            if (ustp.TaxWorksheet == schedDWorksheet) {
                // If the Schedule D Tax Worksheet must be used, use it

                f1040.line44 = calcSchedDTaxWorksheet(out bracket);
            }
            else if (ustp.TaxWorksheet == qualDivCapGainsWorksheet) {
                // If the Dividedn and Capgain worksheet should be used, use it

                f1040.line44 = calcForm1040QualDivCapGainTaxWorksheet(out bracket);
            }
            else {
                // Just do the regular thing

                f1040.line44 = getTaxOwed(settings.FilingStatus, f1040.line43, out bracket);
            }

            ((west.tax.TaxPackage)ustp).IncomeTaxBracket = bracket;

            f1040.line45  = calcForm6251();

            f1040.line46  = f1040.line44 + f1040.line45;
            f1040.line47  = (settings.IncludeCcdc && ustp.EffectiveCccCount > 0 ? calcForm2441() : 0);
            f1040.line48  = 0;	//FOREIGN TAX CREDIT - Updated for 03/06/2008
            f1040.line49  = 0;	//LOAN PROGRAM - Updated for 03/06/2008
            f1040.line50  = 0;	//AMT Refunded - Updated for 03/06/2008
            f1040.line51  = 0;	//EAIC - Updated for 03/06/2008
            f1040.line52  = settings.IncludeCtc ? calcCtc() : 0;
            f1040.line53  = 0;	//LEGACY HOPE CREDIT - Updated for 03/06/2008
            f1040.line54  = 0;	//RETIREMENT SAVINGS CREDIT - Updated for 03/06/2008
            f1040.line55  = 0;	//RESIDENTIAL ENERGY EFFICIENT CREDIT - Updated for 03/06/2008
            f1040.line56  = f1040.SumRangeDec(Form1040.L47, Form1040.L55, true);
            f1040.line57  = NotLessThanZero(f1040.line46 - f1040.line56);
            f1040.line58  = ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes;
            f1040.line59  = 0;	//COMFORT TAX
            f1040.line60  = 0;	//GUARANTEED ADVANCE - Updated for 03/06/2008
            f1040.line61  = 0;	//HSA TAX - Updated for 03/06/2008
            f1040.line62  = 0;	//OTHER TAX - Updated for 03/06/2008
            f1040.line63  = f1040.SumRangeDec(Form1040.L57, Form1040.L62);
            f1040.line64  = 0;	//FEDERAL WITHHOLDING
            f1040.line65  = 0;	//ESTIMATED

            // Updated for 2007 calcs, had to change this to factor in combat pay disallowance.
            if (settings.IncludeEic) {
                f1040.line66a = calcSchedEic();
            }
            else {
                f1040.line66a = 0;
            }

            f1040.line66b = payer.NonTaxableCombatPay;
            ustp.NonTaxableEarnedIncome = payer.NonTaxableIncome;
            f1040.line67  = 0;	//EXCESS FICA - Updated for 03/06/2008

            if (settings.IncludeCtc) {
                f1040.line68  = calcForm8812();
            }
            else {
                f1040.line68  = 0;
            }

            f1040.line69  = 0;	//REFUNDABLE RESIDENTIAL
            f1040.line70  = 0;	//REFUNDABLE INNOCENT SPOUSE
            f1040.line71  = 0;	//Excess Payments
            f1040.line72  = f1040.SumDec(Form1040.L64, Form1040.L65, Form1040.L66a) + f1040.SumRangeDec(Form1040.L67, Form1040.L71);
            f1040.line73  = 0;	// Overpayment
            f1040.line74a = 0;
            f1040.line75  = 0;	// Amount for no dividends            
            f1040.line76  = f1040.line63 - f1040.line72;
        }

        //  Should itemization be used
        private bool shouldItemize() {
            bool shouldItemize = false;

            // Automatic picks itemizing only when it is strictly larger, so a tie goes to the
            // standard deduction. Itemized forces itemizing even when it is smaller. Any other
            // method uses the standard deduction.
            if ((settings.EffectiveDeductionMethod == DeductionMethod.Automatic && ustp.ItemizedDeduction > ustp.StandardDeduction) ||
                        settings.EffectiveDeductionMethod == DeductionMethod.Itemized)
                shouldItemize = true;
            else
                shouldItemize = false;

            return shouldItemize;
        }

        /// <summary>
        /// </summary>
        private decimal calcForm1040UpToAGI() {
            Form1040 f1040 = ustp.F1040;
            ScheduleD sd = ustp.ScheduleD;

            ((west.tax.TaxPackage)ustp).FilingStatus = settings.FilingStatus;
            // Exactly one of the five filing-status boxes is true, matching settings.FilingStatus.
            f1040.line1 = settings.FilingStatus == FilingStatus.Single;
            f1040.line2 = settings.FilingStatus == FilingStatus.MarriedFilingJoint;
            f1040.line3 = settings.FilingStatus == FilingStatus.MarriedFilingSeparate;
            f1040.line4 = settings.FilingStatus == FilingStatus.HeadOfHousehold;
            f1040.line5 = settings.FilingStatus == FilingStatus.SurvivingSpouse;
            f1040.line6c4 = ustp.EffectiveCtcCount;

            // The exemption count is taken before the income lines. It depends only on settings
            // and dependent counts, not on income.
            f1040.line6d  = calculateNumberOfExemptions();

            f1040.line7   = payer.TaxableWages;
            f1040.line8a  = payer.TaxableInterest;
            f1040.line8b  = payer.TaxExemptInterest;
            f1040.line9a  = payer.NonqualifiedDividends + payer.QualifiedDividends;
            f1040.line9b  = payer.QualifiedDividends;
            f1040.line10  = payer.TaxableRefunds;
            f1040.line11  = payer.CalculateTaxableSpousalSupportIncome(settings);
            f1040.line12  = payer.SelfEmployedIncome;
            if (payer.ShortTermCapitalGain != 0.0m || payer.LongTermCapitalGain != 0.0m || payer.UnrecapturedSec1250Gain != 0.0m)
                f1040.line13 = calcForm1040SchedD();
            else {
                if (ustp.ScheduleD.Used)
                    ustp.ScheduleD.Clear();

                f1040.line13 = 0.0m;
            }

            f1040.line14  = payer.OtherGains;
            f1040.line15a = 0;
            f1040.line15b = payer.IraDistributions;
            f1040.line16a = 0;
            f1040.line16b = payer.PensionDistributions;
            f1040.line17  = payer.RentalIncome + payer.RoyaltiesEtcIncome;
            f1040.line18  = payer.FarmIncome;
            f1040.line19  = payer.UnemploymentCompensation;
            f1040.line20a = payer.SocialSecurityBenefits;
            f1040.line21  = payer.OtherTaxableIncome - payer.OperatingLosses;
            // Half of both spouses' SE tax is an adjustment to income. The payroll step in
            // Calculate must already have run.
            f1040.line27  = (ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2.0m;
            f1040.line23  = 0;			// ed., It's been 0 since 1991...
            f1040.line24  = payer.BusinessExpenses;
            f1040.line25  = payer.HealthSavingsAccountDeduction;
            f1040.line31a = payer.CalculateSupportPaid(settings);
            f1040.line32  = payer.IraDeduction + payer.OtherAdjustmentsToIncome + payer.MandatoryRetirementContributions; // Updated into Form 1040's line 32 for 2007 calcs;
            f1040.line20b = calculateFicaWorksheet();
            f1040.line22  = f1040.SumDec( Form1040.L7, Form1040.L8a, Form1040.L9a ) + f1040.SumRangeDec( Form1040.L10, Form1040.L14 ) + f1040.SumDec( Form1040.L15b, Form1040.L16b ) + f1040.SumRangeDec( Form1040.L17, Form1040.L19 ) + f1040.SumDec( Form1040.L20b, Form1040.L21 );
            f1040.line26  = payer.MovingExpenses;	// This is a supplemental worksheet per 2003 form.
            f1040.line28  = payer.SelfEmployedSep;
            f1040.line29  =
                ustp.HealthInsFromSeToAgi =
                    Math.Min( NotLessThanZero(payer.SelfEmployedIncome), payer.SelfEmployedHealthInsuranceDeduction * Data.SelfEmpHeaInsDed );
            ustp.HealthInsFromSeToSchedA = payer.SelfEmployedHealthInsuranceDeduction - ustp.HealthInsFromSeToAgi;
            f1040.line30  = payer.EarlyWithdrawalPenalty;
            f1040.line33  = payer.StudentLoanInterest;
            f1040.line36  = f1040.SumRangeDec(Form1040.L23, Form1040.L35);
            return f1040.line38 = f1040.line37 = f1040.line22 - f1040.line36;
        }

        /// <summary>
        /// </summary>
        protected int calculateNumberOfExemptions() {
            var numEx = 0;

            // Exemption Count
            if (settings.ExemptionCountMethod == ExemptionCountMethod.User) {
                // MANUAL
                ustp.DependentExemptions = settings.UserExemptions.Dependent;
                // Manual mode copies the four user counts. It takes the total from
                // UserExemptions.Total rather than summing the parts, so the total and the parts
                // can disagree.
                ustp.SpecialExemptions = settings.UserExemptions.Special;
                ustp.PersonalExemptions = settings.UserExemptions.Personal;
                ustp.SpouseExemptions = settings.UserExemptions.Spouse;
                numEx = settings.UserExemptions.Total;
            }
            else {
                // Automatic counting gives one exemption for the filer, plus one for a joint
                // spouse, plus effective dependents and user special exemptions. For example, a
                // joint return with two dependents and no special exemptions gives 4.
                numEx++;
                ustp.PersonalExemptions = 1;
                if (settings.FilingStatus == FilingStatus.MarriedFilingJoint) {
                    ustp.SpouseExemptions = 1;
                    numEx++;
                }

                ustp.DependentExemptions = ustp.EffectiveDependentCount;
                numEx += ustp.DependentExemptions;

                // Special exemptions come from user settings even in automatic mode. Here only
                // User takes the manual branch, while determineDependentCount applies overrides
                // for any method other than Automatic.
                ustp.SpecialExemptions = settings.UserExemptions.Special;

                numEx += ustp.SpecialExemptions;
            }

            return numEx;
        }

        /// <summary>
        /// </summary>
        private decimal getTaxOwed(FilingStatus filingStatus, decimal amount, out Bracket bracket)
            => Data.FilingStatusData[filingStatus].IncomeTaxSchedule.getTax( amount, out bracket);

        /// <summary>
        /// </summary>
        protected virtual decimal calcForm1040SchedA() {
            Form1040 f1040 = ustp.F1040;
            Sched1040A s1040A = ustp.S1040A;
            if (s1040A.Used) {
                s1040A.Clear();
            }
            s1040A.Used = true;

            // fsd supplies ItemDedThresh, which decides whether the itemized-deduction limitation
            // worksheet applies.
            var fsd = Data.FilingStatusData[settings.FilingStatus];

            // If state taxes are itemized, calculate the estimated tax.
            decimal stateTaxesResult = 0.0m;
            if (StateTaxPackage != null && settings.ItemizeStateTaxes) {
                string payerId = ((ObjId)mPayer).Id;
                // On a non-joint return with a per-payer liability entry, that payer's share is
                // used. A joint return, or a missing entry, uses the whole package's TaxLiability.
                if (settings.FilingStatus != FilingStatus.MarriedFilingJoint && StateTaxPackage.PayerLiability.ContainsKey(payerId))
                    stateTaxesResult = StateTaxPackage.PayerLiability[payerId];
                else
                    stateTaxesResult = StateTaxPackage.TaxLiability;

                // The option switch below starts from the result chosen above, so the per-payer
                // lookup carries into the final figure.
                decimal ssTax = stateTaxesResult;
                switch (settings.StateSalesTaxDeductionOption) {
                    case StateSalesTaxDeductionOption.Automatic:
                        stateTaxesResult = Math.Max(ssTax, payer.CaStateSalesTaxPaid); break;
                    case StateSalesTaxDeductionOption.Sales:
                        stateTaxesResult = payer.CaStateSalesTaxPaid; break;
                    case StateSalesTaxDeductionOption.Income:
                        stateTaxesResult = ssTax; break;
                    default:
                        stateTaxesResult = ssTax; break;
                }
            }

            s1040A.line1  = payer.HealthInsuranceWageDed + ustp.HealthInsFromSeToSchedA + payer.MedicalExpenses + payer.ExtraordinaryHealthExpenses + payer.UninsuredChildrenHealthExpenses;
            s1040A.line2  = ustp.Agi;  // RFE 3945649 : Jan 2007 - Use pub17 table 21-1 for AGI
            s1040A.line3  = NotLessThanZero(s1040A.line2 * 0.075m);
            s1040A.line4  = NotLessThanZero(s1040A.line1 - s1040A.line3);
            s1040A.line5  = stateTaxesResult;
            s1040A.line6  = 0; // Sales
            s1040A.line7  = payer.PropertyTax;
            s1040A.line8  = 0; // Other taxes
            s1040A.line9  = s1040A.SumRangeDec(Sched1040A.L5, Sched1040A.L8, true);

            // Updated to reflect changes in 2006 Schd A regarding sch improvements. 2007 too!
            s1040A.line10 = payer.DeductibleInterestExpense;
            s1040A.line11 = 0; // Sch B Interest
            s1040A.line12 = 0; // Pers. int. bills
            s1040A.line13 = 0; // Investment interest
            s1040A.line14 = 0; // Excess business interest
            s1040A.line15 = s1040A.SumRangeDec(Sched1040A.L10, Sched1040A.L14);

            // Charitable gifts are capped at half of AGI. With AGI of 40,000, a 25,000 gift counts
            // as 20,000.
            s1040A.line16 = Math.Min(payer.CharitableContributions, ustp.Agi / 2);
            s1040A.line17 = 0; // Non cash charitible contributions
            s1040A.line18 = 0; // Cash and param
            s1040A.line19 = s1040A.SumRangeDec(Sched1040A.L16, Sched1040A.L18);
            s1040A.line20 = 0; // Casualty/theft
            s1040A.line21 = payer.RequiredUnionDues + payer.JobRelatedExpenses;
            s1040A.line22 = 0; // Moving expenses
            s1040A.line23 = payer.MiscellaneuosItemizedDeductions;
            s1040A.line24 = s1040A.SumRangeDec(Sched1040A.L21, Sched1040A.L23);
            s1040A.line25 = f1040.line38;
            s1040A.line26 = NotLessThanZero(s1040A.line25 * 0.02m);
            s1040A.line27 = NotLessThanZero(s1040A.line24 - s1040A.line26);

            s1040A.line28 = 0;
            if (f1040.line38 > fsd.ItemDedThresh) {
                calcItemizedDeductionWorksheet();
            }
            else {
                ustp.ItemDedWs.Used = false;
                s1040A.line29  = s1040A.SumDec(Sched1040A.L4, Sched1040A.L9, Sched1040A.L15, Sched1040A.L19, Sched1040A.L20, Sched1040A.L27, Sched1040A.L28);
            }

            return s1040A.line29;
        }

        /// <summary>
        /// </summary>
        private decimal calculateFicaWorksheet() {
            Form1040 f1040 = ustp.F1040;
            FicaWs fw = ustp.FicaWs;
            if (fw.Used) {
                fw.Clear();
            }
            fw.Used = true;

            fw.line1  = f1040.line20a;
            if (fw.line1 <= 0)
                return 0;

            fw.line2  = fw.line1 / 2;
            fw.line3  = f1040.SumDec(Form1040.L7, Form1040.L8a, Form1040.L9a, Form1040.L10, Form1040.L11, Form1040.L12, Form1040.L13, Form1040.L14, Form1040.L15b, Form1040.L16b, Form1040.L17, Form1040.L18, Form1040.L19, Form1040.L21);
            fw.line4  = f1040.line8b;
            fw.line5  = fw.line2 + fw.line3 + fw.line4;
            fw.line6  = f1040.line23 + f1040.line24 + f1040.line32 + f1040.line25 + f1040.line31a + f1040.line34;
            if (fw.line6 < fw.line5) {
                fw.line7 = fw.line5 - fw.line6;
                FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];
                if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse) {
                    // Line 17- 85% of amt from line 20a
                    fw.line16 = fw.line7 * 0.85m;
                } else {
                    fw.line8  = fsd.FicaWkshtLine8;
                    if (fw.line8 > fw.line7)
                        return 0;

                    fw.line9  = fw.line7 - fw.line8;
                    fw.line10 = fsd.FicaWkshtLine10;
                    fw.line11 = Math.Max(fw.line9 - fw.line10, 0);
                    fw.line12 = Math.Min(fw.line10, fw.line9);
                    fw.line13 = fw.line12/2;
                    fw.line14 = Math.Min(fw.line2, fw.line13);
                    fw.line15 = fw.line11 * 0.85m;
                    fw.line16 = fw.line14 + fw.line15;
                }

                fw.line17 = fw.line1 * 0.85m;
                fw.line18 = Math.Min(fw.line16, fw.line17);
            }

            return fw.line18;
        }

        /// <summary>
        /// </summary>
        protected virtual decimal calcItemizedDeductionWorksheet() {
            FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];
            ItemDeductWs idw = ustp.ItemDedWs;
            Sched1040A s1040A = ustp.S1040A;
            Form1040 f1040 = ustp.F1040;
            if (idw.Used) {
                idw.Clear();
            }
            idw.Used = true;

            idw.line1  = s1040A.SumDec(Sched1040A.L4, Sched1040A.L9, Sched1040A.L15, Sched1040A.L19, Sched1040A.L20, Sched1040A.L27, Sched1040A.L28);
            idw.line2  = s1040A.SumDec(Sched1040A.L4, Sched1040A.L14, Sched1040A.L20);
            if (idw.line2 <= idw.line1) {
                idw.line3  = idw.line1 - idw.line2;
                idw.line4  = idw.line3 * 0.8m;
                idw.line5  = f1040.line38;
                idw.line6  = fsd.ItemDedThresh;
                if (idw.line6 <= idw.line5) {
                    idw.line7  = idw.line5 - idw.line6;
                idw.line8  = idw.line7 * 0.03m;
                    // The reduction is the smaller of 80% of the reducible deductions and 3% of
                    // AGI above the threshold. The year factor then shrinks it.
                    idw.line9  = Math.Min(idw.line4, idw.line8);
                    decimal c = 1.0m;
                    switch (Year) {
                        case 2006:
                        case 2007:
                            c = 3.0m;
                            break;
                        case 2008:
                        case 2009:
                            c = 1.5m;
                            break;
                        default:
                            c = 1;
                            break;
                    }
                    idw.line10 = idw.line9 / c;
                    idw.line11 = idw.line9 - idw.line10;
                    s1040A.line29 = idw.line12 = idw.line1 - idw.line11;
                }
                else {
                    s1040A.line29 = idw.line1;
                }
            }
            else {
                s1040A.line29 = idw.line1;
            }

            return s1040A.line29;
        }

        /// <summary>
        /// </summary>
        private decimal calcForm1040SchedD() {
            FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];
            ScheduleD sd = ustp.ScheduleD;
            Form1040 f1040 = ustp.F1040;
            if (sd.Used) {
                sd.Clear();
            }
            sd.Used = true;

            decimal retVal = 0;
            //  Short-term (i.e. 1 year) capital gain/loss.
            //      Line 7
            sd.line7 = payer.ShortTermCapitalGain;

            //  These are variables that don't come into effect (and thus are never called) unless we use other forms.
            //      Line 8 - 10 (lots of forms)
            //      Line 11
            //  Long-term capital gain/loss - This is basically supposed to be the same process above, the logic is a little different with a few less steps.
            //      Line 12, Line 13
            sd.line13 =  payer.LongTermCapitalDistributions;
            //      Line 14 (more forms)
            //      Line 15
            sd.line15 =  payer.LongTermCapitalGain + sd.line11 + sd.line13;
            //  Line 16 - Sum up the two cap gains or losses to see which is viable, if this is negative, we should enter that line into line 21 as the figure returned.
            sd.line16 = sd.line7 + sd.line15;
            if ( sd.line16 < 0 ) {
                sd.line17 = false;
                sd.line18 = 0;
                sd.line19 = 0;
                sd.line20 = false;
                retVal = sd.line21 = -Math.Min(Math.Abs(sd.line16), fsd.CapitalLossCap);
                sd.line22 = ( ustp.F1040.line9b > 0 ? true : false );
                ustp.TaxWorksheet = (sd.line22 ? ustp.QualifiedDividendsandCaptialGainTaxWs :  null);
            }
            else {
                retVal = sd.line16;
                sd.line17 = ((sd.line15 >= 0) && (sd.line16 >= 0));
                if (sd.line17 == false) {
                    sd.line18 = 0;
                    sd.line19 = 0;
                    sd.line20 = false;
                    sd.line21 = 0;
                    sd.line22 = (ustp.F1040.line9b > 0);
                    ustp.TaxWorksheet = (sd.line22 ? ustp.QualifiedDividendsandCaptialGainTaxWs : null);
                }
                else {
                    sd.line18 = 0; // 25% is not in use anymore.
                    sd.line19 = payer.UnrecapturedSec1250Gain;
                    sd.line20 = ((sd.line19 == 0) && (sd.line18 == 0));
                    ustp.TaxWorksheet = (sd.line20 == false ? (CTaxForm)ustp.SchedDTaxWs : ustp.QualifiedDividendsandCaptialGainTaxWs);
                    sd.line21 = 0;
                }
            }

            return retVal;
        }

        /// <summary>
        /// 
        /// Preconditions
        /// SD Line 19 or SD Line 18 must be positive
        /// 
        /// </summary>
        private decimal calcSchedDTaxWorksheet(out Bracket bracket) {
            FilingStatusData fs = Data.FilingStatusData[settings.FilingStatus];
            ScheduleD sd = ustp.ScheduleD;
            SchedDTaxWs wsheet = ustp.SchedDTaxWs;

            wsheet.line1  = ustp.TaxableIncome;
            wsheet.line2  = ustp.F1040.line9b;
            wsheet.line3  = 0.0m;
            wsheet.line4  = 0.0m;
            wsheet.line5  = wsheet.line4 - wsheet.line3;
            wsheet.line6  = wsheet.line2 - wsheet.line5;
            wsheet.line7  = Math.Min(sd.line15, sd.line16);
            wsheet.line8  = Math.Min(wsheet.line3, wsheet.line4);
            wsheet.line9  = Math.Max(0.0m, wsheet.line7 - wsheet.line8);
            wsheet.line10 = wsheet.line6 + wsheet.line9;
            wsheet.line11 = sd.line18 + sd.line19;
            wsheet.line12 = Math.Min(wsheet.line9, wsheet.line11);
            wsheet.line13 = wsheet.line10 - wsheet.line12;
            wsheet.line14 = Math.Max(wsheet.line1 - wsheet.line13, 0.0m);

            // Calculate markers
            decimal[] markers = fs.IncomeTaxSchedule.getBracketIncomeRange(0.15m);

            wsheet.line15 = Math.Min(wsheet.line1, markers[1]);
            wsheet.line16 = Math.Min(wsheet.line14, wsheet.line15);
            wsheet.line17 = Math.Max(wsheet.line1 - wsheet.line10, 0.0m);
            wsheet.line18 = Math.Max(wsheet.line16, wsheet.line17);

            // Begin paper worksheet
            if (wsheet.line15 == wsheet.line16) {
                // Line 19 = 0
                wsheet.line19 = 0.0m;
                wsheet.line20 = 0.0m;
            }
            else {
                wsheet.line19 = wsheet.line15 - wsheet.line16;
                decimal mult = Data.LongTermCapGainsRate;
                if (Year >= 2008 && Year <= 2010) {
                    mult = 0.0M;
                }
                wsheet.line20 = wsheet.line19 * mult;
            }

            if (wsheet.line1 == wsheet.line15) {
                // Line 21 = 0
                wsheet.line21 = 0.0m;
                wsheet.line22 = 0.0m;
                wsheet.line23 = 0.0m;
                wsheet.line24 = 0.0m;
                wsheet.line25 = 0.0m;
                wsheet.line26 = 0.0m;
                wsheet.line27 = 0.0m;
                wsheet.line28 = 0.0m;
                wsheet.line29 = 0.0m;
                wsheet.line30 = 0.0m;
                wsheet.line31 = 0.0m;
                wsheet.line32 = 0.0m;
                wsheet.line33 = 0.0m;
            }
            else {
                wsheet.line21 = Math.Min(wsheet.line1, wsheet.line13);
                wsheet.line22 = wsheet.line19;
                wsheet.line23 = NotLessThanZero(wsheet.line21 - wsheet.line22);
                wsheet.line24 = wsheet.line23 * 0.15m;
                if (sd.line19 == 0.0m) {
                    // Skip lines 25-30
                    wsheet.line25 = 0.0m;
                    wsheet.line26 = 0.0m;
                    wsheet.line27 = 0.0m;
                    wsheet.line28 = 0.0m;
                    wsheet.line29 = 0.0m;
                    wsheet.line30 = 0.0m;
                }
                else {
                    wsheet.line25 = Math.Min(wsheet.line9, sd.line19);
                    wsheet.line26 = wsheet.line10 + wsheet.line18;
                    wsheet.line27 = wsheet.line1;
                    wsheet.line28 = NotLessThanZero(wsheet.line26 - wsheet.line27);
                    wsheet.line29 = NotLessThanZero(wsheet.line25 - wsheet.line28);
                    wsheet.line30 = wsheet.line29 * 0.25m;
                }

                // Lines 31-33
                if (sd.line18 == 0.0m) {
                    // Skip these lines
                    wsheet.line31 = 0.0m;
                    wsheet.line32 = 0.0m;
                    wsheet.line33 = 0.0m;
                }
                else {
                    wsheet.line31 = wsheet.SumDec(SchedDTaxWs.L18, SchedDTaxWs.L19, SchedDTaxWs.L23, SchedDTaxWs.L29);
                    wsheet.line32 = wsheet.line1 - wsheet.line31;
                    wsheet.line33 = wsheet.line32 * 0.28m;
                }
            }

            Bracket bracket1 = null;
            // Line 34
            wsheet.line34 = getTaxOwed(((west.tax.TaxPackage)ustp).FilingStatus, wsheet.line18, out bracket1);

            // Line 35, 36, 37
            wsheet.line35 = wsheet.SumDec(SchedDTaxWs.L20, SchedDTaxWs.L24, SchedDTaxWs.L30, SchedDTaxWs.L33, SchedDTaxWs.L34);
            Bracket usedBracket = null;
            wsheet.line36 = getTaxOwed(((west.tax.TaxPackage)ustp).FilingStatus, wsheet.line1, out usedBracket);
            // The result is the smaller of the split computation and regular tax on all taxable
            // income. A tie takes the split figure, and the returned bracket follows whichever
            // figure won.
            if (wsheet.line35 <= wsheet.line36) {
                bracket = bracket1;
                wsheet.line37 = wsheet.line35;
            }
            else {
                bracket = usedBracket;
                wsheet.line37 = wsheet.line36;
            }

            return wsheet.line37;
        }

        /// <summary>
        /// </summary>
        private decimal calcForm1040QualDivCapGainTaxWorksheet(out Bracket bracket) {
            QualifiedDividendsandCaptialGainTaxWorksheet q = ustp.QualifiedDividendsandCaptialGainTaxWs;
            Form1040 f1040 = ustp.F1040;

            ScheduleD sd = ustp.ScheduleD;

            FilingStatusData fs = Data.FilingStatusData[settings.FilingStatus];

            q.line1 = f1040.line43;                                  // Taxable Income
            q.line2 = f1040.line9b;                                  // Qualified Dividends
            q.line3 = sd.Used ? NotLessThanZero(Math.Min(sd.line15, sd.line16)) : // Sch.D, Lesser of line 15 or line 16
                               f1040.line13;                        // Capital Gain Dist from f1040, line 13
            q.line4 = q.line2 + q.line3;                            // Add lines 2 and 3
            q.line5 = 0.0m;                                          // Line 5, Nondividend CapGains
            q.line6 = NotLessThanZero(q.line4 - q.line5);           // Line 6, Dividends and CapGains
            q.line7 = NotLessThanZero(q.line1 - q.line6);           // Line 7, Balance

            decimal[] markers = fs.IncomeTaxSchedule.getBracketIncomeRange(0.15m);

            q.line8 = Math.Min(markers[1], q.line1);                // Line 8, Min(15% upper tax bracket, tax table value)

            if (q.line7 >= q.line8) {
                q.line9 = 0.0m;                                     // Line 9
                q.line10 = 0.0m;                                    // Line 10
                q.line11 = 0.0m;                                    // Line 11
            }
            else {
                q.line9  = q.line7;                                 // Line 9, taxable income remaining
                q.line10 = q.line8 - q.line9;                       // Line 10, Qualifying Income
                decimal mult = Data.LongTermCapGainsRate;
                if (Year >= 2008 && Year <= 2010) {
                    mult = 0.0M;
                }
                q.line11 = q.line10 * mult;                   // Line 11, Capital Gains Burden
            }

            if (q.line6 == q.line10) {
                q.line12 = 0.0m;                                    // Line 12
                q.line13 = 0.0m;                                    // Line 13
                q.line14 = 0.0m;                                    // Line 14
                q.line15 = 0.0m;                                    // Line 15
            }
            else {
                q.line12 = Math.Min(q.line1, q.line6);              // Line 12, lesser of taxable income or worksheet line 6
                q.line13 = q.line10;                                // Line 13, subtract worksheet line 10 from Line 12
                q.line14 = q.line12 - q.line13;                     // Line14
                q.line15 = q.line14 * Data.ShortTermCapGainsRate; // Line 15
            }

            Bracket bracket1 = null;
            Bracket bracket2 = null;
            q.line16 = getTaxOwed(settings.FilingStatus, q.line7, out bracket1); //    ** Line 16, Compute tax on Line 7**
            q.line17 = q.line11 + q.line15 + q.line16;                             // Line 17, adding lines 16, 11, 15
            q.line18 = getTaxOwed(settings.FilingStatus, q.line1, out bracket2);
            if (q.line17 < q.line18) {
                bracket = bracket1;
                q.line19 = q.line17;
            }
            else {
                bracket = bracket2;
                q.line19 = q.line18;
            }

            return q.line19;
        }

        /// <summary>
        /// </summary>
        private decimal calcStandardDeduction() {
            decimal rv = Data.FilingStatusData[settings.FilingStatus].StandardDeduction;

            int threes = ustp.F1040.line39a;
            // Each age or blindness box adds one extra amount, at the married or unmarried rate
            // according to IsFilingAsMarried. For example, both spouses over 65 on a joint return
            // add two married amounts.
            if (threes > 0) {
                if (((ITaxSettings)settings).IsFilingAsMarried) {
                    rv += Data.ElderlyBlindStdExemptionMarried * threes;
                } else {
                    rv += Data.ElderlyBlindStdExemptionUnmarried * threes;
                }
            }

            return rv;
        }

        /// <summary>
        /// </summary>
        private decimal calcPersonalExemption() {
            decimal phaseout = Data.FilingStatusData[settings.FilingStatus].ExemptionPhaseout;            
            decimal person = Data.PersonalExemption;

            // At or above the phaseout start, each full or partial step of 2,500 (1,250 when
            // married filing separately) of AGI over the start removes 2% before the year factor.
            // AGI exactly at the start gives zero steps and the full amount.
            if (ustp.Agi < phaseout) 
                return ustp.PersonalExemptionsCount * person;
            else {
                decimal priorTotal = ustp.PersonalExemptionsCount * person;

                decimal overAmount = phaseout;
                decimal per = (settings.FilingStatus == FilingStatus.MarriedFilingSeparate) ? 1250 : 2500;
                // Math.Ceiling makes a partial step count as a whole one. 30,000 over gives 12
                // steps, or 0.24, and 30,001 over gives 13 steps, or 0.26.
                decimal invMult = (Math.Ceiling((ustp.Agi - overAmount) / per)*0.02m);

                decimal mult = 1.0m;
                switch (Year) {
                    case 2006:
                    case 2007: mult = 0.6666666666666666666666666667m;
                        break;
                    case 2008:
                    case 2009: mult = 0.3333333333333333333333333333m;
                        break;
                    default: mult = 1.0m;
                        break;
                }

                decimal deduct = priorTotal * invMult * mult;
                // The year factor both shrinks the reduction and bounds it. Example for 2007:
                // 6,800 of exemptions and invMult 0.24 give deduct = 6,800 × 0.24 × 2/3 = 1,088,
                // and a result of max(2,266.67, 5,712) = 5,712. No more than two thirds can ever
                // be lost.
                decimal newPerson = Math.Max(priorTotal * (1m - mult), priorTotal - deduct);

                return newPerson;
            }
        }

        /// <summary>
        /// 
        /// Preconditions
        /// 
        /// Form 1040 Lines 41, 43, 44
        /// Child Count 
        /// 
        /// </summary>
        private decimal calcPub972() {
            FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];
            Pub972CtcWs pub972 = ustp.Pub972CtcWs;
            pub972.Used = true;
            Form1040 f1040 = ustp.F1040;

            decimal lineThirteen = 0.0m;

            pub972.line1 = ustp.EffectiveCtcCount * Data.CtcCredit ;
            pub972.line2  = f1040.line38;
            pub972.line3  = 0.0m;
            pub972.line4  = pub972.line2 + pub972.line3;
            pub972.line5  = fsd.CtcPhaseout;
            if (pub972.line4 > pub972.line5) {
                pub972.line6  = west.util.Math.RoundUp( pub972.line4 - pub972.line5, 1000 );
                pub972.line7 = pub972.line6 * 0.05m;
            } else {
                pub972.line6 = 0.0m;
            pub972.line7 = 0.0m;
            }
            if (pub972.line1 > pub972.line7) {
                pub972.line8 = pub972.line1 - pub972.line7;
                pub972.line9  = f1040.line46;
                pub972.line10 = f1040.SumDec(Form1040.L47, Form1040.L48, Form1040.L49, Form1040.L50, Form1040.L51, Form1040.L52);
                pub972.line11 = pub972.line10;
                pub972.line12 = pub972.line9 - pub972.line11;
                lineThirteen  = pub972.line13  = Math.Min( pub972.line12, pub972.line8 );
            } else {
                lineThirteen = 0.0m;
            }

            return lineThirteen;
        }

        /// <summary>
        /// 
        /// Preconditions
        /// 
        /// Form 1040 Lines 41, 43, 46
        /// 
        /// </summary>
        private decimal calcForm6251() {
            FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];
            Form1040 f1040 = ustp.F1040;
            Form6251 form6251 = ustp.F6251;
            Sched1040A s1040A = ustp.S1040A;
            if (form6251.Used) {
                form6251.Clear();
            }
            form6251.Used = true;

            if (ustp.Itemized) {
                form6251.line1  = f1040.line41;                                               // 1;
                form6251.line2  = Math.Min(0.025m * ustp.Agi, s1040A.line4);                  //    Line 21 of 2005 4551, less of 21 of 1040 or 2.5% AGI (4)
                form6251.line3  = s1040A.line9;                                               // Schedule A line 9
                form6251.line4  = payer.AmtMortgageInterestAjustment;                         // 
                form6251.line5  = s1040A.line27;                                              // 
                form6251.line6  = ustp.Agi > fsd.ItemDedThresh ? -ustp.ItemDedWs.line11 : 0.0m;
            } else {
                form6251.line1  = f1040.line38;
            }

            form6251.line7  = -f1040.line10;
            form6251.line8  = payer.AmtInvestmentInterestExpense;
            form6251.line9  = 0m;			// ed., haven't seen these forms...
            form6251.line10 = payer.OperatingLosses;
            form6251.line11 = payer.AmtPrivateActivityBondInterest;
            form6251.line12 = 0m;           // see line 9
            form6251.line13 = payer.AmtExcerciseOfIso;
            form6251.line14 = payer.AmtEstatesAndTrusts;
            form6251.line15 = 0;            // see line 9
            form6251.line16 = 0;            // see line 9
            form6251.line17 = payer.AmtPost1986Depreciation;
            form6251.line18 = payer.AmtPassiveActivities;
            form6251.line19 = 0;            // see line 9
            form6251.line20 = 0;            // see line 9
            form6251.line21 = 0;            // see line 9
            form6251.line22 = 0;            // see line 9
            form6251.line23 = payer.AmtResearchAndExperimentalCosts;
            form6251.line25 = 0;            // 19a line 1 + 7 + 10 + ... + 23 + 9
            form6251.line26 = payer.AmtOtherAdjustments;
			decimal domProd = payer.DomesticProductionDed;
	        form6251.line27 = 0;            

			decimal totalSum = form6251.SumRangeDec(Form6251.L1, Form6251.L27) + domProd;
            form6251.line27 = -Math.Min( 0.9m * totalSum, payer.AmtNetOperatingLossDeduction );
            form6251.line28 = form6251.SumRangeDec(Form6251.L1, Form6251.L27);

            // peculiar logic for 2007 ceiling calc, per instructions.
            if( settings.FilingStatus == FilingStatus.MarriedFilingSeparate && form6251.line28 > fsd.AmtCeiling )
                    form6251.line28 +=
                            Math.Min( 29000, (form6251.line28 - fsd.AmtCeiling) * 0.25m );
            

            decimal phaseout  = 0.0m;
            decimal exemption  = 0.0m;
            decimal ceiling  = 0.0m;

            phaseout = fsd.AmtPhaseoutStart;
            exemption = fsd.AmtExemption;
            ceiling = fsd.AmtCeiling;

            if (form6251.line28 <= phaseout)
                form6251.line29 = exemption;
            else if (form6251.line28 >= ceiling)
                form6251.line29 = 0.0m;
            else
                form6251.line29 = NotLessThanZero(exemption - NotLessThanZero((form6251.line28 - phaseout)) * 0.25m);

            form6251.line30   = NotLessThanZero( form6251.line28 - form6251.line29 );

            if( form6251.line30 <= 0 ) {
                form6251.line33 = 0m;
                return form6251.line35;
            } else {
			
			
            // Part III is used when there are capital gain distributions, qualified dividends, or
            // gains on both Schedule D lines. Otherwise a two-rate formula applies. The step
            // amounts make both formulas meet at the boundary: 175,000 × 0.26 = 45,500 = 175,000 ×
            // 0.28 − 3,500.
            if (f1040.line13 > 0 || f1040.line9b > 0 || (ustp.ScheduleD.line15 > 0 && ustp.ScheduleD.line16 > 0)) 
                form6251.line31 = calcForm6251PartIII();
            else {
                decimal sum1; decimal sum2;
                if( settings.FilingStatus == FilingStatus.MarriedFilingSeparate ) {
                        sum1  = 87500.0m;
                    sum2 = 1750.0m;
                } else {
                        sum1  = 175000.0m;
                    sum2 = 3500.0m;
                }

                if( form6251.line30 <= sum1 ) 
                    form6251.line31 = form6251.line30 * 0.26m;
                else
                    form6251.line31 = form6251.line30 * 0.28m - sum2;
            }
			
            form6251.line32 = 0.0m;
            form6251.line33 = form6251.line31 - form6251.line32;
            form6251.line34   = f1040.line44;
            form6251.line35  = NotLessThanZero( form6251.line33 - form6251.line34 );
			
            return form6251.line35;
            }
        }

        /// <summary>
        /// 
        /// Preconditions
        /// 
        /// Calculated March 2007 Branch
        /// 1040: Filing Status, Agi, Line 38, Line 46, Child Count
        /// 6251
        /// Itemized: Schedule A, Line 38
        /// 
        /// </summary>
        protected virtual decimal calcForm6251PartIII() 
        {
            Form6251 form6251 = ustp.F6251;

            QualifiedDividendsandCaptialGainTaxWorksheet qual = ustp.QualifiedDividendsandCaptialGainTaxWs;
            ScheduleD sd = ustp.ScheduleD;
            SchedDTaxWs schedd = ustp.SchedDTaxWs;
            FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];

            form6251.line36	 = form6251.line30;

            if( ustp.TaxWorksheet == qual )
                form6251.line37	= qual.line6;		// Line 6, Worksheet for Line 44, 31 Mar 2007
            else 
                if( ustp.TaxWorksheet == schedd )
                    form6251.line37 = schedd.line13;
                else 
                    form6251.line37 = 0m;

            form6251.line38 = sd.line19;

            form6251.line39   = (ustp.TaxWorksheet == schedd ? Math.Min( form6251.line37 + form6251.line38, schedd.line10 ) : form6251.line37);
            form6251.line40   = Math.Min( form6251.line36, form6251.line39 );
            form6251.line41  = form6251.line36 - form6251.line40;

            decimal level1; decimal level2;

            if( settings.FilingStatus == FilingStatus.MarriedFilingSeparate ) {
                // 0 MFS
                    level1  = 87500.0m;
                level2 = 1750.0m;
            } else {
                // 1 ALL OTHERS
                    level1 = 175000.0m;
                level2 = 3500.0m;
            }

            decimal limit = level1;

            form6251.line42 = (form6251.line41 <= limit ? form6251.line41 * 0.26m : form6251.line41 * 0.28m - level2);

            decimal[] markers = fsd.IncomeTaxSchedule.getBracketIncomeRange(0.15m);

            form6251.line43 = markers[1];

            if (ustp.TaxWorksheet == qual)
                form6251.line44   = qual.line7;
            else if (ustp.TaxWorksheet == schedd)
                form6251.line44   = schedd.line14;
            else
                form6251.line44 = 0m;

            form6251.line45 = NotLessThanZero( form6251.line43 - form6251.line44 );
            form6251.line46   = Math.Min( form6251.line36, form6251.line37 );
            form6251.line47   = Math.Min( form6251.line45, form6251.line46 );
            form6251.line48 = form6251.line47 * 0.05m;
            form6251.line49	= form6251.line46 - form6251.line47;
            form6251.line50 = form6251.line49 * 0.15m;

            if (form6251.line38 == 0m) {
                form6251.line51   = 0m;
                form6251.line52 = 0m;
            } else {
                form6251.line51 = form6251.line40 - form6251.line46;
                form6251.line52 = form6251.line51 * 0.25m;
            }

            form6251.line53   = form6251.line42 + form6251.line48 + form6251.line50 + form6251.line52;
            form6251.line54 = (form6251.line36 <= limit ? form6251.line36 * 0.26m : form6251.line36 * 0.28m - level2);

            form6251.line55   = Math.Min( form6251.line53, form6251.line54 );

            return form6251.line55;
        }

        /// <summary>
        /// </summary>
        private decimal calcForm2441() {
            Form2441 f2441 = ustp.F2441;
            Form1040 f1040 = ustp.F1040;

            // Disallow per annual pub (Section 36, boxes 4 and 7)
            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse) {
                f2441.Clear();
                return 0m;
            }

            long kidCount = ustp.EffectiveCccCount;
            f2441.line2 = (decimal)kidCount;
            decimal maxCdccBase = CalcQualifiedChildCareExpenses(ustp, payer, LastDayOfTaxYear);
            // Qualifying expenses are capped by CccBase[0] for one child and CccBase[1] for two or
            // more. Zero children give a base of zero.
            if( kidCount <= 0 )
                f2441.line3 = 0;
            else if( kidCount == 1 )
                f2441.line3 = Math.Min( maxCdccBase, Data.CccBase[ 0 ] );
            else
                f2441.line3 = Math.Min( maxCdccBase, Data.CccBase[ 1 ] );

            f2441.line4  = payer.PrimaryPayer.EarnedIncome;
            if( settings.FilingStatus == FilingStatus.MarriedFilingJoint )
                f2441.line5  = payer.TaxSpouse.EarnedIncome;
            else
                f2441.line5  = f2441.line4;

            f2441.line6  = Math.Min(Math.Min( f2441.line3, f2441.line4 ), f2441.line5 );
            f2441.line7  = ustp.Agi;
            f2441.line8  = Data.Cdcc.getRate( f2441.line7 );
            f2441.line9  = f2441.line6 * f2441.line8;
            f2441.line10 = f1040.line46;
            f2441.line11 = f1040.line51;
            f2441.line12 = f2441.line10 - f2441.line11;

            if( f2441.line12 <= 0 )
                f2441.line13 = 0;
            else
                f2441.line13 = Math.Min( f2441.line9, f2441.line12 );

            return f2441.line13;
        }

        /// <summary>
        /// </summary>
        private decimal calcCtc() {
            FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];

            decimal retVal = 0.0m;
            if( ustp.Agi > fsd.CtcPhaseout )
                retVal = calcPub972();
            else {
                CtcWs wsheet = ustp.CtcWs;
                Form1040 f1040 = ustp.F1040;

                wsheet.line1  = ustp.EffectiveCtcCount * Data.CtcCredit ;
                wsheet.line2  = f1040.line46;
                wsheet.line3  = f1040.SumDec(Form1040.L47, Form1040.L48, Form1040.L49, Form1040.L51);

                // A remainder under one cent is treated as no tax, so the credit is 0. Example: a
                // credit of 2,000, tax of 1,500 and child care credit of 600 give 900.
                if( ( wsheet.line2 - wsheet.line3 ) < 0.01M )
                    retVal = 0.0m;
                else {
                    wsheet.line4 = wsheet.line2 - wsheet.line3;
                    retVal = wsheet.line5 = Math.Min( wsheet.line1, wsheet.line4 );
                }
            }

            return retVal;
        }

        /// <summary>
        /// 
        /// Precond
        /// Form 1040, Line 46, Line 57, Line 66
        ///
        /// TaxpackageCtcComponent
        /// CTC
        /// 
        /// </summary>
        protected virtual decimal calcForm8812() {
            FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];
            Form8812 f8812 = ustp.F8812;
            Form1040 f1040 = ustp.F1040;
            Pub972CtcWs pub972 = ustp.Pub972CtcWs;
            CtcWs ctcWs = ustp.CtcWs;
            decimal retVal = 0.0m;

            if(pub972.Used) {
                f8812.line1  = pub972.line8;
            } else {
                f8812.line1  = ctcWs.line1;
            }

            f8812.line2  = ustp.CTC;
            f8812.line3  = f8812.line1 - f8812.line2;

            if( f8812.line3 <= 0 ) {
                f8812.line3 = 0.0m;
                retVal = 0.0m;
            } else {
                decimal combat = payer.NonTaxableCombatPay;
                if (pub972.Used) {
                    f8812.line4a = calcPub972TaxableEarnedIncomeWs();
                }
                else {
                    if( ustp.EIC > 0 ) {
                        EicWsB eicB = ustp.EicWsB;
                        EicQualWs eicQual = ustp.EicQualWs;
                        decimal eicEarnedIncome = 0.0m;
                        if( eicB.Used )
                            eicEarnedIncome = eicB.line4b;
                        else
                            eicEarnedIncome = eicQual.line5_2;

                        if (!settings.IncludeNonTaxableCombatPayForEic) {
                            eicEarnedIncome += combat;
                        }
                        f8812.line4a = eicEarnedIncome;
                    } else if( payer.SelfEmployedIncome > 0 )  {
                        f8812.line4a = calcPub972TaxableEarnedIncomeWs();
                    } else {
                        // 1040, Wages
                        decimal earnedIncome = 0.0m;
                        earnedIncome = payer.TaxableWages;
                        if (!settings.IncludeNonTaxableCombatPayForEic) {
                            earnedIncome += combat;
                        }
                        f8812.line4a = earnedIncome;
                    }
                }

                f8812.line4b  = combat;
                
                decimal check = Data.CtcRefundThreshhold;
                // 15% of earned income above CtcRefundThreshhold. Taking a threshold of 12,000,
                // earned income of 20,000 gives 8,000 × 0.15 = 1,200.
                if (f8812.line4a > check) {
                    f8812.line5  = f8812.line4a - check;
                    f8812.line6  = f8812.line5 * 0.15m;
                }
                else {
                    f8812.line6 = f8812.line5  = 0m;
                }

                if( ustp.EffectiveCtcCount < 3 ) {
                    if( f8812.line6 == 0 )
                        f8812.line13  = retVal = 0.0m;
                    else
                        f8812.line13 = retVal = Math.Min( f8812.line6, f8812.line3 );
                } else {
                    if (f8812.line6 >= f8812.line3)
                        f8812.line13 = retVal = f8812.line3;
                    else {
                        f8812.line7  = ustp.PayrollSeTaxes.WageTaxes + ustp.SpousePayrollSeTaxes.WageTaxes;
                        f8812.line8  = f1040.line27 + f1040.line59;
                        f8812.line9  = f8812.line7 + f8812.line8;
                        f8812.line10 = f1040.line66a + f1040.line67;
                        f8812.line11 = Math.Max(0.0m, f8812.line9 - f8812.line10);
                        f8812.line12 = Math.Max(f8812.line6, f8812.line11);
                        f8812.line13 = retVal = Math.Min(f8812.line3, f8812.line12);
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// </summary>
        protected virtual decimal calcPub972TaxableEarnedIncomeWs() {
            decimal retVal = 0.0m;

            // Form 1040, Line 7
            decimal line7  = ustp.F1040.line7;

            decimal nonTaxedCombatPay = payer.NonTaxableCombatPay;
            decimal selfEmployment = payer.SelfEmployedIncome;

            decimal sum = line7 + nonTaxedCombatPay + selfEmployment;
            
            // Wages, combat pay and SE income are summed. When the sum is positive, half of
            // SelfEmploymentTax is subtracted. Example: 20,000 + 0 + 10,000 with 1,400 of SE tax
            // gives 29,300. A sum of zero or less gives 0.
            if( sum > 0 ) {
                decimal halfSe = ustp.SelfEmploymentTax / 2.0m;
                retVal = sum - halfSe;
            }

            return retVal;
        }

        /// <summary>
        /// </summary>
        protected CreditFormula getEicFormula() {
            EicFormulaType eicType;
            // Two or more children select one formula, exactly one selects another, and none
            // selects the no-kids formula.
            if( ustp.EffectiveEicCount >= 2 ) {
                eicType = EicFormulaType.TwoOrMoreKids;
            } else if( ustp.EffectiveEicCount.Equals( 1 ) ) {
                eicType = EicFormulaType.OneKid;
            } else
                eicType = EicFormulaType.NoKids;

            return Data.EicFormulas[ eicType ];
        }

        // --------------------------------------------------------------------------------
        // 2008 EIC Tax Calculation Instructions:
        // 1. Evaluate and despecialize user case using EIC schedule (if possible).
        // 2. Ultilize worksheet B if filer is self-employed else, use worksheet A.
        // --------------------------------------------------------------------------------

        /// <summary>
        /// </summary>
        protected virtual decimal calcSchedEic() {
            EicQualWs wsheet = ustp.EicQualWs;
            Form1040 f1040 = ustp.F1040;
            decimal retVal = 0.0m;

            if( wsheet.Used ) {
                wsheet.Clear();
            }
            wsheet.Used = true;
            // The income limit comes from the chosen formula, raised for a joint return by
            // getEicPhaseOutIncrease. Every disqualifying test below returns 0 early.
            decimal phaseOutAt = getEicFormula().GetPhasedOutAt( getEicPhaseOutIncrease( settings.FilingStatus ) );

            // Part A - Allow Schedule EIC
            if( ustp.Agi >= phaseOutAt ) {
                wsheet.line1_1  = false;
                return 0;
            } else
                wsheet.line1_1 = true;
            wsheet.line1_2  = true;
            if( settings.FilingStatus == FilingStatus.MarriedFilingSeparate ) {
                wsheet.line1_3  = true;
                return 0;
            } else
                wsheet.line1_3  = false;
            wsheet.line1_4  = false;
            wsheet.line1_5  = false;	// Extra, must not be a qualifying child

            // Part B- Qual Investment Income Test
            wsheet.line2_1 = f1040.line8a + f1040.line8b + f1040.line9a + NotLessThanZero( f1040.line13 );
            if( wsheet.line2_1 > Data.EicInvestCap ) {
                wsheet.line2_2  = true;
                wsheet.line2_3  = false;
                return 0;
            } else 
                wsheet.line2_2  = false;
            wsheet.line2_3  = false;        // This is misc area.
            wsheet.line2_4  = false;        // Misc are related to kids age, you know what this means...
            if( ustp.EffectiveEicCount == 0 ) {
                wsheet.line3_1 = false;
                //  Not disclosed, but 2005 1040 and 2004 EIC Schd instructed line 3, line 4 together, especially more appropriate for this process.

                // Part B, cont., Qual Earned Income Test. - Must pass either line 4 or line 6
                if( f1040.line38  < phaseOutAt )
                    wsheet.line4_1  = true;
                else {
                    wsheet.line4_1  = false;
                    return 0;
                }

                wsheet.line4_2  = false;
                wsheet.line4_3  = false;	// See above.

                // Part B, cont. Qual Earned Income Test,
                // 2007 - Do not have taxpayer or spouse be 65.
                // 2007 - Changes, cond. allowing 65 or older taxpayer, but, now disallowing eic
                if( f1040.line39aBox1 == true ||  ( settings.FilingStatus == FilingStatus.MarriedFilingJoint && f1040.line39aBox3 == true ))   {
                    wsheet.line4_4  = false;
                    return 0;
                } else {
                    wsheet.line4_4  = true;
                    wsheet.line4_5  = true;
                }		// Extra
            }  else {
                wsheet.line3_1 =  true;
                wsheet.line3_2 = false;
            }

            // Early 2007 Change, Nontaxpayable Combat Pay calc
            wsheet.line5_1 = false;
            // Combat pay counts toward earned income for the credit only; Form 1040 line 7 is
            // left as it is.
            wsheet.line5_2  = f1040.line7;
            if (settings.IncludeNonTaxableCombatPayForEic)
                wsheet.line5_2 += payer.NonTaxableCombatPay;
            if( payer.SelfEmployedIncome > 0 ) {        // Must be selfemployed and eic = 0
                wsheet.line5_3 = true;
                return retVal = calcEicWorksheetB();
            } else {
                // Without SE income, earned income must also be under the limit. Otherwise the
                // credit is 0.
                if( wsheet.line5_2 < phaseOutAt ) {
                    wsheet.line5_4  = true;
                    retVal = calcEicWorksheetA();
                } else {
                    wsheet.line5_4  = false;
                    return 0;
                }
            }

            // Three, maybe? for EIC.
            wsheet.line6_1  = false;
            return retVal;
        }

        /// <summary>
        /// </summary>
        protected virtual decimal calcEicWorksheetA()
        {
            EicWsA wsheet = ustp.EicWsA;
            Form1040 f1040 = ustp.F1040;

            if( wsheet.Used ) {
                wsheet.Clear();
            }
            wsheet.Used = true;
            decimal retVal = 0.0m;

            CreditFormula cf = getEicFormula();
            decimal phaseOutInc = getEicPhaseOutIncrease( settings.FilingStatus );

            wsheet.line1  = ustp.EicQualWs.line5_2;
            wsheet.line2  = cf.GetCredit(wsheet.line1, phaseOutInc);

            if( wsheet.line2 == 0 )
                return retVal;

            wsheet.line3  = f1040.line37;

            // When AGI equals earned income, the earned-income credit stands. When AGI is under
            // the formula's phaseout start plus the joint increase, it stands too. Otherwise the
            // credit on AGI is computed and the smaller one kept. Example: 1,800 on earned income
            // and 1,200 on AGI give 1,200.
            if( wsheet.line1 == wsheet.line3 ) {
                retVal = wsheet.line6  = wsheet.line2;
            } else {
                if( wsheet.line3 < (cf.StartPhaseOut + phaseOutInc) )
                    wsheet.line6  = wsheet.line2;
                else {
                    wsheet.line5  = cf.GetCredit(wsheet.line3, phaseOutInc);
                    wsheet.line6  = Math.Min( wsheet.line5, wsheet.line2 );
                }

                retVal = wsheet.line6;
            }

            return retVal;
        }

        /// <summary>
        /// </summary>
        protected virtual decimal calcEicWorksheetB() {
            EicWsB wsheet = ustp.EicWsB;
            Form1040 f1040 = ustp.F1040;
            if( wsheet.Used ) {
                wsheet.Clear();
            }
            wsheet.Used = true;
            decimal retVal = 0.0m;
            CreditFormula cf = getEicFormula();
            decimal phaseOutInc = getEicPhaseOutIncrease( settings.FilingStatus );

            wsheet.line1a = payer.SelfEmployedIncome;
            wsheet.line1b = 0.0m;
            wsheet.line1c = wsheet.line1a + wsheet.line1b;
            wsheet.line1d = ( ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes )/2m;
            wsheet.line1e = wsheet.line1c - wsheet.line1d;
            wsheet.line2a = 0.0m;
            wsheet.line2b = 0.0m;
            wsheet.line2c = wsheet.line2b + wsheet.line2a;
            wsheet.line3  = 0;
            wsheet.line4a  = ustp.EicQualWs.line5_2;

            wsheet.line4b = wsheet.line1e + wsheet.line2c + wsheet.line3 +
                            wsheet.line4a;

            // Check for max earned income (to see if eic stage has controls)
            if( wsheet.line4b >= cf.GetPhasedOutAt( phaseOutInc ) ) {
                wsheet.line5  = false;
                return retVal;
            } else
                wsheet.line5  = true;

            wsheet.line6 = wsheet.line4b;
            wsheet.line7 = cf.GetCredit( wsheet.line6, phaseOutInc );

            // Check for min credit
            if( wsheet.line7 == 0)
                return retVal;

            wsheet.line8  = f1040.line38;

            // No phaseout ( bugfix on null division in v8.0 )
            if( wsheet.line8 == wsheet.line6 )
                retVal = wsheet.line11  = wsheet.line7;

            else {
                // As in worksheet A, the credit on earned income stands while AGI is below the
                // phaseout start plus the increase. Above that, the smaller of the two credits is
                // kept.
                if( wsheet.line8 < ( cf.StartPhaseOut + phaseOutInc ) )
                    retVal = wsheet.line11  = wsheet.line7;
                else {
                    wsheet.line10 = cf.GetCredit(  wsheet.line8, phaseOutInc );
                    retVal = wsheet.line11  = Math.Min( wsheet.line7, wsheet.line10 );
                }
            }

            return retVal;
        }

        /// <summary>
        /// </summary>
        protected virtual decimal getEicPhaseOutIncrease( FilingStatus fs ) {
            decimal phaseOutInc = 0.0m;
            // Only joint filers get the increase: 2,000 through 2007 and 3,000 from 2008. It
            // shifts the formula's phaseout points, so a 2007 joint return phases out 2,000 later.
            if( fs == FilingStatus.MarriedFilingJoint ) {
                if (Year >= 2008) {
                    phaseOutInc = 3000.0m;
                }
                else {
                    phaseOutInc = 2000.0m;
                }      
            }

            return phaseOutInc;
        }

        /// <summary>
        /// Enumerate and recalculate the list of CTC, CDCC & EIC qualified children.
        /// </summary>
        private void qualifyDependents() {
            // Each run adds an entry to the package for every child who is not omitted and is at
            // least zero years old on the last day of the tax year.
            foreach (Child child in payer.Dependents.Values) {
                int age = child.GetAgeAsOf(mLastDayOfTaxYear);
                // Wait until day of birth (=0) to qualify child.
                if (!child.Omit && age >= 0) {
                    DependentQualifications dq = ustp.AddDependent(child.Id);
                    west.support.IChildSettings cs = ChildSettings[child];

                    if (((ITaxSettings)settings).IsCustodianOf(child)) {
                        // Credit qualifications based on child settings.
                        dq.Ccdc = resolveCreditOption(cs.EnableChildCareCredit, age <= MaxCdccAge);
                        dq.Eic = resolveCreditOption(cs.EnableEarnedIncomeCredit, age <= MaxEicAge);
                        dq.Ctc = (resolveCreditOption(cs.EnableChildTaxCredit, age <= MaxCtcAge)
                                                                && cs.User8332Release == ThreeWayOption.No);
                        dq.ExemptionRelease = cs.User8332Release == ThreeWayOption.Yes;
                        // Dependent is true only when the release answer is No, and
                        // ExemptionRelease only when it is Yes. Any other answer sets neither.
                        dq.Dependent = cs.User8332Release == ThreeWayOption.No;
                    }
                    else {
                        // The non-custodial parent gets CTC and the exemption only when the
                        // release answer is Yes. Otherwise the added entry keeps whatever
                        // AddDependent gave it.
                        if (cs.User8332Release == ThreeWayOption.Yes) {
                            // 8332 Option specified, so pass the exemption dependency exemption onto the other parent.
                            dq.Ctc = resolveCreditOption(cs.EnableChildTaxCredit, age <= MaxCtcAge);
                            dq.Dependent = true;   // Auto allow dependency exemption.
                            dq.ExemptionRelease = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Qualify and Exclude override the age test. Any other mode falls back to the age-based
        /// answer.
        /// </summary>
        private static bool resolveCreditOption(CreditQualificationMode option, bool autoAnswer) {
            switch (option) {
                case CreditQualificationMode.Qualify:
                return true;
                case CreditQualificationMode.Exclude:
                return false;
                default:
                return autoAnswer;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void determineDependentCount() {
            ustp.HardshipDependents = payer.HardshipDependentChildrenCount;

            // The CTC and dependent overrides are reset each run, so earlier user values do not
            // linger. The CCC and EIC overrides are not reset here.
            ustp.CtcCountOverride = -1;
            ustp.DependentCountOverride = -1;

            if (settings.ExemptionCountMethod != ExemptionCountMethod.Automatic) {
            
                //  Any additional method of specifying exemptions must be checked at this step.

                //  This step is different from the Partner's ()CalculateQualifiedDependentCount because we must check the user inputted
                // settings.UserExemptions.Dependent instead of what is in the database

                ustp.CtcCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CtcKids);
                ustp.CccCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CccKids);
                ustp.EicCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.EicKids);

                if (ustp.QualifiedDependentCount != settings.UserExemptions.Dependent) {
                    // The dependent override is set only when the user's count differs from the
                    // qualified count. Otherwise it stays at -1.
                    ustp.DependentCountOverride = settings.UserExemptions.Dependent;
                }
            }
        }

        /// <summary>
        /// </summary>
        public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax,
                                                                       west.tax.TaxPackage fedTaxPkg) {
            WithholdingDetails details = new WithholdingDetails();

            bool martial = pSettings.IsFilingAsMarried;
            details.WithholdingAllowance = 0;
            details.WithholdingAllowanceCount = 0;
            details.Withholding = 0;
            decimal monthlyWage = p.TaxableWages / 12.0m;
            // The monthly target adds back EIC to the annual tax, then divides by 12 and floors at
            // zero.
            decimal monthlyIncomeTax = Math.Max((targetAnnualIncomeTax + ((TaxPackage)fedTaxPkg).EIC) / 12, 0.0m);
            TaxRateSchedule schedule = Data.WithholdingTables[martial ? MaritalStatus.Married : MaritalStatus.Unmarried];
            Bracket totalBracket = null;
            details.Aeic = 0.0m;

            if (monthlyWage > 0.0m) {
                details.WithholdingAllowance = Data.WhAllowance;
                details.Withholding = schedule.getTax(monthlyWage, out totalBracket);
                // Allowances are added until withholding no longer exceeds the target, then one is
                // taken back, so withholding stays at or above it. Example: 620, 560 and 490 for
                // 0, 1 and 2 allowances against a target of 500 stops at 2 and settles on 1,
                // withholding 560.
                while (details.Withholding - monthlyIncomeTax > 0.0m) {
                    details.WithholdingAllowanceCount++;
                    details.Withholding = schedule.getTax(monthlyWage - (details.WithholdingAllowanceCount * details.WithholdingAllowance),
                                                          out totalBracket);
                }
                if (details.WithholdingAllowanceCount > 0) {
                    details.WithholdingAllowanceCount--;
                    details.Withholding = schedule.getTax(monthlyWage - (details.WithholdingAllowanceCount * details.WithholdingAllowance),
                                                          out totalBracket);
                }
            }
            else {
                details.Withholding = schedule.getTax(monthlyWage, out totalBracket);
            }

            // Must withold all possible funds first if there exists remaining monthly income tax
            details.EstimatedTaxes = (details.WithholdingAllowanceCount == 0 ? Math.Max(monthlyIncomeTax - details.Withholding, 0.0m) : 0.0m);

            // Check to see if the payer should take advantage of the adv. eic
            IUsTaxSettings usSettings = (IUsTaxSettings)pSettings;
            if (usSettings.IncludeAeic && ((TaxPackage)fedTaxPkg).EIC > 0.0m) {
                MaritalStatus status;
                // Head of household and single use the unmarried advance EIC formula. Every other
                // status uses the married one, independent of the IsFilingAsMarried choice used
                // for the withholding table.
                if (usSettings.FilingStatus == FilingStatus.HeadOfHousehold
                    || usSettings.FilingStatus == FilingStatus.Single) {
                    status = MaritalStatus.Unmarried;
                }
                else {
                    status = MaritalStatus.Married;
                }

                details.Aeic = Data.AeicFormulas[status].GetCredit(monthlyWage);
            }
            else
                details.Aeic = 0;

            return details;
        }

        /// <summary>
        /// Static in a generic class, so there is one field for each closed TaxDataType, shared by
        /// every instance. Data returns this field directly.
        /// </summary>
        protected static TaxDataType mTaxData = default(TaxDataType);

        /// <summary>
        /// Ages are compared with &lt;=, so a child aged 18 on the last day of the tax year still
        /// meets the EIC age default and one aged 19 does not.
        /// </summary>
        protected static readonly int MaxEicAge = 18;
        protected static readonly int MaxCtcAge = 16;

        /// <summary>
        /// This initializer is overwritten by initData in both constructors. It survives only when
        /// an overriding initData does not set the field.
        /// </summary>
        private DateTime mLastDayOfTaxYear = new DateTime(2007, 12, 31);
    }
}
