using System;
using System.Collections.Generic;
using west.support;
using west.support.state.ca;
using west.tax;
using west.tax.state;
using west.tax.state.ca.y2019;
using west.tax.us;
using west.tax.us.y2019;
using west.util;
using Math = System.Math;

namespace west.tax.state.ca.y2019 {

    /// <summary>
    /// Tagged for jurisdiction CA and year 2019; the second constructor still lets a caller pass a
    /// different year to the base, which changes only the year-dependent branches and dates, not
    /// the figures from TaxData.
    /// </summary>
    [TaxCalculator(Jurisdiction.CA, 2019)]
    public class TaxCalculator2019 : StateTaxCalculator {

        protected static readonly decimal OnePercentSurchargeThreshhold = 1000000m;
        /// <summary>
        /// The renters credit is allowed only when the payer's property tax is at or below this
        /// amount, so exactly 1,200 still qualifies.
        /// </summary>
        protected static readonly decimal sRentersCreditPropertyTaxThreshhold = 1200m;

        #region Constructor
        /// <summary>
        /// Fixes the year at 2019 for the base calculator.
        /// </summary>
        public TaxCalculator2019(west.tax.MasterTaxPackage tp, west.tax.ITaxPayer payer,
            west.tax.ITaxSettings settings,
            System.Collections.Generic.Dictionary<west.Child, west.support.IChildSettings> childSettings
            ) : base(Jurisdiction.CA, tp, payer, settings, childSettings, 2019) {

            Console.WriteLine("LirThreshold = {0}", this.Data.LirAdjustment);
            // ChildSupportFormula.LirThreshold is set through the type, so each construction
            // replaces the value for every other user of that formula.
            ChildSupportFormula.LirThreshold = this.Data.LirAdjustment;
            // Rewrites words inside the form description strings each time a calculator is built;
            // because SetLabels replaces a word at a fixed position, repeated runs overwrite the
            // same words instead of adding text.
            SetLabelDescriptionAsPerYear();
        }

        /// <summary>
        /// Same setup as the 2019 constructor, but with a caller-supplied year; Data does not
        /// depend on the year, so the same figures are used for any year passed.
        /// </summary>
        public TaxCalculator2019(west.tax.MasterTaxPackage tp, west.tax.ITaxPayer payer,
            west.tax.ITaxSettings settings,
            System.Collections.Generic.Dictionary<west.Child, west.support.IChildSettings> childSettings,
            int year) :
            base(Jurisdiction.CA, tp, payer, settings, childSettings, year) {

            Console.WriteLine("LirThreshold = {0}", this.Data.LirAdjustment);
            ChildSupportFormula.LirThreshold = this.Data.LirAdjustment;
            SetLabelDescriptionAsPerYear();
        }

        private void SetLabelDescriptionAsPerYear() {

            SetForm540Labels();
            SetFormAmtExemptWsLabels();
        }

        private void SetForm540Labels() {
            var descr = Form540.Descr;
            SetLabels(ref descr[Form540.L32], Data.FilingStatusData[FilingStatus.Single].ExemptionPhaseout.ToString("C0") + ",", 15);
        }
        public void SetFormAmtExemptWsLabels() {
            var descr = AmtExemptWs.Descr;
            SetLabels(ref descr[AmtExemptWs.L1], Data.FilingStatusData[FilingStatus.Single].AmtExemption.ToString("C0") + ",", 1);
            SetLabels(ref descr[AmtExemptWs.L1], Data.FilingStatusData[FilingStatus.MarriedFilingJoint].AmtExemption.ToString("C0") + ",", 8);
            SetLabels(ref descr[AmtExemptWs.L1], Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtExemption.ToString("C0") + ",", 16);
            SetLabels(ref descr[AmtExemptWs.L3], Data.FilingStatusData[FilingStatus.Single].AmtExemptionPhaseout.ToString("C0") + ",", 1);
            SetLabels(ref descr[AmtExemptWs.L3], Data.FilingStatusData[FilingStatus.MarriedFilingJoint].AmtExemptionPhaseout.ToString("C0") + ",", 8);
            SetLabels(ref descr[AmtExemptWs.L3], Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtExemptionPhaseout.ToString("C0") + ",", 16);
        }

        /// <summary>
        /// Splits on single spaces, so consecutive spaces produce empty entries that still count
        /// toward index; an index past the last word throws IndexOutOfRangeException. For example,
        /// "Enter $1 for x" with index 1 and "$5," becomes "Enter $5, for x".
        /// </summary>
        private void SetLabels(ref string description, string content, int index) {
            var MyItems = description.Split(' ');
            MyItems[index] = content;
            description = string.Join(" ", MyItems);
        }

        #endregion

        #region Properties
        /// <summary>
        /// Every calculator reads the one instance returned by TaxData.GetInstance; Data is virtual
        /// so a subclass can supply other figures.
        /// </summary>
        public static ITaxData TaxDataClass { get { return TaxData.GetInstance(); } }
        public virtual ITaxData Data { get { return TaxDataClass; } }

        public override TaxPackage CreateTaxPackage() { return new CaTaxPackage2019(this.Year); }
        /// <summary>
        /// Creates the state package on the master package on first access, so Calculate always has
        /// one to fill; the cast throws InvalidCastException if the master already holds some other
        /// state package type.
        /// </summary>
        protected CaTaxPackage2019 catp {
            get {
                if (MasterTaxPackage.StateTaxPackage == null) {
                    MasterTaxPackage.StateTaxPackage = new CaTaxPackage2019(this.Year);
                }
                return (CaTaxPackage2019)MasterTaxPackage.StateTaxPackage;
            }
        }
        /// <summary>
        /// Settings must implement IStateTaxSettings, or every access here throws
        /// InvalidCastException.
        /// </summary>
        protected IStateTaxSettings caSettings { get { return (IStateTaxSettings)this.Settings; } }
        /// <summary>
        /// Creates an empty federal package only if none exists. The state lines read AGI, Form
        /// 1040, Schedule 1 and Schedule A from it, so they reflect whatever the federal package
        /// holds when Calculate runs.
        /// </summary>
        protected TaxPackage2019 ustp {
            get {
                if (MasterTaxPackage.UsTaxPackage == null) {
                    MasterTaxPackage.UsTaxPackage = new TaxPackage2019(this.Year);
                }
                return (TaxPackage2019)this.mMasterTp.UsTaxPackage;
            }
        }
        protected IUsTaxSettings fedSettings { get { return this.caSettings.FederalTaxSettings; } }
        protected ITaxPayer payer { get { return this.Payer; } }
        #endregion
        #region Methods
        /// <summary>
        /// Keyed by the effective state filing status, which is used for most state figures;
        /// calcAgiLimitationWorksheet is the exception and picks its divisor from the federal
        /// filing status.
        /// </summary>
        protected FilingStatusData getFsData() {
            return this.Data.FilingStatusData[this.caSettings.EffectiveStateFilingStatus];
        }
        /// <summary>
        /// Runs in a fixed order: the multiplier, then SDI for each filer, then Form 540 and all
        /// its schedules, then payer liabilities from the finished state package.
        /// </summary>
        override public MasterTaxPackage Calculate() {

            this.catp.Multiplier = this.caSettings.StateTaxMultiplier;
            this.catp.CasdiOwed = caSettings.IncludeCasdi ? this.calculateCasdi(this.payer.PrimaryPayer.SdiWages) : 0;
            // The spouse cast is reached only when IsStateMfj is true, because && short-circuits;
            // a joint state return whose settings are not MfjTaxSettings throws at the cast.
            this.catp.SpouseCasdiOwed = caSettings.IsStateMfj && ((IStateTaxSettings)((MfjTaxSettings)caSettings).SpouseSettings).IncludeCasdi ? this.calculateCasdi(this.payer.TaxSpouse.SdiWages) : 0;

            calcForm540();
            // The dictionary is passed through a local variable, so changes to its entries reach
            // the package, but assigning a new dictionary inside the callee would change only the
            // local.
            Dictionary<string, decimal> bar = this.mMasterTp.StateTaxPackage.PayerLiability;
            this.calculatePayerLiabilites(ref bar);
            return this.mMasterTp;
        }
        /// <summary>
        /// Returns zero when a custom state tax amount overrides the return, or when wages are zero
        /// or negative. Otherwise the rate applies to wages capped at CasdiCap; for example, a rate
        /// of .01 and a cap of 100,000 on 150,000 of wages gives 1,000.
        /// </summary>
        protected decimal calculateCasdi(decimal wages) {
            if (this.caSettings.CustomStateTaxAmount > 0) { return 0; }
            return wages <= 0 ? 0 : this.Data.CasdiRate * Math.Min(wages, this.Data.CasdiCap);
        }
        protected void calcForm540() {
            // Form 3514 is fetched here so it can be cleared before the earned income credit step
            // further down.
            Form540 form = this.catp.F540;
            var w = this.catp.F3514;
            // Clearing before refilling keeps values from an earlier run off any line that this
            // pass leaves unset.
            if (form.Used) form.Clear();
            form.Used = true;
            SetFilingStatus(form);

            bool isMfj = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint;
            // One personal credit per filer, or two on a joint or qualifying widow(er) return.
            catp.PersonalExemptions = 1;

            if (isMfj || caSettings.EffectiveStateFilingStatus == FilingStatus.SurvivingSpouse) {
                catp.PersonalExemptions = 2;
            }

            // The single-filer personal exemption amount is used as the unit for the personal,
            // blind and senior credits under every filing status.
            decimal personalCredit = this.Data.FilingStatusData[FilingStatus.Single].PersonalExemption;

            form.line7 = catp.PersonalExemptions * personalCredit;

            var exemptions = 0;
            // The spouse's blindness and age count only on a joint return, not on a surviving
            // spouse return.
            if (payer.Blind) {
                exemptions++;
            }
            if (isMfj && payer.TaxSpouse.Blind) exemptions++;
            form.line8 = exemptions * personalCredit;

            exemptions = 0;
            // Age is measured at December 31 of the tax year, so a payer who turns 65 on that day
            // still adds a credit.
            DateTime lastDayOfTaxYear = new DateTime(this.Year, 12, 31);
            if (payer.GetAgeAsOf(lastDayOfTaxYear) >= 65) exemptions++;
            if (isMfj && payer.TaxSpouse.GetAgeAsOf(lastDayOfTaxYear) >= 65) exemptions++;
            form.line9 = exemptions * personalCredit;

            // Dependent credits count the federal effective dependents plus the special
            // exemptions, and are zero when the dependent credit setting is off.
            form.line10 = this.caSettings.IncludeDependentCredit ? ((ustp.EffectiveDependentCount + ustp.SpecialExemptions) * Data.DependentExemption) : 0;
            form.line11 = form.SumRangeDec((int)Form540.L7, (int)Form540.L10);
            form.line12 = this.payer.Wages;
            form.line13 = this.ustp.Agi;

            this.calcSchedCa540();
            var ca = this.catp.SchedCa540;
            if (ca.line37B < 0) form.line16 = Math.Abs(ca.line37B);
            else form.line14 = ca.line37B;
            if (ca.line37C < 0) {
                form.line14 += Math.Abs(ca.line37C);
            } else {
                form.line16 += ca.line37C;
            }
            form.line15 = form.line13 - form.line14;
            form.line17 = form.line15 + form.line16;
            var FSD = getFsData();
            this.catp.StandardDeduction = FSD.StandardDeduction;
            this.catp.ItemizedDeduction = this.catp.SchedCa540.line44;
            // Automatic itemizes only when itemized strictly exceeds standard, so a tie takes the
            // standard deduction; Itemized always takes the itemized figure.
            if ((this.fedSettings.EffectiveDeductionMethod == DeductionMethod.Automatic && this.catp.ItemizedDeduction > this.catp.StandardDeduction) || this.fedSettings.EffectiveDeductionMethod == DeductionMethod.Itemized) {
                form.line18 = this.catp.ItemizedDeduction;
                this.catp.Itemized = true;
            } else {
                form.line18 = this.catp.StandardDeduction;
                this.catp.Itemized = false;
            }
            form.line19 = this.NotLessThanZero(form.line17 - form.line18);

            Bracket bracket;
            // The bracket reached is kept on the package alongside the tax.
            form.line31 = FSD.IncomeTaxSchedule.getTax(form.line19, out bracket);
            this.catp.IncomeTaxBracket = bracket;
            form.line32 = form.line13 > FSD.ExemptionPhaseout ? this.calcAgiLimitationWorksheet() : form.line11;
            form.line33 = this.NotLessThanZero(form.line31 - form.line32);
            form.line34 = 0;
            form.line35 = form.line33 + form.line34;


            if (this.caSettings.IncludeCcCredit && caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint) {
                form.line40 = Math.Max(0m, this.ustp.F2441.line9) * Data.CdccWorksheet.getRate(form.line17);
            } else {
                form.line40 = 0;
            }

            if (caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold &&
                caSettings.EffectiveStateFilingStatus != FilingStatus.SurvivingSpouse &&
                this.testIfQualifiesForJchhCredit() && caSettings.IncludeJchhCredit) {
                this.catp.QualifiesForJchhCredit = true;
                form.line43 = Math.Min(Data.JchhCredit, .3m * form.line35);
                this.catp.Annotate(form.Lines[Form540.L43], "JCHH Credit");
            } else {
                this.catp.QualifiesForJchhCredit = false;
                form.line43 = 0;
            }
            form.line44 = 0;
            form.line45 = 0;

            // All three conditions must hold, and both limits are inclusive; the credit is a fixed
            // amount per filing status, not a percentage.
            if (caSettings.IncludeRentCredit && this.payer.PropertyTax <= sRentersCreditPropertyTaxThreshhold && form.line17 <= FSD.RentersCreditCap) {
                catp.QualifiesForRentCredit = true;
                form.line46 = FSD.RentersCredit;
            } else {
                catp.QualifiesForRentCredit = false;
                form.line46 = 0;
            }
            form.line47 = form.line40 + form.SumRangeDec((int)Form540.L43, (int)Form540.L46);
            form.line48 = this.NotLessThanZero(form.line35 - form.line47);

            form.line61 = this.calcScheduleP540();

            // Uses strictly greater, so taxable income exactly at the threshold owes no surcharge.
            if (form.line19 > OnePercentSurchargeThreshhold && caSettings.IncludeMentalHealthTax) {
                form.line62 = (form.line19 - OnePercentSurchargeThreshhold) * .01m;
                this.catp.Annotate(form.Lines[Form540.L62], $"1% surcharge for income over {OnePercentSurchargeThreshhold}: {form.line19:0.##} - {OnePercentSurchargeThreshhold} * 1%");
            } else {
                form.line62 = 0;
            }

            form.line63 = 0;
            form.line64 = 0;
            form.line65 = form.line48 + form.SumRangeDec((int)Form540.L61, (int)Form540.L64);
            form.line71 = 0;
            form.line72 = 0;
            this.catp.UpdateDescription(form.Lines[Form540.L72], $"{this.Year} CA estimated tax and other payments. See instructions");
            form.line73 = 0;
            form.line74 = 0;
            if (w.Used) w.Clear();
            form.line75 = caSettings.IncludeEarnedIncomeCredit ? this.calculateEitc() : 0;
            // This reads the young child credit left on Form 3514. Line 75 must be computed first,
            // because F3514 is cleared and refilled there. When no credit is figured in this run,
            // line 28 stays cleared.
            form.line76 = w.line28;
            form.line77 = 0;
            form.line78 = form.SumRangeDec((int)Form540.L71, (int)Form540.L77);
            form.line91 = 0;
            form.line92 = 0;
            form.line93 = form.line78 > form.line91 ? form.line78 - form.line91 : 0;
            form.line94 = form.line91 > form.line78 ? form.line91 - form.line78 : 0;
            form.line95 = form.line93 > form.line92 ? form.line93 - form.line92 : 0;
            form.line96 = form.line92 > form.line93 ? form.line92 - form.line93 : 0;
            form.line97 = form.line95 > form.line65 ? form.line95 - form.line65 : 0;
            form.line98 = 0;
            this.catp.UpdateDescription(form.Lines[Form540.L98], $"Amount of line 97 you want applied to your {this.Year + 1} estimated tax");

            // Line 99
            form.line99 = form.line97 - form.line98;

            // Line 100
            if (caSettings.CustomStateTaxAmount > 0) {
                form.line100 = caSettings.CustomStateTaxAmount;
                this.catp.Annotate(form.Lines[Form540.L100], $"User calculated state tax amount will override the income tax calculated.");
            } else {
                form.line100 = form.line65 - form.line78;
            }


            // Line 111
            form.line111 = form.line100;

            // Line 114
            form.line114 = form.line111;

            // Line 115
            form.line115 = form.line95 > form.line65 ? form.line95 - form.line65 : 0;
        }
        /// <summary>
        /// Checks only the box for the effective state status; any other status leaves all five
        /// unchecked, which relies on the form having been cleared.
        /// </summary>
        private void SetFilingStatus(Form540 f540) {
            switch (this.caSettings.EffectiveStateFilingStatus) {
                case FilingStatus.Single:
                    f540.line1 = true;
                    break;
                case FilingStatus.MarriedFilingJoint:
                    f540.line2 = true;
                    break;
                case FilingStatus.MarriedFilingSeparate:
                    f540.line3 = true;
                    break;
                case FilingStatus.HeadOfHousehold:
                    f540.line4 = true;
                    break;
                case FilingStatus.SurvivingSpouse:
                    f540.line5 = true;
                    break;
                default:
                    break;
            }
        }
        protected decimal calculateEitc() {
            if (!qualifiesForEitc()) { return 0; }
            Form3514 f3514 = this.catp.F3514;
            Form1040 f1040 = this.ustp.F1040;
            if (f3514.Used) f3514.Clear();
            f3514.Used = true;
            f3514.line1 = false; // no
            f3514.line2 = ustp.Agi;
            f3514.line3 = ustp.EIC;

            if (this.InvestmentIncomeExceedsThreshold()) { return 0; }

            f3514.line4 = this.catp.CaEicInvestmentWs.line12;
            f3514.line13 = this.catp.F540.line12;
            f3514.line14 = 0; // Always Zero California does not recognize Foreign Earned Income Exclusion
            f3514.line15 = payer.PensionDistributions;
            f3514.line16 = f3514.line13 - f3514.line14 - f3514.line15;
            f3514.line17 = payer.NonTaxableCombatPay;
            f3514.line18 = this.CaEitcBusinessIncome();
            f3514.line19 = f3514.SumRangeDec((int)Form3514.L16, (int)Form3514.L18);
            // Qualifying children are capped at 3 so the count indexes the formula tables.
            var numkids = Math.Min(3, ustp.EffectiveEicCount);
            var regularFormula = (CreditFormula)this.getEITCFormula(numkids);
            var regularCredit = this.calculateEitcWorksheet(regularFormula);
            var alternateFormula = (CreditFormula)this.getEITCAlternateFormula(numkids);
            decimal alternateCredit = 0;
            if (regularCredit < alternateFormula.MaxCredit) {
                alternateCredit = this.calculateEitcWorksheet(alternateFormula);
            }
            f3514.line20 = regularCredit > alternateCredit ? regularCredit : alternateCredit;
            if (this.Year > 2018 && f3514.line19 > 0 && this.qualifiesForYctc(f3514)) {
                ComputeYCTC(f3514);
            }
            return f3514.line20;
        }
        protected bool qualifiesForYctc(Form3514 f3514) {
            var numKids = Math.Min(3, ustp.EffectiveEicCount);
            var totalEarnedIncome = mPayer.Wages + mPayer.SelfEmployedIncome;
            if (totalEarnedIncome > Data.EitcFormulas[numKids].EitcFixedPhasedOutAt) {
                return false;
            } else if (this.caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate) {
                return false;
            } else if (f3514.line4 > this.Data.EitcInvestmentCap) {
                return false;
            }
            return HasChildQualifyingforYCTC();
        }

        /// <summary>
        /// Skips omitted children, children the payer is not custodian of, and children whose
        /// credit setting is Exclude. It stops at the first remaining child under 6 at December 31
        /// of the tax year.
        /// </summary>
        private bool HasChildQualifyingforYCTC() {
            var FoundKids = false;
            foreach (Child child in payer.Dependents.Values) {
                if (child.Omit) continue;
                if (!(caSettings.IsCustodianOf(child))) continue;
                var ChildOption = mChildSettings[child];
                if (ChildOption.EnableEarnedIncomeCredit == CreditQualificationMode.Exclude) continue;
                DateTime lastDayOfTaxYear = new DateTime(this.Year, 12, 31);
                if (child.GetAgeAsOf(lastDayOfTaxYear) < 6) {
                    FoundKids = true;
                    break;
                }
            }
            return FoundKids;
        }

        private void ComputeYCTC(Form3514 f3514) {
            f3514.line23 = f3514.line19; // Should always be equal

            f3514.line24 = Data.TentativeCredit;

            if (f3514.line23 > Data.PhaseoutThreshold) {
                f3514.line25 = f3514.line23 - Data.PhaseoutThreshold;
                f3514.line26 = f3514.line25 / Data.PhaseoutStep;
                f3514.line27 = f3514.line26 * Data.PhaseoutIncrement;
                f3514.line28 = Data.TentativeCredit - f3514.line27;
            } else {
                f3514.line28 = Data.TentativeCredit;
            }
        }

        private decimal CaEitcBusinessIncome() {
            var ws = this.catp.CaEicBusinessWs;
            ws.Clear();
            ws.Used = true;
            ws.line1 = this.ustp.Sched1.line3;
            ws.line2 = ustp.Sched1.line6;
            ws.line3 = payer.RoyaltiesEtcIncomeSEtaxable;
            ws.line4 = this.ustp.Sched1.line14;
            return ws.line5 = ws.SumRangeDec((int)CaEicBusinessWorksheet.L1, (int)CaEicBusinessWorksheet.L3) - ws.line4;
        }

        /// <summary>
        /// Virtual so a subclass can substitute credit tables; numkids arrives already capped at 3.
        /// </summary>
        virtual protected ICreditFormula getEITCFormula(int numkids) {
            return this.Data.EitcFormulas[numkids];
        }
        virtual protected ICreditFormula getEITCAlternateFormula(int numkids) {
            return this.Data.EitcAlternateFormulas[numkids];
        }

        /// <summary>
        /// AGI at or above the phase-out point disqualifies, so AGI equal to it already fails;
        /// separate filers never qualify.
        /// </summary>
        protected bool qualifiesForEitc() {
            var numkids = Math.Min(3, this.ustp.EffectiveEicCount);
            var agi = this.ustp.Agi;
            if (agi >= this.Data.EitcFormulas[numkids].EitcFixedPhasedOutAt) {
                return false;
            }
            if (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate) {
                return false;
            }
            return true;
        }

        protected decimal calculateEitcWorksheet(ICreditFormula formula) {
            CaEicWorksheet ws = this.catp.CaEicWs;
            if (ws.Used) ws.Clear();
            ws.Used = true;

            ws.line1 = this.catp.F3514.line19;
            ws.line2 = formula.GetRoundedCredit(ws.line1);
            if (ws.line2 == 0) return 0;
            ws.line3 = ustp.Agi;
            ws.line4 = ws.line3 == ws.line1;
            if (ws.line4) return ws.line6 = ws.line2;
            if (ws.line3 < formula.IncomeBase) return ws.line6 = ws.line2;
            ws.line5 = formula.GetRoundedCredit(ws.line3);
            return ws.line6 = Math.Min(ws.line5, ws.line2);
        }
        protected bool InvestmentIncomeExceedsThreshold() {
            CaEicInvestmentWorksheet ci = this.catp.CaEicInvestmentWs;
            SchedCa540 sd = this.catp.SchedCa540;
            if (ci.Used) ci.Clear();
            ci.Used = true;
            ci.line1 = sd.line8A + sd.line8B;
            ci.line2 = 0;
            ci.line3 = sd.line9aA - sd.line9aB + sd.line9aC;
            ci.line4 = sd.line21A - sd.line21fB + sd.line21fC;
            ci.line5 = sd.line13A - sd.line13B + sd.line13C;
            ci.line6 = 0;
            ci.line7 = this.NotLessThanZero(ci.line5 - ci.line6);
            ci.line8 = sd.line17A - sd.line17B + sd.line17C;
            ci.line9 = this.NotLessThanZero(sd.line21A - sd.line21fB + sd.line21fC);
            ci.line10 = sd.line36A - sd.line36B + sd.line36C;
            ci.line11 = this.NotLessThanZero(ci.line9 - ci.line10);
            ci.line12 = ci.SumRangeDec((int)CaEicInvestmentWorksheet.L1, (int)CaEicInvestmentWorksheet.L4) +
                ci.SumDec((int)CaEicInvestmentWorksheet.L7, (int)CaEicInvestmentWorksheet.L8) + ci.line11;
            return ci.line13 = ci.line12 > this.Data.EitcInvestmentCap;
        }
        /// <summary>
        /// Head of household and joint returns always fail. Otherwise any non-omitted dependent
        /// with custodial time from 40% to 60%, inclusive at both ends, qualifies the payer.
        /// </summary>
        protected bool testIfQualifiesForJchhCredit() {
            bool foundQualifyingChild = false;

            if (caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold && caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint) {
                foreach (ITaxDependent dependent in this.payer.Dependents.Values) {
                    if (dependent.Omit) continue;
                    var percentage = caSettings.GetCustodialTime(dependent);
                    if (percentage >= 0.40m && percentage <= 0.60m) foundQualifyingChild = true;
                }
            }
            return foundQualifyingChild;
        }
        protected void calcSchedCa540() {
            var fsdata = this.getFsData();

            var form = this.ustp.F1040;
            var rf = this.ustp.SchedA;
            var f540 = this.catp.F540;
            var ca = this.catp.SchedCa540;
            var i1 = this.ustp.Sched1;
            if (ca.Used) ca.Clear();
            ca.Used = true;
            ca.line7A = form.line1;
            ca.line8A = form.line2b;
            ca.line9aA = form.line3b;
            // Placing the same amount in columns A and B removes it from California income.
            ca.line10A = ca.line10B = i1.line1;
            ca.line11A = i1.line2a;
            // Support that California taxes and the federal return does not is added in column C.
            ca.line11C = CalculateTaxableSpousalSupportIncome();
            ca.line12A = i1.line3;
            ca.line13A = form.line6;
            ca.line14A = i1.line4;
            ca.line15bA = form.line4b;
            ca.line16bA = form.line4d;
            ca.line17A = i1.line5;
            ca.line18A = i1.line6;
            ca.line19A = ca.line19B = i1.line7;
            ca.line20a = this.payer.SocialSecurityBenefits;
            ca.line20bA = ca.line20bB = form.line5b;
            ca.line21A = i1.line8;
            // Subtraction
            var agiSub = this.payer.CaAdjustmentToAgi;
            // A negative CA adjustment becomes a column B subtraction and a positive one a column
            // C addition; for example, -300 gives B = 300 and C = 0.
            if (agiSub < 0) {
                ca.line7B = Math.Abs(agiSub);
                ca.line7C = 0;
            } else {
                ca.line7B = 0;
                ca.line7C = agiSub;
            }
            // Operating losses are added in column C and, together with the California NOL,
            // subtracted in column B.
            ca.line21cC = this.payer.OperatingLosses;
            ca.line21dB = this.payer.OperatingLosses + this.payer.CaNetOperatingLoss;
            ca.line22A = ca.line7A + ca.line8A + ca.line9aA + ca.line10A + ca.line11A + ca.line12A + ca.line13A + ca.line14A + ca.line15bA + ca.line16bA + ca.line17A + ca.line18A + ca.line19A + ca.line20bA + ca.line21A;
            ca.line22B = ca.line7B + ca.line10B + ca.line19B + ca.line20bB + ca.line21dB;
            ca.line22C = ca.line7C + ca.line11C + ca.line21cC;
            ca.line23A = ca.line23B = i1.line10;
            ca.line24A = i1.line11;
            ca.line25A = ca.line25B = i1.line12;
            ca.line26A = i1.line13;
            ca.line27A = i1.line14;
            ca.line27B = this.NotLessThanZero(i1.line14 - ((ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2));
            ca.line28A = i1.line15;
            ca.line29A = i1.line16;
            ca.line30A = i1.line17;
            ca.line31aA = i1.line18a;
            ca.line32A = i1.line19;
            ca.line33A = i1.line20;
            ca.line34A = ca.line34B = i1.line21;
            ca.line35A = ca.line35B;
            ca.line36A = ca.line23A + ca.line24A + ca.line25A + ca.line26A + ca.line27A + ca.line28A + ca.line29A + ca.line30A + ca.line31aA + ca.line32A + ca.line33A + ca.line34A + ca.line35A;
            ca.line36B = ca.line23B + ca.line24B + ca.line25B + ca.line27B + ca.line34B + ca.line35B;

            // Support paid that California allows and the federal return does not is deducted in
            // column C. This applies only outside a joint return, and only when the federal side
            // does not deduct support or domestic partner rules apply.
            if (caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint) {
                if (this.Settings.UseDomesticPartnerRules || this.fedSettings.MaritalSupportPaidIsDeductible == DeductibilityMode.Nondeductible) {
                    if (this.caSettings.StateSupportIsDeductible == DeductibilityMode.Deductible || caSettings.StateSupportOtherMarriagesIsDeductible == DeductibilityMode.Deductible) {
                        // This can be negative when the federal Schedule 1 already deducts more
                        // than the California amount.
                        ca.line31aC = this.CalculateSupportPaid() - i1.line18a;
                    }
                }
            }
            ca.line36C = ca.line24C + ca.line31aC + ca.line33C;
            ca.line37A = ca.line22A - ca.line36A;
            ca.line37B = ca.line22B - ca.line36B;
            ca.line37C = ca.line22C - ca.line36C;
            ca.line38 = rf.SumDec((int)SchedA.L4, (int)SchedA.L7, (int)SchedA.L10, (int)SchedA.L14, (int)SchedA.L15, (int)SchedA.L16);
            ca.line39 = rf.line5a + rf.line6;
            ca.line40 = ca.line38 - ca.line39;
            // For any year after 2017 this value is replaced below by a total that still includes
            // the same CA adjustment.
            ca.line41 = this.payer.CaAdjustmentToItemizedDeductions;

            // Medical expenses
            Func<ITaxPayer, decimal> medical_expenses = (ITaxPayer payer) => {
                var medical_expense = payer.MedicalExpenses;
                var medicalexpenseadjustment = 0.0m;

                if (medical_expense > 0) {
                    var min = form.line8b * .075m;
                    var max = form.line8b * .10m;
                    var coef = form.line8b * .025m;
                    if (medical_expense <= min) {
                        medicalexpenseadjustment = 0;
                    } else if (medical_expense <= max) {
                        medicalexpenseadjustment = medical_expense - min;
                    } else {
                        medicalexpenseadjustment = coef;
                    }
                }
                return medicalexpenseadjustment;
            };

            Func<ITaxPayer, decimal> miscItemizedDeductions = (ITaxPayer payer) => {
                var misc_itemized_tot = payer.MiscellaneuosItemizedDeductions + payer.JobRelatedExpenses + payer.RequiredUnionDues;
                var limit = form.line8b * 0.02m;
                var result = misc_itemized_tot - limit;
                if (result < 0) result = 0;
                return result;
            };

            if (this.Year > 2017) {
                ca.line41 = 0;

                ca.line41 += medical_expenses(this.payer) +
                             this.payer.CaAdjustmentToItemizedDeductions +
                             miscItemizedDeductions(this.payer);

                this.catp.Annotate(this.catp.SchedCa540[SchedCa540.L41],
                    $"TCJA: Includes Medical expenses adjustment," +
                    $" CA itemized deduction adjustment and allowable miscellaneous deductions");
            }
            ca.line42 = ca.line40 + ca.line41;
            if (f540.line13 > fsdata.ItemizedDeductionPhaseout) {
                ca.line43 = this.calcItemizedDeductionWs();
            } else {
                ca.line43 = ca.line42;
            }
            ca.line44 = Math.Max(ca.line43, fsdata.StandardDeduction);
        }

        /// <summary>
        /// This handles the 270 rule.
        /// </summary>
        public virtual decimal CalculateTaxableSpousalSupportIncome() {
            // Returns zero unless California taxes support that the federal settings do not. When
            // IsMfjIn is set, only the "Out" support received is counted.
            decimal deductible = 0.0m;
            if (this.caSettings.StateSupportIsTaxable == TaxabilityMode.Taxable && this.fedSettings.MaritalSupportReceivedIsTaxable == TaxabilityMode.Nontaxable) {
                deductible += this.fedSettings.IsMfjIn ? this.payer.MaritalSupportOutReceived : this.payer.MaritalSupportReceived;
            }
            return deductible;
        }

        /// <summary>
        /// Adds each kind of support whose deduction California allows. The amount that depends
        /// on current-marriage status leaves out the "Out" portion, which the other-marriages rule
        /// covers.
        /// </summary>
        public virtual decimal CalculateSupportPaid() {
            decimal deductible = 0.0m;
            // When IsMfjIn is set, this current-marriage amount is skipped. For example, 10,000
            // current with 4,000 "Out" and both rules deductible gives 6,000 here plus 4,000
            // below.
            if (this.caSettings.StateSupportIsDeductible == DeductibilityMode.Deductible && !this.fedSettings.IsMfjIn) deductible += this.payer.MaritalSupportPaidCurrentMarriage - this.payer.MaritalSupportOutPaid;
            // Domestic partner support is added only when the federal side does not deduct it,
            // using the "Out" figure under IsMfjIn; PartnerSupportPaidOther is added in both
            // cases.
            if (this.fedSettings.DpSupportPaidIsDeductible == DeductibilityMode.Nondeductible) {
                deductible += this.fedSettings.IsMfjIn ? this.payer.RDPSupportOutPaid : this.payer.RDPSupportPaid;
                deductible += this.payer.PartnerSupportPaidOther;
            }
            if (this.caSettings.StateSupportOtherMarriagesIsDeductible == DeductibilityMode.Deductible) deductible += this.payer.MaritalSupportOutPaid;
            return deductible;
        }

        protected decimal calculateStudentInterestWorksheet() {
            StudentLoanWS studentWSheet = this.catp.StudentLoanWS;
            studentWSheet.Clear();
            studentWSheet.Used = true;
            studentWSheet.line1 = this.catp.SchedCa540.line33A;
            if (studentWSheet.line1 == 0) return 0m;
            studentWSheet.line2 = Math.Min(2500, this.payer.StudentLoanInterest);
            studentWSheet.line3 = this.ustp.Sched1.line20 + this.ustp.Agi;
            studentWSheet.line4 = 0; // Exlcude Foreign Exmption from Federal
            studentWSheet.line5 = studentWSheet.line3 - studentWSheet.line4;
            studentWSheet.line6 = this.caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint ? 120000m : 60000m; // single 60, MFJ 120
            if (studentWSheet.line5 > studentWSheet.line6) {
                studentWSheet.line7 = studentWSheet.line5 - studentWSheet.line6;
                decimal IncomePhaseout = this.caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint ? 30000m : 15000m;
                studentWSheet.line8 = Math.Min(1.000m, Math.Round(studentWSheet.line7 / IncomePhaseout, 3));
                studentWSheet.line9 = studentWSheet.line2 * studentWSheet.line8;
            } else studentWSheet.line9 = 0;

            studentWSheet.line10 = studentWSheet.line2 - studentWSheet.line9;
            return studentWSheet.line11 = Math.Max(studentWSheet.line10 - studentWSheet.line1, 0.0m);

        }

        /// <summary>
        /// Measures AGI over the itemized deduction phaseout in units of 2,500, or 1,250 when the
        /// federal status is separate, rounds up with west.util.Math.RoundUp, and multiplies by 6
        /// per credit. For example, a 5,000 excess gives 2 units and 12 per credit, so two personal
        /// credits lose 24, and each federal effective dependent loses 12; special exemptions are
        /// not counted.
        /// </summary>
        protected decimal calcAgiLimitationWorksheet() {
            Form540 sm = this.catp.F540;
            var itemized_phaseout = this.getFsData().ItemizedDeductionPhaseout;
            var dep_size = west.util.Math.RoundUp((sm.line13 - itemized_phaseout) /
                (this.caSettings.FederalTaxSettings.FilingStatus == FilingStatus.MarriedFilingSeparate ? 1250 : 2500), 1) * 6;
            var step1_15 = (sm.line7 + sm.line8 + sm.line9) / this.Data.FilingStatusData[FilingStatus.Single].PersonalExemption * dep_size;
            var step1_16 = sm.line7 + sm.line8 + sm.line9;
            var step1_17 = this.NotLessThanZero(step1_16 - step1_15);
            var step1_18 = this.ustp.EffectiveDependentCount * dep_size;
            var step1_19 = sm.line10;
            var step1_20 = this.NotLessThanZero(step1_19 - step1_18);
            return step1_20 = step1_17 + step1_20;
        }
        /// <summary>
        /// The AMTI at which a 25% phase-out uses up the whole exemption; for example, a phaseout
        /// of 300,000 and an exemption of 50,000 give 300,000 + 200,000 = 500,000.
        /// </summary>
        protected decimal MaxAmtExemptionPhaseout {
            get {
                var fsData = this.getFsData();
                return fsData.AmtExemptionPhaseout + (fsData.AmtExemption / .25m);
            }
        }

        protected decimal calcScheduleP540() {
            var fsData = this.getFsData();
            var rf = this.ustp.SchedA;
            SchedP540 p = this.catp.SchedP540;
            SchedCa540 ca = this.catp.SchedCa540;
            Form540 sm = this.catp.F540;

            if (p.Used) p.Clear();
            p.Used = true;
            if (catp.Itemized) {
                p.line1 = 0;
                p.line2 = Math.Min(rf.line4, ustp.Agi * .025m);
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
            p.line15 = sm.line19 == 0 ? sm.line17 - sm.line18 : sm.line19;
            p.line16 = ca.line21dB + ca.line21eB;
            p.line17 = payer.CaAmtIncomeExclusion;
            if (this.ustp.Agi > fsData.ItemizedDeductionPhaseout && catp.Itemized) {
                p.line18 = -(this.catp.F540ItemDeducWs.line9);
            } else {
                p.line18 = 0m;
            }
            p.line19 = p.SumRangeDec(SchedP540.L14, SchedP540.L18);

            p.line20 = Math.Min(p.line19 * .9m, payer.CaAmtNetOperatingLoss);
            p.line21 = p.line19 - p.line20;

            // Only separate filers above the full phase-out point get their AMTI increased by the
            // AMTI worksheet before the exemption step.
            if (this.caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate && p.line21 > this.MaxAmtExemptionPhaseout) {
                p.line21 = this.calcForm540AmtiWs();
            }
            if (p.line21 > fsData.AmtExemptionPhaseout) {
                p.line22 = calcForm540AmtExemptWs();
            } else {
                p.line22 = fsData.AmtExemption;
            }
            p.line23 = this.NotLessThanZero(p.line21 - p.line22);
            p.line24 = p.line23 * this.Data.AmtRate;
            p.line25 = this.catp.F540.line31;
            return p.line26 = this.NotLessThanZero(p.line24 - p.line25);
        }

        protected decimal calcForm540AmtExemptWs() {
            CaTaxPackage2019 caTp = (CaTaxPackage2019)this.mMasterTp.StateTaxPackage;
            var ws = caTp.AmtExemptWs;
            var fsData = this.getFsData();
            if (ws.Used)
                ws.Clear();
            ws.Used = true;
            ws.line1 = fsData.AmtExemption;
            ws.line2 = caTp.SchedP540.line21;
            ws.line3 = fsData.AmtExemptionPhaseout;
            ws.line4 = this.NotLessThanZero(ws.line2 - ws.line3);
            ws.line5 = ws.line4 * .25m;
            return ws.line6 = this.NotLessThanZero(ws.line1 - ws.line5);
        }

        /// <summary>
        /// Adds the smaller of 25% of the excess over MaxAmtExemptionPhaseout and the exemption;
        /// for example, 520,000 against 500,000 adds 5,000, giving 525,000. Any figure above that
        /// maximum then leaves zero exemption in the exemption worksheet.
        /// </summary>
        protected decimal calcForm540AmtiWs() {
            CaTaxPackage2019 caTp = (CaTaxPackage2019)this.mMasterTp.StateTaxPackage;
            var ws = caTp.AmtiWs;
            var fsData = this.getFsData();
            if (ws.Used)
                ws.Clear();
            ws.Used = true;
            ws.line1 = caTp.SchedP540.line21;
            ws.line2 = this.MaxAmtExemptionPhaseout;
            ws.line3 = ws.line1 - ws.line2;
            ws.line4 = ws.line3 * .25m;
            ws.line5 = Math.Min(ws.line4, fsData.AmtExemption);
            return ws.line6 = ws.line1 + ws.line5;
        }

        protected decimal calcItemizedDeductionWs() {
            var fsdata = this.getFsData();
            var rf = this.ustp.SchedA;
            Form540ItemDeducWs ws = this.catp.F540ItemDeducWs;
            if (ws.Used)
                ws.Clear();
            ws.Used = true;
            ws.line1 = this.catp.SchedCa540.line42;
            ws.line2 = rf.line4 + rf.line9 + rf.line15 + rf.line16;
            ws.line3 = ws.line1 - ws.line2;
            if (ws.line3 <= 0m) {
                return ws.line1;
            }
            ws.line4 = ws.line3 * .8m;
            ws.line5 = this.catp.F540.line13;
            ws.line6 = fsdata.ItemizedDeductionPhaseout;
            ws.line7 = ws.line5 - ws.line6;
            if (ws.line7 <= 0m) {
                return ws.line1;
            }
            ws.line8 = ws.line7 * .06m;
            ws.line9 = Math.Min(ws.line4, ws.line8);
            return ws.line10 = ws.line1 - ws.line9;
        }

        /// <summary>
        /// A joint return with fewer than 2 allowances uses Married1, otherwise Married2; separate
        /// returns and any unlisted status, including surviving spouse, fall into Single.
        /// </summary>
        protected WitholdingCategory fsToDeductStatus(FilingStatus status, long allowances) {
            switch (status) {
                case FilingStatus.Single:
                    return WitholdingCategory.Single;
                case FilingStatus.MarriedFilingSeparate:
                    return WitholdingCategory.Single;
                case FilingStatus.HeadOfHousehold:
                    return WitholdingCategory.HeadOfHousehold;
                case FilingStatus.MarriedFilingJoint:
                    return allowances < 2 ? WitholdingCategory.Married1 : WitholdingCategory.Married2;
                default:
                    return WitholdingCategory.Single;
            }
        }
        /// <summary>
        /// Income here is a monthly amount. At or below the low-income exemption it returns zero;
        /// above it, the tax is taken from the table on income less the standard deduction, less
        /// the allowance credits, and floored at zero. Separate and surviving spouse returns use
        /// the single table.
        /// </summary>
        protected decimal calculateWithholding(FilingStatus fs, decimal income, int allowances) {
            if (income <= 0) return 0;
            WitholdingCategory deductCat = fsToDeductStatus(fs, allowances);
            decimal lowIncomeExempt = this.Data.LowIncExempt[deductCat];
            Bracket bracket = null;
            if (income > lowIncomeExempt) {
                decimal standardDeduct = this.Data.WhStandardDeduction[deductCat];
                income -= standardDeduct;
                FilingStatus whfs = fs;
                if (whfs == FilingStatus.MarriedFilingSeparate || whfs == FilingStatus.SurvivingSpouse)
                    whfs = FilingStatus.Single;
                decimal tax = this.Data.WithholdingTables[whfs].getTax(income, out bracket);
                decimal exempt = allowances * this.Data.ExemptAllow;
                return Math.Max(tax - exempt, 0);
            } else return 0;
        }

        /// <summary>
        /// Raises the allowance count until monthly withholding no longer exceeds the monthly
        /// target, then steps back one, leaving the smallest withholding still above target. For
        /// example, a target of 100 with withholding of 180, 140 and 95 ends at one allowance and
        /// 140; estimated taxes are added only when the count stays at zero.
        /// </summary>
        public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax, TaxPackage caTaxPkg) {
            var details = new WithholdingDetails();
            details.WithholdingAllowance = 0.0m;
            details.WithholdingAllowanceCount = 0;
            details.Withholding = 0.0m;
            var W2Wages = p.Wages;
            var W2Wage = Convert.ToDecimal(W2Wages / 12);
            var targetIncomeTax = Math.Max(targetAnnualIncomeTax / 12, 0);
            if (W2Wages > 0) {
                details.Withholding = this.calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, W2Wage, details.WithholdingAllowanceCount);
                while (details.Withholding - targetIncomeTax > 0) {
                    details.WithholdingAllowanceCount++;
                    details.Withholding = this.calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, W2Wage, details.WithholdingAllowanceCount);
                }
                if (details.WithholdingAllowanceCount > 0) {
                    details.WithholdingAllowanceCount--;
                    details.Withholding = this.calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, W2Wage, details.WithholdingAllowanceCount);
                }
            } else {
                details.Withholding = 0;
            }

            details.EstimatedTaxes = details.WithholdingAllowanceCount == 0 ? Math.Max(targetIncomeTax - details.Withholding, 0) : 0;
            return details;
        }
        /// <summary>
        /// Uses the caller's allowance count as given; the monthly estimated tax shortfall is
        /// reported only when that count is zero.
        /// </summary>
        public override WithholdingDetails CalculateWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualTaxes, int allowances, TaxPackage caTaxPkg) {
            var details = new WithholdingDetails();
            details.WithholdingAllowance = 0.0m;
            details.WithholdingAllowanceCount = allowances;
            var W2Wages = p.Wages;
            var monthlyWages = Convert.ToDecimal(W2Wages / 12);
            details.Withholding = this.calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, monthlyWages, details.WithholdingAllowanceCount);
            details.EstimatedTaxes = details.WithholdingAllowanceCount == 0 ? Math.Max(targetAnnualTaxes / 12 - details.Withholding, 0) : 0;
            return details;
        }
        #endregion
    }
}
