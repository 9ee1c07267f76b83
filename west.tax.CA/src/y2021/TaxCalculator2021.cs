using System;
using System.Collections.Generic;
using System.Linq;
using west;
using west.tax;
using west.tax.us;
using west.support;
using west.support.state.ca;
using west.tax.state;
using west.tax.us.y2021;
using west.util;
using Math = System.Math;

namespace west.tax.state.ca.y2021
{
    [TaxCalculator(Jurisdiction.CA, 2021)]
    public class TaxCalculator2021 : StateTaxCalculator
    {
        public TaxCalculator2021(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings)
            :base(Jurisdiction.CA, tp, payer, settings, childSettings, 2021)
        {
            Console.WriteLine("LirThreshold = {0}", Data.LirAdjustment);
            // Set on every construction so the support formula uses this year's low-income
            // threshold.
            ChildSupportFormula.LirThreshold = Data.LirAdjustment;
            SetLabelDescriptionAsPerYear();
        }

        public TaxCalculator2021(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, int year)
            : base(Jurisdiction.CA, tp, payer, settings, childSettings, year)
        {
            Console.WriteLine("LirThreshold = {0}", Data.LirAdjustment);
            ChildSupportFormula.LirThreshold = Data.LirAdjustment;
            SetLabelDescriptionAsPerYear();
        }

        private void SetLabelDescriptionAsPerYear()
        {
            SetForm540Labels();
        }

        private void SetForm540Labels()
        {
            ref var l32 = ref Form540.Descr[Form540.L32];
            SetLabels(ref l32, Data.FilingStatusData[FilingStatus.Single].ExemptionPhaseout.ToString("C0") + ",", 15);
        }

       private void SetLabels(ref string description, string content, int index)
        {
            string[] words = description.Split(' ');
            words[index] = content;
            description = string.Join(" ", words);
        }
        public static ITaxData TaxDataClass
        {
            get { return TaxData.GetInstance(); }
        }

        public virtual ITaxData Data
        {
            get { return TaxDataClass; }
        }

        public override TaxPackage CreateTaxPackage()
        {
            return new CaTaxPackage2021(Year);
        }

        protected CaTaxPackage2021 catp
        {
            get
            {
                // Creates the state package on first use, so catp is never null. The cast throws
                // if another package type was stored there.
                if (MasterTaxPackage.StateTaxPackage == null)
                    MasterTaxPackage.StateTaxPackage = new CaTaxPackage2021(Year);
                return (CaTaxPackage2021)MasterTaxPackage.StateTaxPackage;
            }
        }

        protected IStateTaxSettings caSettings
        {
            get { return (IStateTaxSettings)Settings; }
        }

        protected TaxPackage2021 ustp
        {
            get
            {
                if (MasterTaxPackage.UsTaxPackage == null)
                    MasterTaxPackage.UsTaxPackage = new TaxPackage2021(Year);
                return (TaxPackage2021)mMasterTp.UsTaxPackage;
            }
        }

        protected IUsTaxSettings fedSettings { get { return caSettings.FederalTaxSettings; } }

        protected ITaxPayer payer { get { return Payer; } }

        protected FilingStatusData getFsData() { return Data.FilingStatusData[caSettings.EffectiveStateFilingStatus]; }

        public override MasterTaxPackage Calculate()
        {
            catp.Multiplier = caSettings.StateTaxMultiplier;

            catp.CasdiOwed = caSettings.IncludeCasdi ? calculateCasdi(payer.PrimaryPayer.SdiWages) : 0m;
            catp.SpouseCasdiOwed = caSettings.IsStateMfj && ((IStateTaxSettings)(caSettings as MfjTaxSettings).SpouseSettings).IncludeCasdi ? calculateCasdi(payer.TaxSpouse.SdiWages) : 0m;
            calcForm540();

            var pl = mMasterTp.StateTaxPackage.PayerLiability;
            calculatePayerLiabilites(ref pl);

            return mMasterTp;
        }

        protected decimal calculateCasdi(decimal wages)
        {
            // A user-supplied state tax amount replaces the calculation, so no CASDI is added on
            // top of it.
            if (caSettings.CustomStateTaxAmount > 0) return 0;
            // Only wages up to the cap are taxed. For example, with a 100,000 cap, wages of
            // 150,000 are charged on 100,000.
            return wages <= 0 ? 0 : Data.CasdiRate * Math.Min(wages, Data.CasdiCap);
        }

        protected void calcForm540()
        {
            var f540 = catp.F540;
            var f3514 = catp.F3514;
            // Clearing first makes a recalculation start from zero lines, which the += below
            // depend on.
            if (f540.Used) f540.Clear();
            f540.Used = true;
            SetFilingStatus(f540);
            var isMfj = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint;
            catp.PersonalExemptions = 1;
            if (isMfj || caSettings.EffectiveStateFilingStatus == FilingStatus.SurvivingSpouse)
                catp.PersonalExemptions = 2;
            var persExempt = Data.FilingStatusData[FilingStatus.Single].PersonalExemption;
            f540.line7 = catp.PersonalExemptions * persExempt; // Part A
            int numBlind = 0;
            if (payer.Blind)
                numBlind++;
            if (isMfj && payer.TaxSpouse.Blind)
                numBlind++;
            f540.line8 = numBlind * persExempt; // Part B
            // numBlind is reused here to count those aged 65 or older at 31 December of the tax
            // year.
            numBlind = 0;
            var endOfYear = new DateTime(Year, 12, 31);
            if (payer.GetAgeAsOf(endOfYear) >= 65)
                numBlind++;
            if (isMfj && payer.TaxSpouse.GetAgeAsOf(endOfYear) >= 65)
                numBlind++;
            f540.line9 = numBlind * persExempt; // Part C
            // The dependent count includes the federal special exemptions.
            f540.line10 = caSettings.IncludeDependentCredit ? (ustp.EffectiveDependentCount + ustp.SpecialExemptions) * Data.DependentExemption : 0m; // Part D
            f540.line11 = f540.SumRangeDec(Form540.L7, Form540.L10);

            f540.line12 = payer.Wages;
            f540.line13 = ustp.Agi;

            calcSchedCa540();
            var ca540 = catp.SchedCa540;
            // Negative column-B totals become additions on line16, positive ones subtractions on
            // line14. Column C goes the other way. The += below rely on the first branch's
            // unassigned line still being zero. For example, B = 300 and C = -200 give line14 =
            // 500 and line16 = 0.
            if (ca540.line27B_Part1C < 0)
                f540.line16 = Math.Abs(ca540.line27B_Part1C);
            else
                f540.line14 = ca540.line27B_Part1C;
            if (ca540.line27C_Part1C < 0)
                f540.line14 += Math.Abs(ca540.line27C_Part1C);
            else
                f540.line16 += ca540.line27C_Part1C;
            f540.line15 = f540.line13 - f540.line14;
            f540.line17 = f540.line15 + f540.line16;
            var fsd = getFsData();
            catp.StandardDeduction = fsd.StandardDeduction;
            catp.ItemizedDeduction = catp.SchedCa540.line30_Part2;
            if ((fedSettings.EffectiveDeductionMethod == DeductionMethod.Automatic && catp.ItemizedDeduction > catp.StandardDeduction) ||
                 fedSettings.EffectiveDeductionMethod == DeductionMethod.Itemized)
            {
                f540.line18 = catp.ItemizedDeduction;
                catp.Itemized = true;
            }
            else
            {
                f540.line18 = catp.StandardDeduction;
                catp.Itemized = false;
            }

            f540.line19 = NotLessThanZero(f540.line17 - f540.line18);
            Bracket bracket;
            f540.line31 = fsd.IncomeTaxSchedule.getTax(f540.line19, out bracket);
            catp.IncomeTaxBracket = bracket;

            // Above the phaseout, the exemption credits come from the AGI limitation worksheet
            // instead of the full line11 total.
            f540.line32 = f540.line13 > fsd.ExemptionPhaseout ? calcAgiLimitationWorksheet() : f540.line11;
            f540.line33 = NotLessThanZero(f540.line31 - f540.line32);
            f540.line34 = 0.0M;
            f540.line35 = f540.line33 + f540.line34;

            if (caSettings.IncludeCcCredit && caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
            {
                // dynamic lets either federal 2441 form type be read. A missing member fails only
                // at runtime.
                dynamic form2441 = null;
                if (ustp.F2441.Used)
                    form2441 = ustp.F2441;
                else
                    form2441 = ustp.F2441_RescuePlan;
                // For 2021, expenses capped by GetCDCCExpensesForCa are multiplied by two rates,
                // both looked up by CA AGI (line17). Other years use federal line9, floored at
                // zero, times the worksheet rate only.
                if (Year == 2021)
                    f540.line40 = GetCDCCExpensesForCa(form2441) * Data.CdccCAPhaseout.getRate(f540.line17) * Data.CdccWorksheet.getRate(f540.line17);
                else
                    f540.line40 = Math.Max(0.0M, form2441.line9) * Data.CdccWorksheet.getRate(f540.line17);
            }
            else
                f540.line40 = 0.0M;

            // testIfQualifiesForJchhCredit already rejects HOH and MFJ. With HOH and QW excluded
            // here as well, only Single and MFS can get the credit.
            if (caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold &&
                caSettings.EffectiveStateFilingStatus != FilingStatus.SurvivingSpouse && testIfQualifiesForJchhCredit() && caSettings.IncludeJchhCredit)
            {
                catp.QualifiesForJchhCredit = true;
                // Capped at 30% of line35. For example, tax of 1,000 limits the credit to 300.
                f540.line43 = Math.Min(Data.JchhCredit, 0.3M * f540.line35);
                catp.Annotate(f540.Lines[Form540.L43], "JCHH Credit");
            }
            else
            {
                catp.QualifiesForJchhCredit = false;
                f540.line43 = 0.0M;

            }

            f540.line44 = ca540.line8zC_Part1B;
            catp.UpdateDescription(f540.Lines[Form540.L44], "Enter credit name <u>Pass-Through Entity Elective Tax-FTB3804CR</u> code no <u>242</u> and amount (Not included for Net Spendable Income)");
            f540.line45 = 0.0M;

            // Requires property tax of at most 1,200 and CA AGI (line17) no higher than the status
            // cap.
            if (caSettings.IncludeRentCredit && payer.PropertyTax <= sRentersCreditPropertyTaxThreshhold &&
                f540.line17 <= fsd.RentersCreditCap)
            {
                catp.QualifiesForRentCredit = true;
                f540.line46 = fsd.RentersCredit;
            }
            else
            {
                catp.QualifiesForRentCredit = false;
                f540.line46 = 0.0M;
            }
            f540.line61 = calcScheduleP540();
            if (f540.line44 > f540.line35 + f540.line61 && Year == 2021)
            {
                f540.line46 = 0;
            }
            else if (f540.line44 > f540.line35 + f540.line61 && Year > 2021 && Year < 2026)
            {
                f540.line46 = -f540.line61;
            }
            f540.line47 = f540.line40 + f540.SumRangeDec(Form540.L43, Form540.L46);
            f540.line48 = NotLessThanZero(f540.line35 - f540.line47);
            if (f540.line19 > OnePercentSurchargeThreshhold && caSettings.IncludeMentalHealthTax)
            {
                // Only the excess over 1,000,000 is taxed at 1%. For example, taxable income of
                // 1,250,000 adds 2,500.
                f540.line62 = (f540.line19 - OnePercentSurchargeThreshhold) * 0.01M;
                catp.Annotate(f540.Lines[Form540.L62], string.Format("1% surcharge for income over {0}: {1:0.##} - {0} * 1%", OnePercentSurchargeThreshhold, f540.line19));
            }
            else
                f540.line62 = 0.0M;
            f540.line63 = 0;
            f540.line64 = 0;
            f540.line65 = f540.line48 + f540.SumRangeDec(Form540.L61, Form540.L64);
            f540.line71 = 0;
            f540.line72 = 0.0M;
            catp.UpdateDescription(f540.Lines[Form540.L72], string.Format("{0} CA estimated tax and other payments. See instructions", Year));
            f540.line73 = 0.0M;
            f540.line74 = 0.0M;
            if (f3514.Used) f3514.Clear();
            f540.line75 = caSettings.IncludeEarnedIncomeCredit ? calculateEitc() : 0.0M;
            f540.line76 = f3514.line28;
            f540.line77 = 0.0M;
            f540.line78 = f540.SumRangeDec(Form540.L71, Form540.L77);
            f540.line91 = 0.0M;
            f540.line92 = 0.0M;
            // In each of the following pairs at most one line is non-zero: the difference goes to
            // whichever side is larger.
            f540.line93 = f540.line78 > f540.line91 ? f540.line78 - f540.line91 : 0.0M;
            f540.line94 = f540.line91 > f540.line78 ? f540.line91 - f540.line78 : 0.0M;
            f540.line95 = f540.line93 > f540.line92 ? f540.line93 - f540.line92 : 0.0M;
            f540.line96 = f540.line92 > f540.line93 ? f540.line92 - f540.line93 : 0.0M;
            f540.line97 = f540.line95 > f540.line65 ? f540.line95 - f540.line65 : 0.0M;
            f540.line98 = 0.0M;
            catp.UpdateDescription(f540.Lines[Form540.L98], string.Format("Amount of line 97 you want applied to your {0} estimated tax", Year + 1));
            f540.line99 = f540.line97 - f540.line98;
            // A custom amount replaces line100 entirely, ignoring tax and payments.
            if (caSettings.CustomStateTaxAmount > 0.0M)
            {
                f540.line100 = caSettings.CustomStateTaxAmount;
                catp.Annotate(f540.Lines[Form540.L100], "User calculated state tax amount will override the income tax calculated.");

            }
            else
                f540.line100 = f540.line65 - f540.line78;
            f540.line111 = f540.line100;
            f540.line114 = f540.line111;
            f540.line115 = f540.line95 > f540.line65 ? f540.line95 - f540.line65 : 0.0M;
        }


        /// <summary>
        /// Base [0] is used for exactly one qualifying person and base [1] for any other count,
        /// including zero.
        /// </summary>
        private decimal GetCDCCExpensesForCa(dynamic form2441)
        {
            decimal cdcc;
            if (ustp.EffectiveCccCount == 1)
                cdcc = Math.Min(Data.CccBaseCa[0], form2441.line3);
            else
                cdcc = Math.Min(Data.CccBaseCa[1], form2441.line3);

            return cdcc;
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
            }
        }

        protected decimal calculateEitc()
        {
            if (!qualifiesForEitc())
                return 0m;
            var w = catp.F3514;
            if (w.Used) w.Clear();
            w.Used = true;
            w.line1 = false;
            w.line2 = ustp.Agi;
            w.line3 = ustp.EIC;
            if (InvestmentIncomeExceedsThreshold()) return 0m;
            w.line4 = catp.CaEicInvestmentWs.line12;
            w.line13 = catp.F540.line12;
            w.line14 = 0m;
            w.line15 = payer.PensionDistributions;
            w.line16 = w.line13 - w.line14 - w.line15;
            w.line17 = payer.NonTaxableCombatPay;
            w.line18 = CaEitcBusinessIncome();
            w.line19 = w.SumRangeDec(Form3514.L16, Form3514.L18);

            // The child count is capped at 3, matching formula indices 0 to 3.
            var numKids = Math.Min(3, ustp.EffectiveEicCount);
            CreditFormula primaryFormula = (CreditFormula)getEITCFormula(numKids);
            CreditFormula alternateFormula = (CreditFormula)getEITCAlternateFormula(numKids);
            decimal amt = calculateEitcWorksheet(primaryFormula);
            decimal alternateAmt = 0.0M;
            // The alternate formula is tried only when the primary credit is below the alternate's
            // maximum, and the larger result wins. Both calls reuse catp.CaEicWs, so after an
            // alternate run the worksheet shows the alternate's lines, not the primary's.
            if (amt < alternateFormula.MaxCredit)
                alternateAmt = calculateEitcWorksheet(alternateFormula);
            w.line20 = (amt) > alternateAmt ? amt : alternateAmt;

            // YCTC applies only after 2018 and only with positive earned income (line19).
            if (Year > 2018 && w.line19 > 0 && qualifiesForYctc(w))
            {
                ComputeYCTC(w);
            }
            
            return w.line20;
        }
        /// <summary>
        /// Uses wages plus self-employment income against the full EITC phase-out, where
        /// qualifiesForEitc uses AGI. The investment limit is the same cap as the EITC.
        /// </summary>
        protected bool qualifiesForYctc(Form3514 f3514)
        {
            var numKids = Math.Min(3, ustp.EffectiveEicCount);
            if (mPayer.Wages + mPayer.SelfEmployedIncome > Data.EitcFormulas[numKids].EitcFixedPhasedOutAt)
                return false;
            if (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate)
                return false;
            if (f3514.line4 > Data.EitcInvestmentCap)
                return false;
            return HasChildQualifyingforYCTC();
        }
        /// <summary>
        /// True when at least one non-omitted child in this payer's custody, with EITC not set to
        /// No, is under 6 at year end. Each child must have an entry in mChildSettings or the
        /// indexer throws.
        /// </summary>
        private  bool HasChildQualifyingforYCTC()
        {
            bool qualify = false;
            foreach (Child child in payer.Dependents.Values)
            {
                if (!child.Omit && caSettings.IsCustodianOf(child) && mChildSettings[child].EnableEarnedIncomeCredit != CreditQualificationMode.Exclude)
                {
                    var endOfYear = new DateTime(Year, 12, 31);
                    if (child.GetAgeAsOf(endOfYear) < 6)
                    {
                        qualify = true;
                        break;
                    }
                }
            }
            return qualify;
        }
        /// <summary>
        /// The tentative credit is reduced by (excess over threshold / step) × increment, with no
        /// rounding to whole steps. For example, an excess of 2,000 with a step of 100 and an
        /// increment of 20 cuts 400.
        /// </summary>
        private void ComputeYCTC(Form3514 f3514)
        {
            f3514.line23 = f3514.line19;
            f3514.line24 = Data.TentativeCredit;
            if (f3514.line23 > Data.PhaseoutThreshold)
            {
                f3514.line25 = f3514.line23 - Data.PhaseoutThreshold;
                f3514.line26 = f3514.line25 / Data.PhaseoutStep;
                f3514.line27 = f3514.line26 * Data.PhaseoutIncrement;
                f3514.line28 = Data.TentativeCredit - f3514.line27 ;
            }
            else
                f3514.line28 = Data.TentativeCredit;
        }
        private decimal CaEitcBusinessIncome()
        {
            var ws = catp.CaEicBusinessWs;
            ws.Clear();
            ws.Used = true;
            ws.line1 = ustp.Sched1.line3;
            ws.line2 = ustp.Sched1.line6;
            ws.line3 = payer.RoyaltiesEtcIncomeSEtaxable;
            ws.line4 = ustp.Sched1.line14;
            return ws.line5 = (ws.SumRangeDec(CaEicBusinessWorksheet.L1, CaEicBusinessWorksheet.L3) - ws.line4);
        }

        protected virtual ICreditFormula getEITCFormula(int numkids) { return Data.EitcFormulas[numkids]; }

        protected virtual ICreditFormula getEITCAlternateFormula(int numkids) { return Data.EitcAlternateFormulas[numkids]; }

        protected bool qualifiesForEitc()
        {
            var numKids = Math.Min(3, ustp.EffectiveEicCount);
            // AGI equal to the full phase-out already disqualifies (>=).
            if (ustp.Agi >= Data.EitcFormulas[numKids].EitcFixedPhasedOutAt)
                return false;
            if (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate)
                return false;
            return true;
        }

        /// <summary>
        /// Credit is taken on earned income. When AGI differs and is at least IncomeBase, the
        /// smaller of the AGI credit and the earned-income credit is used.
        /// </summary>
        protected decimal calculateEitcWorksheet(ICreditFormula formula)
        {
            var ews = catp.CaEicWs;
            if (ews.Used) ews.Clear();
            ews.Used = true;
            ews.line1 = catp.F3514.line19;
            ews.line2 = formula.GetRoundedCredit(ews.line1);
            if (ews.line2 == 0.0M)
                return 0.0M;
            ews.line3 = ustp.Agi;
            ews.line4 = ews.line3 == ews.line1;
            if (!ews.line4)
            {
                if (ews.line3 < formula.IncomeBase)
                    return ews.line6 = ews.line2;
                else
                {
                    ews.line5 = formula.GetRoundedCredit(ews.line3);
                    return ews.line6 = Math.Min(ews.line5, ews.line2);
                }
            }
            else
                return ews.line6 = ews.line2;
        }

        protected bool InvestmentIncomeExceedsThreshold()
        {
            var eic = catp.CaEicInvestmentWs;
            var ca540 = catp.SchedCa540;
            if (eic.Used) eic.Clear();
            eic.Used = true;
            eic.line1 = ca540.line2a_Part1A + ca540.line2bA_Part1A;
            eic.line2 = 0.0M;
            eic.line3 = ca540.line3bA_Part1A - ca540.line3bB_Part1A + ca540.line3bC_Part1A;
            eic.line4 = ca540.line8aA_Part1B + ca540.line8zC_Part1B;
            eic.line5 = ca540.line7A_Part1A - ca540.line7B_Part1A + ca540.line7C_Part1A;
            eic.line6 = 0.0M;
            eic.line7 = NotLessThanZero(eic.line5 - eic.line6);
            eic.line8 = ca540.line5A_Part1B - ca540.line5B_Part1B + ca540.line5C_Part1B;
            eic.line9 = ca540.line8aA_Part1B + ca540.line8zC_Part1B;
            eic.line10 = ca540.line26A_Part1C - ca540.line26B_Part1C + ca540.line26C_Part1C;
            eic.line11 = NotLessThanZero(eic.line9 - eic.line10);
            eic.line12 = eic.SumRangeDec(CaEicInvestmentWorksheet.L1, CaEicInvestmentWorksheet.L4) + eic.SumDec(CaEicInvestmentWorksheet.L7, CaEicInvestmentWorksheet.L8)
                + eic.line11;
            return eic.line13 = eic.line12 > Data.EitcInvestmentCap;
        }

        /// <summary>
        /// True if any non-omitted dependent spends between 40% and 60% of the time with this
        /// payer, both ends inclusive. Custodial time is a 0 to 1 fraction.
        /// </summary>
        protected bool testIfQualifiesForJchhCredit()
        {
                bool result = false;
                if (caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold && caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
                {
                    foreach (ITaxDependent tax_dependent in payer.Dependents.Values)
                    {
                        if (!tax_dependent.Omit)
                        {
                            decimal cust_time = caSettings.GetCustodialTime(tax_dependent);
                            if (cust_time >= 0.4M && cust_time <= 0.6M)
                            {
                                result = true;
                            }
                        }
                    }
                }
                return result;
            }

        protected void calcSchedCa540()
        {
            var f540 = catp.F540;
            var fsd = getFsData();
            var f1040 = ustp.F1040;
            var schedA = ustp.SchedA;
            var ca540 = catp.SchedCa540;
            var sched1 = ustp.Sched1;

            if (ca540.Used) ca540.Clear();
            ca540.Used = true;

            // Part 1-A
            ca540.line1A_Part1A = f1040.line1;
            ca540.line2a_Part1A = f1040.line2b;
            ca540.line3bA_Part1A = f1040.line3b;
            // The chained assignment puts the same amount in columns A and B.
            ca540.line1B_Part1B = ca540.line1A_Part1B = sched1.line1;
            ca540.line2aA_Part1B = sched1.line2a;
            ca540.line2aC_Part1B = CalculateTaxableSpousalSupportIncome();
            ca540.line3A_Part1B = sched1.line3;
            ca540.line7A_Part1A = f1040.line6;
            ca540.line4A_Part1B = sched1.line4;
            ca540.line4bA_Part1A = f1040.line4b;
            ca540.line5bA_Part1A = f1040.line4d;
            ca540.line5A_Part1B = sched1.line5;
            ca540.line6A_Part1B = sched1.line6;
            ca540.line7B_Part1B = ca540.line7A_Part1B = sched1.line7;
            ca540.line6a_Part1A = payer.SocialSecurityBenefits;
            ca540.line6bB_Part1A = ca540.line6bA_Part1A = f1040.line5b;
            ca540.line8aA_Part1B = sched1.line8 - payer.MiscTaxableIncome;
            ca540.line8zA_Part1B = payer.MiscTaxableIncome;
            ca540.line8zC_Part1B = payer.ElectivePtePayment;
            catp.UpdateDescription(ca540.Lines[SchedCa540.L8zC_Part1B], "9.3% elective PTE payment");
            ca540.line8aC_Part1B = payer.OperatingLosses;
            ca540.line9b2B_Part1B = payer.OperatingLosses + payer.CaNetOperatingLoss;
            var caAdjToAgi = payer.CaAdjustmentToAgi;
            // A negative CA adjustment is entered as a positive subtraction in column B, and a
            // positive one as an addition in column C.
            if (caAdjToAgi < 0)
            {
                ca540.line1B_Part1A = Math.Abs(caAdjToAgi);
                ca540.line1C_Part1A = 0.0M;
            }
            else
            {
                ca540.line1B_Part1A = 0.0M;
                ca540.line1C_Part1A = caAdjToAgi;
            }
            ca540.line10A_Part1B = ca540.line1A_Part1A + ca540.line2a_Part1A + ca540.line3bA_Part1A +
                                              ca540.line1A_Part1B + ca540.line2aA_Part1B + ca540.line3A_Part1B + ca540.line7A_Part1A +
                                              ca540.line4A_Part1B + ca540.line4bA_Part1A + ca540.line5bA_Part1A + ca540.line5A_Part1B +
                                              ca540.line6A_Part1B + ca540.line7A_Part1B + ca540.line6bA_Part1A + ca540.line8aA_Part1B;
            ca540.line10B_Part1B = ca540.line1B_Part1A + ca540.line1B_Part1B + ca540.line7B_Part1B + ca540.line6bB_Part1A + ca540.line9b2B_Part1B;
            ca540.line10C_Part1B = ca540.line1C_Part1A + ca540.line2aC_Part1B + ca540.line8aC_Part1B + ca540.line8zC_Part1B;
            ca540.line11B_Part1C = ca540.line11A_Part1C = sched1.line10;
            ca540.line12A_Part1C = sched1.line11;
            ca540.line13B_Part1C = ca540.line13A_Part1C = sched1.line12;
            ca540.line14A_Part1C = sched1.line13;
            ca540.line15A_Part1C = sched1.line14;
            // Column B removes half of both spouses' self-employment taxes, floored at zero.
            ca540.line15B_Part1C = NotLessThanZero(sched1.line14 - (ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2);
            ca540.line16A_Part1C = sched1.line15;
            ca540.line17A_Part1C = sched1.line16;
            ca540.line18A_Part1C = sched1.line17;
            ca540.line19aA_Part1C = sched1.line18a;
            ca540.line20A_Part1C = sched1.line19;
            ca540.line21A_Part1C = sched1.line20;
            ca540.line22B_Part1C = ca540.line22A_Part1C = sched1.line21;
            ca540.line23A_Part1C = 0.0M;
            ca540.line26A_Part1C = ca540.line11A_Part1C + ca540.line12A_Part1C + ca540.line13A_Part1C + ca540.line14A_Part1C + ca540.line15A_Part1C + ca540.line16A_Part1C +
                                ca540.line17A_Part1C + ca540.line18A_Part1C + ca540.line19aA_Part1C + ca540.line20A_Part1C + ca540.line21A_Part1C + ca540.line22A_Part1C + ca540.line23A_Part1C;

            ca540.line26B_Part1C = ca540.line11B_Part1C + ca540.line12B_Part1C + ca540.line13B_Part1C + ca540.line15B_Part1C + ca540.line22B_Part1C;
            if (caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
            {
                if (Settings.UseDomesticPartnerRules || (fedSettings.MaritalSupportPaidIsDeductible == DeductibilityMode.Nondeductible &&
                                                         fedSettings.MaritalSupportPaidOtherMarriagesIsDeductible == DeductibilityMode.Nondeductible &&
                                                         (caSettings.StateSupportIsDeductible == DeductibilityMode.Deductible ||
                                                          caSettings.StateSupportOtherMarriagesIsDeductible == DeductibilityMode.Deductible)))
                    ca540.line19aC_Part1C = CalculateSupportPaid() - sched1.line18a;
            }
            ca540.line26C_Part1C = ca540.line12C_Part1C + ca540.line19aC_Part1C + ca540.line21C_Part1C;
            ca540.line27A_Part1C = ca540.line10A_Part1B - ca540.line26A_Part1C;
            ca540.line27B_Part1C = ca540.line10B_Part1B - ca540.line26B_Part1C;
            ca540.line27C_Part1C = ca540.line10C_Part1B - ca540.line26C_Part1C;

            // Part 2
            ca540.line1_Part2 = schedA.line1;
            ca540.line2_Part2 = schedA.line2;
            // 7.5% of line2. For example, 40,000 gives 3,000.
            ca540.line3_Part2 = ca540.line2_Part2 * 0.075M;
            ca540.line4A_Part2 = schedA.line4;
            ca540.line4C_Part2 = 0.0M;
            ca540.line5aA_Part2 = schedA.line5a;
            ca540.line5aB_Part2 = ca540.line5aA_Part2;
            ca540.line5bA_Part2 = schedA.line5b;
            ca540.line5cA_Part2 = schedA.line5c;
            ca540.line5dA_Part2 = ca540.line5aA_Part2 + ca540.line5bA_Part2 + ca540.line5cA_Part2;
            ca540.line5eA_Part2 = schedA.line5e;
            ca540.line5eB_Part2 = 0.0M;
            ca540.line5eC_Part2 = ca540.line5dA_Part2 > ca540.line5eA_Part2 ? ca540.line5dA_Part2 - ca540.line5eA_Part2 : 0.0M;
            ca540.line6_Part2 = 0.0M;
            ca540.line6A_Part2 = 0.0M;
            ca540.line6B_Part2 = 0.0M;
            ca540.line6C_Part2 = 0.0M;
            ca540.line7A_Part2 = ca540.line5eA_Part2;
            ca540.line7B_Part2 = ca540.line5eB_Part2;
            ca540.line7C_Part2 = ca540.line5eC_Part2;
            ca540.line8aA_Part2 = schedA.line8a;
            ca540.line8aC_Part2 = 0.0M;
            ca540.line8bA_Part2 = schedA.line8b;
            ca540.line8bC_Part2 = 0.0M;
            ca540.line8cA_Part2 = schedA.line8c;
            ca540.line8cC_Part2 = 0.0M;
            ca540.line8dA_Part2 = schedA.line8d;
            ca540.line8eA_Part2 = ca540.line8aA_Part2 + ca540.line8bA_Part2 + ca540.line8cA_Part2 + ca540.line8dA_Part2;
            ca540.line8eB_Part2 = 0.0M;
            ca540.line8eC_Part2 = 0.0M;
            ca540.line9A_Part2 = schedA.line9;
            ca540.line8dB_Part2 = 0.0M;
            ca540.line9B_Part2 = 0.0M;
            ca540.line9C_Part2 = 0.0M;
            ca540.line10A_Part2 = ca540.line8eA_Part2 + ca540.line9A_Part2;
            ca540.line10B_Part2 = 0.0M;
            ca540.line10C_Part2 = 0.0M;

            ca540.line11A_Part2 = schedA.line11;
            ca540.line11B_Part2 = 0.0M;
            ca540.line11C_Part2 = 0.0M;

            ca540.line12A_Part2 = schedA.line12;
            ca540.line12B_Part2 = 0.0M;
            ca540.line12C_Part2 = 0.0M;

            ca540.line13A_Part2 = schedA.line13;
            ca540.line13B_Part2 = 0.0M;
            ca540.line13C_Part2 = 0.0M;

            ca540.line14A_Part2 = ca540.line11A_Part2 + ca540.line12A_Part2 + ca540.line13A_Part2;
            ca540.line14B_Part2 = 0.0M;
            ca540.line14C_Part2 = 0.0M;

            ca540.line15A_Part2 = schedA.line15;
            ca540.line15B_Part2 = 0.0M;
            ca540.line15C_Part2 = 0.0M;

            ca540.line16A_Part2 = schedA.line16;
            ca540.line16B_Part2 = 0.0M;
            ca540.line16C_Part2 = 0.0M;

            ca540.line17A_Part2 = ca540.line4A_Part2 + ca540.line7A_Part2 + ca540.line7B_Part2 + ca540.line7C_Part2 + ca540.line10A_Part2 + ca540.line10B_Part2 +
                                ca540.line10C_Part2 + ca540.line14A_Part2 + ca540.line14B_Part2 + ca540.line14C_Part2 + ca540.line15A_Part2 + ca540.line15B_Part2 +
                                ca540.line15C_Part2 + ca540.line16A_Part2 + ca540.line16B_Part2 + ca540.line16C_Part2;
            ca540.line17B_Part2 = 0.0M;
            ca540.line17C_Part2 = 0.0M;
            ca540.line18_Part2 = ca540.line17A_Part2 - (ca540.line17B_Part2 + ca540.line17C_Part2);
            ca540.line19_Part2 = payer.JobRelatedExpenses + payer.RequiredUnionDues;
            ca540.line20_Part2 = 0.0M;
            ca540.line21_Part2 = payer.MiscellaneuosItemizedDeductions;
            ca540.line22_Part2 = ca540.line19_Part2 + ca540.line20_Part2 + ca540.line21_Part2;
            ca540.line23_Part2 = f1040.line8b;
            // 2% of line23. For example, 50,000 gives a 1,000 floor, and only line22 above it
            // counts.
            ca540.line24_Part2 = NotLessThanZero(ca540.line23_Part2 * 0.02M);
            ca540.line25_Part2 = ca540.line24_Part2 > ca540.line22_Part2 ? 0.0M : ca540.line22_Part2 - ca540.line24_Part2;
            ca540.line26_Part2 = ca540.line25_Part2 + ca540.line18_Part2;
            ca540.line27_Part2 = payer.CaAdjustmentToItemizedDeductions;

            catp.UpdateDescription(ca540.Lines[SchedCa540.L29_Part2],
                string.Format("Is your federal AGI (Form 540, line 13) more than the amount shown below for your filing status?" +
                               "<br>Single or married / RDP filing separately. .  . . . . . . . . ${0}" +
                               "<br>Head of household. . . . . . . . . . . . . . . . . . . . . . . . . . . ${1}" +
                               "<br>Married / RDP filing jointly or qualifying widow(er). . . . ${2}" +
                               "<br>No.Transfer the amount on line 28 to line 29.<br>Yes.Complete the Itemized Deductions Worksheet in the instructions for Schedule CA (540), line 29",
                    decimal.Round(Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].ItemizedDeductionPhaseout),
                    decimal.Round(Data.FilingStatusData[FilingStatus.HeadOfHousehold].ItemizedDeductionPhaseout),
                    decimal.Round(Data.FilingStatusData[FilingStatus.MarriedFilingJoint].ItemizedDeductionPhaseout)));
            catp.UpdateDescription(ca540.Lines[SchedCa540.L30_Part2],
                string.Format("Enter the larger of the amount on line 29 or your standard deduction listed below" +
                            "<br>Single or married / RDP filing separately.See instructions. . . . . . . . . . . . ${0}" +
                            "<br>Married / RDP filing jointly, head of household, or qualifying widow(er). . . ${1}" +
                            "<br>Transfer the amount on line 30 to Form 540, line 18.",
                    decimal.Round(Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].StandardDeduction),
                    decimal.Round(Data.FilingStatusData[FilingStatus.MarriedFilingJoint].StandardDeduction)));

            ca540.line28_Part2 = ca540.line26_Part2 + ca540.line27_Part2;
            // Uses Form 540 line13, which calcForm540 sets before calling this method. Calling it
            // on its own would compare a stale or zero AGI.
            if (f540.line13 > fsd.ItemizedDeductionPhaseout)
                ca540.line29_Part2 = calcItemizedDeductionWs();
            else
                ca540.line29_Part2 = ca540.line28_Part2;
            // Because of this Max, line30 and so catp.ItemizedDeduction are never below the
            // standard deduction.
            ca540.line30_Part2 = Math.Max(ca540.line29_Part2, fsd.StandardDeduction);
        }

        public virtual decimal CalculateTaxableSpousalSupportIncome()
        {
            var result = 0.0M;
            if (caSettings.StateSupportIsTaxable == TaxabilityMode.Taxable &&
                fedSettings.MaritalSupportReceivedIsTaxable == TaxabilityMode.Nontaxable)
                result += fedSettings.IsMfjIn ? payer.MaritalSupportOutReceived : payer.MaritalSupportReceived;
            return result;
        }

        public virtual decimal CalculateSupportPaid()
        {
            var result = 0.0M;
            if (caSettings.StateSupportIsDeductible == DeductibilityMode.Deductible && !fedSettings.IsMfjIn)
                result += payer.MaritalSupportPaidCurrentMarriage - payer.MaritalSupportOutPaid;
            if (fedSettings.DpSupportPaidIsDeductible == DeductibilityMode.Nondeductible)
            {
                result += fedSettings.IsMfjIn ? payer.RDPSupportOutPaid : payer.RDPSupportPaid;
                result += payer.PartnerSupportPaidOther;
            }
            if (caSettings.StateSupportOtherMarriagesIsDeductible == DeductibilityMode.Deductible)
                result += payer.MaritalSupportOutPaid;
            return result;
        }

        /// <summary>
        /// Returns how much the allowed student loan interest exceeds the federal amount, never
        /// negative. It is 0 when there is no federal deduction.
        /// </summary>
        protected decimal calculateStudentInterestWorksheet()
        {
            var ws = catp.StudentLoanWS;
            ws.Clear();
            ws.Used = true;
            ws.line1 = catp.SchedCa540.line21A_Part1C;
            if (ws.line1 == 0)
                return 0;

            ws.line2 = Math.Min(2500.0M, payer.StudentLoanInterest);

            ws.line3 = ustp.Sched1.line20 + ustp.Agi;
            ws.line4 = 0.0M;
            ws.line5 = ws.line3 - ws.line4;

            ws.line6 = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint ? 120000.0M : 60000.0M;
            if (ws.line5 > ws.line6)
            {
                ws.line7 = ws.line5 - ws.line6;
                decimal incrementAmt = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint ? 30000.0M : 15000.0M;
                // The phase-out fraction is rounded to 3 places and capped at 1. For example, a
                // single filer at 67,500 gives 7,500 / 15,000 = 0.5, so half of line2 is removed.
                ws.line8 = Math.Min(1.000M, Math.Round(ws.line7 / incrementAmt, 3));
                ws.line9 = ws.line2 * ws.line8;
            }
            else ws.line9 = 0.0M;

            ws.line10 = ws.line2 - ws.line9;

            return ws.line11 = Math.Max(ws.line10 - ws.line1, 0.0M);
        }

        protected decimal calcAgiLimitationWorksheet()
        {
            var f540 = catp.F540;
            var fsd = getFsData();
            var limit = fsd.ItemizedDeductionPhaseout;

            // The divisor follows the federal filing status, not the state one.
            decimal divisor = caSettings.FederalTaxSettings.FilingStatus == FilingStatus.MarriedFilingSeparate ? 1250M : 2500M;
            var mult = west.util.Math.RoundUp((f540.line13 - limit) / divisor, 1) * 6M;

            var personalAmt = (f540.line7 + f540.line8 + f540.line9) / Data.FilingStatusData[FilingStatus.Single].PersonalExemption * mult;
            var simAmtSubtotal = f540.line7 + f540.line8 + f540.line9;
            // The personal/blind/senior group and the dependent group are each floored at zero
            // separately.
            var groupA = NotLessThanZero(simAmtSubtotal - personalAmt);

            var depAmt = ustp.EffectiveDependentCount * mult;
            var itemizedAmt = f540.line10;
            var groupB = NotLessThanZero(itemizedAmt - depAmt);
            return groupA + groupB;
        }

        /// <summary>
        /// Dividing by 0.25 gives where a 25% phase-out wipes out the exemption. For example, an
        /// exemption of 100,000 and a phaseout start of 300,000 give 700,000.
        /// </summary>
        protected decimal MaxAmtExemptionPhaseout { get { FilingStatusData fsd = getFsData(); return fsd.AmtExemptionPhaseout + fsd.AmtExemption / 25E-2M; } }

        protected decimal calcScheduleP540()
        {
            var fsd = getFsData();
            var schedA = ustp.SchedA;
            var p540 = catp.SchedP540;
            var ca540 = catp.SchedCa540;
            var f540 = catp.F540;
            if (p540.Used) p540.Clear();
            p540.Used = true;
            if (catp.Itemized)
            {
                p540.line1 = 0.0M;
                // 2.5% of federal AGI caps the medical add-back.
                p540.line2 = Math.Min(schedA.line4, ustp.Agi * 0.025M);
                p540.line3 = payer.PropertyTax;
                p540.line4 = payer.AmtMortgageInterestAjustment;
                p540.line5 = 0.0M;
            }
            else
                p540.line1 = catp.StandardDeduction;
            p540.line7 = payer.AmtInvestmentInterestExpense;
            p540.line8 = payer.AmtPost1986Depreciation;
            p540.line9 = payer.AmtOtherAdjustments;
            p540.line10 = payer.AmtExcerciseOfIso;
            p540.line11 = payer.AmtPassiveActivities;
            p540.line12 = payer.AmtEstatesAndTrusts;
            p540.line13l = payer.AmtPrivateActivityBondInterest;
            p540.line13j = payer.AmtResearchAndExperimentalCosts;
            // Only 13j and 13l are set, and the rest of the 13a to 13l range is zero after Clear.
            p540.line13 = p540.SumRangeDec(SchedP540.L13a, SchedP540.L13l);
            p540.line14 = p540.SumRangeDec(SchedP540.L1, SchedP540.L12) + p540.line13;

            // When taxable income floors to zero, the unfloored line17 - line18 is used, which can
            // be negative.
            p540.line15 = f540.line19 == 0.0M ? f540.line17 - f540.line18 : f540.line19;
            p540.line16 = ca540.line9b2B_Part1B;
            p540.line17 = payer.CaAmtIncomeExclusion;
            if (ustp.Agi > fsd.ItemizedDeductionPhaseout && catp.Itemized)
                p540.line18 = -catp.F540ItemDeducWs.line9;
            else
                p540.line18 = 0.0M;
            p540.line19 = p540.SumRangeDec(SchedP540.L14, SchedP540.L18);
            // The net operating loss may offset at most 90% of line19.
            p540.line20 = Math.Min(p540.line19 * 0.9M, payer.CaAmtNetOperatingLoss);
            p540.line21 = p540.line19 - p540.line20;
            if (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate && p540.line21 > MaxAmtExemptionPhaseout)
                p540.line21 = calcForm540AmtiWs();
            if (p540.line21 > fsd.AmtExemptionPhaseout)
                p540.line22 = calcForm540AmtExemptWs();
            else
                p540.line22 = fsd.AmtExemption;
            p540.line23 = NotLessThanZero(p540.line21 - p540.line22);
            p540.line24 = p540.line23 * Data.AmtRate;
            p540.line25 = catp.F540.line31;
            // AMT is only the excess of tentative minimum tax over regular tax (line31).
            return p540.line26 = NotLessThanZero(p540.line24 - p540.line25);
        }

        /// <summary>
        /// Reduces the exemption by 25% of AMTI above the phaseout. For example, 80,000 less 25% of
        /// 40,000 gives 70,000.
        /// </summary>
        protected decimal calcForm540AmtExemptWs()
        {
            var catp = (CaTaxPackage2021)mMasterTp.StateTaxPackage;
            var ws = catp.AmtExemptWs;
            var fsd = getFsData();
            if (ws.Used) ws.Clear();
            ws.Used = true;
            ws.line1 = fsd.AmtExemption;
            ws.line2 = catp.SchedP540.line21;
            ws.line3 = fsd.AmtExemptionPhaseout;
            ws.line4 = NotLessThanZero(ws.line2 - ws.line3);
            ws.line5 = ws.line4 * 0.25M;
            return ws.line6 = NotLessThanZero(ws.line1 - ws.line5);
        }

        /// <summary>
        /// Adds back the smaller of 25% of the excess over the full-phaseout point and the
        /// exemption.
        /// </summary>
        protected decimal calcForm540AmtiWs()
        {
            var catp = (CaTaxPackage2021)mMasterTp.StateTaxPackage;
            var ws = catp.AmtiWs;
            var fsd = getFsData();
            if (ws.Used) ws.Clear();
            ws.Used = true;
            ws.line1 = catp.SchedP540.line21;
            ws.line2 = MaxAmtExemptionPhaseout;
            ws.line3 = ws.line1 - ws.line2;
            ws.line4 = ws.line3 * 0.25M;
            ws.line5 = Math.Min(ws.line4, fsd.AmtExemption);
            return ws.line6 = ws.line1 + ws.line5;
        }
        
        protected decimal calcItemizedDeductionWs()
        {
            var fsd = getFsData();
            var schedA = ustp.SchedA;
            var ws = catp.F540ItemDeducWs;
            if (ws.Used) ws.Clear();
            ws.Used = true;
            ws.line1 = catp.SchedCa540.line28_Part2;
            ws.line2 = schedA.line4 + schedA.line9 + schedA.line15 + schedA.line16;
            ws.line3 = ws.line1 - ws.line2;
            if (ws.line3 <= 0)
                return ws.line1;
            ws.line4 = ws.line3 * 0.8M;
            ws.line5 = catp.F540.line13;
            ws.line6 = fsd.ItemizedDeductionPhaseout;
            ws.line7 = ws.line5 - ws.line6;
            if (ws.line7 <= 0)
                return ws.line1;
            ws.line8 = ws.line7 * 0.06M;
            ws.line9 = Math.Min(ws.line4, ws.line8);
            return ws.line10 = ws.line1 - ws.line9;
        }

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
                    // MFJ with fewer than 2 allowances uses the one-income married category. QW
                    // falls to Single.
                    if (allowances < 2) return WitholdingCategory.Married1;
                    return WitholdingCategory.Married2;

            }
            return WitholdingCategory.Single;
        }

        protected decimal calculateWithholding(FilingStatus fs, decimal income, int allowances)
        {
            // Zero or negative income, or income at or below the low-income exemption, withholds
            // nothing.
            if (income <= 0) return 0;
            var wsdStatus = fsToDeductStatus(fs, allowances);
            var lowIncStatus = Data.LowIncExempt[wsdStatus];
            Bracket bracket = null;
            if (income > lowIncStatus)
            {
                var minusWsd = Data.WhStandardDeduction[wsdStatus];
                income -= minusWsd;
                var taxStatus = fs;
                // MFS and QW are taxed on the Single table.
                if (taxStatus == FilingStatus.MarriedFilingSeparate || taxStatus == FilingStatus.SurvivingSpouse)
                    taxStatus = FilingStatus.Single;

                var gross = Data.WithholdingTables[taxStatus].getTax(income, out bracket);
                decimal totalExp = allowances * Data.ExemptAllow;
                return Math.Max(gross - totalExp, 0.0M);
            }
            else
                return 0;
        }

        public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax, TaxPackage caTaxPkg)
        {
            var details = new WithholdingDetails();

            details.WithholdingAllowance = 0.0M;
            details.WithholdingAllowanceCount = 0;
            details.Withholding = 0.0M;
            var annualEarnings = p.Wages;
            var monthlyWages = annualEarnings / 12;
            var monthlyIncTax = Math.Max(targetAnnualIncomeTax / 12, 0);
            if (annualEarnings > 0)
            {
                details.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, monthlyWages, details.WithholdingAllowanceCount);
                // Each extra allowance subtracts Data.ExemptAllow more from the gross table tax,
                // so withholding never rises with the count.
                while (details.Withholding - monthlyIncTax > 0)
                {
                    details.WithholdingAllowanceCount++;
                    details.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, monthlyWages, details.WithholdingAllowanceCount);
                }
                if (details.WithholdingAllowanceCount > 0)
                {
                    details.WithholdingAllowanceCount--;
                    details.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, monthlyWages, details.WithholdingAllowanceCount);
                }
            }
            else
                details.Withholding = 0.0M;

            // Estimated tax is only the gap left when even zero allowances under-withhold. For
            // example, a 500 monthly target with 400 withheld leaves 100.
            details.EstimatedTaxes = details.WithholdingAllowanceCount == 0 ? Math.Max(monthlyIncTax - details.Withholding, 0.0M) : 0.0M;
            return details;
        }

        public override WithholdingDetails CalculateWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualTaxes, int allowances, TaxPackage caTaxPkg)
        {
            var details = new WithholdingDetails();

            details.WithholdingAllowance = 0.0M;
            details.WithholdingAllowanceCount = allowances;
            var monthlyWages = p.Wages / 12;
            details.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, monthlyWages, details.WithholdingAllowanceCount);
            details.EstimatedTaxes = details.WithholdingAllowanceCount == 0 ? Math.Max(targetAnnualTaxes / 12 - details.Withholding, 0.0M) : 0.0M;
            return details;
        }
        protected static readonly decimal OnePercentSurchargeThreshhold = 1000000M;
        protected static readonly decimal sRentersCreditPropertyTaxThreshhold = (decimal)(1200);
    }
}
