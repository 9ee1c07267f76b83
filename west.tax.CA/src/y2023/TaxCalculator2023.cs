using System;
using System.Collections.Generic;
using System.Linq;
using west.tax;
using west.tax.state.ca.y2023;
using west.util;
using west.tax.us;
using west.tax.us.y2023;
using west.tax.state;
using west.support;
using west.support.state.ca;

namespace west.tax.state.ca.y2023
{
    [TaxCalculator (Jurisdiction.CA, 2023)]
    public class TaxCalculator2023 : StateTaxCalculator
    {
        static protected readonly decimal OnePercentSurchargeThreshhold    = 1000000.00m;
        static protected readonly decimal sRentersCreditPropertyTaxThreshhold    = 1200.00m;                // Cannot exceed this amount property tax

        /// <summary>
        /// Fixes the tax year at 2023 for the base class; the constructor below takes the year from
        /// the caller instead.
        /// </summary>
        public TaxCalculator2023(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings) : base(Jurisdiction.CA, tp, payer, settings, childSettings, 2023)
        {
            Console.WriteLine ("LirThreshold = {0}", Data.LirAdjustment);
            // Copies the same LirAdjustment into ChildSupportFormula.LirThreshold during
            // construction, so it is set before Calculate or any withholding method can run.
            ChildSupportFormula.LirThreshold = Data.LirAdjustment;
            SetLabelDescriptionAsPerYear();
        }

        public TaxCalculator2023(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, int year) : base(Jurisdiction.CA, tp, payer, settings, childSettings, year)
        {
            Console.WriteLine ("LirThreshold = {0}", Data.LirAdjustment);
            ChildSupportFormula.LirThreshold = Data.LirAdjustment;
            SetLabelDescriptionAsPerYear();
        }

        private void SetLabelDescriptionAsPerYear()
        {
            SetForm540Labels();
        }

        private void SetForm540Labels()
        {
            ref string containedMap = ref Form540.Descr[(int)Form540.L32];
            // Puts the Single-status exemption phaseout into word 15, counted from zero, formatted
            // as whole-dollar currency in the current culture plus a comma; a phaseout of 250000
            // becomes "$250,000," under en-US. Repeating the call writes the same word again, so
            // building several calculators leaves the label stable.
            SetLabels (ref containedMap, Data.FilingStatusData[FilingStatus.Single].ExemptionPhaseout.ToString("C0") + ",", 15);
        }

        /// <summary>
        /// Splits on single spaces, so doubled spaces yield empty words that still count toward the
        /// index, then replaces one word and rejoins with single spaces. The text needs more than
        /// index words; a shorter label makes the array indexer throw IndexOutOfRangeException.
        /// </summary>
        private void SetLabels(ref string description, string content, int index)
        {
            var parts = description.Split(' ');
            parts[index] = content;
            description = string.Join(" ", parts);
        }


        /*------------------------------------------------------------------------------
         *      Public
         *----------------------------------------------------------------------------*/
        public static ITaxData TaxDataClass => TaxData.GetInstance();
        /// <summary>
        /// Virtual so a derived calculator can supply other year data; by default every calculator
        /// reads the shared TaxData instance.
        /// </summary>
        public virtual ITaxData Data => TaxDataClass;

        /// <summary>
        /// Returns a fresh package on each call, unlike catp, which stores the package it creates
        /// on the master package and returns that same one afterwards.
        /// </summary>
        public override TaxPackage CreateTaxPackage() => new CaTaxPackage2023(Year);

        /*------------------------------------------------------------------------------
         *      Protected
         *----------------------------------------------------------------------------*/
        protected CaTaxPackage2023 catp => (CaTaxPackage2023)(MasterTaxPackage.StateTaxPackage ?? (MasterTaxPackage.StateTaxPackage = new CaTaxPackage2023(Year)));

        /// <summary>
        /// Settings must implement IStateTaxSettings; otherwise every member that reads caSettings
        /// throws InvalidCastException.
        /// </summary>
        protected IStateTaxSettings caSettings   => (IStateTaxSettings)Settings;
        /// <summary>
        /// Returns the master package's existing US package when one is set, so every federal line
        /// read below is whatever that package holds; if none exists, an empty TaxPackage2023 is
        /// created and stored.
        /// </summary>
        protected TaxPackage2023 ustp            => (TaxPackage2023)(MasterTaxPackage.UsTaxPackage ?? (MasterTaxPackage.UsTaxPackage = new TaxPackage2023(Year)));
        protected IUsTaxSettings fedSettings     => caSettings.FederalTaxSettings;
        protected ITaxPayer payer                => Payer;

        /// <summary>
        /// A status missing from FilingStatusData makes the dictionary indexer throw
        /// KeyNotFoundException.
        /// </summary>
        protected FilingStatusData getFsData()  => Data.FilingStatusData[caSettings.EffectiveStateFilingStatus];
        /*------------------------------------------------------------------------------
            F540
        ------------------------------------------------------------------------------*/
        public override MasterTaxPackage Calculate()
        {
            catp.Multiplier = caSettings.StateTaxMultiplier;

            catp.CasdiOwed = caSettings.IncludeCasdi ? calculateCasdi (payer.PrimaryPayer.SdiWages) : 0.00m;
            // The && short-circuits, so the cast to MfjTaxSettings happens only for state MFJ
            // returns, and the spouse's own settings decide whether CASDI is charged on the
            // spouse's SDI wages.
            catp.SpouseCasdiOwed = caSettings.IsStateMfj && ((IStateTaxSettings)((MfjTaxSettings)caSettings).SpouseSettings).IncludeCasdi ? calculateCasdi (payer.TaxSpouse.SdiWages) : 0.00m;

            calcForm540();

            // Calculate line math
            var f540calcs = mMasterTp.StateTaxPackage.PayerLiability;
            // Runs only after calcForm540, so the liability math sees the finished Form 540 lines.
            calculatePayerLiabilites (ref f540calcs);

            return mMasterTp;
        }
        /*------------------------------------------------------------------------------
            Helper routines
        ------------------------------------------------------------------------------*/
        protected decimal calculateCasdi(decimal wages)
        {
            if (caSettings.CustomStateTaxAmount > 0.00m)
                return decimal.Zero;

            // Zero or negative wages give zero CASDI.
            if (wages > 0.00m)
            {
                // For years up to 2023 only wages up to CasdiCap are charged: with a cap of
                // 100,000 and wages of 150,000, the rate applies to 100,000. Later years apply the
                // rate to all wages.
                if (Year <= 2023)
                    return Data.CasdiRate * System.Math.Min(wages, Data.CasdiCap);
                else
                    return Data.CasdiRate * wages;
            }
            return decimal.Zero;

        }
        protected void calcForm540()
        {
            Form540 f540 = catp.F540;
            Form3514 f3514 = catp.F3514;
            // Clear out record
            if (f540.Used) f540.Clear();
            // Set after the clear so the next run clears the form again before refilling it.
            f540.Used = true;

            // Checks the box for the effective state status among the five handled; any other
            // status checks none.
            SetFilingStatus(f540);

            var mfj = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint;
            // One personal exemption for every status, two for married filing jointly and
            // surviving spouse.
            catp.PersonalExemptions = 1;
            if (mfj || caSettings.EffectiveStateFilingStatus == FilingStatus.SurvivingSpouse)
                catp.PersonalExemptions = 2;

            var personalExemption = Data.FilingStatusData[FilingStatus.Single].PersonalExemption;

            // Personal exemption
            f540.line7 = (decimal)catp.PersonalExemptions * personalExemption;

            int elderlyAndBlindExemption = 0;
            // Blind exemptions
            if (payer.Blind)
                elderlyAndBlindExemption++;
            if (mfj && payer.TaxSpouse.Blind)
                elderlyAndBlindExemption++;
            // A spouse's blindness counts only on a joint return.
            f540.line8 = (decimal)elderlyAndBlindExemption * personalExemption;

            // Elderly exemptions
            elderlyAndBlindExemption = 0;
            DateTime asOf = new DateTime(Year, 12, 31);
            if (payer.GetAgeAsOf (asOf) >= 65)
                elderlyAndBlindExemption++;
            if (mfj && payer.TaxSpouse.GetAgeAsOf (asOf) >= 65)
                elderlyAndBlindExemption++;
            f540.line9 = (decimal)elderlyAndBlindExemption * personalExemption;

            // Dependent exemption credit
            f540.line10 = caSettings.IncludeDependentCredit ? (decimal)(ustp.EffectiveDependentCount + ustp.SpecialExemptions) * Data.DependentExemption : 0.00m;

            // Calculate sum of exemptions
            f540.line11 = f540.SumRangeDec ((int)Form540.L7, (int)Form540.L10);

            f540.line12 = payer.Wages;

            f540.line13 = ustp.Agi;

            calcSchedCa540 ();
            SchedCa540 schedCa540 = catp.SchedCa540;

            if (schedCa540.line27B_Part1C < 0.00m)
                f540.line16 = System.Math.Abs (schedCa540.line27B_Part1C);
            else
                f540.line14 = schedCa540.line27B_Part1C;

            if (schedCa540.line27C_Part1C < 0.00m)
                f540.line14 += System.Math.Abs (schedCa540.line27C_Part1C);
            else
                f540.line16 += schedCa540.line27C_Part1C;

            // Force MFJ Support categories to zero if they are ignored
            if (fedSettings.DpSupportPaidIsDeductible == DeductibilityMode.Nondeductible && fedSettings.DpSupportPaidIsStateDeductible == DeductibilityMode.Nondeductible)
            {
                f540.line16     = 0.00m;
            }

            f540.line15 = f540.line13 - f540.line14;

            f540.line17 = f540.line15 + f540.line16;

            var filingData = getFsData();
            // Stored on the package because calcScheduleP540 reads StandardDeduction and Itemized
            // later.
            catp.StandardDeduction = filingData.StandardDeduction;

            catp.ItemizedDeduction = catp.SchedCa540.line30_Part2;

            // Automatic itemizes only when itemized strictly exceeds standard, so a tie takes the
            // standard deduction; Itemized always takes the itemized figure.
            if ((fedSettings.EffectiveDeductionMethod == DeductionMethod.Automatic && catp.ItemizedDeduction > catp.StandardDeduction) || fedSettings.EffectiveDeductionMethod == DeductionMethod.Itemized)
            {
                f540.line18 = catp.ItemizedDeduction;
                catp.Itemized = true;
            }
            else
            {
                f540.line18 = catp.StandardDeduction;
                catp.Itemized = false;
            }

            f540.line19 = NotLessThanZero (f540.line17 - f540.line18);
            // The bracket from the schedule lookup is kept on the package alongside the tax.
            f540.line31 = filingData.IncomeTaxSchedule.getTax (f540.line19, out Bracket bracket);
            catp.IncomeTaxBracket = bracket;

            // Calculate AGI limitation
            f540.line32 = f540.line13 > filingData.ExemptionPhaseout ? calcAgiLimitationWorksheet() : f540.line11;

            f540.line33 = NotLessThanZero (f540.line31 - f540.line32);

            // Form 540 line 34
            f540.line34 = 0.00m; // There is never a lump sum distribution on Form 540

            f540.line35 = f540.line33 + f540.line34;

            // The child care credit is skipped for joint returns and when the settings leave it
            // out.
            if (caSettings.IncludeCcCredit && caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
            {
                // Holds either federal form, with line9 resolved at run time through dynamic
                // binding.
                dynamic form2441 = null;

                // The regular Form 2441 is read when marked used; otherwise F2441_RescuePlan is
                // read.
                if (ustp.F2441.Used)
                {
                    form2441 = ustp.F2441;
                }
                else
                {
                    form2441 = ustp.F2441_RescuePlan;
                }

                f540.line40 = System.Math.Max(0.00m, form2441.line9) * Data.CdccWorksheet.getRate(f540.line17);
            }
            else
            {
                f540.line40 = 0.00m;
            }

            // HOH and surviving spouse are excluded here and testIfQualifiesForJchhCredit also
            // rejects HOH and joint filers, so only Single and MFS returns can get this credit.
            if (caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold && caSettings.EffectiveStateFilingStatus != FilingStatus.SurvivingSpouse && testIfQualifiesForJchhCredit() && caSettings.IncludeJchhCredit)
            {
                catp.QualifiesForJchhCredit  = true;
                f540.line43 = System.Math.Min (Data.JchhCredit, .3m * f540.line35);
                catp.Annotate(f540.Lines[(int)Form540.L43], "JCHH Credit");
            }
            else
            {
                catp.QualifiesForJchhCredit = false;
                f540.line43 = 0.00m;
            }

            // Pass through entity elective tax credit - Not included for Net Spendable Income
            f540.line44 = schedCa540.line8zC_Part1B;
            catp.UpdateDescription(f540.Lines[(int)Form540.L44], "Enter credit name <u>Pass-Through Entity Elective Tax-FTB3804CR</u> code no <u>242</u> and amount (Not included for Net Spendable Income)");

            f540.line45 = 0.00m;

            if (caSettings.IncludeRentCredit && payer.PropertyTax <= sRentersCreditPropertyTaxThreshhold && f540.line17 <= filingData.RentersCreditCap)
            {
                catp.QualifiesForRentCredit = true;
                f540.line46 = filingData.RentersCredit;
            }
            else
            {
                catp.QualifiesForRentCredit = false;
                f540.line46 = 0.00m;
            }

            f540.line61 = calcScheduleP540();

            if (f540.line44 > (f540.line35 + f540.line61) && Year == 2021)
            {
                f540.line46 = 0.00m;
            }
            else if (f540.line44 > (f540.line35 + f540.line61) && Year > 2021 && Year < 2026)
            {
                f540.line46 = -f540.line61;
            }


            f540.line47 = f540.line40 + f540.line43 + f540.line45 + f540.line46;

            f540.line48 = NotLessThanZero (f540.line35 - f540.line47);

            if (f540.line19 > OnePercentSurchargeThreshhold && caSettings.IncludeMentalHealthTax)
            {
                // Calculate 1% surcharge
                f540.line62 = (f540.line19 - OnePercentSurchargeThreshhold) * .01m;
                catp.Annotate(f540.Lines[(int)Form540.L62], string.Format("1% surcharge for income over {0}: {1:0.##} - {0} * 1%", OnePercentSurchargeThreshhold, f540.line19));
            }
            else
            {
                f540.line62 = 0.00m;
            }

            f540.line63 = 0.00m;
            f540.line64 = 0.00m;


            f540.line65 = f540.line48 + f540.SumRangeDec((int)Form540.L61, (int)Form540.L64);

            f540.line71 = 0.00m;

            f540.line72 = 0.00m;
            catp.UpdateDescription(f540.Lines[(int)Form540.L72], $"{Year} CA estimated tax and other payments. See instructions");

            f540.line73 = 0.00m;

            f540.line74 = 0.00m;

            if (f3514.Used) f3514.Clear();
            f540.line75 = caSettings.IncludeEarnedIncomeCredit ? calculateEitc() : 0.00m;

            f540.line76 = f3514.line28;

            f540.line77 = 0.00m;

            f540.line78 = f540.SumRangeDec((int)Form540.L71, (int)Form540.L77);

            f540.line91 = 0.00m;

            f540.line92 = 0.00m;


            f540.line93 = f540.line78 > f540.line91 ? f540.line78 - f540.line91 : 0.00m;

            f540.line94 = f540.line91 > f540.line78 ? f540.line91 - f540.line78 : 0.00m;

            f540.line95 = f540.line93 > f540.line92 ? f540.line93 - f540.line92 : 0.00m;

            f540.line96 = f540.line92 > f540.line93 ? f540.line92 - f540.line93 : 0.00m;

            f540.line97 = f540.line95 > f540.line65 ? f540.line95 - f540.line65 : 0.00m;

            f540.line98 = 0.00m;
            catp.UpdateDescription(f540.Lines[(int)Form540.L98], string.Format("Amount of line 97 you want applied to your {0} estimated tax", Year + 1));

            f540.line99 = f540.line97 - f540.line98;

            if (caSettings.CustomStateTaxAmount > 0.00m)
            {
                // Calculate tax
                f540.line100 = caSettings.CustomStateTaxAmount;
                catp.Annotate(f540.Lines[(int)Form540.L100], "User calculated state tax amount will override the income tax calculated.");
            }
            else
            {
                // Calculate tax
                f540.line100 = f540.line65 - f540.line78;
            }

            f540.line111 = f540.line100;
            f540.line114 = f540.line111;

            f540.line115 = f540.line95 > f540.line65 ? f540.line95 - f540.line65 : 0.00m;

        }

        private decimal GetCDCCExpensesForCa(dynamic form2441)
        {
            decimal cdccStateAdjustment;
            if(ustp.EffectiveCccCount == 1)
            {
                cdccStateAdjustment = System.Math.Min (form2441.line3, Data.CccBaseCa[0]);
            }
            else
            {
                cdccStateAdjustment = System.Math.Min (form2441.line3, Data.CccBaseCa[1]);
            }

            return cdccStateAdjustment;
        }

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
                default:
                    break;
            }
        }
        /*------------------------------------------------------------------------------
            Earned Income Credit
        ------------------------------------------------------------------------------*/
        /*
            This is based on the Federal EIC - it is a percentage of the whole thing.
        */
        protected decimal calculateEitc()
        {
            // Form 3514 is cleared and filled only when the payer qualifies. Otherwise the form
            // is left as the caller cleared it, and zero is returned.
            if (!qualifiesForEitc())
                return 0.00m;

            Form3514 f3514 = catp.F3514;
            // Clear out record
            if (f3514.Used) f3514.Clear();
            f3514.Used = true;

            f3514.line1 = false;
            f3514.line2 = ustp.Agi;
            f3514.line3 = ustp.EIC;

            if (InvestmentIncomeExceedsThreshold())
                return decimal.Zero;

            f3514.line4 = catp.CaEicInvestmentWs.line12;

            f3514.line13 = catp.F540.line12;
            f3514.line14 = 0.00m;
            f3514.line15 = payer.PensionDistributions;
            f3514.line16 = f3514.line13 - f3514.line14 - f3514.line15;

            f3514.line17 = payer.NonTaxableCombatPay;

            f3514.line18 = CaEitcBusinessIncome();

            // Earned income is adjusted wages, nontaxable combat pay and net business income.
            f3514.line19 = f3514.SumRangeDec ((int)Form3514.L16, (int)Form3514.L18);

            // Three or more children share the three-child formula; a count of 5 uses index 3.
            int nKids = System.Math.Min (3, ustp.EffectiveEicCount);
            // The casts need CreditFormula objects; any other ICreditFormula implementation throws
            // InvalidCastException here.
            var formula = (CreditFormula)getEITCFormula(nKids);
            var formula_alt = (CreditFormula)getEITCAlternateFormula(nKids);


            // Both worksheet runs use the same catp.CaEicWs, so after an alternate run the stored
            // worksheet shows the alternate lines, not worksheet A.
            var worksheet_a_credit = calculateEitcWorksheet (formula);
            var worksheet_b_credit = 0.00m;
            if (worksheet_a_credit < formula_alt.MaxCredit)
                worksheet_b_credit = calculateEitcWorksheet (formula_alt);

            f3514.line20 = worksheet_a_credit > worksheet_b_credit ? worksheet_a_credit : worksheet_b_credit;

            if (Year > 2018 && f3514.line19 > 0.00m && qualifiesForYctc(f3514))
                ComputeYCTC(f3514);

            return f3514.line20;
        }

        /// <summary>
        /// Measures income as mPayer wages plus self-employment income rather than Form 3514 earned
        /// income, and reads Data.EitcFormulas directly, so an override of getEITCFormula does not
        /// move this limit.
        /// </summary>
        protected bool qualifiesForYctc(Form3514 f3514)
        {
            int numkids = System.Math.Min(3, ustp.EffectiveEicCount);
            // Are we within an income phase out region
            if (mPayer.Wages + mPayer.SelfEmployedIncome > Data.EitcFormulas[numkids].EitcFixedPhasedOutAt) return false;
            // Are we married and filing separately?
            if (this.caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate) return false;
            // Are we ineligible due to capital gains etc?
            if (f3514.line4 > Data.EitcInvestmentCap) return false;
            // Do we have kids?
            return this.HasChildQualifyingforYCTC();
        }

        /// <summary>
        /// True on the first dependent who is not omitted, is in the payer's custody, is not
        /// excluded from the earned income credit and is under 6 on December 31 of the tax year; a
        /// child turning 6 on that day does not count.
        /// </summary>
        private bool HasChildQualifyingforYCTC()
        {
            bool qualifyingYCTC = false;
            foreach (var child in this.payer.Dependents.Values)
            {
                if (child.Omit)
                    continue;

                if (!this.caSettings.IsCustodianOf(child))
                    continue;

                // Each dependent reaching this line needs an entry in mChildSettings; a missing
                // one makes the indexer throw KeyNotFoundException.
                if (mChildSettings[child].EnableEarnedIncomeCredit == CreditQualificationMode.Exclude)
                    continue;

                DateTime on_date = new DateTime(Year, 12, 31);

                if (child.GetAgeAsOf(on_date) < 6)
                {
                    qualifyingYCTC = true;
                    break;
                }
            }


            return qualifyingYCTC;
        }

        private void ComputeYCTC (Form3514 f3514)
        {
            f3514.line23 = f3514.line19;    // MAGI
            f3514.line24 = Data.TentativeCredit;

            if (f3514.line23 > Data.PhaseoutThreshold)
            {
                f3514.line25 = f3514.line23 - Data.PhaseoutThreshold;
                f3514.line26 = f3514.line25 / Data.PhaseoutStep;
                f3514.line27 = f3514.line26 * Data.PhaseoutIncrement;
                f3514.line28 = Data.TentativeCredit - f3514.line27;
            }
            else
            {
                f3514.line28 = Data.TentativeCredit;
            }
        }

        private decimal CaEitcBusinessIncome()
        {
            CaEicBusinessWorksheet ws = catp.CaEicBusinessWs;
            ws.Clear();
            ws.Used = true;
            ws.line1 = ustp.Sched1.line3;
            ws.line2 = ustp.Sched1.line6;
            ws.line3 = payer.RoyaltiesEtcIncomeSEtaxable;
            ws.line4 = ustp.Sched1.line14;
            ws.line5 = ws.SumRangeDec((int)CaEicBusinessWorksheet.L1, (int)CaEicBusinessWorksheet.L3) - ws.line4;
            return ws.line5;
        }

        /// <summary>
        /// Virtual so a subclass can swap the primary formula; numkids arrives already capped at 3.
        /// </summary>
        protected virtual ICreditFormula getEITCFormula(int numkids)
        {
            // Refer to the EIC by the number of children.
            return Data.EitcFormulas[numkids];
        }

        /// <summary>
        /// Same lookup on the alternate table, with numkids already capped at 3.
        /// </summary>
        protected virtual ICreditFormula getEITCAlternateFormula(int numkids)
        {
            // Refer to the EIC by the number of children.
            return Data.EitcAlternateFormulas[numkids];
        }

        /// <summary>
        /// An AGI at or above the phase-out point of the formula for up to three children
        /// disqualifies; the formula comes straight from Data.EitcFormulas, bypassing
        /// getEITCFormula.
        /// </summary>
        protected bool qualifiesForEitc()
        {
            int y = System.Math.Min(3, ustp.EffectiveEicCount);

            var formula = Data.EitcFormulas[y];
            if (ustp.Agi >= formula.EitcFixedPhasedOutAt) return false;
            // Are we married and filing separately?
            if (this.caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate) return false;
            // Ok, we qualify
            return true;
        }

        /// <summary>
        /// Gives the credit at earned income, lowered to the credit at AGI when AGI differs and is
        /// at least the formula's IncomeBase. For earned income 20,000 and AGI 25,000 above the
        /// base, the result is the smaller of the credits at 20,000 and 25,000; with AGI below the
        /// base it is the credit at 20,000.
        /// </summary>
        protected decimal calculateEitcWorksheet(ICreditFormula formula)
        {
            CaEicWorksheet eitcWs = catp.CaEicWs;
            if (eitcWs.Used)
                eitcWs.Clear();
            eitcWs.Used = true;

            eitcWs.line1 = catp.F3514.line19;

            eitcWs.line2 = formula.GetRoundedCredit (eitcWs.line1);
            if (eitcWs.line2 == 0.00m)
                return decimal.Zero;

            eitcWs.line3 = ustp.Agi;
            // When AGI equals earned income the second lookup is skipped.
            eitcWs.line4 = eitcWs.line3 == eitcWs.line1;
            if (!eitcWs.line4)
            {
                if (eitcWs.line3 < formula.IncomeBase)
                {
                    return eitcWs.line6 = eitcWs.line2;
                }
                eitcWs.line5 = formula.GetRoundedCredit (eitcWs.line3);
                return eitcWs.line6 = System.Math.Min (eitcWs.line5, eitcWs.line2);
            }
            return eitcWs.line6 = eitcWs.line2;
        }


        protected bool InvestmentIncomeExceedsThreshold()
        {
            CaEicInvestmentWorksheet ws = catp.CaEicInvestmentWs;
            SchedCa540 ca540 = catp.SchedCa540;
            // Clear out record
            if (ws.Used)
                ws.Clear();
            ws.Used = true;
            ws.line1 = ca540.line2a_Part1A + ca540.line2bA_Part1A;

            ws.line2 = 0.00m;
            ws.line3 = ca540.line3bA_Part1A - ca540.line3bB_Part1A + ca540.line3bC_Part1A;

            ws.line4 = ca540.line8aA_Part1B + ca540.line8zC_Part1B;

            ws.line5 = ca540.line7A_Part1A - ca540.line7B_Part1A + ca540.line7C_Part1A;

            ws.line6 = 0.00m;
            ws.line7 = NotLessThanZero (ws.line5 - ws.line6);

            ws.line8 = ca540.line5A_Part1B - ca540.line5B_Part1B + ca540.line5C_Part1B;

            ws.line9 = ca540.line8aA_Part1B + ca540.line8zC_Part1B;

            ws.line10 = ca540.line26A_Part1C - ca540.line26B_Part1C + ca540.line26C_Part1C;

            ws.line11 = NotLessThanZero (ws.line9 - ws.line10);

            ws.line12 = ws.SumRangeDec ((int)CaEicInvestmentWorksheet.L1, (int)CaEicInvestmentWorksheet.L4) +
                      ws.SumDec ((int)CaEicInvestmentWorksheet.L7, (int)CaEicInvestmentWorksheet.L8) +
                      ws.line11;

            return ws.line13 = ws.line12 > Data.EitcInvestmentCap;
        }

        /// <summary>
        /// HOH and MFJ are rejected before any dependent is checked; otherwise any non-omitted
        /// dependent with a custodial time share from 0.4 to 0.6 inclusive qualifies, so 0.5 counts
        /// and 0.65 does not.
        /// </summary>
        protected bool testIfQualifiesForJchhCredit()
        {
            bool   qualifiesForCredit = false;

            if (caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold &&
                caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
            {
                bool qualifyingChildFound = false;
                foreach (var dep in payer.Dependents.Values)
                {
                    if (dep.Omit)
                        continue;

                    decimal     custodyT = caSettings.GetCustodialTime (dep);
                    if (custodyT >= .4m && custodyT <= .6m)
                    {
                        qualifyingChildFound = true;
                        break;
                    }
                }

                if(qualifyingChildFound)
                    qualifiesForCredit = true;
            }

            return qualifiesForCredit;
        }

        /*------------------------------------------------------------------------------
            Schedule CA 540
        ------------------------------------------------------------------------------*/
        protected void calcSchedCa540()
        {
            var filingData = getFsData();

            Form1040 f1040 = ustp.F1040;
            SchedA schedA = ustp.SchedA;

            Form540 f540 = catp.F540;
            SchedCa540 schedCa540 = catp.SchedCa540;
            Sched1 schedOne = ustp.Sched1;

            // Clear out record
            if (schedCa540.Used) schedCa540.Clear();
            schedCa540.Used = true;

            // Calculate lines from Federal forms
            schedCa540.line1A_Part1A = f1040.line1;
            schedCa540.line2a_Part1A = f1040.line2b;
            schedCa540.line3bA_Part1A = f1040.line3b;

            schedCa540.line1B_Part1B = schedCa540.line1A_Part1B = schedOne.line1;
            schedCa540.line2aA_Part1B = schedOne.line2a;
            // Column C of spousal support holds only the amount that the state rule taxes and
            // the federal rule does not.
            schedCa540.line2aC_Part1B = CalculateTaxableSpousalSupportIncome();
            // Taxable refunds
            schedCa540.line3A_Part1B = schedOne.line3;

            // Adjust capital gains
            schedCa540.line7A_Part1A = f1040.line6;
            schedCa540.line4A_Part1B = schedOne.line4;

            schedCa540.line4bA_Part1A = f1040.line4b;
            schedCa540.line5bA_Part1A = f1040.line4d;
            schedCa540.line5A_Part1B = schedOne.line5;

            schedCa540.line6A_Part1B = schedOne.line6;
            schedCa540.line7B_Part1B = schedCa540.line7A_Part1B = schedOne.line7;

            schedCa540.line6a_Part1A = payer.SocialSecurityBenefits;
            schedCa540.line6bB_Part1A = schedCa540.line6bA_Part1A = f1040.line5b;
            schedCa540.line8aA_Part1B = schedOne.line8 - payer.MiscTaxableIncome;

            schedCa540.line8zA_Part1B = payer.MiscTaxableIncome;        // On federal form this may conatin something like gambling income.

            schedCa540.line8zC_Part1B = payer.ElectivePtePayment;
            catp.UpdateDescription(schedCa540.Lines[(int)SchedCa540.L8zC_Part1B], "9.3% elective PTE payment");

            schedCa540.line8aC_Part1B = payer.OperatingLosses;
            schedCa540.line9b2B_Part1B = payer.OperatingLosses + payer.CaNetOperatingLoss;

            var adjustmentToAGI = payer.CaAdjustmentToAgi;
            // A negative adjustment becomes a column B subtraction of its absolute value and a
            // positive one a column C addition, with the other column set to zero.
            if( adjustmentToAGI < 0.00m)
            {
                schedCa540.line1B_Part1A = System.Math.Abs(adjustmentToAGI);
                schedCa540.line1C_Part1A = decimal.Zero;
            }
            else
            {
                schedCa540.line1B_Part1A = decimal.Zero;
                schedCa540.line1C_Part1A = adjustmentToAGI;
            }

            // Totals
            schedCa540.line10A_Part1B = schedCa540.line1A_Part1A + schedCa540.line2a_Part1A + schedCa540.line3bA_Part1A +
                                        schedCa540.line1A_Part1B + schedCa540.line2aA_Part1B + schedCa540.line3A_Part1B +
                                        schedCa540.line7A_Part1A + schedCa540.line4A_Part1B + schedCa540.line4bA_Part1A +
                                        schedCa540.line5bA_Part1A + schedCa540.line5A_Part1B + schedCa540.line6A_Part1B +
                                        schedCa540.line7A_Part1B + schedCa540.line6bA_Part1A + schedCa540.line8aA_Part1B;

            schedCa540.line10B_Part1B = schedCa540.line1B_Part1A + schedCa540.line1B_Part1B +
                                        schedCa540.line7B_Part1B + schedCa540.line6bB_Part1A + schedCa540.line9b2B_Part1B;

            schedCa540.line10C_Part1B = schedCa540.line1C_Part1A +
                                        schedCa540.line2aC_Part1B + schedCa540.line8aC_Part1B + schedCa540.line8zC_Part1B;

            // Adjustments
            schedCa540.line11B_Part1C = schedCa540.line11A_Part1C = schedOne.line10;  // FSA plans
            schedCa540.line12A_Part1C = schedOne.line11;
            schedCa540.line13B_Part1C = schedCa540.line13A_Part1C = schedOne.line12;
            schedCa540.line14A_Part1C = schedOne.line13;
            schedCa540.line15A_Part1C = schedOne.line14;
            schedCa540.line15B_Part1C = NotLessThanZero (schedOne.line14 - (ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2);
            schedCa540.line16A_Part1C = schedOne.line15;
            schedCa540.line17A_Part1C = schedOne.line16;
            schedCa540.line18A_Part1C = schedOne.line17;
            schedCa540.line19aA_Part1C = schedOne.line18a;
            schedCa540.line20A_Part1C = schedOne.line19;
            schedCa540.line21A_Part1C = schedOne.line20;
            schedCa540.line22B_Part1C = schedCa540.line22A_Part1C = schedOne.line21;
            schedCa540.line23A_Part1C = decimal.Zero;

            schedCa540.line26A_Part1C = schedCa540.line11A_Part1C + schedCa540.line12A_Part1C + schedCa540.line13A_Part1C +
                                        schedCa540.line14A_Part1C + schedCa540.line15A_Part1C + schedCa540.line16A_Part1C +
                                        schedCa540.line17A_Part1C + schedCa540.line18A_Part1C + schedCa540.line19aA_Part1C +
                                        schedCa540.line20A_Part1C + schedCa540.line21A_Part1C + schedCa540.line22A_Part1C +
                                        schedCa540.line23A_Part1C;

            schedCa540.line26B_Part1C = schedCa540.line11B_Part1C + schedCa540.line12B_Part1C + schedCa540.line13B_Part1C + schedCa540.line15B_Part1C + schedCa540.line22B_Part1C;

            // Applies when domestic partner rules are on, or when both federal marital support
            // paid settings are nondeductible and at least one state or DP state setting is
            // deductible.
            if (base.Settings.UseDomesticPartnerRules ||
                (fedSettings.MaritalSupportPaidIsDeductible == DeductibilityMode.Nondeductible && fedSettings.MaritalSupportPaidOtherMarriagesIsDeductible == DeductibilityMode.Nondeductible &&
                 (fedSettings.DpSupportPaidIsStateDeductible == DeductibilityMode.Deductible || caSettings.StateSupportIsDeductible == DeductibilityMode.Deductible || caSettings.StateSupportOtherMarriagesIsDeductible == DeductibilityMode.Deductible)))
            {
                // Column C is the state support deduction less the federal one already in column
                // A, so it can be negative; 12,000 state and 8,000 federal give 4,000.
                schedCa540.line19aC_Part1C = CalculateSupportPaid() - schedOne.line18a;
            }

            schedCa540.line26C_Part1C = schedCa540.line12C_Part1C + schedCa540.line19aC_Part1C + schedCa540.line21C_Part1C;

            schedCa540.line27A_Part1C = schedCa540.line10A_Part1B - schedCa540.line26A_Part1C;
            schedCa540.line27B_Part1C = schedCa540.line10B_Part1B - schedCa540.line26B_Part1C;
            schedCa540.line27C_Part1C = schedCa540.line10C_Part1B - schedCa540.line26C_Part1C;
#region Form 540 Itemized Deductions Worksheet
            /*------------------------------------------------------------------------------
                Itemized Deductions
            ------------------------------------------------------------------------------*/
            // Federal deductions
            schedCa540.line1_Part2 = schedA.line1;
            schedCa540.line2_Part2 = schedA.line2;
            schedCa540.line3_Part2 = schedCa540.line2_Part2 * .75m;
            schedCa540.line4A_Part2 = schedA.line4;
            schedCa540.line4C_Part2 = 0.00m;

            schedCa540.line5aA_Part2 = schedA.line5a;

            schedCa540.line5aB_Part2 = schedCa540.line5aA_Part2;
            schedCa540.line5bA_Part2 = schedA.line5b;
            schedCa540.line5cA_Part2 = schedA.line5c;
            schedCa540.line5dA_Part2 = schedCa540.line5aA_Part2 + schedCa540.line5bA_Part2 + schedCa540.line5cA_Part2;
            schedCa540.line5eA_Part2 = schedA.line5e;
            schedCa540.line5eB_Part2 = 0.00m;
            schedCa540.line5eC_Part2 = schedCa540.line5dA_Part2 > schedCa540.line5eA_Part2 ? schedCa540.line5dA_Part2 - schedCa540.line5eA_Part2 : 0.00m;
            schedCa540.line6_Part2 = 0.00m;
            schedCa540.line6A_Part2 = 0.00m;
            schedCa540.line6B_Part2 = 0.00m;
            schedCa540.line6C_Part2 = 0.00m;
            schedCa540.line7A_Part2 = schedCa540.line5eA_Part2;
            schedCa540.line7B_Part2 = schedCa540.line5eB_Part2;
            schedCa540.line7C_Part2 = schedCa540.line5eC_Part2;

            schedCa540.line8aA_Part2 = schedA.line8a;
            schedCa540.line8aC_Part2 = 0.00m;
            schedCa540.line8bA_Part2 = schedA.line8b;
            schedCa540.line8bC_Part2 = 0.00m;
            schedCa540.line8cA_Part2 = schedA.line8c;
            schedCa540.line8cC_Part2 = 0.00m;
            schedCa540.line8dA_Part2 = schedA.line8d;
            schedCa540.line8eA_Part2 = schedCa540.line8aA_Part2 + schedCa540.line8bA_Part2 + schedCa540.line8cA_Part2 + schedCa540.line8dA_Part2;

            schedCa540.line8eB_Part2 = 0.00m;
            schedCa540.line8eC_Part2 = 0.00m;
            schedCa540.line9A_Part2 = schedA.line9;
            schedCa540.line8dB_Part2 = 0.00m;
            schedCa540.line9B_Part2 = 0.00m;
            schedCa540.line9C_Part2 = 0.00m;
            schedCa540.line10A_Part2 = schedCa540.line8eA_Part2 + schedCa540.line9A_Part2;
            schedCa540.line10B_Part2 = 0.00m;
            schedCa540.line10C_Part2 = 0.00m;
            schedCa540.line11A_Part2 = schedA.line11;
            schedCa540.line11B_Part2 = 0.00m;
            schedCa540.line11C_Part2 = 0.00m;
            schedCa540.line12A_Part2 = schedA.line12;
            schedCa540.line12B_Part2 = 0.00m;
            schedCa540.line12C_Part2 = 0.00m;
            schedCa540.line13A_Part2 = schedA.line13;
            schedCa540.line13B_Part2 = 0.00m;
            schedCa540.line13C_Part2 = 0.00m;
            schedCa540.line14A_Part2 = schedCa540.line11A_Part2 + schedCa540.line12A_Part2 + schedCa540.line13A_Part2;
            schedCa540.line14B_Part2 = 0.00m;
            schedCa540.line14C_Part2 = 0.00m;
            schedCa540.line15A_Part2 = schedA.line15;
            schedCa540.line15B_Part2 = 0.00m;
            schedCa540.line15C_Part2 = 0.00m;
            schedCa540.line16A_Part2 = schedA.line16;
            schedCa540.line16B_Part2 = 0.00m;
            schedCa540.line16C_Part2 = 0.00m;

            schedCa540.line17A_Part2 = schedCa540.line4A_Part2 +
                                       schedCa540.line7A_Part2 + schedCa540.line7B_Part2 + schedCa540.line7C_Part2 +
                                       schedCa540.line10A_Part2 + schedCa540.line10B_Part2 + schedCa540.line10C_Part2 +
                                       schedCa540.line14A_Part2 + schedCa540.line14B_Part2 + schedCa540.line14C_Part2 +
                                       schedCa540.line15A_Part2 + schedCa540.line15B_Part2 + schedCa540.line15C_Part2 +
                                       schedCa540.line16A_Part2 + schedCa540.line16B_Part2 + schedCa540.line16C_Part2;

            schedCa540.line17B_Part2 = 0.00m;
            schedCa540.line17C_Part2 = 0.00m;

            schedCa540.line18_Part2 = schedCa540.line17A_Part2 - (schedCa540.line17B_Part2 + schedCa540.line17C_Part2);

            schedCa540.line19_Part2 = payer.JobRelatedExpenses + payer.RequiredUnionDues;
            schedCa540.line20_Part2 = decimal.Zero;
            schedCa540.line21_Part2 = payer.MiscellaneuosItemizedDeductions;
            schedCa540.line22_Part2 = schedCa540.line19_Part2 + schedCa540.line20_Part2 + schedCa540.line21_Part2;
            schedCa540.line23_Part2 = f1040.line8b;
            schedCa540.line24_Part2 = NotLessThanZero (schedCa540.line23_Part2 * .02m);

            if (schedCa540.line24_Part2 > schedCa540.line22_Part2)
            {
                schedCa540.line25_Part2 = decimal.Zero;
            }
            else
            {
                schedCa540.line25_Part2 = schedCa540.line22_Part2 - schedCa540.line24_Part2;
            }

            schedCa540.line26_Part2 = schedCa540.line25_Part2 + schedCa540.line18_Part2;
            schedCa540.line27_Part2 = payer.CaAdjustmentToItemizedDeductions;

            // Rebuilt each run with the MFS, HOH and MFJ phaseout amounts from Data.
            catp.UpdateDescription(schedCa540.Lines[(int)SchedCa540.L29_Part2],
                $"Is your federal AGI (Form 540, line 13) more than the amount shown below for your filing status?<br>Single or married / RDP filing separately. . . . . . . . . . . . . . . . . . . . . . . {Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].ItemizedDeductionPhaseout}<br>Head of household. . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . {Data.FilingStatusData[FilingStatus.HeadOfHousehold].ItemizedDeductionPhaseout}<br>Married / RDP filing jointly or qualifying widow(er). . . . . . . . . . . . . . . . . . . . . . {Data.FilingStatusData[FilingStatus.MarriedFilingJoint].ItemizedDeductionPhaseout}<br>No.Transfer the amount on line 28 to line 29.<br>Yes.Complete the Itemized Deductions Worksheet in the instructions for Schedule CA (540), line 29");

            catp.UpdateDescription(schedCa540.Lines[(int)SchedCa540.L30_Part2],
                $"Enter the larger of the amount on line 29 or your standard deduction listed below<br>Single or married / RDP filing separately.See instructions. . . . . . . . . . . . . . . . . . . . . . . . . {Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].StandardDeduction}<br>Married / RDP filing jointly, head of household, or qualifying widow(er). . . . . . . . . {Data.FilingStatusData[FilingStatus.MarriedFilingJoint].StandardDeduction}<br>Transfer the amount on line 30 to Form 540, line 18.");

            schedCa540.line28_Part2 = schedCa540.line26_Part2 + schedCa540.line27_Part2;
#endregion
            if (f540.line13 > filingData.ItemizedDeductionPhaseout)
            {
                schedCa540.line29_Part2 = calcItemizedDeductionWs();
            }
            else
            {
                schedCa540.line29_Part2 = schedCa540.line28_Part2;
            }

            // Never below the status's standard deduction; Form 540 reads this as the itemized
            // amount.
            schedCa540.line30_Part2 = System.Math.Max(schedCa540.line29_Part2, filingData.StandardDeduction);  // Standard deduction
        }

        /// <summary>
        /// Adds marital support received when the state taxes it and federal rules do not, and
        /// domestic partner support when it is federally nontaxable but state taxable; IsMfjIn
        /// picks the Out received amounts. If no condition holds the result is zero.
        /// </summary>
        public virtual decimal CalculateTaxableSpousalSupportIncome ()
        {
            decimal     taxableSpousalSupportIncome = decimal.Zero;

            // Check if the state is taxing spousal support paid.

            if (caSettings.StateSupportIsTaxable == TaxabilityMode.Taxable)
            {
                // Marital separation is always taxed by federal law

                if (fedSettings.MaritalSupportReceivedIsTaxable == TaxabilityMode.Nontaxable)
                {
                    taxableSpousalSupportIncome += fedSettings.IsMfjIn ? payer.MaritalSupportOutReceived : payer.MaritalSupportReceived;
                }
            }

            // Registered Domestic Partnership separation is allowed to be taxed only by federal

            if (fedSettings.DpSupportReceivedIsTaxable == TaxabilityMode.Nontaxable)
            {
                if (fedSettings.DpSupportReceivedIsStateTaxable == TaxabilityMode.Taxable)
                {
                    taxableSpousalSupportIncome += fedSettings.IsMfjIn ? payer.RDPSupportOutReceived : payer.RDPSupportReceived;
                }
            }

            return taxableSpousalSupportIncome;
        }

        /// <summary>
        /// Adds current-marriage support when the state allows it, domestic partner support when
        /// exactly one of the federal and state DP settings is Deductible, and other-marriage
        /// support when that state setting allows it.
        /// </summary>
        public virtual decimal CalculateSupportPaid ()
        {
            decimal       spousalSupportDeduction = decimal.Zero;

            if (caSettings.StateSupportIsDeductible == DeductibilityMode.Deductible)
            {
                if (!fedSettings.IsMfjIn)
                {
                    // The Out amount taken off here is added back at the other-marriage step when
                    // that is also deductible: 10,000 current and 4,000 out give 6,000, then
                    // 10,000.
                    spousalSupportDeduction += payer.MaritalSupportPaidCurrentMarriage - payer.MaritalSupportOutPaid;
                }
            }

            // MFJ mode

            // Federal NEVER, State LIMITED

            //FEDERAL | STATE | AMOUNT LIMITED |  Deductible by | MFJ mode
            //  N           L      Yes             State           add this deduction to state total.
            //  L           N      Yes             Federal         add deduction
            //  N           N      N/A             No one          nothing
            //  L           L      No limit        Both            add deduction on both sides record only one
            // States rules to handle prior marriage support nondeductible but allow current spouse deductions
            if (fedSettings.DpSupportPaidIsDeductible == DeductibilityMode.Deductible && fedSettings.DpSupportPaidIsStateDeductible == DeductibilityMode.Nondeductible)
            {
                // Marital separation
                // Registered Domestic Partnership separation

                spousalSupportDeduction += fedSettings.IsMfjIn ? payer.RDPSupportOutPaid : payer.RDPSupportPaid;
                spousalSupportDeduction += payer.PartnerSupportPaidOther;
            }

            // This branch and the one above need opposite settings, so DP amounts are added at
            // most once, and nothing is added when both settings agree.
            if (fedSettings.DpSupportPaidIsDeductible == DeductibilityMode.Nondeductible && fedSettings.DpSupportPaidIsStateDeductible == DeductibilityMode.Deductible)
            {
                spousalSupportDeduction += fedSettings.IsMfjIn ? payer.RDPSupportOutPaid : payer.RDPSupportPaid;
                spousalSupportDeduction += payer.PartnerSupportPaidOther;
            }


            if (caSettings.StateSupportOtherMarriagesIsDeductible == DeductibilityMode.Deductible)
            {
                spousalSupportDeduction += payer.MaritalSupportOutPaid;
            }

            return spousalSupportDeduction;
        }

        /*------------------------------------------------------------------------------
            Student loan interest deduction worksheet
        ------------------------------------------------------------------------------*/
        protected decimal calculateStudentInterestWorksheet()
        {
            StudentLoanWS slwS = catp.StudentLoanWS;
            slwS.Clear();
            slwS.Used = true;

            slwS.line1 = catp.SchedCa540.line21A_Part1C;
            if (slwS.line1 == 0.00m)
                return 0.00m;

            // Interest counts up to 2,500.
            slwS.line2 = System.Math.Min (2500.00m, payer.StudentLoanInterest);
            slwS.line3 = ustp.Sched1.line20 + ustp.Agi;
            slwS.line4 = 0.00m;     // Nonresidents of CA enter California adjustments related to excluded income
            slwS.line5 = slwS.line3 - slwS.line4;
            // Phaseout starts above 120,000 for joint returns and 60,000 otherwise, spread over
            // 30,000 or 15,000 respectively.
            slwS.line6 = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint ? 120000.00m : 60000.00m;
            if (slwS.line5 > slwS.line6)
            {
                // This is phased out
                slwS.line7 = slwS.line5 - slwS.line6;
                decimal divisor = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint ? 30000.00m : 15000.00m;
                slwS.line8 = System.Math.Min (1.000m, System.Math.Round (slwS.line7 / divisor, 3));
                slwS.line9 = slwS.line2 * slwS.line8;
            }
            else
            {
                // Not phased out
                slwS.line9 = 0.00m;
            }

            slwS.line10 = slwS.line2 - slwS.line9;
            return slwS.line11 = System.Math.Max (slwS.line10 - slwS.line1, 0.0m);
        }

        /// <summary>
        /// Lines a to e turn AGI above the status's ItemizedDeductionPhaseout into a reduction per
        /// exemption, and lines f to n apply it separately to personal, blind and senior credits
        /// and to dependent credits. The worksheet is not cleared first, but each call overwrites
        /// every line it uses.
        /// </summary>
        protected decimal calcAgiLimitationWorksheet()
        {
            Form540 f540 = catp.F540;

            ExemptionCreditPhaseoutWs ws = catp.ExemptionCreditPhaseoutWs;
            ws.Used = true;

            var filingData = getFsData();

            ws.lineFiling_hide = StringEnumerator<FilingStatus>.ToShortString(caSettings.EffectiveStateFilingStatus);
            ws.lineOver65_hide = payer.GetAgeAsOf (new DateTime (Year, 12, 31)) >= 65;
            ws.lineBlind_hide = payer.Blind;
            // The hidden fields describe the return on the worksheet; the result does not depend
            // on them.
            ws.lineNumExemptions_hide = caSettings.FederalTaxSettings.UserExemptions.Total + ustp.EffectiveDependentCount;

            ws.linePersonal_hide = f540.line7 + f540.line8 + f540.line9;
            ws.lineDependentExemption_hide = f540.line10;
            ws.lineExemption_hide = ws.linePersonal_hide + ws.lineDependentExemption_hide;

            ws.linea = f540.line13;
            ws.lineb = filingData.ItemizedDeductionPhaseout;

            ws.linec = ws.linea - ws.lineb;
            // linec is divided by 2,500, or 1,250 when the federal status is MFS, and RoundUp is
            // applied with a step of 1.00; if that gives 3, each exemption loses 3 × 6 = 18.
            ws.lined = west.util.Math.RoundUp (ws.linec / (caSettings.FederalTaxSettings.FilingStatus == FilingStatus.MarriedFilingSeparate ? 1250.0m : 2500.00m), 1.00m);
            ws.linee = ws.lined * 6.00m;

            var mfj = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint;

            int elderlyAndBlindExemption = (int)(f540.line7 / Data.FilingStatusData[FilingStatus.Single].PersonalExemption);

            // Blind exemptions
            if (payer.Blind)
                elderlyAndBlindExemption++;
            if (mfj && payer.TaxSpouse.Blind)
                elderlyAndBlindExemption++;

            // Elderly exemptions
            DateTime asOf = new DateTime(Year, 12, 31);
            if (payer.GetAgeAsOf (asOf) >= 65)
                elderlyAndBlindExemption++;
            if (mfj && payer.TaxSpouse.GetAgeAsOf (asOf) >= 65)
                elderlyAndBlindExemption++;

            ws.linef = elderlyAndBlindExemption;

            // With 4 exemptions and linee = 18, personal, blind and senior credits drop by 72,
            // floored at zero.
            ws.lineg = ws.linef * ws.linee;
            ws.lineh = f540.line7 + f540.line8 + f540.line9;
            ws.linei = NotLessThanZero (ws.lineh - ws.lineg);
            ws.linej = ustp.EffectiveDependentCount;
            ws.linek = ws.linej * ws.linee;
            ws.linel = f540.line10;
            ws.linem = NotLessThanZero (ws.linel - ws.linek);
            ws.linen = ws.linei + ws.linem;

            return ws.linen;
        }

        /// <summary>
        /// The phaseout start plus four times the exemption, because the exemption worksheet
        /// removes 25% of the excess: exemption 100 and start 1,000 give 1,400, where 25% of the
        /// 400 excess equals the whole 100.
        /// </summary>
        protected decimal MaxAmtExemptionPhaseout => Data.FilingStatusData[caSettings.EffectiveStateFilingStatus].AmtExemptionPhaseout + (Data.FilingStatusData[caSettings.EffectiveStateFilingStatus].AmtExemption / .25m);

        protected decimal calcScheduleP540()
        {
            var filingData = getFsData();

            SchedA schedA = ustp.SchedA;
            SchedP540 schedP540 = catp.SchedP540;
            SchedCa540 schedCa540 = catp.SchedCa540;
            Form540 f540 = catp.F540;
            // Clear out record
            if (schedP540.Used) schedP540.Clear();
            schedP540.Used = true;

            if (catp.Itemized)
            {
                schedP540.line1 = 0.00m;
                schedP540.line2 = System.Math.Min (schedA.line4, ustp.Agi * .025m);
                schedP540.line3 = payer.PropertyTax;
                schedP540.line4 = payer.AmtMortgageInterestAjustment;
                schedP540.line5 = 0.00m;    // This should be zero for CA
            }
            else
            {
                schedP540.line1 = catp.StandardDeduction;
            }

            schedP540.line7 = payer.AmtInvestmentInterestExpense;
            schedP540.line8 = payer.AmtPost1986Depreciation;
            schedP540.line9 = payer.AmtOtherAdjustments;
            schedP540.line10 = payer.AmtExcerciseOfIso;
            schedP540.line11 = payer.AmtPassiveActivities;
            schedP540.line12 = payer.AmtEstatesAndTrusts;
            schedP540.line13l = payer.AmtPrivateActivityBondInterest;
            schedP540.line13j = payer.AmtResearchAndExperimentalCosts;
            // Sums the range from 13a to 13l, which includes the two amounts just set.
            schedP540.line13 = schedP540.SumRangeDec ((int)SchedP540.L13a, (int)SchedP540.L13l);

            schedP540.line14 = schedP540.SumRangeDec ((int)SchedP540.L1, (int)SchedP540.L12) + schedP540.line13;
            schedP540.line15 = f540.line19 == 0.00m ? f540.line17 - f540.line18 : f540.line19;
            schedP540.line16 = schedCa540.line9b2B_Part1B;
            schedP540.line17 = payer.CaAmtIncomeExclusion;
            if (ustp.Agi > filingData.ItemizedDeductionPhaseout && catp.Itemized)
                schedP540.line18 = -catp.F540ItemDeducWs.line9;
            else
                schedP540.line18 = 0.00m;
            schedP540.line19 = schedP540.SumRangeDec ((int)SchedP540.L14, (int)SchedP540.L18);
            schedP540.line20 = System.Math.Min (schedP540.line19 * .9m, payer.CaAmtNetOperatingLoss);
            schedP540.line21 = schedP540.line19 - schedP540.line20;

            if (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate && schedP540.line21 > MaxAmtExemptionPhaseout)
            {
                schedP540.line21 = calcForm540AmtiWs();
            }

            // At or below the phaseout start the full exemption applies.
            if (schedP540.line21 > filingData.AmtExemptionPhaseout)
            {
                schedP540.line22 = calcForm540AmtExemptWs();
            }
            else
            {
                schedP540.line22 = filingData.AmtExemption;
            }

            schedP540.line23 = NotLessThanZero (schedP540.line21 - schedP540.line22);

            schedP540.line24 = schedP540.line23 * Data.AmtRate;

            schedP540.line25 = catp.F540.line31;

            return schedP540.line26 = NotLessThanZero (schedP540.line24 - schedP540.line25);
        }

        protected decimal calcForm540AmtExemptWs()
        {
            // The local variable hides the mMasterTp field; the cast throws InvalidCastException
            // if the state package is another type.
            CaTaxPackage2023 mMasterTp = (CaTaxPackage2023)this.mMasterTp.StateTaxPackage;

            AmtExemptWs amtExemptWs = mMasterTp.AmtExemptWs;
            var filingData = getFsData();

            if (amtExemptWs.Used) amtExemptWs.Clear();
            amtExemptWs.Used = true;

            amtExemptWs.line1 = filingData.AmtExemption;
            amtExemptWs.line2 = mMasterTp.SchedP540.line21;
            amtExemptWs.line3 = filingData.AmtExemptionPhaseout;
            amtExemptWs.line4 = NotLessThanZero (amtExemptWs.line2 - amtExemptWs.line3);
            amtExemptWs.line5 = amtExemptWs.line4 * .25m;
            // Loses 25% of the AMTI over the start, floored at zero: exemption 80,000, start
            // 300,000 and AMTI 340,000 give 70,000.
            amtExemptWs.line6 = NotLessThanZero (amtExemptWs.line1 - amtExemptWs.line5);
            return amtExemptWs.line6;
        }
        //------------------------------------------------------------------------------
        protected decimal calcForm540AmtiWs()
        {
            CaTaxPackage2023 mMasterTp = (CaTaxPackage2023)this.mMasterTp.StateTaxPackage;

            AmtiWs amtiWs = mMasterTp.AmtiWs;
            var filingData = getFsData();

            if (amtiWs.Used) amtiWs.Clear();
            amtiWs.Used = true;

            amtiWs.line1 = mMasterTp.SchedP540.line21;
            amtiWs.line2 = MaxAmtExemptionPhaseout;
            amtiWs.line3 = amtiWs.line1 - amtiWs.line2;
            amtiWs.line4 = amtiWs.line3 * .25m;
            amtiWs.line5 = System.Math.Min (amtiWs.line4, filingData.AmtExemption);
            amtiWs.line6 = amtiWs.line1 + amtiWs.line5;
            return amtiWs.line6;
        }
        //------------------------------------------------------------------------------
        protected decimal calcItemizedDeductionWs()
        {
            var filingData = getFsData();
            SchedA schedA = ustp.SchedA;
            Form540ItemDeducWs itemDeducWs = catp.F540ItemDeducWs;
            // Clear out record
            if (itemDeducWs.Used) itemDeducWs.Clear();
            itemDeducWs.Used = true;

            /*
                Line 1.     Enter the amount from Schedule CA (540), line 28.
                Line 2.     Enter the amount from Schedule CA (540), line 4 + line 9 + line 15 + line 16
                Line 3.     Subtract line 2 from line 1
                Line 4.     Multiply line 3 by .8
                Line 5.     Enter the amount from Form 540, line 13
                Line 6.     Enter the itemized deduction phaseout threshold for the filing status
                Line 7.     Subtract line 6 from line 5
                Line 8.     Multiply line 7 by .06
                Line 9.     Enter the smaller of line 4 or line 8
                Line 10.    Subtract line 9 from line 1.
            */

            itemDeducWs.line1 = catp.SchedCa540.line28_Part2;

            // Line 2 worksheet
            itemDeducWs.line2 = schedA.line4 + schedA.line9 + schedA.line15 + schedA.line16;

            itemDeducWs.line3 = itemDeducWs.line1 - itemDeducWs.line2;
            if (itemDeducWs.line3 <= decimal.Zero)
            {
                return itemDeducWs.line1;
            }

            itemDeducWs.line4 = itemDeducWs.line3 * .8m;
            itemDeducWs.line5 = catp.F540.line13;
            itemDeducWs.line6 = filingData.ItemizedDeductionPhaseout;
            itemDeducWs.line7 = itemDeducWs.line5 - itemDeducWs.line6;
            if (itemDeducWs.line7 <= 0.00m)
            {
                // Take the whole deduction.
                return itemDeducWs.line1;
            }

            // This has to be phased out
            itemDeducWs.line8 = itemDeducWs.line7 * .06m;

            itemDeducWs.line9 = System.Math.Min (itemDeducWs.line4, itemDeducWs.line8);
            itemDeducWs.line10 = itemDeducWs.line1 - itemDeducWs.line9;
            return itemDeducWs.line10;
        }

        /// <summary>
        /// MFS, surviving spouse and unlisted statuses map to Single; joint returns with fewer than
        /// 2 allowances use Married1.
        /// </summary>
        protected WitholdingCategory fsToDeductStatus (FilingStatus status, long allowances)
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
                if (allowances < 2)
                {
                    return WitholdingCategory.Married1;
                }
                else
                {
                    return WitholdingCategory.Married2;
                }
            default:
                return WitholdingCategory.Single;
            }
        }

        /// <summary>
        /// Zero at or below LowIncExempt; otherwise table tax on income less the category's
        /// standard deduction, minus allowances × ExemptAllow, floored at zero.
        /// </summary>
        protected decimal calculateWithholding(FilingStatus fs, decimal income, int allowances)
        {
            if (income <= 0.00m)
                return 0.00m;

            WitholdingCategory  whFilingStatus = fsToDeductStatus (fs, allowances);

            decimal exemptions = Data.LowIncExempt[whFilingStatus];
            Bracket bracket = null;
            if (income > exemptions)
            {
                // Standard deductions
                decimal deduction = Data.WhStandardDeduction[whFilingStatus];

                income -= deduction;
                FilingStatus fls = fs;
                // MFS and surviving spouse use the Single table; other statuses use their own
                // table whatever the allowance count.
                if (fls == FilingStatus.MarriedFilingSeparate || fls == FilingStatus.SurvivingSpouse)
                    fls = FilingStatus.Single;
                decimal tax = Data.WithholdingTables[fls].getTax(income, out bracket);
                decimal allowanceReduction = allowances * Data.ExemptAllow;

                return System.Math.Max (tax - allowanceReduction, 0.00m);
            }
            return 0.00m;
        }

        /// <summary>
        /// Works monthly: raises allowances one at a time until withholding no longer exceeds the
        /// target, then steps back one. With a target of 500 and withholding of 700, 640, 580, 520
        /// and 460 for 0 to 4 allowances, the loop stops at 4 and returns 3 withholding 520. The
        /// loop ends only as the allowance reduction lowers withholding, so it needs a positive
        /// ExemptAllow whenever zero allowances withhold above the target.
        /// </summary>
        public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax, TaxPackage caTaxPkg)
        {
            WithholdingDetails d = new WithholdingDetails ();
            d.WithholdingAllowance      = 0.00m;
            d.WithholdingAllowanceCount = 0;
            d.Withholding               = 0.00m;

            decimal     wages = p.Wages;
            decimal stateWages = wages / 12;    // This time around just treat wages as monthly.  Note this isnt being gross accurate but to be compatible with template ok

            decimal    monthlyTax = System.Math.Max (targetAnnualIncomeTax / 12, 0.00m);

            if (wages > decimal.Zero)
            {
                d.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, stateWages, d.WithholdingAllowanceCount);

                // We will increase the allowance count until the withholding no longer exceeds the monthly tax.
                while (d.Withholding - monthlyTax > 0.00m)
                {
                    d.WithholdingAllowanceCount++;
                    d.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, stateWages, d.WithholdingAllowanceCount);
                }

                // We are taking too much now.
                if (d.WithholdingAllowanceCount > 0)
                {
                    d.WithholdingAllowanceCount--;
                    d.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, stateWages, d.WithholdingAllowanceCount);
                }
            }
            else
            {
                // If there are no state wages, we don't need to have any state withholding or tax estimations.
                d.Withholding = 0.00m;
            }
            
            // Estimated monthly tax only when no allowances were claimed, the target less
            // withholding floored at zero; with no wages it is the whole monthly target.
            d.EstimatedTaxes = d.WithholdingAllowanceCount == 0 ? System.Math.Max (monthlyTax - d.Withholding, 0.00m) : 0.00m;
            return d;
        }

        /// <summary>
        /// Uses the caller's allowance count unchanged, on monthly wages and target; estimated tax
        /// is filled only when allowances is zero.
        /// </summary>
        public override WithholdingDetails CalculateWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualTaxes, int allowances, TaxPackage caTaxPkg)
        {
            WithholdingDetails d = new WithholdingDetails ();
            d.WithholdingAllowance      = 0.00m;
            d.WithholdingAllowanceCount = allowances;

            decimal     wages = p.Wages;
            decimal stateWages = wages / 12;    //This time around just treat wages as monthly.  Note this isnt being gross accurate but to be compatible with template ok.

            d.Withholding = calculateWithholding (((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, stateWages, d.WithholdingAllowanceCount);
            d.EstimatedTaxes = d.WithholdingAllowanceCount == 0 ? System.Math.Max ((targetAnnualTaxes / 12) - d.Withholding, 0.00m) : 0.00m;
            return d;
        }
    } // class TaxCalculator2023
} // namespace west.tax.state.ca.y2023
