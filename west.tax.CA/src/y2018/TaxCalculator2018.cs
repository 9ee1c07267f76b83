using System;
using System.Collections.Generic;

using west.support;
using west.tax.state;
using west.tax.state.ca.y2018;
using west.tax.us;
using west.tax.us.y2018;

namespace west.tax.state.ca.y2018
{
    /// <summary>
    /// Tied by the attribute to Jurisdiction.CA and 2018. Rates and limits come from the virtual
    /// Data property, and forms live in the package reached through catp, so one instance
    /// recomputes in place each time Calculate runs.
    /// </summary>
    [TaxCalculator(Jurisdiction.CA, 2018)]
    public class TaxCalculator2018 : StateTaxCalculator
    {
        #region constructors and initializers
        /// <summary>
        /// Default constructor
        /// </summary>
        public TaxCalculator2018(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings,
            Dictionary<Child, IChildSettings> childSettings)
            : base(Jurisdiction.CA, tp, payer, settings, childSettings, 2018)
        {
            // Label text is rewritten on each construction, so form descriptions show the dollar
            // figures that Data returns.
            SetLabelDescriptionAsPerYear();
        }

        /// <summary>
        /// Same as the default constructor but with a caller-chosen Year, which sets the age cutoff
        /// date, the package year, the Year &gt; 2017 branch in calcSchedCa540 and description
        /// text; the figures still come from Data, which does not take Year.
        /// </summary>
        public TaxCalculator2018(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings,
            Dictionary<Child, IChildSettings> childSettings, int year)
            : base(Jurisdiction.CA, tp, payer, settings, childSettings, year)
        {
            SetLabelDescriptionAsPerYear();
        }

        /// <summary>
        /// The two label passes are independent; each edits its own description entries.
        /// </summary>
        private void SetLabelDescriptionAsPerYear()
        {
            SetForm540Labels();
            SetFormAmtExemptWsLabels();
        }
        private void SetForm540Labels()
        {
            ref string formLabel = ref Form540.Descr[(int)Form540.L32];
            SetLabels(ref formLabel, Data.FilingStatusData[FilingStatus.Single].ExemptionPhaseout.ToString("C0") + ",", 15);
        }


        public void SetFormAmtExemptWsLabels()
        {
            // Each SetLabels call splits the text again, so later word positions stay aligned only
            // while every inserted amount is one word with no spaces.
            ref string formL1 = ref AmtExemptWs.Descr[AmtExemptWs.L1];
            SetLabels(ref formL1, Data.FilingStatusData[FilingStatus.Single].AmtExemption.ToString("C0") + ",", 1);
            SetLabels(ref formL1, Data.FilingStatusData[FilingStatus.MarriedFilingJoint].AmtExemption.ToString("C0") + ",", 8);
            SetLabels(ref formL1, Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtExemption.ToString("C0") + ",", 16);

            ref string formL3 = ref AmtExemptWs.Descr[AmtExemptWs.L3];
            SetLabels(ref formL3, Data.FilingStatusData[FilingStatus.Single].AmtExemptionPhaseout.ToString("C0") + ",", 1);
            SetLabels(ref formL3, Data.FilingStatusData[FilingStatus.MarriedFilingJoint].AmtExemptionPhaseout.ToString("C0") + ",", 8);
            SetLabels(ref formL3, Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtExemptionPhaseout.ToString("C0") + ",", 16);
        }
        /// <summary>
        /// Splits on single spaces, swaps one word and rejoins. Example: "Enter the amount here"
        /// with index 2 and "$1,000," gives "Enter the $1,000, here". An index at or past the word
        /// count throws IndexOutOfRangeException, and repeated spaces produce empty words that
        /// still count as positions.
        /// </summary>
        private void SetLabels(ref string description, string content, int index)
        {
            var array = description.Split(' ');
            array[index] = content;
            description = string.Join(" ", array);
        }

        #endregion
        #region Properties describing the context
        /// <summary>
        /// Static accessor to the shared TaxData instance. Data is virtual, so a derived calculator
        /// can supply other figures, and everything in this class reads through Data.
        /// </summary>
        public static ITaxData TaxDataClass => TaxData.GetInstance();
        public virtual ITaxData Data => TaxDataClass;
        /// <summary>
        /// Builds an empty CA package for this calculator's Year.
        /// </summary>
        public override TaxPackage CreateTaxPackage() => new CaTaxPackage2018(this.Year);

        #endregion
        #region Helper properties
        // Helper properties
        protected CaTaxPackage2018 catp
        {
            // Creates the state package on first use so later calls share the same object; if a
            // package of another type is already stored, the cast throws InvalidCastException.
            get
            {
                if (MasterTaxPackage.StateTaxPackage == null)
                    MasterTaxPackage.StateTaxPackage = new CaTaxPackage2018(Year);
                return (CaTaxPackage2018)MasterTaxPackage.StateTaxPackage;
            }
        }

        /// <summary>
        /// Settings must implement IStateTaxSettings or this cast throws.
        /// </summary>
        protected IStateTaxSettings caSettings => (IStateTaxSettings)Settings;
        protected TaxPackage2018 ustp
        {
            get
            {
                // Like catp, creates a federal package for Year when none exists, so the reads
                // below do not see null.
                if (MasterTaxPackage.UsTaxPackage == null)
                    MasterTaxPackage.UsTaxPackage = new TaxPackage2018(Year);
                return (TaxPackage2018)this.mMasterTp.UsTaxPackage;
            }
        }

        /// <summary>
        /// Federal settings are reached through the state settings, so the deduction method and
        /// support rules follow that object.
        /// </summary>
        protected IUsTaxSettings fedSettings => caSettings.FederalTaxSettings;
        protected ITaxPayer payer => Payer;
        #endregion

        #region Helper
        /// <summary>
        /// Picks the per-status figures for the effective state filing status, which can differ
        /// from the federal status tested in calcAgiLimitationWorksheet.
        /// </summary>
        protected FilingStatusData getFsData()
        {
            return Data.FilingStatusData[caSettings.EffectiveStateFilingStatus];
        }

        #endregion

        /// <summary>
        /// Runs CASDI first, then the full Form 540 chain, then payer liabilities taken from the
        /// state package, and returns mMasterTp.
        /// </summary>
        public override MasterTaxPackage Calculate()
        {
            // Prelim calculations
            this.catp.Multiplier = caSettings.StateTaxMultiplier;
            // Zero when CASDI is switched off; otherwise calculateCasdi still returns zero for a
            // custom state tax amount or for no SDI wages.
            this.catp.CasdiOwed = caSettings.IncludeCasdi ? calculateCasdi(this.payer.PrimaryPayer.SdiWages) : 0;
            // The && short-circuits, so the cast to MfjTaxSettings only happens for state MFJ
            // returns; the spouse amount follows the spouse's own IncludeCasdi flag.
            this.catp.SpouseCasdiOwed = ((caSettings.IsStateMfj) && ((IStateTaxSettings)((MfjTaxSettings)caSettings).SpouseSettings).IncludeCasdi)
                ? calculateCasdi(this.payer.TaxSpouse.SdiWages)
                : 0;

            // Calc Form540
            calcForm540();

            // Calculate liabilities
            var liabilities = mMasterTp.StateTaxPackage.PayerLiability;
            // The liability object is passed by ref, so a replacement assigned by the callee lands
            // in this local and not in the package property.
            this.calculatePayerLiabilites(ref liabilities);

            return mMasterTp;
        }

        // Annoying helper functions
        protected decimal calculateCasdi(decimal wages)
        {
            // With wages above Data.CasdiCap only the cap is taxed, so all wages over the cap give
            // the same amount. A positive CustomStateTaxAmount suppresses CASDI entirely.
            return (caSettings.CustomStateTaxAmount > 0 || wages <= 0)
                ? 0
                : Data.CasdiRate * Math.Min(wages, Data.CasdiCap);
        }
        /// <summary>
        /// Fills Form 540 from top to bottom. Later lines read earlier ones, and calcSchedCa540 and
        /// calcScheduleP540 read F540 lines set before they are called, so the order of steps here
        /// matters.
        /// </summary>
        protected void calcForm540()
        {
            var f = catp.F540;
            // A reused form is cleared first so values from an earlier run do not carry into this
            // one.
            if (f.Used)
                f.Clear();
            f.Used = true;

            // Determine the appropriate tax status flags
            SetFilingStatus(f);

            // This flag is true only for MFJ. The spouse's blind and 65+ checks depend on it.
            var qsw = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint;

            // Personal and cedit exemptions
            catp.PersonalExemptions = 1;
            // Joint and surviving spouse returns get two personal exemptions; every other status
            // gets one.
            if (qsw || caSettings.EffectiveStateFilingStatus == FilingStatus.SurvivingSpouse) catp.PersonalExemptions = 2;

            var pe = Data.FilingStatusData[FilingStatus.Single].PersonalExemption;
            f.line7 = this.catp.PersonalExemptions * pe;

            int exemptCount = 0;
            if (payer.Blind) exemptCount++;
            if (qsw && payer.TaxSpouse.Blind) exemptCount++;
            f.line8 = exemptCount * pe;

            exemptCount = 0;
            var yearEnd = new DateTime(Year, 12, 31);
            // Age is measured on December 31 of Year, so a 65th birthday anywhere in the year
            // counts.
            if (payer.GetAgeAsOf(yearEnd) >= 65) exemptCount++;
            if (qsw && payer.TaxSpouse.GetAgeAsOf(yearEnd) >= 65) exemptCount++;
            f.line9 = exemptCount * pe;

            // Counts federal effective dependents plus special exemptions, each at
            // Data.DependentExemption; zero when the dependent credit setting is off.
            if (caSettings.IncludeDependentCredit)
                f.line10 = (ustp.EffectiveDependentCount + ustp.SpecialExemptions) * Data.DependentExemption;
            else
                f.line10 = 0;
            f.line11 = f.SumRangeDec(Form540.L7, Form540.L10);

            // Income
            f.line12 = payer.Wages;
            f.line13 = ustp.Agi;

            // Schedule CA
            calcSchedCa540();

            // Itemized Deductions
            var schedCA540 = this.catp.SchedCa540;

            // Check for itemized deduction income and subtractions
            // Each deduction and subtraction is added or subtracted if less than or
            // greater than 0, specifically invert the sign of the < 0 financial subtractions.
            if (schedCA540.line37B < 0)
            {
                f.line16 = Math.Abs(schedCA540.line37B);
            }
            else
            {
                f.line14 = schedCA540.line37B;
            }

            if (schedCA540.line37C < 0)
            {
                f.line14 += Math.Abs(schedCA540.line37C);
            }
            else
            {
                f.line16 += schedCA540.line37C;
            }

            f.line15 = f.line13 - f.line14;
            f.line17 = f.line15 + f.line16;

            // Deductions
            var fd = getFsData();

            this.catp.StandardDeduction = fd.StandardDeduction;
            this.catp.ItemizedDeduction = this.catp.SchedCa540.line44;

            // Automatic itemizes only when itemized strictly exceeds standard, so a tie takes the
            // standard deduction; Itemized always takes the itemized figure.
            if ((this.fedSettings.EffectiveDeductionMethod == DeductionMethod.Automatic &&
                this.catp.ItemizedDeduction > this.catp.StandardDeduction) ||
                this.fedSettings.EffectiveDeductionMethod == DeductionMethod.Itemized)
            {
                // Itemized records the choice; calcScheduleP540 branches on it to decide which AMT
                // preference lines to fill.
                f.line18 = this.catp.ItemizedDeduction;
                this.catp.Itemized = true;
            }
            else
            {
                f.line18 = this.catp.StandardDeduction;
                this.catp.Itemized = false;
            }

            f.line19 = NotLessThanZero(f.line17 - f.line18);

            // Tax liability
            Bracket bracket;
            f.line31 = fd.IncomeTaxSchedule.getTax(f.line19, out bracket);
            this.catp.IncomeTaxBracket = bracket;

            // TCJA-LN32 Update - Reduced Phaseouts
            f.line32 = f.line13 > fd.ExemptionPhaseout ? calcAgiLimitationWorksheet() : f.line11;

            f.line33 = NotLessThanZero(f.line31 - f.line32);
            f.line34 = 0;
            f.line35 = f.line33 + f.line34;

            // Credits
            // Child/Dependent Care Credit
            if (caSettings.IncludeCcCredit && caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
            {
                f.line40 = Math.Max(0, ustp.F2441.line9) * Data.CdccWorksheet.getRate(f.line17);
            }
            else
            {
                f.line40 = 0;
            }

            // Joint Custody Head of Household Credit
            if (caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold && caSettings.EffectiveStateFilingStatus != FilingStatus.SurvivingSpouse &&
                testIfQualifiesForJchhCredit() && caSettings.IncludeJchhCredit)
            {
                catp.QualifiesForJchhCredit = true;
                f.line43 = Math.Min(Data.JchhCredit, 0.3M * f.line35);
                this.catp.Annotate(f.Lines[Form540.L43], "JCHH Credit");
            }
            else
            {
                catp.QualifiesForJchhCredit = false;
                f.line43 = 0;
            }

            // Renters Credit
            // lines 44&45 removed
            f.line44 = 0;
            f.line45 = 0;
            // Needs the setting, property tax at or below the fixed threshold, and CA AGI at or
            // below the status's cap; the amount is the flat RentersCredit for the status.
            if (caSettings.IncludeRentCredit && payer.PropertyTax <= sRentersCreditPropertyTaxThreshhold && f.line17 <= fd.RentersCreditCap)
            {
                catp.QualifiesForRentCredit = true;
                f.line46 = fd.RentersCredit;
            }
            else
            {
                catp.QualifiesForRentCredit = false;
                f.line46 = 0;
            }

            // Just some summing.
            f.line47 = f.line40 + f.SumRangeDec(Form540.L43, Form540.L46);
            f.line48 = NotLessThanZero(f.line35 - f.line47);

            // Tax
            f.line61 = calcScheduleP540();
            if (f.line19 > OnePercentSurchargeThreshhold && caSettings.IncludeMentalHealthTax)
            {
                f.line62 = (f.line19 - OnePercentSurchargeThreshhold) * .01m;
                this.catp.Annotate(f.Lines[Form540.L62],
                    $"1% surcharge for income over {OnePercentSurchargeThreshhold}: {f.line19:0.##} - {OnePercentSurchargeThreshhold} * 1%");
            }
            else
                f.line62 = 0;

            // Line 63, 64 removed
            f.line63 = 0;
            f.line64 = 0;
            f.line65 = f.line48 + f.SumRangeDec(Form540.L61, Form540.L64);

            // Child Support Collections
            // Earned Income Credit
            f.line71 = 0;
            f.line72 = 0;
            this.catp.UpdateDescription(f.Lines[Form540.L72], $"{Year} CA estimated tax and other payments. See instructions"); 
            f.line73 = 0;
            f.line74 = 0;
            f.line75 = caSettings.IncludeEarnedIncomeCredit ? calculateEitc() : 0;
            // New child/dependent care credit
            f.line76 = 0;
            f.line77 = 0;
            f.line78 = f.SumRangeDec(Form540.L71, Form540.L77);

            // Payments and Refund
            f.line91 = 0; // int interest
            f.line92 = 0; // Est late tax
            f.line93 = f.line78 > f.line91 ? f.line78 - f.line91 : 0;
            f.line94 = f.line91 > f.line78 ? f.line91 - f.line78 : 0;
            f.line95 = f.line93 > f.line92 ? f.line93 - f.line92 : 0;
            f.line96 = f.line92 > f.line93 ? f.line92 - f.line93 : 0;
            f.line97 = f.line95 > f.line65 ? f.line95 - f.line65 : 0;
            f.line98 = 0;
            catp.UpdateDescription(f.Lines[Form540.L98], $"Amount of line 97 you want applied to your {Year + 1} estimated tax");
            f.line99 = f.line97 - f.line98;
            if (caSettings.CustomStateTaxAmount > 0)
            {
                f.line100 = caSettings.CustomStateTaxAmount;
                catp.Annotate(f.Lines[Form540.L100], "User calculated state tax amount will override the income tax calculated.");
            }
            else
                f.line100 = f.line65 - f.line78;
            f.line111 = f.line100;
            f.line114 = f.line111;
            f.line115 = f.line95 > f.line65 ? f.line95 - f.line65 : 0;
        }

        /// <summary>
        /// Exactly one checkbox is set for the five listed statuses; any other value leaves all
        /// five untouched.
        /// </summary>
        private void SetFilingStatus(Form540 f540)
        {
            switch (caSettings.EffectiveStateFilingStatus)
            {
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
            }
        }

        #region Calculate EITC

        protected decimal calculateEitc()
        {
            if (!qualifiesForEitc())
                return 0;

            var f3514 = catp.F3514;
            var federal = this.ustp.F1040;
            var f540 = this.catp.F540;

            if (f3514.Used)
                f3514.Clear();
            f3514.Used = true;

            f3514.line1 = false;
            f3514.line2 = this.ustp.Agi;
            f3514.line3 = this.ustp.EIC;
            if (InvestmentIncomeExceedsThreshold())
                return 0;
            f3514.line4 = this.catp.CaEicInvestmentWs.line12;
            f3514.line13 = f540.line12;
            f3514.line14 = 0;

            f3514.line15 = this.payer.PensionDistributions;
            f3514.line16 = f3514.line13 - f3514.line14 - f3514.line15;
            f3514.line17 = this.payer.NonTaxableCombatPay;
            f3514.line18 = CaEitcBusinessIncome();
            f3514.line19 = f3514.SumRangeDec(Form3514.L16, Form3514.L18);

            return f3514.line20 = calculateEitcWorksheet();
        }

        private decimal CaEitcBusinessIncome()
        {
            CaEicBusinessWorksheet eitcBizWS = catp.CaEicBusinessWs;
            eitcBizWS.Clear();
            eitcBizWS.Used = true;
            Sched1 sched1 = ustp.Sched1;

            eitcBizWS.line1 = sched1.line3;
            eitcBizWS.line2 = sched1.line6;
            eitcBizWS.line3 = this.payer.RoyaltiesEtcIncomeSEtaxable;
            eitcBizWS.line4 = sched1.line14;
            eitcBizWS.line5 = eitcBizWS.SumRangeDec(CaEicBusinessWorksheet.L1, CaEicBusinessWorksheet.L3) - sched1.line14;

            return eitcBizWS.line5;
        }

        /// <summary>
        /// Virtual so a derived calculator can supply another formula set; both callers cap numkids
        /// at 3 before calling.
        /// </summary>
        protected virtual ICreditFormula getEITCFormula(int numkids)
        {
            return this.Data.EitcFormulas[numkids];
        }
        protected bool qualifiesForEitc()
        {
            // Children beyond three share the three-child formula; for example, five EIC children
            // use EitcFormulas[3]. AGI at or above that formula's PhasedOutAt, or a married filing
            // separate status, rules the credit out.
            var numkids = Math.Min(3, ustp.EffectiveEicCount);
            var ef = getEITCFormula(numkids);

            // An AGI less than PO AND NOT filing_status in (marsep) should qualify for EITC
            if (this.ustp.Agi >= ef.PhasedOutAt)
                return false;

            if (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate)
                return false;

            return true;
        }

        protected decimal calculateEitcWorksheet()
        {
            CaEicWorksheet eitcWorksheet = this.catp.CaEicWs;
            if (eitcWorksheet.Used)
                eitcWorksheet.Clear();
            eitcWorksheet.Used = true;

            var numkids = Math.Min(3, ustp.EffectiveEicCount);
            var ef = getEITCFormula(numkids);

            eitcWorksheet.line1 = this.catp.F3514.line19;
            eitcWorksheet.line2 = ef.GetRoundedCredit(eitcWorksheet.line1);
            if (eitcWorksheet.line2 == 0)
                return 0;
            eitcWorksheet.line3 = this.ustp.Agi;
            eitcWorksheet.line4 = eitcWorksheet.line3 == eitcWorksheet.line1;

            if (!eitcWorksheet.line4)
            {
                if (eitcWorksheet.line3 < ef.IncomeBase)
                {
                    return eitcWorksheet.line6 = eitcWorksheet.line2;
                }
                eitcWorksheet.line5 = ef.GetRoundedCredit(eitcWorksheet.line3);
                return eitcWorksheet.line6 = Math.Min(eitcWorksheet.line5, eitcWorksheet.line2);
            }
            return eitcWorksheet.line6 = eitcWorksheet.line2;
        }
        protected bool InvestmentIncomeExceedsThreshold()
        {
            var eic = this.catp.CaEicInvestmentWs;
            var sc540 = this.catp.SchedCa540;

            if (eic.Used)
                eic.Clear();
            eic.Used = true;

            // Each figure nets the Schedule CA columns as A minus B plus C.
            eic.line1 = sc540.line8A + sc540.line8B;
            eic.line2 = 0; // depreciated
            eic.line3 = sc540.line9aA - sc540.line9aB + sc540.line9aC;
            eic.line4 = sc540.line21A - sc540.line21fB + sc540.line21fC;
            eic.line5 = sc540.line13A - sc540.line13B + sc540.line13C;
            eic.line6 = 0; // Again the code defaults to 0 for estates.
            eic.line7 = NotLessThanZero(eic.line5 - eic.line6);
            eic.line8 = sc540.line17A - sc540.line17B + sc540.line17C;
            eic.line9 = NotLessThanZero(sc540.line21A - sc540.line21fB + sc540.line21fC);
            eic.line10 = sc540.line36A - sc540.line36B + sc540.line36C;
            eic.line11 = NotLessThanZero(eic.line9 - eic.line10);
            eic.line12 = eic.SumRangeDec(CaEicInvestmentWorksheet.L1, CaEicInvestmentWorksheet.L4) +
                         eic.SumDec(CaEicInvestmentWorksheet.L7, CaEicInvestmentWorksheet.L8) +
                         eic.line11;
            return eic.line13 = eic.line12 > Data.EitcInvestmentCap;
        }

        #endregion
        /// <summary>
        /// True when at least one non-omitted dependent's custodial time is from 0.40 to 0.60
        /// inclusive, and never for head of household or joint filers. Example: 0.50 and 0.60
        /// qualify; 0.39 and 0.61 do not.
        /// </summary>
        protected bool testIfQualifiesForJchhCredit()
        {
            bool qualified = false;
            if (caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold && caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
            {
                foreach (ITaxDependent dep in payer.Dependents.Values)
                {
                    if (!dep.Omit)
                    {
                        var depTime = caSettings.GetCustodialTime(dep);
                        if (depTime >= .40M && depTime <= .60M)
                            qualified = true;
                    }
                }
            }
            return qualified;
        }
        protected void calcSchedCa540()
        {
            var fd = getFsData();
            var f1040 = ustp.F1040;
            var usch = ustp.SchedA;
            var f540 = catp.F540;
            var schedCA540 = catp.SchedCa540;
            var sched1 = this.ustp.Sched1;
            if (schedCA540.Used)
                schedCA540.Clear();
            schedCA540.Used = true;

            // A
            schedCA540.line7A = f1040.line1;
            schedCA540.line8A = f1040.line2b;
            schedCA540.line9aA = f1040.line3b;
            // Some amounts fill columns A and B together, so the federal figure is also subtracted
            // in full for CA.
            schedCA540.line10A = schedCA540.line10B = sched1.line1; // yep
            schedCA540.line11A = sched1.line2a;
            // Spousal support that is taxable only for CA goes to column C as an addition.
            schedCA540.line11C = CalculateTaxableSpousalSupportIncome();
            schedCA540.line12A = sched1.line3;
            schedCA540.line13A = f1040.line6;
            schedCA540.line14A = sched1.line4;
            schedCA540.line15bA = f1040.line4b;
            schedCA540.line16bA = f1040.line4d;
            schedCA540.line17A = sched1.line5;
            schedCA540.line18A = sched1.line6;
            schedCA540.line19A = schedCA540.line19B = sched1.line7;
            schedCA540.line20a = this.payer.SocialSecurityBenefits;
            schedCA540.line20bA = schedCA540.line20bB = f1040.line5b;
            schedCA540.line21A = sched1.line8;
            schedCA540.line21cC = this.payer.OperatingLosses;
            schedCA540.line21dB = this.payer.OperatingLosses + this.payer.CaNetOperatingLoss;

            var adjustAGI = this.payer.CaAdjustmentToAgi;
            // A negative CA adjustment becomes a positive subtraction in column B, and a positive
            // one becomes an addition in column C; the other column is set to zero. Example: -250
            // gives 7B = 250 and 7C = 0.
            if (adjustAGI < 0)
            {
                schedCA540.line7B = Math.Abs(adjustAGI);
                schedCA540.line7C = 0;
            }
            else
            {
                schedCA540.line7B = 0;
                schedCA540.line7C = adjustAGI;
            }

            // C
            schedCA540.line22A = schedCA540.line7A + schedCA540.line8A + schedCA540.line9aA + schedCA540.line10A +
                                 schedCA540.line11A + schedCA540.line12A + schedCA540.line13A + schedCA540.line14A +
                                 schedCA540.line15bA + schedCA540.line16bA + schedCA540.line17A + schedCA540.line18A +
                                 schedCA540.line19A + schedCA540.line20bA + schedCA540.line21A;
            // The column B and C totals cover only the lines this method fills for those columns.
            schedCA540.line22B = schedCA540.line7B + schedCA540.line10B + schedCA540.line19B + schedCA540.line20bB + schedCA540.line21dB;
            schedCA540.line22C = schedCA540.line7C + schedCA540.line11C + schedCA540.line21cC;

            schedCA540.line23A = schedCA540.line23B = sched1.line10; // wrong
            schedCA540.line24A = sched1.line11;
            schedCA540.line25A = schedCA540.line25B = sched1.line12; // wrong
            schedCA540.line26A = sched1.line13;
            schedCA540.line27A = sched1.line14;
            schedCA540.line27B = NotLessThanZero(sched1.line14 -
                                                 (this.ustp.PayrollSeTaxes.SelfEmploymentTaxes + this.ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2);
            schedCA540.line28A = sched1.line15;
            schedCA540.line29A = sched1.line16;
            schedCA540.line30A = sched1.line17;
            schedCA540.line31aA = sched1.line18a;
            schedCA540.line32A = sched1.line19;
            schedCA540.line33A = sched1.line20;
            schedCA540.line34A = schedCA540.line34B = sched1.line21; // wrong because line21 doesn't exist?
            schedCA540.line35A = schedCA540.line35B;
            schedCA540.line36A = schedCA540.line23A + schedCA540.line24A + schedCA540.line25A + schedCA540.line26A +
                                 schedCA540.line27A + schedCA540.line28A + schedCA540.line29A + schedCA540.line30A +
                                 schedCA540.line31aA + schedCA540.line32A + schedCA540.line33A + schedCA540.line34A +
                                 schedCA540.line35A;
            schedCA540.line36B = schedCA540.line23B + schedCA540.line24B + schedCA540.line25B + schedCA540.line27B +
                                 schedCA540.line34B + schedCA540.line35B;
            // Smallest amount of support currently used, subject to change.
            if (this.caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
            {
                // The CA support deduction is added only when all of these hold: the return is not
                // joint, domestic partner rules apply or federal paid support is nondeductible,
                // and either state support setting is deductible.
                if (this.Settings.UseDomesticPartnerRules ||
                    this.fedSettings.MaritalSupportPaidIsDeductible == DeductibilityMode.Nondeductible)
                {
                    if (this.caSettings.StateSupportIsDeductible == DeductibilityMode.Deductible ||
                        this.caSettings.StateSupportOtherMarriagesIsDeductible == DeductibilityMode.Deductible)
                    {
                        //We would be doubling ups on support if we added the new support deduction
                        schedCA540.line31aC = CalculateSupportPaid() - sched1.line18a;
                    }
                }
            }

            schedCA540.line36C = schedCA540.line24C + schedCA540.line31aC + schedCA540.line33C;
            schedCA540.line37A = schedCA540.line22A - schedCA540.line36A;
            schedCA540.line37B = schedCA540.line22B - schedCA540.line36B;
            schedCA540.line37C = schedCA540.line22C - schedCA540.line36C;

            // Calculate State Itemized Deductions
            // line 38
            schedCA540.line38 = usch.SumDec(SchedA.L4, SchedA.L7, SchedA.L10, SchedA.L14, SchedA.L15, SchedA.L16);

            // 39
            schedCA540.line39 = usch.line5a + usch.line6;
            schedCA540.line40 = schedCA540.line38 - schedCA540.line39;
            // Replaced in the Year > 2017 branch below, so this value stands only for earlier
            // years.
            schedCA540.line41 = this.payer.CaAdjustmentToItemizedDeductions;
            
            // TCJA Mandated update - Ammended to required adjustments
            // See CA Instruction for Schedule CA (540) for question 41 located in the case "L41"
            Func<ITaxPayer,decimal> medAdjustment = (payer) => {
                decimal total = payer.MedicalExpenses;
                decimal limit = 0.0M;
                if (total <= 0) return total = limit; // in the case where the firm does not have med expenses, exit.
                decimal sevenFivePercentGross = (f1040.line8b * 0.075M);
                decimal tenPercentGross = (f1040.line8b * 0.1M);
                decimal overPercent = (f1040.line8b * 0.025M);
                if (total <= sevenFivePercentGross){
                    total = 0;
                } else if (total <= tenPercentGross){
                    total = total - sevenFivePercentGross;
                } else {
                    total = overPercent;
                }
                return total;
            };

            Func<ITaxPayer,decimal> miscAdjustment = (payer) => {
                decimal total = payer.MiscellaneuosItemizedDeductions + payer.JobRelatedExpenses + payer.RequiredUnionDues;
                decimal limit = (f1040.line8b * 0.02M);
                total -= limit;
                if (total < 0)
                    total = 0;
                return total;
            };  
            
            if(Year > 2017){
                schedCA540.line41 = 0;    
                schedCA540.line41 += medAdjustment(this.payer) + this.payer.CaAdjustmentToItemizedDeductions + miscAdjustment(this.payer);
                this.catp.Annotate(this.catp.SchedCa540[SchedCa540.L41], $"TCJA: Includes Medical expenses adjustment, CA itemized deduction adjustment and allowable miscellaneous deductions");
            }

            schedCA540.line42 = schedCA540.line40 + schedCA540.line41; // Correct

            if (f540.line13 > fd.ItemizedDeductionPhaseout)
            {
                schedCA540.line43 = calcItemizedDeductionWs();
            }
            else
            {
                schedCA540.line43 = schedCA540.line42;
            }

            // line 44
            // This is the correct standard deduction
            schedCA540.line44 = Math.Max(schedCA540.line43, fd.StandardDeduction);
        }

        /// <summary>
        /// Adds support received for CA only when the state treats it as taxable and the federal
        /// setting does not; an MFJ-in federal setting uses the out-of-marriage amount.
        /// </summary>
        public virtual decimal CalculateTaxableSpousalSupportIncome()
        {
            decimal r = 0;
            if (this.caSettings.StateSupportIsTaxable == TaxabilityMode.Taxable)
            {
                if (this.fedSettings.MaritalSupportReceivedIsTaxable == TaxabilityMode.Nontaxable)
                {
                    r += this.fedSettings.IsMfjIn ? payer.MaritalSupportOutReceived : payer.MaritalSupportReceived;
                }
            }
            return r;
        }

        /// <summary>
        /// Sums up to three parts: current-marriage support less out-paid support, when
        /// state-deductible and not MFJ-in; partner support, when federally nondeductible; and
        /// out-paid marital support, when other marriages are state-deductible. When the first and
        /// third both apply, the out-paid amount is subtracted in the first and added back in the
        /// third.
        /// </summary>
        public virtual decimal CalculateSupportPaid()
        {
            decimal r = 0;
            if (this.caSettings.StateSupportIsDeductible == DeductibilityMode.Deductible)
            {
                if (!this.fedSettings.IsMfjIn)
                {
                    r += (payer.MaritalSupportPaidCurrentMarriage - payer.MaritalSupportOutPaid);
                }
            }
            if (this.fedSettings.DpSupportPaidIsDeductible == DeductibilityMode.Nondeductible)
            {
                r += this.fedSettings.IsMfjIn ? payer.RDPSupportOutPaid : payer.RDPSupportPaid;
                r += payer.PartnerSupportPaidOther;
            }
            // If other marriages are deductible for the state we need to add the earlier marriages somewhere
            if (this.caSettings.StateSupportOtherMarriagesIsDeductible == DeductibilityMode.Deductible)
            {
                r += this.payer.MaritalSupportOutPaid;
            }
            return r;
        }

        protected decimal calculateStudentInterestWorksheet()
        {
            var sl = catp.StudentLoanWS;
            var fd = getFsData();

            sl.Clear();
            sl.Used = true;

            sl.line1 = catp.SchedCa540.line33A;
            if (sl.line1 == 0)
                return 0;

            sl.line2 = Math.Min(2500, payer.StudentLoanInterest);
            sl.line3 = ustp.Sched1.line20 + this.ustp.Agi;
            sl.line4 = 0;
            sl.line5 = sl.line3 - sl.line4;
            sl.line6 = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint ? 120000 : 60000;

            if (sl.line5 > sl.line6)
            {
                sl.line7 = sl.line5 - sl.line6;
                var divisor = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint ? 30000 : 15000;
                sl.line8 = Math.Min(1.000M, System.Math.Round(sl.line7 / divisor, 3));
                sl.line9 = sl.line2 * sl.line8;
            }
            else
                sl.line9 = 0;

            sl.line10 = sl.line2 - sl.line9;
            return sl.line11 = Math.Max(sl.line10 - sl.line1, 0.0M);
        }

        protected decimal calcAgiLimitationWorksheet()
        {
            var f540 = this.catp.F540;
            var fd = getFsData();

            // Personal Exemptions
            var denom = caSettings.FederalTaxSettings.FilingStatus == FilingStatus.MarriedFilingSeparate ? 1250 : 2500;
            var rate = west.util.Math.RoundUp((f540.line13 - fd.ItemizedDeductionPhaseout) / denom, 1) * 6;
            var rateAmount = (f540.line7 + f540.line8 + f540.line9) / Data.FilingStatusData[FilingStatus.Single].PersonalExemption * rate;

            var exemptions = f540.line7 + f540.line8 + f540.line9;
            var line1 = NotLessThanZero(exemptions - rateAmount);

            // Dependent exemptions
            var depRateAmount = this.ustp.EffectiveDependentCount * rate;
            var depAmount = f540.line10;
            var line2 = NotLessThanZero(depAmount - depRateAmount);

            var result = line1 + line2;
            return result;
        }
        /// <summary>
        /// The AMTI at which the AMT exemption worksheet reaches zero: the exemption less 25% of
        /// the excess over the phaseout is zero when the excess is four times the exemption.
        /// Example: exemption 1,000 and phaseout 10,000 give 14,000.
        /// </summary>
        protected decimal MaxAmtExemptionPhaseout {
            get
            {
                var fd = getFsData();
                return fd.AmtExemptionPhaseout + fd.AmtExemption / .25M;
            }
        }

        protected decimal calcScheduleP540()
        {
            var fd = getFsData();
            var sf = ustp.SchedA;
            var schedp = catp.SchedP540;
            var schedCa540 = catp.SchedCa540;
            var f540 = catp.F540;

            if (schedp.Used)
                schedp.Clear();
            schedp.Used = true;

            if (catp.Itemized)
            {
                schedp.line1 = 0;

                schedp.line2 = Math.Min(sf.line4, ustp.Agi * .025M);
                schedp.line3 = payer.PropertyTax;
                schedp.line4 = payer.AmtMortgageInterestAjustment;
                schedp.line5 = 0;
            }
            else
            {
                schedp.line1 = catp.StandardDeduction;
            }

            schedp.line7 = payer.AmtInvestmentInterestExpense;
            schedp.line8 = payer.AmtPost1986Depreciation;
            schedp.line9 = payer.AmtOtherAdjustments;
            schedp.line10 = payer.AmtExcerciseOfIso;
            schedp.line11 = payer.AmtPassiveActivities;
            schedp.line12 = payer.AmtEstatesAndTrusts;
            schedp.line13l = payer.AmtPrivateActivityBondInterest;
            schedp.line13j = payer.AmtResearchAndExperimentalCosts;
            schedp.line13 = schedp.SumRangeDec(SchedP540.L13a, SchedP540.L13l);
            schedp.line14 = schedp.SumRangeDec(SchedP540.L1, SchedP540.L12) + schedp.line13;
            schedp.line15 = f540.line19 == 0 ? f540.line17 - f540.line18 : f540.line19;
            schedp.line16 = schedCa540.line21dB + schedCa540.line21eB;
            schedp.line17 = payer.CaAmtIncomeExclusion;
            if (ustp.Agi > fd.ItemizedDeductionPhaseout && catp.Itemized)
            {
                schedp.line18 = -this.catp.F540ItemDeducWs.line9;
            }
            else
            {
                schedp.line18 = 0;
            }
            schedp.line19 = schedp.SumRangeDec(SchedP540.L14, SchedP540.L18);
            schedp.line20 = Math.Min(schedp.line19 * .9M, payer.CaAmtNetOperatingLoss);
            schedp.line21 = schedp.line19 - schedp.line20;
            if (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate && schedp.line21 > MaxAmtExemptionPhaseout) {
                schedp.line21 = calcForm540AmtiWs();
            }

            if (schedp.line21 > fd.AmtExemptionPhaseout)
            {
                schedp.line22 = calcForm540AmtExemptWs();
            }
            else
            {
                schedp.line22 = fd.AmtExemption;
            }

            schedp.line23 = NotLessThanZero(schedp.line21 - schedp.line22);
            schedp.line24 = schedp.line23 * Data.AmtRate;
            schedp.line25 = this.catp.F540.line31;
            return schedp.line26 = NotLessThanZero(schedp.line24 - schedp.line25);
        }

        protected decimal calcForm540AmtExemptWs()
        {
            var masterTp = (CaTaxPackage2018)this.mMasterTp.StateTaxPackage;
            var amtExemptWs = masterTp.AmtExemptWs;
            var fd = getFsData();

            if (amtExemptWs.Used)
                amtExemptWs.Clear();
            amtExemptWs.Used = true;

            amtExemptWs.line1 = fd.AmtExemption;
            amtExemptWs.line2 = masterTp.SchedP540.line21;
            amtExemptWs.line3 = fd.AmtExemptionPhaseout;
            amtExemptWs.line4 = NotLessThanZero(amtExemptWs.line2 - amtExemptWs.line3);
            amtExemptWs.line5 = amtExemptWs.line4 * .25M;
            return amtExemptWs.line6 = NotLessThanZero(amtExemptWs.line1 - amtExemptWs.line5);
        }

        protected decimal calcForm540AmtiWs()
        {
            var masterTp = (CaTaxPackage2018)this.mMasterTp.StateTaxPackage;
            var amtiWs = masterTp.AmtiWs;
            var fd = getFsData();

            if (amtiWs.Used)
                amtiWs.Clear();
            amtiWs.Used = true;

            amtiWs.line1 = masterTp.SchedP540.line21;
            amtiWs.line2 = MaxAmtExemptionPhaseout;
            amtiWs.line3 = amtiWs.line1 - amtiWs.line2;
            amtiWs.line4 = amtiWs.line3 * .25M;
            amtiWs.line5 = Math.Min(amtiWs.line4, fd.AmtExemption);
            return amtiWs.line6 = amtiWs.line1 + amtiWs.line5;
        }

        protected decimal calcItemizedDeductionWs()
        {
            var fd = getFsData();
            var sf = ustp.SchedA;
            var itemize = catp.F540ItemDeducWs;
            if (itemize.Used)
                itemize.Clear();
            itemize.Used = true;

            itemize.line1 = catp.SchedCa540.line42;
            itemize.line2 = sf.line4 + sf.line9 + sf.line15 + sf.line16;
            itemize.line3 = itemize.line1 - itemize.line2;

            if (itemize.line3 <= 0)
                return itemize.line1;

            itemize.line4 = itemize.line3 * .8M;
            itemize.line5 = catp.F540.line13;
            itemize.line6 = fd.ItemizedDeductionPhaseout;
            itemize.line7 = itemize.line5 - itemize.line6;

            if (itemize.line7 <= 0)
                return itemize.line1;

            itemize.line8 = itemize.line7 * .06M;
            itemize.line9 = Math.Min(itemize.line4, itemize.line8);
            return itemize.line10 = itemize.line1 - itemize.line9;
        }

        /// <summary>
        /// Maps a filing status to a withholding category. Joint filers with fewer than two
        /// allowances use Married1 and with two or more use Married2; statuses not listed fall to
        /// Single.
        /// </summary>
        protected WitholdingCategory fsToDeductStatus(FilingStatus status, long allowances)
        {
            switch (status)
            {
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
        /// Withholding for one period's income is zero at or under the low-income exemption. Above
        /// it, the method takes the table tax on income less the standard deduction, subtracts
        /// allowances × ExemptAllow, and floors the result at zero. Separate and surviving spouse
        /// filers use the Single table, but the category for the exemption and deduction is chosen
        /// before that remap.
        /// </summary>
        protected decimal calculateWithholding(FilingStatus fs, decimal income, int allowances)
        {
            if (income <= 0)
                return 0;

            var wf = fsToDeductStatus(fs, allowances);
            var lowIncExempt = Data.LowIncExempt[wf];
            Bracket bracket = null;
            if (income > lowIncExempt)
            {
                var stdDeduct = Data.WhStandardDeduction[wf];
                income -= stdDeduct;
                if (fs == FilingStatus.MarriedFilingSeparate || fs == FilingStatus.SurvivingSpouse)
                    fs = FilingStatus.Single;
                var tax = Data.WithholdingTables[fs].getTax(income, out bracket);
                var allowanceAmount = allowances * Data.ExemptAllow;
                return Math.Max(tax - allowanceAmount, 0);
            }
            return 0;
        }

        /// <summary>
        /// Searches withholding allowances on monthly wages: starting at zero, it adds allowances
        /// while withholding is above the monthly target, then steps back one so the result is the
        /// last count still above target. Example: withholding of 420, 380, 340 and 300 for 0 to 3
        /// allowances with a 300 target stops at 3 and settles on 2 with 340. EstimatedTaxes is
        /// non-zero only when the count ends at zero, as the shortfall below target.
        /// </summary>
        public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings,
            decimal targetAnnualIncomeTax, TaxPackage caTaxPkg)
        {
            var ret = new WithholdingDetails();

            var filingAsMarried = pSettings.IsFilingAsMarried;

            ret.WithholdingAllowance = 0;
            ret.WithholdingAllowanceCount = 0;
            ret.Withholding = 0;
            decimal wages = p.Wages;
            decimal wagesPerPeriod = wages / 12;
            // A negative annual target is treated as zero per month.
            var targetPerPeriodCost = Math.Max(targetAnnualIncomeTax / 12, 0);

            if (wages > 0)
            {
                ret.Withholding = calculateWithholding(((IStateTaxSettings) pSettings).EffectiveStateFilingStatus,
                    wagesPerPeriod, ret.WithholdingAllowanceCount);

                while (ret.Withholding - targetPerPeriodCost > 0)
                {
                    ret.WithholdingAllowanceCount++;
                    ret.Withholding = calculateWithholding(((IStateTaxSettings) pSettings).EffectiveStateFilingStatus,
                        wagesPerPeriod, ret.WithholdingAllowanceCount);
                }

                if (ret.WithholdingAllowanceCount > 0)
                {
                    ret.WithholdingAllowanceCount--;
                    ret.Withholding = calculateWithholding(((IStateTaxSettings) pSettings).EffectiveStateFilingStatus,
                        wagesPerPeriod, ret.WithholdingAllowanceCount);
                }
            }

            ret.EstimatedTaxes = (ret.WithholdingAllowanceCount == 0)
                ? Math.Max(targetPerPeriodCost - ret.Withholding, 0)
                : decimal.Zero;
            return ret;
        }

        /// <summary>
        /// Uses the caller's allowance count as given; estimated taxes cover the monthly shortfall
        /// only when that count is zero.
        /// </summary>
        public override WithholdingDetails CalculateWithholding(Partner p, ITaxSettings pSettings,
            decimal targetAnnualTaxes, int allowances, TaxPackage caTaxPkg)
        {
            var filingAsMarried = pSettings.IsFilingAsMarried;
            var ret = new WithholdingDetails
            {
                WithholdingAllowance = decimal.Zero,
                WithholdingAllowanceCount = allowances
            };
            decimal wages = p.Wages;
            decimal wagesPerPeriod = wages / 12;
            ret.Withholding = calculateWithholding(((IStateTaxSettings) pSettings).EffectiveStateFilingStatus,
                wagesPerPeriod, ret.WithholdingAllowanceCount);
            ret.EstimatedTaxes = (ret.WithholdingAllowanceCount == 0)
                ? Math.Max(targetAnnualTaxes / 12 - ret.Withholding, decimal.Zero)
                : decimal.Zero;
            return ret;
        }


        #region Constants

        protected static readonly decimal OnePercentSurchargeThreshhold = 1000000;

        /// <summary>
        /// Property tax at or below this amount is one of the renter's credit conditions.
        /// </summary>
        protected static readonly decimal sRentersCreditPropertyTaxThreshhold = 1200;

        #endregion
    }
}
