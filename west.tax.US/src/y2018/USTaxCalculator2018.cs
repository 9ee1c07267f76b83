/*
 * Computes a US federal return by filling the form and worksheet objects of a TaxPackage2018 held
 * in the master tax package, and at construction rewrites form label text with dollar limits and
 * years. Calculate replaces the US package, computes payroll and SE taxes per earner, and records
 * dependent qualifications and count overrides. It then runs calcForm1040, which walks income up
 * to line8b, may run the state calculator, picks standard or itemized deductions, computes tax by
 * one of three worksheet paths, then fills Schedules 2 and 3, credits and payments; the Form1040
 * decimal lines are rounded last. Most helpers read lines that earlier steps wrote into the shared
 * package, so reordering calls changes results. CalculateOptimalWithholding is a separate entry
 * point that searches for a monthly allowance count and then fills the W-4 worksheets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace west.tax.us.y2018 {
    using west.support;

    [TaxCalculator(Jurisdiction.US, 2018)]    
    public class USTaxCalculator2018 : USTaxCalculatorBase {

        /// <summary>
        /// Chains to the five-argument constructor with a new package, payer, UsTaxSettings, empty
        /// child settings and no state calculator. That constructor already rewrites the labels, so
        /// the two calls here write the same tokens a second time. Because SetLabels replaces
        /// tokens by position, the repeat gives the same text as a single pass as long as no
        /// inserted value contains a space.
        /// </summary>
        public USTaxCalculator2018()
            : this(new MasterTaxPackage(), new TaxPayerBase(), new UsTaxSettings(), new Dictionary<Child, IChildSettings>(), null) {
            this.SetLabelDescriptionAsPerYear();
            this.SetYearInLabelDescription();
        }

        /// <summary>
        /// Per filing status, maps a rate key (0.15 or 0.35) to an income amount used as a
        /// worksheet breakpoint. getBracket reads it for years after 2017, and the label setters
        /// show these amounts. Decimal keys compare by value, so (decimal)0.15 and 0.15m find the
        /// same entry. Any other rate, or a status with no entry here, makes the lookup throw
        /// KeyNotFoundException. Example: getBracket(0.15m) under HeadOfHousehold returns 51,700.
        /// </summary>
        Dictionary<FilingStatus, Dictionary<decimal, decimal>> newBrackets = new Dictionary<FilingStatus, Dictionary<decimal, decimal>>() {
            {FilingStatus.MarriedFilingJoint, new Dictionary<decimal, decimal>() {
                {0.15m, 77200m },
                {0.35m, 479000m }
            } },
            {FilingStatus.Single, new Dictionary<decimal, decimal>() {
                {0.15m, 38600m },
                {0.35m, 425800m }
            } },
            {FilingStatus.MarriedFilingSeparate, new Dictionary<decimal, decimal>() {
                {0.15m, 38600m },
                {0.35m, 239500m }
            } },
            {FilingStatus.HeadOfHousehold, new Dictionary<decimal, decimal>() {
                {0.15m, 51700m },
                {0.35m, 452400m }
            } },
            {FilingStatus.SurvivingSpouse, new Dictionary<decimal, decimal>() {
                {0.15m, 77200m},
                {0.35m, 479000m }
            } }
        };
        /// <summary>
        /// Builds the calculator without a state tax calculator.
        /// </summary>
        public USTaxCalculator2018(MasterTaxPackage masterTp,
                                       ITaxPayer payer,
                                       ITaxSettings settings,
                                       Dictionary<Child, IChildSettings> childSettings)
            : this(masterTp, payer, settings, childSettings, null) {
        }
        /// <summary>
        /// Main constructor: hands the fixed year 2018 to the base, then rewrites label text. The
        /// label setters read Data and newBrackets; field initializers such as newBrackets have
        /// already run by the time this body executes.
        /// </summary>
        public USTaxCalculator2018(MasterTaxPackage masterTp,
                                       ITaxPayer payer,
                                       ITaxSettings settings,
                                       Dictionary<Child, IChildSettings> childSettings,
                                       TaxCalculator stateTaxCalculator)
            : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, 2018) {
            this.SetLabelDescriptionAsPerYear();
            this.SetYearInLabelDescription();
        }
        /// <summary>
        /// Same as the constructor above, but with a caller-chosen year that the base stores and
        /// exposes as Year. Many branches below compare Year (up to 2017, exactly 2018 or 2021,
        /// after 2017, before 2011), so another year changes which formulas run, while newBrackets
        /// keeps its fixed amounts.
        /// </summary>
        public USTaxCalculator2018(MasterTaxPackage masterTp,
                                      ITaxPayer payer,
                                      ITaxSettings settings,
                                      Dictionary<Child, IChildSettings> childSettings,
                                      TaxCalculator stateTaxCalculator,
                                      Int32 year)
            : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, year) {
            this.SetLabelDescriptionAsPerYear();
            this.SetYearInLabelDescription();
        }

        /// <summary>
        /// Rewrites label tokens that show dollar limits from Data or newBrackets. Each setter
        /// edits Descr arrays reached through the form type names rather than through this
        /// calculator's package.
        /// </summary>
        private void SetLabelDescriptionAsPerYear() {
            this.SetDividendCaptailGainLabels();
            this.SetForm6251Labels();
            this.SetEICWSLabels();
            this.SetFormSchedALabels();
            this.SetFormAMTexemptionWSLabels();
            this.SetFormSchedDWSLabels();
            this.SetFormStudentLoanInterestWS();
        }

        private void SetFormStudentLoanInterestWS() {
            // Both writes target Descr[4]: tokens 16 and 20 receive the single and MFJ student
            // loan thresholds in the C0 currency format, which drops cents and follows the current
            // culture.
            this.SetLabels(ref FedStudentLoanDeductionWs.Descr[4], this.Data.StuLoanIntDedSingle.ToString("C0"), 16);
            this.SetLabels(ref FedStudentLoanDeductionWs.Descr[4], this.Data.StuLoanIntDedMFJ.ToString("C0"), 20);
        }

        private void SetFormSchedDWSLabels() {
            // Each group of calls edits one description string, and every call re-splits it, so an
            // index counts tokens after the earlier replacements. A substituted value that
            // contains a space would shift every later index on the same string. Descr[14] and
            // Descr[25] take newBrackets amounts.
            this.SetLabels(ref SchedDTaxWs.Descr[14], this.newBrackets[FilingStatus.Single][(decimal)0.15].ToString("C0"), 1);
            this.SetLabels(ref SchedDTaxWs.Descr[14], this.newBrackets[FilingStatus.MarriedFilingJoint][(decimal)0.15].ToString("C0"), 8);
            this.SetLabels(ref SchedDTaxWs.Descr[14], this.newBrackets[FilingStatus.HeadOfHousehold][(decimal)0.15].ToString("C0"), 17);

            // These labels show the IncomeThreshold of the bracket that Data's schedule returns
            // for rate 0.32, one per filing status.
            this.SetLabels(ref SchedDTaxWs.Descr[18], this.Data.FilingStatusData[FilingStatus.Single].IncomeTaxSchedule.getBracket((decimal).32).IncomeThreshold.ToString("C0"), 7);
            this.SetLabels(ref SchedDTaxWs.Descr[18], this.Data.FilingStatusData[FilingStatus.MarriedFilingJoint].IncomeTaxSchedule.getBracket((decimal).32).IncomeThreshold.ToString("C0"), 14);
            this.SetLabels(ref SchedDTaxWs.Descr[18], this.Data.FilingStatusData[FilingStatus.HeadOfHousehold].IncomeTaxSchedule.getBracket((decimal).32).IncomeThreshold.ToString("C0"), 23);

            this.SetLabels(ref SchedDTaxWs.Descr[25], this.newBrackets[FilingStatus.Single][(decimal).35].ToString("C0"), 1);
            this.SetLabels(ref SchedDTaxWs.Descr[25], this.newBrackets[FilingStatus.MarriedFilingSeparate][(decimal).35].ToString("C0"), 4);
            this.SetLabels(ref SchedDTaxWs.Descr[25], this.newBrackets[FilingStatus.MarriedFilingJoint][(decimal).35].ToString("C0"), 9);
            this.SetLabels(ref SchedDTaxWs.Descr[25], this.newBrackets[FilingStatus.HeadOfHousehold][(decimal).35].ToString("C0"), 18);
        }
        private void SetEICWSLabels() {
            // Descr[6] shows the investment income cap. Descr[12] shows the earned income caps of
            // the zero-child formula from getEicFormula(0); the opening parenthesis is written
            // with the MFJ amount because the whole token is replaced.
            this.SetLabels(ref EicQualWs.Descr[6], this.Data.EicInvestCap.ToString("C0"), 6);
            this.SetLabels(ref EicQualWs.Descr[12], this.getEicFormula(0).getEarnedIncomeCap(FilingStatus.MarriedFilingSeparate).ToString("C0"), 12);
            this.SetLabels(ref EicQualWs.Descr[12], "(" + this.getEicFormula(0).getEarnedIncomeCap(FilingStatus.MarriedFilingJoint).ToString("C0"), 13);
        }

        private void SetDividendCaptailGainLabels() {
            this.SetLabels(ref DivCgWs.Descr[7], this.newBrackets[FilingStatus.Single][(decimal).15].ToString("C0"), 1);
            this.SetLabels(ref DivCgWs.Descr[7], this.newBrackets[FilingStatus.MarriedFilingJoint][(decimal).15].ToString("C0"), 8);
            this.SetLabels(ref DivCgWs.Descr[7], this.newBrackets[FilingStatus.HeadOfHousehold][(decimal).15].ToString("C0"), 16);

            this.SetLabels(ref DivCgWs.Descr[14], this.newBrackets[FilingStatus.Single][(decimal).35].ToString("C0"), 1);
            this.SetLabels(ref DivCgWs.Descr[14], this.newBrackets[FilingStatus.MarriedFilingSeparate][(decimal).35].ToString("C0"), 4);
            this.SetLabels(ref DivCgWs.Descr[14], this.newBrackets[FilingStatus.MarriedFilingJoint][(decimal).35].ToString("C0"), 9);
            this.SetLabels(ref DivCgWs.Descr[14], this.newBrackets[FilingStatus.HeadOfHousehold][(decimal).35].ToString("C0"), 17);
        }

        private void SetForm6251Labels() {
            // The trailing comma and the opening parentheses added around several amounts are
            // written back because SetLabels replaces whole tokens, so punctuation that belonged
            // to the old token would otherwise be lost. L7, L18 and L39 receive the same
            // cap-and-reduction pairs for single and MFS filers.
            this.SetLabels(ref Form6251.Descr[Form6251.L4], this.Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtCeiling.ToString("C0") + ",", 19);
            this.SetLabels(ref Form6251.Descr[Form6251.L7], this.Data.FilingStatusData[FilingStatus.Single].AmtLine30Cap.ToString("C0"), 82);
            this.SetLabels(ref Form6251.Descr[Form6251.L7], "(" + this.Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Cap.ToString("C0"), 85);
            this.SetLabels(ref Form6251.Descr[Form6251.L7], this.Data.FilingStatusData[FilingStatus.Single].AmtLine30Reduction.ToString("C0"), 105);
            this.SetLabels(ref Form6251.Descr[Form6251.L7], "(" + this.Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Reduction.ToString("C0"), 106);
            this.SetLabels(ref Form6251.Descr[Form6251.L18], this.Data.FilingStatusData[FilingStatus.Single].AmtLine30Cap.ToString("C0"), 4);
            this.SetLabels(ref Form6251.Descr[Form6251.L18], "(" + this.Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Cap.ToString("C0"), 7);
            this.SetLabels(ref Form6251.Descr[Form6251.L18], this.Data.FilingStatusData[FilingStatus.Single].AmtLine30Reduction.ToString("C0"), 27);
            this.SetLabels(ref Form6251.Descr[Form6251.L18], "(" + this.Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Reduction.ToString("C0"), 28);
            this.SetLabels(ref Form6251.Descr[Form6251.L19], this.newBrackets[FilingStatus.MarriedFilingJoint][(decimal).15].ToString("C0"), 1);
            this.SetLabels(ref Form6251.Descr[Form6251.L19], this.newBrackets[FilingStatus.Single][(decimal).15].ToString("C0"), 9);
            this.SetLabels(ref Form6251.Descr[Form6251.L19], this.newBrackets[FilingStatus.HeadOfHousehold][(decimal).15].ToString("C0"), 17);
            this.SetLabels(ref Form6251.Descr[Form6251.L25], this.newBrackets[FilingStatus.Single][(decimal).35].ToString("C0"), 1);
            this.SetLabels(ref Form6251.Descr[Form6251.L25], this.newBrackets[FilingStatus.MarriedFilingSeparate][(decimal).35].ToString("C0"), 4);
            this.SetLabels(ref Form6251.Descr[Form6251.L25], this.newBrackets[FilingStatus.MarriedFilingJoint][(decimal).35].ToString("C0"), 9);
            this.SetLabels(ref Form6251.Descr[Form6251.L25], this.newBrackets[FilingStatus.HeadOfHousehold][(decimal).35].ToString("C0"), 18);
            this.SetLabels(ref Form6251.Descr[Form6251.L39], this.Data.FilingStatusData[FilingStatus.Single].AmtLine30Cap.ToString("C0"), 4);
            this.SetLabels(ref Form6251.Descr[Form6251.L39], "(" + this.Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Cap.ToString("C0"), 7);
            this.SetLabels(ref Form6251.Descr[Form6251.L39], this.Data.FilingStatusData[FilingStatus.Single].AmtLine30Reduction.ToString("C0"), 27);
            this.SetLabels(ref Form6251.Descr[Form6251.L39], "(" + this.Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Reduction.ToString("C0"), 28);
        }
        private void SetFormAMTexemptionWSLabels() {
            // Descr[0] receives the AmtExemption values and Descr[2] the AmtPhaseoutStart values,
            // for single, MFJ and MFS at tokens 1, 8 and 16.
            this.SetLabels(ref AMTexemptionWS.Descr[0], this.Data.FilingStatusData[FilingStatus.Single].AmtExemption.ToString("C0"), 1);
            this.SetLabels(ref AMTexemptionWS.Descr[0], this.Data.FilingStatusData[FilingStatus.MarriedFilingJoint].AmtExemption.ToString("C0"), 8);
            this.SetLabels(ref AMTexemptionWS.Descr[0], this.Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtExemption.ToString("C0"), 16);
            this.SetLabels(ref AMTexemptionWS.Descr[2], this.Data.FilingStatusData[FilingStatus.Single].AmtPhaseoutStart.ToString("C0"), 1);
            this.SetLabels(ref AMTexemptionWS.Descr[2], this.Data.FilingStatusData[FilingStatus.MarriedFilingJoint].AmtPhaseoutStart.ToString("C0"), 8);
            this.SetLabels(ref AMTexemptionWS.Descr[2], this.Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtPhaseoutStart.ToString("C0"), 16);
        }

        /// <summary>
        /// Writes Year, and for some labels Year - 1, into tokens of year-dependent labels. With
        /// the year-taking constructor these labels follow that year rather than 2018.
        /// </summary>
        private void SetYearInLabelDescription() {
            this.SetForm1040Labels();
            this.SetFormSched3Labels();
            this.SetForm2441Labels();
            this.SetFormEicQualWsLabels();
            this.SetFormStuLoanIntDedWS();
        }

        private void SetFormStuLoanIntDedWS() {
            this.SetLabels(ref FedStudentLoanDeductionWs.Descr[0], this.Year.ToString(), 7);
        }

        private void SetFormEicQualWsLabels() {
            // The parentheses and question marks travel with the year because the whole token is
            // replaced.
            this.SetLabels(ref EicQualWs.Descr[6], "(" + this.Year + ")?", 7);
            this.SetLabels(ref EicQualWs.Descr[14], this.Year + "?", 17);
        }

        private void SetForm1040Labels() {
            this.SetLabels(ref Form1040.Descr[51], this.Year.ToString(), 9);
        }

        private void SetFormSched3Labels() {
            this.SetLabels(ref Sched3.Descr[10], this.Year.ToString(), 0);
            // Token 0 takes the current year and token 8 the prior one; with Year 2018 they read
            // 2018 and 2017.
            this.SetLabels(ref Sched3.Descr[10], (this.Year - 1).ToString(), 8);
        }

        private void SetFormSchedALabels() {
            // Token 4 shows MedicalDeductionCap as a percentage with one decimal place, and token
            // 5 shows the raw decimal in parentheses. Example: a cap of 0.1 gives 10.0% and (0.1).
            this.SetLabels(ref SchedA.Descr[2], String.Format("{0:0.0}%", (this.Data.MedicalDeductionCap * 100)), 4);
            this.SetLabels(ref SchedA.Descr[2], String.Format("({0})", this.Data.MedicalDeductionCap.ToString()), 5);
        }

        private void SetForm2441Labels() {
            this.SetLabels(ref Form2441.Descr[8], this.Year.ToString(), 7);
            this.SetLabels(ref Form2441.Descr[15], (this.Year - 1).ToString(), 13);
            this.SetLabels(ref Form2441.Descr[15], this.Year + ",", 16);
            this.SetLabels(ref Form2441.Descr[18], this.Year + "...", 11);
            this.SetLabels(ref Form2441.Descr[19], (this.Year - 1).ToString(), 9);
            this.SetLabels(ref Form2441.Descr[19], this.Year.ToString(), 13);
            this.SetLabels(ref Form2441.Descr[20], this.Year + ".", 11);
            this.SetLabels(ref Form2441.Descr[22], this.Year.ToString(), 9);
        }

        /// <summary>
        /// Splits on single spaces, overwrites the token at index and joins with single spaces
        /// again. Runs of spaces yield empty tokens that still count toward the index, and an index
        /// past the last token throws IndexOutOfRangeException. Example: "a b c" with index 1 and
        /// content "X" becomes "a X c".
        /// </summary>
        private void SetLabels(ref string description, string content, int index) {
            String[] description1 = description.Split(' ');
            description1[index] = content;
            description = String.Join(" ", description1);
        }

        public static ITaxData TaxDataClass {
            // Returns TaxData.GetInstance() on every read. Data forwards to it, but because Data
            // is virtual a subclass can supply other tax data while static callers of TaxDataClass
            // still get this instance.
            get { return TaxData.GetInstance(); }
        }

        public virtual ITaxData Data {
            get { return USTaxCalculator2018.TaxDataClass; }
        }

        public override TaxPackage CreateTaxPackage() {
            return new TaxPackage2018();
        }

        // Shortcuts

        public FilingStatusData fsData {
            get {
                return this.Data.FilingStatusData[this.settings.FilingStatus];
            }
        }

        public TaxPackage2018 UsTaxPackage {
            // Hard cast of the master package's US package. It succeeds only when the stored
            // package is a TaxPackage2018 or derived from it; Calculate stores one as its first
            // step, and every ustp read depends on it.
            get { return (TaxPackage2018)this.mMasterTp.UsTaxPackage; }
        }
        public TaxPackage2018 ustp {
            get { return this.UsTaxPackage; }
        }
        public TaxPackage StateTaxPackage {
            get {
                return this.mMasterTp.StateTaxPackage;
            }
        }
        public TaxPackage statetp {
            get { return this.StateTaxPackage; }
        }
        public IUsTaxSettings UsTaxSettings {
            // Settings is cast on each read, so settings that do not implement IUsTaxSettings
            // throw InvalidCastException here and in every settings read.
            get { return ((IUsTaxSettings)this.Settings); }
        }
        public IUsTaxSettings settings {
            get { return this.UsTaxSettings; }
        }
        public ITaxPayer payer {
            get { return this.Payer; }
        }
        public TaxPayerBase currentPartner { get; set; }

        /// <summary>
        /// Runs the federal computation in a fixed order and returns the same master package it was
        /// given, now holding a fresh US package. Results from an earlier call are not reused. The
        /// state package is kept, and calcForm1040 reruns the state calculator only when no state
        /// package exists yet.
        /// </summary>
        public override MasterTaxPackage Calculate() {

            // Ensure TaxPackage instance is in place before calling anything that
            // alters values (e.g parts of dynamic custom income processing.
            this.mMasterTp.UsTaxPackage = this.CreateTaxPackage();

            // Other calculations
            if (this.settings.FilingStatus == FilingStatus.MarriedFilingJoint) {
                // For MFJ each spouse gets a separate slot, so each has its own FicaBasis cap.
                // Otherwise the payer as a whole fills the primary slot and SpousePayrollSeTaxes
                // is not written here.
                this.calculatePayrollAndSeTaxes(this.payer.PrimaryPayer, ustp.PayrollSeTaxes);
                this.calculatePayrollAndSeTaxes(this.payer.TaxSpouse, ustp.SpousePayrollSeTaxes);
            } else {
                this.calculatePayrollAndSeTaxes(this.payer, ustp.PayrollSeTaxes);
            }

            // qualifyDependents registers each child through AddDependent, determineDependentCount
            // then applies user overrides, and only after both does calcForm1040 read the
            // Effective dependent counts.
            this.qualifyDependents();
            this.determineDependentCount();
            this.calcForm1040();

            // round off the values for form1040 lines
            this.RoundOffToNearestValue(ustp.F1040);

            return this.mMasterTp;
        }

        /// <summary>
        /// Fills Social Security, SE tax and Medicare amounts for one earner. SetBasis starts at
        /// FicaBasis and holds what remains of it after wages; SE tax can use only that remainder.
        /// Example with a FicaBasis of 100,000: wages of 60,000 leave 40,000, so scaled SE earnings
        /// of 50,000 are taxed on 40,000; wages of 120,000 leave 0, and SE tax becomes zero.
        /// </summary>
        protected void calculatePayrollAndSeTaxes(ITaxPayer p, PayrollAndSETaxes pseTaxes) {
            var settings = this.settings;
            // With IsMfjIn the settings are cast to MfjTaxSettings and replaced by this earner's
            // partner settings. p is passed with an as-cast to Partner, which gives null when p is
            // not a Partner.
            if (this.settings.IsMfjIn) {
                settings = ((MfjTaxSettings)this.settings).GetPartnerSettings(p as Partner);
            }

            decimal wages = p.PayrollTaxableWages;
            decimal hsad = p.HealthSavingsAccountDeduction;

            decimal fb = this.Data.FicaBasis;
            pseTaxes.SetBasis = this.Data.FicaBasis;

            // HealthSavingsAccountDeduction is subtracted only in the below-basis branch and never
            // from SetBasis. When Social Security is excluded or wages are not positive, SetBasis
            // keeps the full FicaBasis for SE tax.
            if (settings.IncludeSocialSecurity && wages > 0) {
                if (wages <= fb) {
                    pseTaxes.SocialSecurity = (wages - hsad) * this.Data.FicaRate;
                    pseTaxes.SetBasis = fb - wages;
                } else {
                    pseTaxes.SocialSecurity = fb * this.Data.FicaRate;
                    pseTaxes.SetBasis = 0;
                }
            } else {
                pseTaxes.SocialSecurity = 0;
            }

            // SE income is scaled by SelfEmpNetMult before both the floor test and the taxes. At
            // or below SelfEmpFloor, or with IncludeSet off, SE tax and SE Medicare are both zero.
            decimal sei = this.getSEincome(p) * this.Data.SelfEmpNetMult;
            bool setx = settings.IncludeSet && sei > this.Data.SelfEmpFloor;
            if (setx) {
                pseTaxes.SeTax = (sei <= pseTaxes.SetBasis) ? this.Data.SelfEmpRate * sei : this.Data.SelfEmpRate * pseTaxes.SetBasis;
            } else {
                pseTaxes.SeTax = 0;
            }

            if (settings.IncludeMedicare) {
                // Wage Medicare applies MedicareWageRate to wages minus
                // HealthSavingsAccountDeduction with no cap. SE Medicare applies
                // MedicareSelfEmpRate to all scaled SE income, unlike SE tax, which stops at
                // SetBasis.
                pseTaxes.MedicareDueToWages = wages > 0 ? this.Data.MedicareWageRate * (wages - hsad) : decimal.Zero;
                pseTaxes.MedicareDueToSe = setx && sei > 0 ? this.Data.MedicareSelfEmpRate * sei : decimal.Zero;
            } else {
                pseTaxes.MedicareDueToWages = 0;
                pseTaxes.MedicareDueToSe = 0;
            }
        }

        private bool IncludeSpouse => (this.settings.FilingStatus == FilingStatus.MarriedFilingJoint);

        /// <summary>
        /// Computes one combined Medicare surcharge for both earners and splits it by wage share.
        /// SE income is added only with IncludeSet, and each earner's wages and SE income are
        /// floored at zero. Example with a threshold of 200,000: wages of 150,000 and 100,000 give
        /// an excess of 50,000; the primary share is 0.6, so the primary slot gets 60% of the tax
        /// and the spouse slot gets the rest.
        /// </summary>
        protected decimal calculateAdditionalMedicareTaxes() {

            var p = this.ustp.PayrollSeTaxes;
            var wageEarner1 = payer.PrimaryPayer;
            ITaxPayer wageEarner2 = IncludeSpouse ? payer.TaxSpouse : null;
            var additionalMedicare = 0.0m;
            var amb = Data.FilingStatusData[this.settings.FilingStatus].AdditionalMedicareBracket;
            // When the filing status has no AdditionalMedicareBracket or Medicare is excluded,
            // nothing is written and 0 is returned.
            if (amb != null && this.settings.IncludeMedicare) {
                decimal wagesMedShareOfSpouse = 1.0m;
                decimal filingStatusThreshold = amb.IncomeThreshold;
                decimal wage1SeIncome = this.settings.IncludeSet ? Math.Max(wageEarner1.SelfEmployedIncome, 0.0m) : 0.0m;
                decimal wages1 = Math.Max(wageEarner1.Wages, 0.0m) + wage1SeIncome;
                decimal wage2SeIncome, wages2 = 0.0m;
                if (IncludeSpouse) {
                    wage2SeIncome = this.settings.IncludeSet ? Math.Max(wageEarner2.SelfEmployedIncome, 0.0m) : 0.0m;
                    wages2 = Math.Max(wageEarner2.Wages, 0.0m) + wage2SeIncome;
                    if (wages1 != 0.0m || wages2 != 0.0m) {
                        // The guard skips the division when both totals are zero. Since both are
                        // floored at zero, the denominator is positive whenever the division runs.
                        wagesMedShareOfSpouse = wages1 / (wages1 + wages2);
                    }
                }
                 
                additionalMedicare = Math.Max((wages1 + wages2) - filingStatusThreshold, 0.0m) * amb.TaxRate;
                p.AdditionalMedicare = additionalMedicare * wagesMedShareOfSpouse;
                if (IncludeSpouse && wageEarner2 != null) {
                    // The spouse slot gets the remainder rather than its own product, so the two
                    // parts always add up to the full amount.
                    this.ustp.SpousePayrollSeTaxes.AdditionalMedicare = additionalMedicare - p.AdditionalMedicare;
                }
            }
            return additionalMedicare;
        }

        /// <summary>
        /// Fills Form8959 for the whole payer. The form is cleared before the Medicare check, so
        /// with Medicare excluded it ends up empty and 0 is returned.
        /// </summary>
        protected decimal calculateAdditionalMedicare() {
            var sd = this.Data.FilingStatusData[this.ustp.FilingStatus];
            var f = this.ustp.F8959; f.Clear();

            if (!this.settings.IncludeMedicare) {
                return 0;
            }
            /* Intrinsic (non-SE) Earned Income, */
            f.line1 = this.NotLessThanZero(payer.Wages);
            f.line2 = 0;
            f.line3 = 0;
            f.line4 = f.SumRangeDec((int)Form8959.L1, (int)Form8959.L3);
            // The wage part taxes only wages above the bracket threshold. Example with a threshold
            // of 200,000: wages of 250,000 give 50,000 times the bracket rate.
            f.line5 = sd.AdditionalMedicareBracket.IncomeThreshold;
            f.line6 = this.NotLessThanZero(f.line4 - f.line5);
            f.line7 = f.line6 * sd.AdditionalMedicareBracket.TaxRate;

            /* Self Employed Earned Income, not including Corp partners */
            f.line8 = this.NotLessThanZero(this.getSEincome(this.payer) * this.Data.SelfEmpNetMult);
            f.line9 = sd.AdditionalMedicareBracket.IncomeThreshold;
            f.line10 = f.line4;
            // The SE part uses only the threshold left after wages. Example with a threshold of
            // 200,000: wages of 150,000 leave 50,000, so 80,000 of scaled SE income is taxed on
            // 30,000.
            f.line11 = this.NotLessThanZero(f.line9 - f.line10);
            f.line12 = this.NotLessThanZero(f.line8 - f.line11);
            f.line13 = f.line12 * sd.AdditionalMedicareBracket.TaxRate;

            f.line18 = f.line7 + f.line13 + f.line17;
            f.line19 = 0;
            f.line20 = f.line1;
            f.line21 = f.line20 * this.Data.MedicareWageRate;
            f.line22 = this.NotLessThanZero(f.line19 - f.line21);
            f.line23 = 0;
            f.line24 = f.line22 + f.line23;
            // The form counts as used when either the surcharge total or line24 is positive; only
            // line18 is returned to Schedule 2.
            f.Used = f.line18 > 0 || f.line24 > 0;
            return f.line18;
        }

        private decimal getSEincome(ITaxPayer payer) {
            return payer.SelfEmployedIncome + payer.RoyaltiesEtcIncomeSEtaxable;
        }

        protected decimal calculateMedicareFromNII() {

            var p = this.ustp.F8960;
            var sd = this.Data.FilingStatusData[this.ustp.FilingStatus];
            p.Clear();

            if (!this.settings.IncludeMedicare) {
                return 0;
            }
            p.line1 = this.ustp.F1040.line2b;
            p.line2 = this.ustp.F1040.line3b;
            p.line3 = payer.IraDistributions + payer.PensionDistributions;
            p.line4a = this.ustp.Sched1.line5;
            // Negated royalties other than the passive part, so only passive royalties stay in
            // line4c.
            p.line4b = -(payer.RoyaltiesEtcIncome - payer.RoyaltiesEtcIncomePassive);
            p.line4c = p.line4a + p.line4b;
            p.line5a = this.ustp.F1040.line6 + this.ustp.Sched1.line4;
            p.line5b = 0;
            p.line5c = 0;
            p.line5d = p.SumRangeDec((int)Form8960.L5a, (int)Form8960.L5c);
            p.line6 = 0;
            p.line7 = 0;
            p.line8 = p.SumDec((int)Form8960.L1, (int)Form8960.L2, Form8960.L3, Form8960.L4c, Form8960.L5d, Form8960.L6, Form8960.L7);
            p.line9a = 0;
            // The state tax share is line8 times the state package's EffectiveTaxRate times the
            // itemized ratio. It applies only with IncludeStateTaxes, a state package and positive
            // investment income. Example: 40,000 at a state rate of 0.05 with a ratio of 1 gives
            // 2,000.
            p.line9b = this.settings.IncludeStateTaxes && this.StateTaxPackage != null && p.line8 > 0 ? this.getStateInvTaxDeduction() * this.getItemizedPhaseoutRate() : 0;

            // From 2018 on this share is capped at 5,000 for MFS and 10,000 for every other
            // status.
            if (this.Year >= 2018) {
                decimal max = (this.settings.FilingStatus == FilingStatus.MarriedFilingSeparate) ? 5000 : 10000;
                p.line9b = Math.Min(max, p.line9b);
            }

            p.line9c = 0;
            p.line9d = p.SumRangeDec((int)Form8960.L9a, (int)Form8960.L9c);
            p.line10 = 0;
            p.line11 = p.SumDec((int)Form8960.L9d, (int)Form8960.L10);
            p.line12 = this.NotLessThanZero(p.line8 - p.line11);
            p.line13 = this.ustp.Agi;
            p.line14 = sd.UnearnedIncomeMedicareContributionBracket.IncomeThreshold;
            p.line15 = this.NotLessThanZero(p.line13 - p.line14);
            // A custom basis replaces the lesser of net investment income and the excess over the
            // threshold, whatever those computed lines hold; in annotation mode line16 is
            // annotated to show this.
            if (this.settings.UseCalculatedNII) {
                p.line16 = Math.Min(p.line12, p.line15);
            } else {
                p.line16 = this.settings.CustomNiiBasis;
                if (this.AnnotationMode) {
                    ustp.Annotate(p[Form8960.L16], String.Format("Custom NII tax basis enabled in tax settings."));
                }
            }

            p.line17 = p.line16 * sd.UnearnedIncomeMedicareContributionBracket.TaxRate;
            p.line18a = 0;
            p.line18b = 0;
            p.line18c = 0;
            p.line19a = 0;
            p.line19b = 0;
            p.line19c = 0;
            p.line20 = 0;
            p.line21 = 0;
            p.Used = p.line17 > 0;
            return p.line17;
        }

        private decimal getStateInvTaxDeduction() {
            // Reads F8960.line8, which calculateMedicareFromNII writes just before calling this.
            return this.ustp.F8960.line8 * this.mMasterTp.StateTaxPackage.EffectiveTaxRate;
        }

        /// <summary>
        /// Ratio of ItemDedWs line10 to line1, or 1 when line1 is zero. Example: line1 of 20,000
        /// and line10 of 18,000 give 0.9.
        /// </summary>
        private decimal getItemizedPhaseoutRate() {
            if (this.ustp.ItemDedWs.line1 != 0) {
                return this.ustp.ItemDedWs.line10 / this.ustp.ItemDedWs.line1;
            } else {
                return 1.0m;
            }
        }

        /// <summary>
        /// Half of both earners' SelfEmploymentTaxes. Example: 3,000 and 1,000 give 2,000. It reads
        /// the slots filled at the start of Calculate, so Schedule 1 depends on that step.
        /// </summary>
        private decimal calculateSeTaxDeduction() {
            return (this.ustp.PayrollSeTaxes.SelfEmploymentTaxes + this.ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2;
        }

        /// <summary>
        /// calcForm6251 compares against f.line12a and Sched2 line2, so Schedule 2 has to run after
        /// the regular tax is set.
        /// </summary>
        private void calcForm1040Sched2() {
            var s = this.ustp.Sched2;
            s.line1 = this.calcForm6251();
            s.line2 = 0;
            s.line3 = s.line1 + s.line2;

            s.line4 = this.ustp.PayrollSeTaxes.SelfEmploymentTaxes + this.ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes;
            s.line5 = 0;
            s.line5a = false;
            s.line5b = false;
            s.line6 = 0;
            s.line7a = 0;
            s.line7b = 0;
            // Both Medicare forms are computed here, and their Used flags are copied into the
            // check boxes.
            s.line8 = this.calculateAdditionalMedicare() + this.calculateMedicareFromNII();
            s.line8a = this.ustp.F8959.Used;
            s.line8b = this.ustp.F8960.Used;
            s.line8c = false;
            s.line9 = "";
            s.line10 = s.line4 + s.line5 + s.line6 + s.line7a + s.line7b + s.line8;

            // Used is only ever set to true here, never reset, so a Schedule 2 marked used earlier
            // keeps that flag.
            bool used = ((this.ustp.F6251.line11 != 0) ||
                (this.ustp.F8959.line18 != 0) ||
                (this.ustp.F8960.line17 != 0) ||
                ( this.Payer.SelfEmployedIncome != 0) ||
                (this.payer.RoyaltiesEtcIncome != 0));
            if(used) { s.Used = true; }
        }

        /// <summary>
        /// Only line2 carries a computed value; every other credit and payment line is zero.
        /// calcForm2441 subtracts line1 from the tax limit, which is why line1 is zeroed first.
        /// </summary>
        private void calcForm1040Sched3() {
            var s = this.ustp.Sched3;
            s.line1 = 0;
            if (this.settings.IncludeCcdc && ustp.EffectiveCccCount > 0) {
                s.line2 = this.calcForm2441();
            } else {
                s.line2 = 0;
            }
            s.line3 = 0;
            s.line4 = 0;
            s.line5 = 0;
            s.line6 = 0;
            s.line6a = false;
            s.line6b = false;
            s.line6c = "";
            s.line7 = s.line1 + s.line2 + s.line3 + s.line4 + s.line5 + s.line6;

            s.line8 = 0;
            s.line9 = 0;
            s.line10 = 0;
            s.line11 = 0;
            s.line12 = 0;
            s.line13 = 0;
            s.line13a = false;
            s.line13b = false;
            s.line13c = false;
            s.line13d = "";
            s.line14 = s.line8 + s.line9 + s.line10 + s.line11 + s.line12 + s.line13 + 0;
            // Marked used when either the child care credit or Form8917 produced a positive
            // amount.
            if (this.ustp.F2441.line11 > 0 || this.ustp.F8917.line6 > 0 ) { s.Used = true; }
        }

        /// <summary>
        /// Order matters: income up to line8b, age and blindness flags, the optional state run,
        /// deductions, tax, Schedule 2, Schedule 3, credits, then payments. Each step reads lines
        /// written by the ones before it.
        /// </summary>
        private void calcForm1040() {
            var f = this.ustp.F1040;

            var sd = this.ustp.SchedD;
            // A reused form is cleared first, and Used is then set unconditionally.
            if (f.Used) { f.Clear(); }
            f.Used = true;
            this.ustp.FilingStatus = this.settings.FilingStatus;
            this.calcForm1040UpToAGI();

            // Add a checkbox to eligible filers for the elderly or blind field
            DateTime firstDayOfNextYear = new DateTime(this.Year + 1, 1, 1);
            var age = this.payer.GetAgeAsOf(firstDayOfNextYear);
            if (age >= 65) {
                f.line39aBox1_hide = true;
            }
            if (this.payer.Blind) {
                f.line39aBox2_hide = true;
            }
            // Spouse flags are set only for MFJ; under other statuses the spouse's age or
            // blindness does not raise the standard deduction.
            if (this.settings.FilingStatus == FilingStatus.MarriedFilingJoint) {
                var spouse = this.payer.TaxSpouse;
                if (spouse.GetAgeAsOf(firstDayOfNextYear) >= 65) {
                    f.line39aBox3_hide = true;
                }
                if (spouse.Blind) {
                    f.line39aBox4_hide = true;
                }
            }

            // Hide Dual status as spouse in relevant cases
            f.lineSpouseDualStatus_hide = false;
            
            decimal adjustment;
            // Run state tax calculator to get IsItemizedExceedsStandardDeduction result
            // NOTE: This does NOT run after adjusting this instances' tax settings
            if (this.mStateTaxCalculator != null) {
                // The state calculator runs only when no state package exists yet, so an existing
                // state package is reused unchanged.
                if (this.mMasterTp.StateTaxPackage == null) {
                    this.mMasterTp.StateTaxPackage = this.mStateTaxCalculator.CreateTaxPackage();
                    var oldAnnotationMode = this.AnnotationMode;


                    // Schedule A, and Form 2441 when it applies, are computed into this package
                    // with annotations off before the state calculator runs. The finally block
                    // restores AnnotationMode even if one of them throws.
                    try {
                        this.AnnotationMode = false;
                        this.calcForm1040SchedA();
                        if (this.settings.IncludeCcdc && ustp.EffectiveCccCount > 0) {
                            this.calcForm2441();
                        }
                    } finally {
                        this.AnnotationMode = oldAnnotationMode;
                    }
                    this.mStateTaxCalculator.Calculate();
                }
            } else {
                // Without a state calculator the state package is set to null, which sends
                // Schedule A's state tax and Form8960 line9b down their zero paths.
                this.mMasterTp.StateTaxPackage = null;
            }

            this.ustp.StandardDeduction = this.calcStandardDeduction();
            // Schedule A is computed again here, now with the state package filled, and the
            // negative results are floored at zero.
            this.ustp.ItemizedDeduction = this.NotLessThanZero(this.calcForm1040SchedA());
            adjustment = 0;
            if (this.shouldItemize()) {
                adjustment = this.ustp.ItemizedDeduction;
                this.ustp.Itemized = true;
            } else {
                adjustment = this.ustp.StandardDeduction;
                this.ustp.Itemized = false;
            }

            // Flags itemizing that was chosen even though it is below the standard deduction,
            // which happens when the Itemized method is forced.
            this.ustp.SchedA.line18 = this.ustp.Itemized && adjustment < this.ustp.StandardDeduction;
            f.line9 = this.ustp.DeductionsTotal = adjustment;

            
            // After 2017 line10 is calcQBID, which reads line9, so line9 must be written first.
            // Earlier years use calcPersonalExemption.
            if(this.Year > 2017) {
                f.line10 = this.calcQBID();

            } else {
                f.line10 = this.calcPersonalExemption();
            }

            f.line11a = f.line9 + f.line10;
            // Floored at zero. Example: line8b of 60,000, line9 of 24,000 and line10 of 2,000 give
            // 34,000.
            f.line11b = this.NotLessThanZero(f.line8b - f.line11a);

            Bracket twBracket = null;
            SchedDTaxWs sdWorksheet = this.ustp.SchedDTaxWs;
            DivCgWs dcWorksheet = this.ustp.DivCgWs;
            // With Schedule D used, calcForm1040SchedD has already chosen TaxWorksheet. Without
            // it, the dividend worksheet is chosen only when there are qualified dividends;
            // otherwise no worksheet is chosen and the plain schedule is used.
            if (!sd.Used) { this.ustp.TaxWorksheet = this.payer.QualifiedDividends > 0.0m ? dcWorksheet : null; }
            if (this.ustp.TaxWorksheet == sdWorksheet) {
                f.line12a = this.calcSchedDTaxWorksheet(out twBracket);
            } else if (this.ustp.TaxWorksheet == dcWorksheet) {
                f.line12a = this.calcForm1040QualDivCapGainTaxWorksheet(out twBracket);
            } else {
                f.line12a = this.getTaxOwed(this.settings.FilingStatus, f.line11b, out twBracket);
            }

            f.line12a = f.line12a;
            // The bracket reported by whichever path produced line12a is stored for later display
            // or use.
            this.ustp.IncomeTaxBracket = twBracket;
            this.calcForm1040Sched2();
            f.line15 = this.ustp.Sched2.line10;
            // line12b adds Sched2 line3 (the AMT line plus line2) to the regular tax.
            f.line12b = this.ustp.Sched2.line3 + f.line12a;

            this.calcForm1040Sched3();
            f.line13a = this.shouldCalculateCtc() ? this.calcCtc() : 0;
            f.line13b = this.ustp.Sched3.SumRangeDec((int)Sched3.L1, (int)Sched3.L6) + f.line13a;
            f.line14 = this.NotLessThanZero(f.line12b - f.line13b);
            
            f.line16 = this.ustp.Sched2.SumRangeDec((int)Sched2.L4, (int)Sched2.L8) + f.line14;

            f.line17 = 0; f.line18 = 0;
            f.line18a = this.settings.IncludeEic ? this.calcSchedEic() : 0;
            this.ustp.NonTaxableEarnedIncome = this.payer.NonTaxableIncome;
            // calcForm8812 reads the CtcWs filled by calcCtc and the EIC worksheets filled by
            // calcSchedEic, so it must come after both.
            f.line18b = this.settings.IncludeCtc ? this.calcForm8812() : 0;
            f.line18c = 0;
            f.line18d = this.ustp.Sched3.line14;
            f.line18e = f.line18a + f.line18b + f.line18c + f.line18d;

            f.line19 = f.SumRangeDec((int)Form1040.L17, (int)Form1040.L18c) + 
                this.ustp.Sched3.SumRangeDec((int)Sched3.L9, (int)Sched3.L13);

            f.line20 = 0;
            f.line21a = 0;
            f.line22 = 0;
            // Balance is line16 minus line19 and is not floored, so a negative value means
            // payments exceed tax.
            f.line23 = f.line16 - f.line19;
        }
        private void calcForm1040Sched1() {

            var f = this.ustp.F1040;
            var s = this.ustp.Sched1;
            if (s.Used) { s.Clear(); }

            s.line1 = payer.TaxableRefunds;
            s.line2a = payer.CalculateTaxableSpousalSupportIncome(this.settings);
            s.line3 = payer.SelfEmployedIncome;
            s.line4 = payer.OtherGains;
            s.line5 = this.payer.RentalIncome + this.payer.RoyaltiesEtcIncome;
            s.line6 = payer.FarmIncome;
            s.line7 = payer.UnemploymentCompensation;
            s.line8 = payer.OtherTaxableIncome - payer.OperatingLosses;
            s.line9 = s.SumRangeDec((int)Sched1.L1, (int)Sched1.L8, true);

            s.line10 = this.AdjustEducatorExpensesCap(this.payer.EducatorExpenses);
            s.line11 = this.payer.BusinessExpenses;
            s.line12 = this.payer.HealthSavingsAccountDeduction;
            s.line13 = this.payer.MovingExpenses;
            decimal seTaxDeduction = s.line14 = this.calculateSeTaxDeduction();
            s.line15 = this.payer.SelfEmployedSep;
            // SE health insurance allowed above the line is capped by SE income less the SE tax
            // deduction. Example: SE income of 30,000, a deduction of 2,000 and a scaled premium
            // of 5,000 give 5,000. Whatever is not allowed here goes to Schedule A through
            // HealthInsFromSeToSchedA.
            this.ustp.HealthInsFromSeToAgi = Math.Min(NotLessThanZero(this.payer.SelfEmployedIncome - seTaxDeduction),
                this.payer.SelfEmployedHealthInsuranceDeduction * this.Data.SelfEmpHeaInsDed);
            s.line16 = this.ustp.HealthInsFromSeToAgi;
            s.line17 = this.payer.EarlyWithdrawalPenalty;
            s.line18a = this.payer.CalculateSupportPaid(this.settings);
            s.line19 = this.payer.IraDeduction + this.payer.MandatoryRetirementContributions;
        }

        /// <summary>
        /// Caps educator expenses by filing status: fixed 250 and 500 before 2017, Data values from
        /// 2017 on. Example with an MFJ cap of 500: 600 becomes 500 and 320 stays 320. Negative
        /// input is returned unchanged.
        /// </summary>
        decimal AdjustEducatorExpensesCap(decimal educatorExpenses) {
            decimal maxEducatorExpenses = 250;
            decimal maxEducatorExpensesMFJ = 500;

            if (this.Year < 2017) {
                maxEducatorExpenses = 250;
                maxEducatorExpensesMFJ = 500;
            } else {
                maxEducatorExpenses = this.Data.EducatorExpenseMax;
                maxEducatorExpensesMFJ = this.Data.EducatorExpenseMaxMFJ;
            }

            if (this.settings.FilingStatus == FilingStatus.MarriedFilingJoint) {
                if (educatorExpenses < maxEducatorExpensesMFJ) {
                    return educatorExpenses;
                } else {
                    return maxEducatorExpensesMFJ;
                }
            } else {
                if (educatorExpenses < maxEducatorExpenses) {
                    return educatorExpenses;
                } else {
                    return maxEducatorExpenses;
                }
            }
        }

        /// <summary>
        /// Stores taxable income before the deduction, and the net capital gain floored at zero,
        /// into each QBID worksheet. It returns the lesser of 20% of that income and the payer's
        /// QualifiedBusinessIncomeDeduction. Example: line8b of 100,000 and line9 of 24,000 give
        /// 15,200, so a payer amount of 8,000 wins.
        /// </summary>
        private decimal calcQBID() {

            foreach (QualifiedBusinessIncomeDeduction qbidWs in this.payer.QbidWorksheets) {
                qbidWs.TaxableIncome = this.ustp.F1040.line8b - this.ustp.F1040.line9;
                qbidWs.NetCapitalGain = NotLessThanZero(this.ustp.F1040.line6);
            }
            return Math.Min(Math.Max(0, this.ustp.F1040.line8b - this.ustp.F1040.line9) * (0.20m), this.payer.QualifiedBusinessIncomeDeduction);
        }

        /// <summary>
        /// True when credits are enabled and there is at least one CTC child or at least one other
        /// dependent.
        /// </summary>
        private bool shouldCalculateCtc() {
            return this.settings.IncludeCtc && 
                (this.ustp.EffectiveCtcCount > 0 || (this.ustp.EffectiveDependentCount - this.ustp.EffectiveCtcCount) > 0);
        }

        private decimal CaculateHealthCareIndividualResponsibilityTax() {
            return this.Payer.HeathCareIndividualResponsibilityTax;
        }

        /// <summary>
        /// Itemized always itemizes. Automatic itemizes only when itemized is strictly larger, so a
        /// tie takes the standard deduction. Any other method takes the standard deduction.
        /// </summary>
        private bool shouldItemize() {
            var itemize = false;

            if ((this.settings.EffectiveDeductionMethod == DeductionMethod.Automatic && this.ustp.ItemizedDeduction > this.ustp.StandardDeduction) ||
                this.settings.EffectiveDeductionMethod == DeductionMethod.Itemized) {
                itemize = true;
            } else {
                itemize = false;
            }
            return itemize;
        }

        /// <summary>
        /// Fills Form1040 from wages through line8b and returns line8b. Qualified dividends
        /// (line3a) are set before Schedule D runs, because calcForm1040SchedD reads them to choose
        /// the tax worksheet.
        /// </summary>
        private decimal calcForm1040UpToAGI()
        {
            var f = this.ustp.F1040;
            var sd = this.ustp.SchedD;
            var s = this.ustp.Sched1;

            this.ustp.FilingStatus = this.settings.FilingStatus;
            
            f.lineSingle_hide = west.util.StringEnumerator<FilingStatus>.ToShortString(this.settings.FilingStatus);
            f.lineNumChildren_hide = this.ustp.EffectiveCtcCount;
            f.lineNumDependent_hide = this.ustp.EffectiveDependentCount - this.ustp.EffectiveCtcCount;
            if (this.AnnotationMode && this.payer.HealthInsurancePreTaxWageDed > 0) {
                ustp.Annotate(f.Lines[Form1040.L1],
                    String.Format("Wages reduced by health insurance deduction in the amount of $ {0}", this.payer.HealthInsurancePreTaxWageDed));
            }

            f.line1 = this.Payer.TaxableWages;
            f.line2b = this.payer.TaxableInterest;
            f.line2a = this.payer.TaxExemptInterest;
            f.line3b = this.payer.NonqualifiedDividends + this.payer.QualifiedDividends;
            f.line3a = this.payer.QualifiedDividends;

            // Without gains Schedule D is cleared, so later reads of its lines see the cleared
            // values, and line6 is zero.
            if (this.payer.hasGain) {
                f.line6 = this.calcForm1040SchedD();
            }else {
                if (this.ustp.SchedD.Used) {
                    this.ustp.SchedD.Clear();
                }
                f.line6 = 0; 
            }

            f.line4a = 0;
            f.line4b = this.payer.IraDistributions;
            f.line4c = 0;
            f.line4d = this.payer.PensionDistributions;
            f.line5a = this.payer.SocialSecurityBenefits;

            // Schedule 1 must come before the split of SE health insurance and before the FICA
            // worksheet, since both read Schedule 1 values.
            this.calcForm1040Sched1();
            this.ustp.HealthInsFromSeToSchedA = this.payer.SelfEmployedHealthInsuranceDeduction - this.ustp.HealthInsFromSeToAgi;
            f.line5b = this.calculateFicaWorksheet();
            f.line7a = this.ustp.Sched1.line9;
            f.line7b = f.SumDec((int)Form1040.L1, (int)Form1040.L2b, Form1040.L3b, Form1040.L6) + s.SumRangeDec((int)Sched1.L1, (int)Sched1.L8) + f.SumDec((int)Form1040.L4b, (int)Form1040.L4d, Form1040.L5b);
            this.ustp.Sched1.line20 = this.calculateStudentInterestWorksheet();
            // For 2018 and 2021 line21 is zero and Form8917 is not computed.
            this.ustp.Sched1.line21 = ((this.Year == 2018 || this.Year == 2021) ?
                0 : this.calculateForm8917());
            s.line22 = s.SumRangeDec((int)Sched1.L10, (int)Sched1.L21) + this.payer.OtherAdjustmentsToIncome;
            // Schedule 1 is shown when IsForm1040Sched1Visible says so or when there are
            // adjustments.
            this.ustp.Sched1.Used = this.IsForm1040Sched1Visible(this.settings, this.payer) || this.ustp.Sched1.line22 > 0;
            f.line8a = s.line22;
            return f.line8b = f.line7b - f.line8a;
        }

        /// <summary>
        /// Returns zero when modified income exceeds 160,000 (MFJ in or out) or 80,000 otherwise.
        /// Below that, tuition is capped at 2,000 when income is above the student loan threshold
        /// from Data and at 4,000 when it is not. Example with a threshold of 65,000: income of
        /// 70,000 and tuition of 3,500 give 2,000.
        /// </summary>
        private decimal calculateForm8917() {
            var f = this.ustp.F8917;
            bool mfj = this.settings.IsMfjIn || this.settings.IsMfjOut;
            decimal details = mfj ? 160000 : 80000;
            decimal deduction = mfj ? this.Data.StuLoanIntDedMFJ : this.Data.StuLoanIntDedSingle;
            if (f.Used) {
                f.Clear();
            }
            f.Used = true;
            f.line2 = this.payer.TuitionAndFees;
            f.line3 = this.ustp.F1040.line7b;
            f.line4 = this.ustp.Sched1.SumRangeDec((int)Sched1.L10, (int)Sched1.L20) + this.ustp.F1040.line8a + this.payer.OtherAdjustmentsToIncome;
            f.line5 = f.line3 - f.line4;
            if (f.line5 > details) { return 0; }
            decimal basis = f.line5 > deduction ? 2000 : 4000;
            return f.line6 = Math.Min(f.line2, basis);
        }

        protected decimal calculateStudentInterestWorksheet() {
            var ws = this.ustp.FedStudentLoanDeductionWs;
            ws.Clear();
            // MFS filers and payers with no interest get zero; the worksheet is cleared and not
            // marked used.
            if (this.payer.StudentLoanInterest <= 0 || this.settings.FilingStatus == FilingStatus.MarriedFilingSeparate) { return 0; }
            bool isMFJ = this.settings.FilingStatus == FilingStatus.MarriedFilingJoint;
            ws.Used = true;
            // Interest is floored at zero and capped at 2,500 before any reduction.
            ws.line1 = Math.Min(2500, NotLessThanZero(this.payer.StudentLoanInterest));
            ws.line2 = this.ustp.F1040.line7b;
            ws.line3 = this.ustp.Sched1.SumRangeDec((int)Sched1.L10, (int)Sched1.L19, true) + this.payer.OtherAdjustmentsToIncome;
            ws.line4 = ws.line2 - ws.line3;
            ws.line5 = isMFJ ? this.Data.StuLoanIntDedMFJ : this.Data.StuLoanIntDedSingle;
            if (ws.line4 > ws.line5) {
                ws.line6 = ws.line4 - ws.line5;
                // Reduction fraction over a 30,000 (MFJ) or 15,000 band, rounded to three places
                // and capped at 1.000. Example: 7,500 over the threshold for a single filer gives
                // 0.5.
                ws.line7 = ws.line6 / (isMFJ ? 30000 : 15000);
                ws.line7 = Math.Min(1.0m, Math.Round(ws.line7, 3));
                // The reduction is the fraction applied to line1. Example: interest of 2,000 and a
                // fraction of 0.5 give a reduction of 1,000, leaving 1,000 in line9.
                ws.line8 = ws.line1 * ws.line7;
            } else { ws.line6 = ws.line7 = ws.line8 = 0; }
            decimal result;
            ws.line9 = result = ws.line1 - ws.line8;
            return result;
        }

		/// <summary>
		/// Counts exemptions by method and stores each category in the package. User copies all
		/// user values and returns their Total. AutomaticForDependents keeps the user's special,
		/// personal and spouse counts but uses the computed dependents. Any other method counts 1
		/// personal, 1 spouse for MFJ, the computed dependents and the user's special count.
		/// Example: MFJ with 2 dependents and no special exemptions gives 4.
		/// </summary>
		protected int calculateNumberOfExemptions() {
			int count = 0;

			if (this.settings.ExemptionCountMethod == ExemptionCountMethod.User) {
				this.ustp.DependentExemptions = this.settings.UserExemptions.Dependent;
				this.ustp.SpecialExemptions = this.settings.UserExemptions.Special;
				this.ustp.PersonalExemptions = this.settings.UserExemptions.Personal;
				this.ustp.SpouseExemptions = this.settings.UserExemptions.Spouse;
				count = this.settings.UserExemptions.Total;
			} else if (this.settings.ExemptionCountMethod == ExemptionCountMethod.AutomaticForDependents) {
				count += this.ustp.SpecialExemptions = this.settings.UserExemptions.Special;
				count += this.ustp.PersonalExemptions = this.settings.UserExemptions.Personal;
				count += this.ustp.SpouseExemptions = this.settings.UserExemptions.Spouse;
				count += this.ustp.DependentExemptions = this.ustp.EffectiveDependentCount;
			} else {
				count++;
				this.ustp.PersonalExemptions = 1;
				if (this.settings.FilingStatus == FilingStatus.MarriedFilingJoint) {
					this.ustp.SpouseExemptions = 1;
					count++;
				}
				count += this.ustp.DependentExemptions = this.ustp.EffectiveDependentCount;
				count += this.ustp.SpecialExemptions = this.settings.UserExemptions.Special;
			}
			return count;
		}

        private decimal getTaxOwed(FilingStatus filingStatus, decimal amount, out Bracket bracket) {
            // Uses the schedule of the filing status passed in, not the settings' one, and returns
            // the bracket that applied through the out parameter.
            return this.Data.FilingStatusData[filingStatus].IncomeTaxSchedule.getTax(amount, out bracket);
        }

        /// <summary>
        /// Computes Schedule A and returns the deduction, reduced by the itemized worksheet when
        /// line8b is above ItemDedThresh. It is called once before the state calculator runs and
        /// once afterwards, and clearing on reuse keeps stale lines from the first call out of the
        /// second.
        /// </summary>
        protected virtual decimal calcForm1040SchedA() {

            var f = this.ustp.F1040;
            var a = this.ustp.SchedA;
            if (a.Used) { a.Clear(); }
            a.Used = true;

            var fsData = this.Data.FilingStatusData[this.settings.FilingStatus];
            a.line1 = this.payer.HealthInsuranceWageDed + this.ustp.HealthInsFromSeToSchedA + this.payer.MedicalExpenses + this.payer.ExtraordinaryHealthExpenses + this.payer.UninsuredChildrenHealthExpenses;
            a.line2 = this.ustp.Agi;

            // The older of payer and spouse (under MFJ or MFS with a spouse) decides the medical
            // floor: 7.5% for age 65 and up through 2018, otherwise MedicalDeductionCap. Example:
            // ustp.Agi of 80,000 at 7.5% gives a floor of 6,000, so expenses of 9,000 leave 3,000.
            var maxAge = this.payer.PrimaryPayer.GetAgeAsOf(this.LastDayOfTaxYear);
            if (this.settings.FilingStatus == FilingStatus.MarriedFilingJoint || this.settings.FilingStatus == FilingStatus.MarriedFilingSeparate) {
                if (this.payer.TaxSpouse != null) {
                    maxAge = Math.Max(maxAge, this.payer.TaxSpouse.GetAgeAsOf(this.LastDayOfTaxYear));
                }
            }
            decimal medDeductionCap = (maxAge >= 65 && this.Year <= 2018) ? 0.075m : this.Data.MedicalDeductionCap;
            a.line3 = this.NotLessThanZero(a.line2 * medDeductionCap);
            a.line4 = this.NotLessThanZero(a.line1 - a.line3);

            decimal stateDeduction = 0;
            if (this.StateTaxPackage != null && this.settings.ItemizeStateTaxes) {
                var payerId = ((ObjId)this.Payer).Id;
                // Outside MFJ the payer's own liability is used when the state package holds an
                // entry for the payer's Id; otherwise the package's whole TaxLiability is used.
                if (this.settings.FilingStatus != FilingStatus.MarriedFilingJoint && this.StateTaxPackage.PayerLiability.ContainsKey(payerId)) {
                    stateDeduction = StateTaxPackage.PayerLiability[payerId];
                } else {
                    stateDeduction = StateTaxPackage.TaxLiability;
                }
                decimal stateTaxesBasedOnStateTaxCalc = stateDeduction;

                // Automatic takes the larger of state tax and sales tax, a tie keeping the state
                // tax. Sales forces the sales tax, and Income or any other value keeps the state
                // tax.
                switch (this.settings.StateSalesTaxDeductionOption) {
                    case StateSalesTaxDeductionOption.Automatic:
                        if (stateTaxesBasedOnStateTaxCalc < this.payer.CaStateSalesTaxPaid) {
                            stateDeduction = this.payer.CaStateSalesTaxPaid;
                        } else {
                            stateDeduction = stateTaxesBasedOnStateTaxCalc;
                        }

                        break;
                    case StateSalesTaxDeductionOption.Sales:
                        stateDeduction = this.payer.CaStateSalesTaxPaid;
                        break;
                    case StateSalesTaxDeductionOption.Income:
                        stateDeduction = stateTaxesBasedOnStateTaxCalc;
                        break;
                    default:
                        stateDeduction = stateTaxesBasedOnStateTaxCalc;
                        break;
                }
                
            }

            a.line5a = stateDeduction;
            a.line5b = payer.PropertyTax;
            a.line5c = 0.0m;
            a.line5d = a.line5a + a.line5b + a.line5c;

            // After 2017 the state-and-property total is capped at 5,000 for MFS and 10,000
            // otherwise. Example: 7,000 plus 6,000 gives 13,000 in line5d and 10,000 in line5e.
            if(this.Year > 2017) {
                decimal cap = (this.settings.FilingStatus == FilingStatus.MarriedFilingSeparate) ? 5000 : 10000;
                a.line5e = Math.Min(cap, a.line5d);
            }

            a.line6 = 0;
            a.line7 = a.line5e + a.line6;
            a.line8a = this.payer.DeductibleInterestExpense;
            a.line8b = 0;
            a.line8c = 0; // investment interest
            a.line8d = 0;
            a.line8e = a.line8a + a.line8b + a.line8c + a.line8d;
            a.line9 = 0; // interest carryover
            a.line10 = a.line8e + a.line9;
            a.line11 = this.GetCharitableGiving(a);
            a.line12 = 0.0m; // casualty + theft losses ws
            a.line13 = 0.0m; // job expenses and misc items
            a.line14 = a.line11 + a.line12 + a.line13;
            a.line15 = 0.0m;
            a.line16 = 0.0m;
            decimal result;
            // Above the threshold the worksheet returns the possibly reduced total. Otherwise the
            // sum is used as is and the worksheet is marked unused.
            if (f.line8b > fsData.ItemDedThresh) {
                result = this.calcItemizedDeductionWorksheet();
            } else {
                this.ustp.ItemDedWs.Used = false;
                result =  a.SumDec((int)SchedA.L4, (int)SchedA.L7, SchedA.L10, SchedA.L14, SchedA.L15, SchedA.L16);
            }
            // line17 always holds the unreduced sum, so it can exceed the value returned.
            a.line17 = a.SumDec((int)SchedA.L4, (int)SchedA.L7, SchedA.L10, SchedA.L14, SchedA.L15, SchedA.L16);
            return result;
        }

        protected virtual decimal GetCharitableGiving(SchedA schedA) {
            // The limit is 60% of ustp.Agi after 2017 and 50% before. Example: ustp.Agi of 50,000
            // and gifts of 40,000 give 30,000 after 2017.
            decimal giveLimit = (this.Year > 2017) ? 0.60m : 0.50m; // Adjust for 2018 changes
            return (Math.Min(this.payer.CharitableContributions, this.ustp.Agi * giveLimit));
        }

        /// <summary>
        /// Computes taxable social security and returns line18. It returns zero when benefits are
        /// not positive or when line8 exceeds line7, and it leaves line18 unset when adjustments
        /// reach the income total.
        /// </summary>
        private decimal calculateFicaWorksheet() {
            var f = this.ustp.F1040;
            var ss = this.ustp.SSBeneWs;
            var s = this.ustp.Sched1;
            if (ss.Used) { ss.Clear(); }
            ss.Used = true;
            ss.line1 = f.line5a;
            if (ss.line1 <= 0) { return 0; }
            ss.line2 = ss.line1/2;
            ss.line3 = f.SumDec((int)Form1040.L1, (int)Form1040.L2b, Form1040.L3b, Form1040.L6, Form1040.L4b, Form1040.L4d) + s.SumRangeDec((int)Sched1.L1, (int)Sched1.L8);
            ss.line4 = f.line2a;
            ss.line5 = ss.line2 + ss.line3 + ss.line4;
            ss.line6 = s.SumRangeDec((int)Sched1.L10, (int)Sched1.L19) + this.payer.OtherAdjustmentsToIncome;
            if (ss.line6 < ss.line5) {
                ss.line7 = ss.line5 - ss.line6;
                var fsData = this.Data.FilingStatusData[this.settings.FilingStatus];
                // MFS filers who lived with the spouse skip both thresholds and take 85% of line7,
                // still limited by line17.
                if (this.settings.FilingStatus == FilingStatus.MarriedFilingSeparate && this.payer.LivedWithSpouse) {
                    ss.line16 = ss.line7 * 0.85m;
                } else {
                    ss.line8 = fsData.FicaWkshtLine8;
                    // Example with line8 at 32,000 and line10 at 12,000: benefits of 20,000 and
                    // other income of 30,000 give a line7 of 40,000, a line9 of 8,000, a line13 of
                    // 4,000 and a line14 of 4,000. With nothing above line10, line16 is 4,000
                    // against a line17 of 17,000, so 4,000 is taxable.
                    if (ss.line8 > ss.line7) { return 0; }
                    ss.line9 = ss.line7 - ss.line8;
                    ss.line10 = fsData.FicaWkshtLine10;
                    ss.line11 = Math.Max(ss.line9 - ss.line10, 0);
                    ss.line12 = Math.Min(ss.line10, ss.line9);
                    ss.line13 = ss.line12 / 2;
                    ss.line14 = Math.Min(ss.line2, ss.line13);
                    ss.line15 = ss.line11 * 0.85m;
                    ss.line16 = ss.line14 + ss.line15;
                }
                ss.line17 = ss.line1 * 0.85m;
                ss.line18 = Math.Min(ss.line16, ss.line17);
            }
            return ss.line18;
        }

        protected virtual decimal calcItemizedDeductionWorksheet() {
            var fsData = this.Data.FilingStatusData[this.settings.FilingStatus];
            var itw = this.ustp.ItemDedWs;
            var a = this.ustp.SchedA;
            var f = this.ustp.F1040;
            if (itw.Used) {
                itw.Clear();
            }
            // The worksheet is marked used only for years up to 2017, though its lines are still
            // computed later.
            if (this.Year <= 2017) { itw.Used = true; }
             decimal result = 0.0m;
            itw.line1 = result = a.SumDec((int)SchedA.L4, (int)SchedA.L7, SchedA.L10, SchedA.L14, SchedA.L15, SchedA.L16);
            itw.line2 = a.SumDec((int)SchedA.L4, (int)SchedA.L9, SchedA.L15);
            if (itw.line2 < itw.line1) {
                itw.line3 = itw.line1 - itw.line2;
                itw.line4 = itw.line3 * 0.80m;
                itw.line5 = f.line8b;
                itw.line6 = fsData.ItemDedThresh;
                if (itw.line6 < itw.line5) {
                    itw.line7 = itw.line5 - itw.line6;
                    itw.line8 = itw.line7 * 0.03m;
                    itw.line9 = Math.Min(itw.line4, itw.line8);
                    result = itw.line10 = itw.line1 - itw.line9;
                }
            }
            return result;
        }

        /// <summary>
        /// Nets short-term and long-term gains, with carryovers subtracted, and chooses the tax
        /// worksheet. It clears on every call, so no lines from an earlier call remain.
        /// </summary>
        private decimal calcForm1040SchedD() {
            var fsData = this.Data.FilingStatusData[this.settings.FilingStatus];
            var sd = this.ustp.SchedD;
            var f = this.ustp.F1040;
            sd.Clear();
            sd.Used = true;

            sd.line1a = this.payer.ShortTermCapitalGain;
            sd.line5 = this.payer.ShortTermK1Gain;
            sd.line6 = -this.payer.ShortTermLossCarryOver;
            sd.line7 = sd.SumRangeDec((int)SchedD.L1a, (int)SchedD.L6);

            sd.line8a = this.payer.LongTermCapitalGain;
            sd.line12 = this.payer.LongTermK1Gain;
            sd.line13 = this.payer.LongTermCapitalDistributions;
            sd.line14 = -this.payer.LongTermLossCarryOver;
            sd.line15 = sd.SumRangeDec((int)SchedD.L8a, (int)SchedD.L14);
            sd.line16 = sd.SumDec((int)SchedD.L7, (int)SchedD.L15);

            // When both the total and the long-term net are positive, line16 is returned uncapped.
            // The Schedule D worksheet is chosen when there is unrecaptured section 1250 gain, and
            // the dividend worksheet otherwise.
            if(sd.line16 > 0) {
                sd.line17 = sd.line15 > 0 && sd.line16 > 0;
                if (sd.line17) {
                    sd.line18 = 0.0m;
                    sd.line19 = this.payer.UnrecapturedSec1250Gain;
                    sd.line20 = sd.line19 == 0 && sd.line18 == 0;
                    sd.line21 = Math.Max(sd.line16, -fsData.CapitalLossCap);
                    sd.line22 = f.line3a > 0;
                    this.ustp.TaxWorksheet = sd.line20 ? (CTaxForm)this.ustp.DivCgWs : this.ustp.SchedDTaxWs;
                    return sd.line16;
                }
            }

            // Otherwise losses are limited to CapitalLossCap. Example with a cap of 3,000: -5,000
            // gives -3,000. The dividend worksheet is chosen only with qualified dividends;
            // otherwise no worksheet is chosen.
            sd.line21 = Math.Max(sd.line16, -fsData.CapitalLossCap);
            sd.line22 = f.line3a > 0;
            this.ustp.TaxWorksheet = sd.line22 ? this.ustp.DivCgWs : null;
            return sd.line21;
        }

        /// <summary>
        /// Splits taxable income into an ordinary part and preferred parts taxed at 15%, 20%, 25%
        /// and 28%. It then returns the lesser of that total and the plain schedule tax, reporting
        /// the bracket of the path that won.
        /// </summary>
        private decimal calcSchedDTaxWorksheet(out Bracket bracket)
        {
            Bracket twBracketA = null;
            Bracket twBracketB = null;
            var fsData = this.Data.FilingStatusData[this.settings.FilingStatus];
            var sd = this.ustp.SchedD;
            var sw = this.ustp.SchedDTaxWs;
            
            sw.Clear(); sw.Used = true;
            sw.line1 = this.ustp.TaxableIncome;
            sw.line2 = this.ustp.F1040.line3a;
            sw.line3 = 0;
            sw.line4 = 0;
            sw.line5 = this.NotLessThanZero(sw.line4 - sw.line3);
            sw.line6 = this.NotLessThanZero(sw.line2 - sw.line5);

            sw.line7 = Math.Min(sd.line15, sd.line16);
            sw.line8 = Math.Min(sw.line3, sw.line4);
            sw.line9 = Math.Max(0, sw.line7 - sw.line8);
            sw.line10 = sw.line6 + sw.line9;
            sw.line11 = sd.line18 + sd.line19;
            sw.line12 = Math.Min(sw.line9, sw.line11);
            sw.line13 = sw.line10 - sw.line12;
            sw.line14 = this.NotLessThanZero(sw.line1 - sw.line13);
            // The 0.15 and 0.35 breakpoints come from getBracket, which uses newBrackets after
            // 2017.
            sw.line15 = this.getBracket(0.15m);
            sw.line16 = Math.Min(sw.line1, sw.line15);
            sw.line17 = Math.Min(sw.line14, sw.line16);

            sw.line18 = this.NotLessThanZero(sw.line1 - sw.line10);
            sw.line19 = Math.Min(sw.line1, fsData.IncomeTaxSchedule.getBracket(0.3200m).IncomeThreshold);
            sw.line20 = Math.Min(sw.line14, sw.line19);
            sw.line21 = Math.Max(sw.line18, sw.line20);
            sw.line22 = this.NotLessThanZero(sw.line16 - sw.line17);

            // The rate lines run only when taxable income exceeds the 15% breakpoint. Example for
            // a single filer: taxable income of 50,000 with 20,000 of long-term gain gives a
            // line13 of 20,000 and a line14 of 30,000; line22 is 8,600 and line30 is 11,400, so
            // line31 is 1,710. line33 is zero, so line45 is 1,710 plus the tax on 30,000.
            if (sw.line1 != sw.line16) {
                sw.line23 = Math.Min(sw.line1, sw.line13);
                sw.line24 = this.NotLessThanZero(sw.line22);
                sw.line25 = this.NotLessThanZero(sw.line23 - sw.line24);
                sw.line26 = this.getBracket(0.35m);
                sw.line27 = Math.Min(sw.line1, sw.line26);
                sw.line28 = sw.line21 + sw.line22;
                sw.line29 = this.NotLessThanZero(sw.line27 - sw.line28);
                sw.line30 = Math.Min(sw.line25, sw.line29);
                sw.line31 = sw.line30 * 0.15m;
                sw.line32 = sw.line24 + sw.line30;

                if (sw.line1 != sw.line32) {
                    sw.line33 = this.NotLessThanZero(sw.line23 - sw.line32);
                    sw.line34 = sw.line33 * 0.20m;
                    if (sd.line19 != 0) {
                        sw.line35 = Math.Min(sw.line9, sd.line19);
                        sw.line36 = sw.line10 + sw.line21;
                        sw.line37 = sw.line1;
                        sw.line38 = this.NotLessThanZero(sw.line36 - sw.line37);
                        sw.line39 = this.NotLessThanZero(sw.line35 - sw.line38);
                        sw.line40 = sw.line39 * 0.25m;
                    }
                    if (sd.line18 != 0) {
                        // The 28% part takes what is left after the lower-rate parts. Schedule D
                        // sets line18 to zero, so this branch runs only if line18 is set
                        // elsewhere.
                        sw.line41 = sw.SumDec((int)SchedDTaxWs.L21, (int)SchedDTaxWs.L22, SchedDTaxWs.L30, SchedDTaxWs.L33, SchedDTaxWs.L39);
                        sw.line42 = this.NotLessThanZero(sw.line1 - sw.line41);
                        sw.line43 = sw.line42 * 0.28m;
                    }
                }
            }

            sw.line44 = this.getTaxOwed(this.ustp.FilingStatus, sw.line21, out twBracketA);
            sw.line45 = sw.SumDec((int)SchedDTaxWs.L31, (int)SchedDTaxWs.L34, SchedDTaxWs.L40, SchedDTaxWs.L43, SchedDTaxWs.L44);
            sw.line46 = this.getTaxOwed(this.ustp.FilingStatus, sw.line1, out twBracketB);
            // On a tie the worksheet path and its bracket are kept.
            if(sw.line45 <= sw.line46) {
                bracket = twBracketA;
                sw.line47 = sw.line45;
            } else {
                bracket = twBracketB;
                sw.line47 = sw.line46;
            }
            return sw.line47;
        }

        /// <summary>
        /// Qualified dividends and net capital gain are removed from taxable income, and the
        /// ordinary rest is taxed at schedule rates. Gains up to the 15% breakpoint get no rate
        /// here, the portion up to the 0.35 breakpoint is taxed at 15%, and the rest at 20%.
        /// Example for a single filer: taxable income of 30,000 with 5,000 of dividends leaves
        /// 25,000 ordinary; all 5,000 falls in line11, so the result is the lesser of tax on 25,000
        /// and tax on 30,000.
        /// </summary>
        private decimal calcForm1040QualDivCapGainTaxWorksheet(out Bracket bracket) {

            var dw = this.ustp.DivCgWs;
            var f = this.ustp.F1040;
            var sd = this.ustp.SchedD;
            var fsData = this.Data.FilingStatusData[this.settings.FilingStatus];
            dw.Clear();
            dw.Used = true;

            dw.line1 = f.line11b;
            dw.line2 = f.line3a;
            // Without Schedule D the gain is read straight from Form1040 line6.
            dw.line3 = sd.Used ? NotLessThanZero(Math.Min(sd.line15, sd.line16)) : f.line6;
            dw.line4 = dw.line2 + dw.line3;
            dw.line5 = 0;
            dw.line6 = NotLessThanZero(dw.line4 - dw.line5);
            dw.line7 = NotLessThanZero(dw.line1 - dw.line6);
            dw.line8 = this.getBracket(0.15m);
            dw.line9 = Math.Min(dw.line8, dw.line1);
            dw.line10 = Math.Min(dw.line7, dw.line9);
            dw.line11 = dw.line9 - dw.line10;
            dw.line12 = Math.Min(dw.line1, dw.line6);
            dw.line13 = dw.line11;
            dw.line14 = dw.line12 - dw.line13;
            dw.line15 = this.getBracket(0.35m);
            dw.line16 = Math.Min(dw.line1, dw.line15);
            dw.line17 = dw.SumDec((int)DivCgWs.L7, (int)DivCgWs.L11);
            dw.line18 = this.NotLessThanZero(dw.line16 - dw.line17);
            dw.line19 = Math.Min(dw.line14, dw.line18);
            dw.line20 = dw.line19 * 0.15m;
            dw.line21 = dw.line11 + dw.line19;
            dw.line22 = dw.line12 - dw.line21;
            dw.line23 = dw.line22 * 0.20m;
            Bracket bracketA = null;
            Bracket bracketB = null;
            dw.line24 = this.getTaxOwed(this.settings.FilingStatus, dw.line7, out bracketA);
            dw.line25 = dw.SumDec((int)DivCgWs.L20, (int)DivCgWs.L23, DivCgWs.L24);
            dw.line26 = this.getTaxOwed(this.settings.FilingStatus, dw.line1, out bracketB);
            // The regular bracket is reported only when the regular tax is strictly lower.
            bracket = dw.line26 < dw.line25 ? bracketB : bracketA;
            return dw.line27 = Math.Min(dw.line25, dw.line26);
        }

        /// <summary>
        /// Each of the four line39a flags adds one elderly-or-blind amount, the married or
        /// unmarried figure depending on IsFilingAsMarried. Example: a single filer who is 66 and
        /// blind adds two unmarried amounts.
        /// </summary>
        private decimal calcStandardDeduction()
        {
            decimal result = this.Data.FilingStatusData[this.settings.FilingStatus].StandardDeduction;
            int numElderlyOrBlind = 0;
            numElderlyOrBlind = this.ustp.F1040.line39aBox1_hide ? numElderlyOrBlind + 1 : numElderlyOrBlind;
            numElderlyOrBlind = this.ustp.F1040.line39aBox2_hide ? numElderlyOrBlind + 1 : numElderlyOrBlind;
            numElderlyOrBlind = this.ustp.F1040.line39aBox3_hide ? numElderlyOrBlind + 1 : numElderlyOrBlind;
            numElderlyOrBlind = this.ustp.F1040.line39aBox4_hide ? numElderlyOrBlind + 1 : numElderlyOrBlind;
            if (numElderlyOrBlind > 0) {

                if (this.settings.IsFilingAsMarried) {
                    result += this.Data.ElderlyBlindStdExemptionMarried * numElderlyOrBlind;
                } else {
                    result += this.Data.ElderlyBlindStdExemptionUnmarried * numElderlyOrBlind;
                }
            }
            return result;
        }

        private decimal calcPersonalExemption()
        {
            var fsData = this.Data.FilingStatusData[this.settings.FilingStatus];
            var epw = this.ustp.ExemptionPhaseoutWs;
            epw.Clear();
            // At or below the phase-out start every exemption is allowed in full; the worksheet
            // records only line1.
            epw.line1 = this.ustp.Agi > fsData.ExemptionPhaseout;
            if (!epw.line1) {
                return this.calculateNumberOfExemptions() * this.Data.PersonalExemption;
            }
            // Above it, only the amount for lineNumDependent_hide dependents is phased.
            epw.line2 = this.Data.PersonalExemption * this.ustp.F1040.lineNumDependent_hide;     
            epw.line3 = this.ustp.Agi;
            epw.line4 = fsData.ExemptionPhaseout;
            epw.line5 = epw.line3 - epw.line4;
            // Beyond 61,250 of excess for MFS, or 122,500 for anyone, nothing is allowed.
            if (this.ustp.FilingStatus == FilingStatus.MarriedFilingSeparate && epw.line5 > 61250.0m) { 
                return 0; }
            if (epw.line5 > 122500.0m) { return 0; }
            decimal divideUp = this.ustp.FilingStatus == FilingStatus.MarriedFilingSeparate ? 1250.0m : 2500.0m;
            // Each started step of 2,500 (1,250 for MFS) removes 2%. Example: an excess of 10,001
            // gives 5 steps, so 10% of line2 is removed.
            epw.line6 = Math.Ceiling(epw.line5 / divideUp);
            epw.line7 = epw.line6 * 0.02m;
            epw.line8 = epw.line2 * epw.line7;
            return epw.line9 = epw.line2 - epw.line8;
        }

        /// <summary>
        /// Computes the credit limit from this worksheet. line13 keeps its cleared value when the
        /// phase-out reduction reaches the full credit.
        /// </summary>
        private decimal calcPub972() {
            var fsData = this.Data.FilingStatusData[this.settings.FilingStatus];
            var ws = this.ustp.Pub972;
            var f = this.ustp.F1040;
            ws.Clear();
            ws.Used = true;
            ws.line1 = this.ustp.EffectiveCtcCount * this.Data.CtcCredit;
            ws.line2 = f.line8b;
            ws.line3 = 0;
            ws.line4 = ws.line2 + ws.line3;
            ws.line5 = fsData.CtcPhaseout;
            if (ws.line4 > ws.line5) {
                // The excess goes through west.util.Math.RoundUp with 1,000, and 5% of the result
                // becomes the reduction.
                ws.line6 = west.util.Math.RoundUp(ws.line4 - ws.line5, 1000);
                ws.line7 = ws.line6 * .05m;
            } else { ws.line6 = 0.0m; ws.line7 = 0.0m; }
            if (ws.line1 > ws.line7) {
                ws.line8 = ws.line1 - ws.line7;
                ws.line9 = f.line12b;
                ws.line10 = this.ustp.Sched3.SumRangeDec((int)Sched3.L1, (int)Sched3.L4);
                ws.line11 = ws.line10;
                ws.line12 = ws.line9 - ws.line11;
                ws.line13 = Math.Min(ws.line12, ws.line8);
            }
            return ws.line13;
        }

        /// <summary>
        /// True when the payer, or under MFJ the spouse, has reached the age by LastDayOfTaxYear.
        /// </summary>
        private bool EitherTaxPayerIsAge(int age) {
            return payer.PrimaryPayer.GetAgeAsOf(this.LastDayOfTaxYear) >= age || 
                (this.IncludeSpouse && payer.TaxSpouse.GetAgeAsOf(this.LastDayOfTaxYear) >= age);
        }

        /// <summary>
        /// Builds the Form6251 income, subtracts the exemption, and returns the part of tentative
        /// AMT above the regular tax (line12a plus Sched2 line2), floored at zero.
        /// </summary>
        private decimal calcForm6251() {
            var fsData = this.Data.FilingStatusData[this.settings.FilingStatus];
            var f = this.ustp.F1040;
            var f6251 = this.ustp.F6251;
            var a = this.ustp.SchedA;
            var s = this.ustp.Sched1;
            var s2 = this.ustp.Sched2;
            if (f6251.Used) { f6251.Clear(); }
            f6251.Used = true;
            // Under itemizing line2a adds back Schedule A taxes (line7); otherwise it adds back
            // the standard deduction in line9.
            f6251.line2a = this.ustp.Itemized ? a.line7 : f.line9;
            f6251.line1 = this.calcForm6251Line1();
            f6251.line2b = -s.line1;
            f6251.line2c = this.payer.AmtInvestmentInterestExpense;
            f6251.line2d = 0;
            f6251.line2e = this.payer.OperatingLosses;
            f6251.line2f = 0; // Adjusted later
            f6251.line2g = this.payer.AmtPrivateActivityBondInterest;
            f6251.line2h = 0;
            f6251.line2i = this.payer.AmtExcerciseOfIso;
            f6251.line2j = this.payer.AmtEstatesAndTrusts;
            f6251.line2k = 0;
            f6251.line2l = this.payer.AmtPost1986Depreciation;
            f6251.line2m = this.payer.AmtPassiveActivities;
            f6251.line2n = 0;
            f6251.line2o = 0;
            f6251.line2p = 0;
            f6251.line2q = 0;
            f6251.line2r = this.payer.AmtResearchAndExperimentalCosts;
            f6251.line2s = 0;
            f6251.line2t = 0;
            f6251.line3 = this.payer.AmtOtherAdjustments;
            decimal lesserOf = f6251.SumRangeDec((int)Form6251.L1, (int)Form6251.L3) + this.payer.DomesticProductionDed;
            decimal maxNol = 0.90m * lesserOf;
            f6251.line2f = -Math.Min(maxNol, this.payer.AmtNetOperatingLossDeduction);
            f6251.line4 = f6251.SumRangeDec((int)Form6251.L1, (int)Form6251.L3);
            // MFS filers above AmtCeiling add back a quarter of the excess, at most AmtExemption.
            // Example: an excess of 40,000 adds 10,000.
            if (this.settings.FilingStatus == FilingStatus.MarriedFilingSeparate && f6251.line4 > fsData.AmtCeiling) {
                f6251.line4 += Math.Min(fsData.AmtExemption, (f6251.line4 - fsData.AmtCeiling) * 0.25m);
            }
            f6251.line5 = f6251.line4 > fsData.AmtPhaseoutStart ? this.calculateAmtExemptionWorkSheet() : fsData.AmtExemption;
            f6251.line6 = this.NotLessThanZero(f6251.line4 - f6251.line5);

            decimal result;
            // With nothing above the exemption, the tax lines are zeroed and no AMT results.
            if (f6251.line6 <= 0) {
                f6251.line11 = f6251.line9 = f6251.line7 = 0;
                return 0;
            } else {
                // Preferential rates apply when there are qualified dividends or both Schedule D
                // totals are positive.
                if (f.line3a > 0 || (this.ustp.SchedD.line15 > 0 && this.ustp.SchedD.line16 > 0)) {
                    f6251.line7 = this.calcForm6251PartIII();
                } else {
                    f6251.line7 = this.calcAmtTax(f6251.line6);
                }
                f6251.line8 = this.payer.AmtForeignTaxCredit;
                f6251.line9 = f6251.line7 - f6251.line8;
                f6251.line10 = f.line12a + s2.line2;
                f6251.line11 = result = this.NotLessThanZero(f6251.line9 - f6251.line10);
            }
            return result;

        }

        /// <summary>
        /// Uses taxable income when positive; otherwise line8b less deductions, which can be
        /// negative.
        /// </summary>
        private decimal calcForm6251Line1() {
            var f = this.ustp.F1040;
            if (f.line11b > 0) { return f.line11b; }
            return f.line8b - (f.line9 + f.line10);
        }
        /// <summary>
        /// Applies 26% up to AmtLine30Cap; above it, 28% less AmtLine30Reduction. Example with a
        /// cap of 100,000 and a reduction of 2,000: 150,000 gives 40,000.
        /// </summary>
        private decimal calcAmtTax(decimal amt) {
            var fsData = this.Data.FilingStatusData[settings.FilingStatus];
            decimal amtCap = fsData.AmtLine30Cap;
            decimal amtReduction = fsData.AmtLine30Reduction;
            if (amt <= amtCap) {
                return amt * 0.26m;
            } else {
                return amt * 0.28m - amtReduction;
            }
        }

        protected decimal calculateAmtExemptionWorkSheet() {

            var ws = this.ustp.AMTexemptionWS;
            var sd = this.Data.FilingStatusData[this.settings.FilingStatus];
            ws.Clear();
            // Above AmtCeiling the exemption is zero and the worksheet is not marked used.
            if (this.ustp.F6251.line4 > sd.AmtCeiling) { return 0; }
            ws.Used = true;
            ws.line1 = sd.AmtExemption;
            ws.line2 = this.ustp.F6251.line4;
            ws.line3 = sd.AmtPhaseoutStart;
            ws.line4 = this.NotLessThanZero(ws.line2 - ws.line3);
            ws.line5 = ws.line4 * 0.25m;
            // Example: an exemption of 70,000 with a phase-out start of 500,000 and line4 at
            // 600,000 gives 45,000.
            return ws.line6 = this.NotLessThanZero(ws.line1 - ws.line5);
        }

        /// <summary>
        /// Splits AMT income into ordinary and preferred parts, reusing lines of whichever
        /// worksheet set line12a, taxes each, and returns the lesser of that and AMT on all of it.
        /// </summary>
        protected virtual decimal calcForm6251PartIII() {
            var f6251 = this.ustp.F6251;
            var dw = this.ustp.DivCgWs;
            var sd = this.ustp.SchedD;
            var sw = this.ustp.SchedDTaxWs;

            f6251.line12 = f6251.line6;
            if (this.ustp.TaxWorksheet == dw) /* Form1040 Line 12a */ {
                f6251.line13 = dw.line6;
            } else if (this.ustp.TaxWorksheet == sw) {
                f6251.line13 = sw.line13;
            } else {
                f6251.line13 = 0.0m;
            }
            f6251.line14 = sd.line19;
            // With the Schedule D worksheet, unrecaptured gain is added and the total is capped at
            // that worksheet's line10.
            f6251.line15 = (this.ustp.TaxWorksheet == sw) ? Math.Min(f6251.line13 + f6251.line14, sw.line10) : f6251.line13;
            f6251.line16 = Math.Min(f6251.line12, f6251.line15);
            f6251.line17 = f6251.line12 - f6251.line16;
            f6251.line18 = this.calcAmtTax(f6251.line17);
            f6251.line19 = this.getBracket(0.15m);
            if (this.ustp.TaxWorksheet == dw) {
                f6251.line20 = dw.line7;
            } else if (this.ustp.TaxWorksheet == sw) {
                f6251.line20 = sw.line14;
            } else {
                f6251.line20 = this.NotLessThanZero(this.ustp.F1040.line11b);
            }
            f6251.line21 = this.NotLessThanZero(f6251.line19 - f6251.line20);
            f6251.line22 = Math.Min(f6251.line12, f6251.line13);
            f6251.line23 = Math.Min(f6251.line21, f6251.line22);
            f6251.line24 = f6251.line22 - f6251.line23;
            f6251.line25 = this.getBracket(0.35m);
            f6251.line26 = f6251.line21;
            if (this.ustp.TaxWorksheet == dw) {
                f6251.line27 = dw.line7;
            } else if (this.ustp.TaxWorksheet == sw) {
                f6251.line27 = sw.line19;
            } else {
                f6251.line27 = this.NotLessThanZero(this.ustp.F1040.line11b);
            }

            f6251.line28 = f6251.line26 + f6251.line27;
            f6251.line29 = this.NotLessThanZero(f6251.line25 - f6251.line28);
            f6251.line30 = Math.Min(f6251.line24, f6251.line29);
            f6251.line31 = f6251.line30 * 0.15m;
            f6251.line32 = f6251.line23 + f6251.line30;
            // When the 15% parts already cover line12, the 20% and 25% lines are skipped and keep
            // their cleared values.
            if (f6251.line32 != f6251.line12) {
                f6251.line33 = f6251.line22 - f6251.line32;
                f6251.line34 = f6251.line33 * 0.20m;
                if(f6251.line14 != 0) {
                    f6251.line35 = f6251.line17 + f6251.line32 + f6251.line33;
                    f6251.line36 = f6251.line12 - f6251.line35;
                    f6251.line37 = f6251.line36 * 0.25m;
                }
            }
            f6251.line38 = f6251.line18 + f6251.line31 + f6251.line34 + f6251.line37;
            f6251.line39 = this.calcAmtTax(f6251.line12);
            return f6251.line40 = Math.Min(f6251.line38, f6251.line39);

        }

        /// <summary>
        /// Up to 2017 the breakpoint is the second element of the range getBracketIncomeRange
        /// returns. Later it comes from newBrackets, which only knows 0.15 and 0.35.
        /// </summary>
        private decimal getBracket(decimal p) {
            var ts = this.Data.FilingStatusData[this.settings.FilingStatus].IncomeTaxSchedule;
            if (this.Year <= 2017) {
                return ts.getBracketIncomeRange(p)[1];
            } else {
                return this.newBrackets[this.settings.FilingStatus][p];
            }
         }

        private decimal calcForm2441() {
            var fsData = this.Data.FilingStatusData[this.settings.FilingStatus];
            var f = this.ustp.F2441;
            var f1040 = this.ustp.F1040;

            // MFS filers who lived with the spouse get no credit, and the form is cleared.
            if (this.settings.FilingStatus == FilingStatus.MarriedFilingSeparate && this.payer.LivedWithSpouse) {
                f.Clear();
                return 0;
            }
            f.Used = true;
            long ccdcEffectiveChildren = this.ustp.EffectiveCccCount;
            f.line2 = (int)ccdcEffectiveChildren;

            // Annotations need both AnnotationMode and Global.QaDebugMode; child names are looked
            // up by Id in payer.Dependents.
            if (this.AnnotationMode && Global.QaDebugMode) {
                String childNamesForAnnotation = String.Empty;
                if (this.ustp.OverridingCccCount) {
                    childNamesForAnnotation = String.Format("Using user count for CCC of {0} qualifying dependents", ccdcEffectiveChildren);
                } else {
                    StringBuilder namesBuilder = new StringBuilder("Children qualifying for CCC: ");
                    if (this.ustp.QualifiedCcdcChildIds.Count > 0) {
                        int i = 0;
                        foreach (String childId in this.ustp.QualifiedCcdcChildIds) {
                            Child child = this.payer.Dependents[childId];
                            if (i > 0) { namesBuilder.Append(", "); }
                            namesBuilder.Append(child.Name);
                            ++i;
                        }
                    } else {
                        namesBuilder.Append("None");
                    }
                    childNamesForAnnotation = namesBuilder.ToString();
                }
                ustp.Annotate(f.Lines[Form2441.L2], childNamesForAnnotation);
            }

            decimal totalQualifiedExpenses = base.CalcQualifiedChildCareExpenses(this.UsTaxPackage, this.payer, base.LastDayOfTaxYear);

            // Expenses are capped by CccBase[0] for one child and CccBase[1] for two or more; no
            // children means zero.
            if (ccdcEffectiveChildren <= 0) {
                f.line3 = 0;
            } else if (ccdcEffectiveChildren == 1) {
                f.line3 = Math.Min(totalQualifiedExpenses, this.Data.CccBase[0]);
            } else {
                f.line3 = Math.Min(totalQualifiedExpenses, this.Data.CccBase[1]);
            }
            f.line4 = this.NotLessThanZero(this.payer.PrimaryPayer.EarnedIncome);
            if (this.settings.FilingStatus == FilingStatus.MarriedFilingJoint) {
                f.line5 = this.NotLessThanZero(this.payer.TaxSpouse.EarnedIncome);
            } else {
                // Outside MFJ line5 copies line4, so a single earner's income is the only limit.
                f.line5 = f.line4;
            }
            f.line6 = Math.Min(Math.Min(f.line3, f.line4), f.line5);

            f.line7 = this.ustp.Agi;
            // The rate comes from Cdcc by ustp.Agi. Example: expenses of 5,000 with a cap of
            // 3,000, earned income of 40,000 and a rate of 0.2 give 600, kept in full when the tax
            // limit is 2,000.
            f.line8 = this.Data.Cdcc.getRate(f.line7);
            f.line9 = f.line6 * f.line8;
            decimal CcdcLimit = f1040.line12b;
            decimal CcdcLimitTaken = this.ustp.Sched3.line1;
            // The limit is line12b less Sched3 line1; at or below zero the credit is zero and, in
            // annotation mode, line10 is annotated.
            f.line10 = CcdcLimit - CcdcLimitTaken;
            if (f.line10 <= 0) {
                if (this.AnnotationMode) {
                    this.ustp.Annotate(f.Lines[Form2441.L10], "Credit disqualified by Line 10, Credit Limit Worksheet");
                }
                f.line11 = 0;
            } else { f.line11 = Math.Min(f.line9, f.line10); }
            return f.line11;
        }

        protected virtual decimal calcCtc() {
            var fsData = this.Data.FilingStatusData[this.settings.FilingStatus];
            var ctcWs = this.ustp.CtcWs;
            var f1040 = this.ustp.F1040;
            ctcWs.Clear();
            ctcWs.Used = true;
            ctcWs.line1 = this.ustp.EffectiveCtcCount * this.Data.CtcCredit;
            ctcWs.line2 = (this.ustp.EffectiveDependentCount - this.ustp.EffectiveCtcCount) * 500.0m;
            ctcWs.line3 = ctcWs.line1 + ctcWs.line2;
            ctcWs.line4 = f1040.line8b;
            ctcWs.line5 = fsData.CtcPhaseout;
            // Below the phase-out start, line7 keeps its cleared value. Above it, line7 is 5% of
            // line6; a line6 of 10,000 gives 500.
            if (ctcWs.line4 > ctcWs.line5) {
                ctcWs.line6 = west.util.Math.RoundUp(ctcWs.line4 - ctcWs.line5, 1000);
                ctcWs.line7 = ctcWs.line6 * .05m;
            }
            ctcWs.line8 = this.NotLessThanZero(ctcWs.line3 - ctcWs.line7);
            ctcWs.line9 = f1040.line12b;
            ctcWs.line10 = this.ustp.Sched3.SumRangeDec((int)Sched3.L1, (int)Sched3.L4);
            // When the tax and those credits round to the same whole amount, the credit is zero
            // and line12 stays cleared.
            if (Math.Round(ctcWs.line9) == Math.Round(ctcWs.line10)) { return 0; }
            ctcWs.line11 = ctcWs.line9 - ctcWs.line10;

            return ctcWs.line12 = Math.Min(ctcWs.line8, ctcWs.line11);
        }

        /// <summary>
        /// Computes the refundable part from the credit left after ustp.CTC, limited to 1,400 per
        /// CTC child and by 15% of earned income above CtcRefundThreshhold.
        /// </summary>
        protected virtual decimal calcForm8812() {
            var fsData = this.Data.FilingStatusData[this.settings.FilingStatus];
            var f8812 = this.ustp.F8812;
            var f1040 = this.ustp.F1040;

            var pub972 = this.ustp.Pub972;
            var ctcws = this.ustp.CtcWs;
            var s2 = this.ustp.Sched2;
            var s3 = this.ustp.Sched3;

            // line1 comes from Pub972 when that worksheet was used, otherwise from CtcWs.
            if (pub972.Used) {
                f8812.line1 = pub972.line8;
            } else {
                f8812.line1 = ctcws.line8;
            }

            f8812.Used = true;
            f8812.line2 = this.ustp.CTC;
            f8812.line3 = f8812.line1 - f8812.line2;
            if (f8812.line3 <= 0) { f8812.line3 = 0; return 0; }
            f8812.line4 = this.ustp.EffectiveCtcCount * 1400.0m;
            if (f8812.line4 <= 0) { return 0; }
            f8812.line5 = Math.Min(f8812.line3, f8812.line4);
            decimal nonTaxableCombatPay = this.payer.NonTaxableCombatPay;
            var s1 = this.ustp.Sched1;

            // Earned income comes from one of four sources in order: the Pub972 worksheet, the EIC
            // worksheets when ustp.EIC is positive, the Pub972 worksheet for SE income, or taxable
            // wages.
            if (pub972.Used) {
                f8812.line6a = this.calcPub972TaxableEarnedIncomeWs();
            } else if(this.ustp.EIC > 0) {
                var eicWsB = this.ustp.EicWsB;
                var eicQualWs = this.ustp.EicQualWs;
                decimal preEicLine = 0;
                if (eicWsB.Used) { preEicLine = eicWsB.line4b; } else {
                    preEicLine = eicQualWs.line5_1_9;
                }
                // line5_1_9 already includes combat pay when it was elected for EIC, so adding it
                // only when not elected counts it exactly once on this path.
                if (!this.settings.IncludeNonTaxableCombatPayForEic) {
                    preEicLine += nonTaxableCombatPay;
                }
                f8812.line6a = preEicLine;
            } else if (this.payer.SelfEmployedIncome > 0) {
                f8812.line6a = this.calcPub972TaxableEarnedIncomeWs();
            } else {
                decimal preEIC6a = 0;
                preEIC6a = this.payer.TaxableWages;
                if (!this.settings.IncludeNonTaxableCombatPayForEic) {
                    preEIC6a += nonTaxableCombatPay;
                }
                f8812.line6a = preEIC6a;
            }

            f8812.line6b = nonTaxableCombatPay;

            // Example: earned income of 12,500 over a threshold of 2,500 gives 1,500. With fewer
            // than three children and a line5 of 3,000, 1,500 is refundable.
            decimal threshold = this.Data.CtcRefundThreshhold;
            if (f8812.line6a > threshold) {
                f8812.line7 = f8812.line6a - threshold;
                f8812.line8 = f8812.line7 * 0.15m;
            } else { f8812.line7 = f8812.line8 = 0; }
            if (this.ustp.EffectiveCtcCount < 3) {
                /* For clients having one or two children */
                if (f8812.line8 == 0) { return f8812.line15 = 0; }
                return f8812.line15 = this.settings.IncludeRefundableCtc ? Math.Min(f8812.line8, f8812.line5) : 0;
            } else {
                /*For clients having three or more children*/
                if (f8812.line8 >= f8812.line5) { return f8812.line15 = this.settings.IncludeRefundableCtc ? f8812.line5 : 0; }
                // With three or more children the alternative is both earners' Fica plus the
                // Sched1 line14 and Sched2 line5 amounts, less line18a and Sched3 line11. The
                // larger of that and line8 is used, capped at line5.
                f8812.line9 = this.ustp.PayrollSeTaxes.Fica + this.ustp.SpousePayrollSeTaxes.Fica;
                f8812.line10 = s1.line14 + s2.line5;
                f8812.line11 = f8812.line9 + f8812.line10;
                f8812.line12 = f1040.line18a + s3.line11;
                f8812.line13 = NotLessThanZero(f8812.line11 - f8812.line12);
                f8812.line14 = Math.Max(f8812.line8, f8812.line13);
                return f8812.line15 = this.settings.IncludeRefundableCtc ? Math.Min(f8812.line5, f8812.line14) : 0;
            }
        }

        /// <summary>
        /// Wages, nontaxable combat pay and SE income, less half of ustp.SelfEmploymentTax; zero
        /// when the total is not positive. Example: 20,000 plus 10,000 with 1,400 of SE tax gives
        /// 29,300.
        /// </summary>
        protected virtual decimal calcPub972TaxableEarnedIncomeWs() {
            decimal result;

            decimal line1 = this.ustp.F1040.line1;
            decimal line2 = this.payer.NonTaxableCombatPay;
            decimal line3 = this.payer.SelfEmployedIncome;
            decimal totalWagesTips = line1 + line2 + line3;
            if (totalWagesTips > 0) {
                decimal mult = this.ustp.SelfEmploymentTax / 2.0m;
                result = totalWagesTips - mult;
            } else {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Returns the formula for the exact child count when present. Counts above the highest key
        /// fall back to the highest formula, and a missing count below it gets a new empty formula.
        /// Example: with keys 0 to 3, five children use formula 3.
        /// </summary>
        protected west.tax.EarnedIncomeCreditFormula getEicFormula(int numberOfKids) {

            int highestNumberOfKidsInTaxData = 0;

            foreach (int count in this.Data.EicFormulas.Keys) {
                if (count > highestNumberOfKidsInTaxData) {
                    highestNumberOfKidsInTaxData = count;
                }
            }

            if (this.Data.EicFormulas.ContainsKey(numberOfKids)) {
                return this.Data.EicFormulas[numberOfKids];
            } else if (numberOfKids > highestNumberOfKidsInTaxData) {
                // for those with number of kids more than what we have in tax data, returning highest one we have in our data
                return this.Data.EicFormulas[highestNumberOfKidsInTaxData];
            } else {
                return new EarnedIncomeCreditFormula();
            }
        }

        protected virtual decimal calcSchedEic() {
            var f1040 = this.ustp.F1040;
            var eicQ = this.ustp.EicQualWs;
            decimal result = 0.0m;
            if (eicQ.Used) { eicQ.Clear(); }
            eicQ.Used = true;
            decimal eicLimit = this.getEicFormula(this.ustp.EffectiveEicCount).getEarnedIncomeCap(this.settings.FilingStatus);
            // Each failed gate returns zero and records the answer in the qualification worksheet.
            // The first gate is ustp.Agi at or above the cap for the child count.
            if (this.ustp.Agi >= eicLimit) {
                eicQ.line1_1 = false;
                return result;
            } else {
                eicQ.line1_1 = true;
                eicQ.line1_2 = true;
                if (this.settings.FilingStatus == FilingStatus.MarriedFilingSeparate) {
                    eicQ.line1_3 = true;
                    return result;
                } else { eicQ.line1_3 = false; eicQ.line1_4 = false; eicQ.line1_5 = false; }
                eicQ.line2_1 = f1040.line2b + f1040.line2a + f1040.line3b + this.NotLessThanZero(f1040.line6);
                // The assignment stores the flag and branches on it. Investment income counts
                // taxable and tax-exempt interest, dividends and positive line6.
                if (eicQ.line2_2 = (eicQ.line2_1 > this.Data.EicInvestCap)) {
                    return result;
                } else {
                    eicQ.line2_3 = false;
                    eicQ.line2_4 = false;
                    // Without qualifying children, line8b must be below the cap and the payer, or
                    // under MFJ either spouse, must be at least 25 and under 65 at year end.
                    if (this.ustp.EffectiveEicCount == 0) {
                        eicQ.line3_1 = false;
                        if (f1040.line8b < eicLimit) {
                            eicQ.line4_1 = true;
                        } else {
                            eicQ.line4_1 = false;
                            return result;
                        }
                        int age = this.payer.GetAgeAsOf(this.LastDayOfTaxYear);
                        eicQ.line4_2 = 25 <= age && age < 65;
                        if (this.settings.FilingStatus == FilingStatus.MarriedFilingJoint) {
                            int age2 = this.payer.TaxSpouse.GetAgeAsOf(this.LastDayOfTaxYear);
                            eicQ.line4_2 = eicQ.line4_2 || 25 <= age2 && age2 < 65;
                        }
                        if (!eicQ.line4_2) {
                            return result;
                        } else {
                            eicQ.line4_3 = true;
                            eicQ.line4_4 = this.settings.FilingStatus == FilingStatus.MarriedFilingJoint;
                            eicQ.line4_5 = eicQ.line4_6 = false;
                        }
                    } else {
                        eicQ.line3_1 = true;
                        eicQ.line3_2 = false;
                    }
                    eicQ.line5_1 = false;
                    // Earned income starts from Form1040 line1, plus nontaxable combat pay only
                    // when elected.
                    eicQ.line5_1_9 = f1040.line1;
                    if (this.settings.IncludeNonTaxableCombatPayForEic) {
                        // Elected nontaxable combat pay counts as EIC earned income only; Form 1040
                        // line 1 is left as it is.
                        eicQ.line5_1_9 += this.payer.NonTaxableCombatPay;
                    }
                    // Any positive SE income goes to Worksheet B, which applies its own cap;
                    // otherwise Worksheet A runs only below the cap.
                    if (this.payer.SelfEmployedIncome > 0) {
                        eicQ.line5_2 = true;
                        return result = this.calcEicWorksheetB();
                    } else if (eicQ.line5_1_9 < eicLimit) {
                        eicQ.line5_3 = true;
                        result = this.calcEicWorksheetA();
                    } else {
                        eicQ.line5_3 = false;
                        return result;
                    }
                    eicQ.line6_1 = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Credit on earned income, limited by the credit on line8b once line8b reaches the
        /// phase-out start. Example: earned income of 15,000 earns 500; line8b of 18,000, above the
        /// start, earns 300, so 300 is returned.
        /// </summary>
        protected virtual decimal calcEicWorksheetA() {
            var eicA = this.ustp.EicWsA;
            var f = this.ustp.F1040;
            if (eicA.Used) { eicA.Clear(); }
            eicA.Used = true;
            decimal result = 0.0m;

            var eicFormula = this.getEicFormula(this.ustp.EffectiveEicCount);

            eicA.line1 = this.ustp.EicQualWs.line5_1_9;
            eicA.line2 = eicFormula.GetCredit(eicA.line1, this.settings.FilingStatus);
            if (eicA.line2 <= 0) { return result; }
            eicA.line3 = f.line8b;
            if (eicA.line1 == eicA.line3) {
                return result = eicA.line6 = eicA.line2;
            } else {
                if (eicA.line3 < eicFormula.StartPhaseOut(this.settings.FilingStatus)) {
                    eicA.line6 = eicA.line2;
                } else {
                    eicA.line5 = eicFormula.GetCredit(eicA.line3, this.settings.FilingStatus);
                    eicA.line6 = Math.Min(eicA.line5, eicA.line2);

                }
            }
            return result = eicA.line6;
        }

        protected virtual decimal calcEicWorksheetB() {
            var ws = this.ustp.EicWsB;
            var f = this.ustp.F1040;
            if (ws.Used) { ws.Clear(); }
            ws.Used = true;
            decimal result = 0.0m;

            var eicFormula = this.getEicFormula(this.ustp.EffectiveEicCount);

            ws.line1a = this.payer.SelfEmployedIncome;
            ws.line1b = 0;
            ws.line1c = ws.line1a + ws.line1b;
            // Net SE earnings subtract the Sched1 line14 deduction from SE income.
            ws.line1d = this.ustp.Sched1.line14;
            ws.line1e = ws.line1c - ws.line1d;

            ws.line2a = 0; // don't have data
            ws.line2b = 0; // don't have data
            ws.line2c = ws.line2b + ws.line2a;

            ws.line4a = this.ustp.EicQualWs.line5_1_9;

            ws.line4b = ws.line1e + ws.line2c + ws.line3 + ws.line4a;
            // Non-positive earned income, or income at or above the cap, gives zero with line5
            // false.
            if (ws.line4b <= 0 || ws.line4b >= eicFormula.getEarnedIncomeCap(this.settings.FilingStatus)) {
                ws.line5 = false;
                return result;
            }
            ws.line5 = true;
            ws.line6 = ws.line4b;
            ws.line7 = eicFormula.GetCredit(ws.line6, this.settings.FilingStatus);
            if (ws.line7 <= 0) { return result = 0; }
            ws.line8 = f.line8b;
            if (ws.line8 == ws.line6) {
                result = ws.line11 = ws.line7;
            } else if (ws.line8 < eicFormula.StartPhaseOut(this.settings.FilingStatus)) {
                result = ws.line11 = ws.line7;
            } else {
                ws.line10 = eicFormula.GetCredit(ws.line8, this.settings.FilingStatus);
                result = ws.line11 = Math.Min(ws.line7, ws.line10);
            }
            return result;
        }

        /// <summary>
        /// Adds every child not omitted whose age at year end is not negative, and sets credit
        /// flags. Children listed in neither branch are added with no flags set here.
        /// </summary>
        private void qualifyDependents() {
            foreach (Child thisChild in this.payer.Dependents.Values) {
                int age = thisChild.GetAgeAsOf(LastDayOfTaxYear);
                if (!thisChild.Omit && age >= 0) {
                    DependentQualifications qual = this.ustp.AddDependent(thisChild.Id);
                    IChildSettings childSettings = this.ChildSettings[thisChild];
                    bool receivesExemption = settings.ReceivesExemption(thisChild);
                    // As custodian, age limits apply through resolveCreditOption; CTC also needs
                    // the exemption, and a custodian without it releases the exemption. Example: a
                    // 17-year-old under automatic options qualifies for EIC but not CTC.
                    if (settings.IsCustodianOf(thisChild)) {

                        qual.Ccdc = resolveCreditOption(childSettings.EnableChildCareCredit,
                            age <= USTaxCalculatorBase.MaxCdccAge);

                        qual.Eic = resolveCreditOption(childSettings.EnableEarnedIncomeCredit,
                            age <= MaxEicAge);

                        qual.Ctc = resolveCreditOption(childSettings.EnableChildTaxCredit,
                            age <= MaxCtcAge) && receivesExemption;
                        qual.ExemptionRelease = !receivesExemption;
                        qual.Dependent = receivesExemption;
                    } else if (receivesExemption) {
                        qual.Ctc = resolveCreditOption(childSettings.EnableChildTaxCredit,
                            age <= MaxCtcAge);
                        qual.Dependent = true;
                        qual.ExemptionRelease = true;
                    }
                }
            }
        }

        /// <summary>
        /// Qualify and Exclude force the answer; any other mode uses the age-based answer.
        /// </summary>
        private static Boolean resolveCreditOption(CreditQualificationMode option, Boolean autoAnswer) {
            switch (option) {
                case CreditQualificationMode.Qualify:
                    return true;
                case CreditQualificationMode.Exclude:
                    return false;
            }
            return autoAnswer;
        }

        private void determineDependentCount() {
            this.ustp.HardshipDependents = this.payer.HardshipDependentChildrenCount;
            this.ustp.CtcCountOverride = -1;
            this.ustp.DependentCountOverride = -1;
            // Override -1 means none. Other methods cap CTC and CCC overrides at the user's
            // dependent count; CccCountOverride and EicCountOverride are not reset under
            // Automatic.
            if (this.settings.ExemptionCountMethod != ExemptionCountMethod.Automatic) {
                this.ustp.CtcCountOverride = Math.Min(this.settings.UserExemptions.Dependent, this.settings.UserExemptions.CtcKids);
                this.ustp.CccCountOverride = Math.Min(this.settings.UserExemptions.Dependent, this.settings.UserExemptions.CccKids);
                this.ustp.EicCountOverride = this.settings.UserExemptions.EicKids;
            }

            // The dependent override is set only under User and only when it differs from the
            // qualified count.
            if (this.settings.ExemptionCountMethod == ExemptionCountMethod.User && this.ustp.QualifiedDependentCount != this.settings.UserExemptions.Dependent) {
                this.ustp.DependentCountOverride = this.settings.UserExemptions.Dependent;
            }
        }

        public virtual decimal PersonalExemtpion {
            get {
                // Falls back to the TaxData instance when Data gives zero; a subclass overriding
                // Data can thus still get that instance's amount.
                return (this.Data.PersonalExemption != 0)
                    ? ( this.Data.PersonalExemption) : TaxData.GetInstance().PersonalExemption;
            }
        }

        public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax, TaxPackage fedTaxPkg) {

            WithholdingDetails result = new WithholdingDetails();

            var d = this.Data;
            bool isMarried = pSettings.IsFilingAsMarried;
            result.WithholdingAllowance = 0;
            result.WithholdingAllowanceCount = 0;
            result.Withholding = 0.0m;
            decimal amt = p.TaxableWages / 12.0m;
            // The monthly target adds the package's EIC back to the annual tax and is floored at
            // zero.
            decimal targetMonthlyIncomeTax = Math.Max((targetAnnualIncomeTax + ((TaxPackage2018)fedTaxPkg).EIC) / 12.0m, 0);
            TaxRateSchedule tbl = d.WithholdingTables[isMarried ? MaritalStatus.Married : MaritalStatus.Unmarried];
            Bracket bracket = null;

            // Initial Estimated Taxes and withholding allowances. At this point W4 allowances are non-existant.

            result.Aeic = 0;

            if (amt > 0.0m) {
                result.WithholdingAllowance = this.PersonalExemtpion / 12.0m;
                result.Withholding = tbl.getTax(amt, out bracket);
                // Each allowance removes PersonalExemtpion/12 from monthly wages while withholding
                // stays above target; the final step back leaves withholding at or above target.
                // Example: tax of 500, 450 and 400 for zero, one and two allowances with a target
                // of 420 ends at one allowance and 450.
                while (result.Withholding - targetMonthlyIncomeTax > 0.0m) {
                    result.WithholdingAllowanceCount++;
                    result.Withholding = tbl.getTax(amt - result.WithholdingAllowanceCount * result.WithholdingAllowance, out bracket);
                }
                if (result.WithholdingAllowanceCount > 0) {
                    result.WithholdingAllowanceCount--;
                    result.Withholding = tbl.getTax(amt - result.WithholdingAllowanceCount * result.WithholdingAllowance, out bracket);
                }
            } else {
                result.Withholding = tbl.getTax(amt, out bracket);
            }
            // Estimated taxes cover the shortfall only when no allowance is claimed.
            result.EstimatedTaxes = result.WithholdingAllowanceCount == 0 ? Math.Max(targetMonthlyIncomeTax - result.Withholding, 0) : 0.0m;

            // The advance payment applies only for years before 2011; otherwise it is zero.
            if (((IUsTaxSettings)pSettings).IncludeAeic && ((TaxPackage2018)fedTaxPkg).EIC > 0 && this.Year < 2011) {
                MaritalStatus ms = ((IUsTaxSettings)pSettings).FilingStatus == FilingStatus.HeadOfHousehold ||
                    ((IUsTaxSettings)pSettings).FilingStatus == FilingStatus.Single ? MaritalStatus.Unmarried : MaritalStatus.Married;

                result.Aeic = d.AeicFormulas[ms].GetCredit(amt);
            } else {
                result.Aeic = 0.0m;
            }

            // populateW4 reads this calculator's own payer, settings and package, not p or
            // pSettings.
            this.populateW4();
            return result;
        }

        /// <summary>
        /// Fills the allowances and deductions worksheets from this package; both are cleared and
        /// marked unused.
        /// </summary>
        private void populateW4() {
            var w4 = this.ustp.FW4;
            var aws = this.ustp.AllowancesWs;
            var daws = this.ustp.DedAndAdjWs;
            daws.Clear(); daws.Used = false;
            aws.Clear(); aws.Used = false;

            aws.lineA = 1;
            // lineB is 1 for unmarried filers or when a spouse exists with wages under 1,500; a
            // married payer without a spouse gets 0.
            if (!this.settings.IsFilingAsMarried || (this.payer.TaxSpouse != null && this.payer.TaxSpouse.Wages < 1500)) {
                aws.lineB = 1;
            } else { aws.lineB = 0; }

            aws.lineC = this.settings.IsFilingAsMarried ? 1 : 0;
            aws.lineD = this.ustp.EffectiveDependentCount;
            aws.lineE = this.settings.FilingStatus == FilingStatus.HeadOfHousehold ? 1 : 0;
            aws.lineF = this.ustp.F2441.line3 > 2000 ? 1 : 0;
            decimal eicInc = this.settings.IsFilingAsMarried ? 100000 : 70000;
            decimal nonEicInc = this.settings.IsFilingAsMarried ? 119000 : 84000;
            int tsn = 0;
            // Each CTC child counts 2 below 100,000 (married) or 70,000, 1 below 119,000 or
            // 84,000, and 0 otherwise.
            if (this.payer.GrossNonsupportTaxableIncome < eicInc) { tsn = 2; } else if (this.payer.GrossNonsupportTaxableIncome < nonEicInc) { tsn = 1; }
            aws.lineG = this.ustp.QualifiedCtcCount * tsn;
            aws.lineH = aws.SumRangeInt((int)AllowancesWs.LA, (int)AllowancesWs.LG, true);

            daws.line1 = this.ustp.ItemizedDeduction * (this.settings.IsMfj ? this.PayersProrataShareofTaxableIncome() : 1.0m);
            daws.line2 = this.ustp.StandardDeduction;
            daws.line3 = this.NotLessThanZero(daws.line1 - daws.line2);
            daws.line4 = this.ustp.F1040.line8a;
            daws.line5 = daws.SumDec((int)DedAndAdjWs.L3, (int)DedAndAdjWs.L4);
            daws.line6 = this.payer.GrossNonWageTaxableIncome;
            daws.line7 = this.NotLessThanZero(daws.line5 - daws.line6);
            // Whole allowances per 4,200, truncated by the int cast. Example: 10,000 gives 2.
            daws.line8 = (int)(daws.line7 / 4200m);
            daws.line9 = aws.lineH;
            daws.line10 = daws.line8 + daws.line9;
        }

        /// <summary>
        /// The processed lines will be saved with a value rounded off to the nearest rounding digit
        /// </summary>
        /// <param name="cTaxForm"></param>
        protected void RoundOffToNearestValue(CTaxForm cTaxForm) {

            // Only a Form1040 is rounded; any other form passed in is left unchanged.
            var cForm1040 = cTaxForm as Form1040;
            if (cForm1040 != null) {
                this.ProcessForm1040LinesForRoundingOff(cForm1040);
            }
        }

        /// <summary>
        /// Function to process Form1040 lines for rounding off
        /// </summary>
        /// <param name="mForm1040"></param>
        private void ProcessForm1040LinesForRoundingOff(Form1040 mForm1040) {
            // Selects lines whose current value's runtime type is decimal, so boolean, string and
            // integer lines are skipped; a line with a null value would throw at GetType.
            var allDecimalLines = mForm1040.Lines.Where(line => line.Value.GetType().ToString() == "System.Decimal").ToList();
            allDecimalLines.ForEach(line => line.Value = base.MakeRoundOf((decimal)line.Value));
        }

        /// <summary>
        /// Compared with at most against age at year end: a child of 16 still meets the CTC limit,
        /// a child of 17 does not.
        /// </summary>
        protected static readonly int MaxEicAge = 18;
        protected static readonly int MaxCtcAge = 16;

    }
}
