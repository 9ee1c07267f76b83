/*
 * Computes a California Form 540 return for one year, reading federal figures from the US tax
 * package and writing every state line into the CA package held by the MasterTaxPackage. Calculate
 * works out CASDI for each spouse, then runs calcForm540, which in turn fills Schedule CA, the
 * exemption-credit limitation, Schedule P and the earned income credit worksheets. Each worksheet
 * is cleared and then refilled on the shared state package. The order matters because later steps
 * read lines that earlier steps filled: Schedule CA must run before the deduction choice, and
 * Schedule P needs line19, line31 and the Itemized flag. Separately, the withholding methods
 * estimate monthly state withholding from wage tables and search for an allowance count. Each
 * constructor also copies a threshold into a static child support setting and rewrites a Form 540
 * label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using west.tax.us.y2022;
using west.tax.us;
using west.tax.state;
using west.tax;

namespace west.tax.state.ca.y2022
{
    [TaxCalculator(Jurisdiction.CA, 2022)]
    public class TaxCalculator2022 : StateTaxCalculator
    {
        /// <summary>
        /// Income threshold for the 1% surcharge on line62: only line19 above it is taxed, so
        /// line19 of 1,250,000 gives (1,250,000 - 1,000,000) * 0.01 = 2,500.
        /// </summary>
        protected static readonly decimal OnePercentSurchargeThreshhold = new decimal(1000000);
        /// <summary>
        /// Renters credit ceiling on payer.PropertyTax: the credit needs property tax at or below
        /// this 1,200 as well as line17 at or below RentersCreditCap.
        /// </summary>
        protected static readonly decimal sRentersCreditPropertyTaxThreshhold = new decimal(1200);

        public TaxCalculator2022(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, System.Collections.Generic.Dictionary<Child, support.IChildSettings> childSettings) :
            base(Jurisdiction.CA, tp, payer, settings, childSettings, 2022)
        {
            Console.WriteLine("LirThreshold = {0}", Data.LirAdjustment);
            west.support.state.ca.ChildSupportFormula.LirThreshold = Data.LirAdjustment;
            SetLabelDescriptionAsPerYear();
        }

        /// <summary>
        /// Same as the other constructor but with a caller-chosen year. Data still returns the 2022
        /// TaxData singleton, while Year drives the age cutoff dates, the year-specific branches
        /// and the label text.
        /// </summary>
        public TaxCalculator2022(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, support.IChildSettings> childSettings, int year) :
            base(Jurisdiction.CA, tp, payer, settings, childSettings, year)
        {
            Console.WriteLine("LirThreshold = {0}", Data.LirAdjustment);
            west.support.state.ca.ChildSupportFormula.LirThreshold = Data.LirAdjustment;
            SetLabelDescriptionAsPerYear();
        }

        private void SetLabelDescriptionAsPerYear()
        {
            SetForm540Labels();
        }

        private void SetForm540Labels()
        {
            SetLabels(ref Form540.Descr[Form540.L32], Data.FilingStatusData[FilingStatus.Single].ExemptionPhaseout.ToString("C0") + ",", 15);
        }

        /// <summary>
        /// Splits on single spaces, so two spaces in a row yield an empty word that still counts
        /// toward the index. An index past the last word throws IndexOutOfRangeException. Example:
        /// "a b c" with index 1 and content "X" becomes "a X c", written back through the ref
        /// argument.
        /// </summary>
        private void SetLabels(ref string description, string content, int index)
        {
            var parts = description.Split(' ');
            parts[index] = content;
            description = string.Join(" ", parts);
        }

        /// <summary>
        /// Returns the shared TaxData instance from GetInstance; Data wraps it in a virtual
        /// property, so a derived calculator can override it.
        /// </summary>
        public static ITaxData TaxDataClass
        {
            get
            {
                return west.tax.state.ca.y2022.TaxData.GetInstance();
            }
        }

        public virtual ITaxData Data
        {
            get
            {
                return TaxDataClass;
            }
        }

        /// <summary>
        /// Builds a fresh package for Year without attaching it to the master package; catp is what
        /// creates and stores one.
        /// </summary>
        public override TaxPackage CreateTaxPackage()
        {
            return new CaTaxPackage2022(Year);
        }

        /// <summary>
        /// Creates the state package on first use and stores it on the master package. An existing
        /// package of another type makes the cast throw InvalidCastException.
        /// </summary>
        protected CaTaxPackage2022 catp
        {
            get
            {
                if (MasterTaxPackage.StateTaxPackage == null)
                {
                    MasterTaxPackage.StateTaxPackage = new CaTaxPackage2022(this.Year);
                }
                return (CaTaxPackage2022)MasterTaxPackage.StateTaxPackage;
            }
        }

        /// <summary>
        /// Casts Settings on every access; settings that do not implement IStateTaxSettings throw
        /// here.
        /// </summary>
        protected west.tax.state.IStateTaxSettings caSettings
        {
            get
            {
                return ((west.tax.state.IStateTaxSettings)this.Settings);
            }
        }

        /// <summary>
        /// Creates an empty federal package if none is attached. Every federal figure this class
        /// uses, such as Agi, F1040, Sched1 and SchedA, is read from this package; nothing in this
        /// class writes federal lines.
        /// </summary>
        protected west.tax.us.y2022.TaxPackage2022 ustp
        {
            get
            {
                if (MasterTaxPackage.UsTaxPackage == null)
                {
                    MasterTaxPackage.UsTaxPackage = new west.tax.us.y2022.TaxPackage2022(Year);
                }
                return (west.tax.us.y2022.TaxPackage2022)mMasterTp.UsTaxPackage;
            }
        }

        protected west.tax.us.IUsTaxSettings fedSettings
        {
            get
            {
                return caSettings.FederalTaxSettings;
            }
        }

        protected ITaxPayer payer
        {
            get
            {
                return this.Payer;
            }
        }

        /// <summary>
        /// Selects the per-status row by the effective state filing status. Exemption rates
        /// elsewhere deliberately read the Single row, whatever the status.
        /// </summary>
        protected FilingStatusData getFsData()
        {
            return Data.FilingStatusData[caSettings.EffectiveStateFilingStatus];
        }

        /// <summary>
        /// Order: multiplier, CASDI for the payer and spouse, the full Form 540, then payer
        /// liabilities on the state package's PayerLiability. The return value is the master
        /// package the results were written into.
        /// </summary>
        public override MasterTaxPackage Calculate()
        {
            CaTaxPackage2022 tp = catp;
            tp.Multiplier = ((west.tax.state.IStateTaxSettings)caSettings).StateTaxMultiplier;

            catp.CasdiOwed = (caSettings.IncludeCasdi) ? calculateCasdi(payer.PrimaryPayer.SdiWages) : Decimal.Zero;
            // The spouse's settings come from an `as MfjTaxSettings` cast. The && stops before
            // that cast when IsStateMfj is false, but when IsStateMfj is true the settings must be
            // an MfjTaxSettings, or reading SpouseSettings throws.
            catp.SpouseCasdiOwed = (caSettings.IsStateMfj && ((west.tax.state.IStateTaxSettings)(caSettings as MfjTaxSettings).SpouseSettings).IncludeCasdi) ? calculateCasdi(payer.TaxSpouse.SdiWages) : Decimal.Zero;

            calcForm540();

            var pl = mMasterTp.StateTaxPackage.PayerLiability;
            calculatePayerLiabilites(ref pl);

            return mMasterTp;
        }

        protected decimal calculateCasdi(decimal wages)
        {
            // A positive custom state tax amount returns 0 for both spouses, because
            // calculateCasdi is shared.
            if (caSettings.CustomStateTaxAmount > 0)
            {
                // ignore because they net all their other taxes and credits together to anonymize the state taxes.
                // doesn't mean we always zero out CASDI though (look above where we only set the field if include_casdi is true.
                return 0;
            }
            if (wages <= 0)
                return 0;
            // Wages above the cap are charged as if equal to the cap, so wages of twice CasdiCap
            // owe CasdiRate * CasdiCap, the same as wages exactly at the cap.
            return Data.CasdiRate * Math.Min(wages, Data.CasdiCap);
        }

        protected void calcForm540()
        {
            var f540 = catp.F540;
            var f3514 = catp.F3514;

            // Clearing a form that was used before keeps lines from an earlier run, such as the +=
            // targets line14 and line16, from carrying over.
            if (f540.Used) f540.Clear();
            f540.Used = true;

            this.SetFilingStatus(f540);

            var mfj = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint;

            // One personal exemption by default, two for joint filers and surviving spouses.
            catp.PersonalExemptions = 1;
            if (mfj || caSettings.EffectiveStateFilingStatus == FilingStatus.SurvivingSpouse)
                catp.PersonalExemptions = 2;

            // Personal, blind and senior amounts all use the Single-row exemption rate, whatever
            // the status. Example: a joint couple, both blind and both 65 or older, gets line7,
            // line8 and line9 each equal to 2 * rate.
            var rate = Data.FilingStatusData[FilingStatus.Single].PersonalExemption;

            f540.line7 = catp.PersonalExemptions * rate;

            var blinds = 0;
            if (payer.Blind) blinds++;
            if (mfj && payer.TaxSpouse.Blind) blinds++;
            f540.line8 = (blinds * rate);

            var ages = 0;
            // Ages are measured on December 31 of Year, so turning 65 on any day of that year
            // counts.
            var taxyear = new DateTime(Year, 12, 31);
            if (payer.GetAgeAsOf(taxyear) >= 65) ages++;
            if (mfj && payer.TaxSpouse.GetAgeAsOf(taxyear) >= 65) ages++;

            f540.line9 = (ages * rate);

            // Dependent amount = (EffectiveDependentCount + SpecialExemptions) *
            // DependentExemption, or 0 when the dependent credit setting is off.
            f540.line10 = caSettings.IncludeDependentCredit ? ((ustp.EffectiveDependentCount + ustp.SpecialExemptions) * Data.DependentExemption) : 0;

            f540.line11 = f540.SumRangeDec(
                Form540.L7,
                Form540.L10
                );

            // line13 must be set before calcSchedCa540, which compares it with the itemized
            // deduction phaseout.
            f540.line12 = payer.Wages;
            f540.line13 = ustp.Agi;

            // Fills Schedule CA; everything below that reads s540, and the itemized deduction
            // taken from line30_Part2, depends on it.
            calcSchedCa540();

            var s540 = catp.SchedCa540;

            // The net of column B feeds line16 when negative and line14 when positive; column C
            // does the reverse, with +=. Example: B = -500 and C = 300 gives line16 = 500 + 300 =
            // 800 and line14 = 0.
            if (s540.line27B_Part1C < 0)
            {
                f540.line16 = Math.Abs(s540.line27B_Part1C);
            }
            else
            {
                f540.line14 = s540.line27B_Part1C;
            }

            if (s540.line27C_Part1C < 0)
            {
                f540.line14 += Math.Abs(s540.line27C_Part1C);
            }
            else
            {
                f540.line16 += s540.line27C_Part1C;
            }

            // When domestic-partner support paid is nondeductible both federally and for the
            // state, all of line16 is dropped, including any positive column C amount added above.
            if (fedSettings.DpSupportPaidIsDeductible == DeductibilityMode.Nondeductible && fedSettings.DpSupportPaidIsStateDeductible == DeductibilityMode.Nondeductible)
                f540.line16 = 0;


            // line15 = AGI less subtractions, and line17 = line15 plus additions; line17 also
            // drives the child care rate and the renters credit cap.
            f540.line15 = f540.line13 - f540.line14;
            f540.line17 = f540.line15 + f540.line16;
            var data = getFsData();
            // ItemizedDeduction is line30_Part2, which is already at least the standard deduction.
            // So Automatic itemizes only when line29_Part2 is larger, and a forced Itemized choice
            // never yields less than standard.
            catp.StandardDeduction = data.StandardDeduction;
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

            // Taxable income is floored at zero; Schedule P falls back to the unfloored line17 -
            // line18 when this comes out zero.
            f540.line19 = NotLessThanZero(f540.line17 - f540.line18);

            west.tax.Bracket incomeTaxBracket;

            // Tax comes from the status's schedule, and the bracket it landed in is kept on the
            // package.
            f540.line31 = data.IncomeTaxSchedule.getTax(f540.line19, out incomeTaxBracket);
            catp.IncomeTaxBracket = incomeTaxBracket;

            // Above ExemptionPhaseout the exemption credits come from the limitation worksheet; at
            // or below it the full line11 is used.
            f540.line32 = f540.line13 > data.ExemptionPhaseout ? calcAgiLimitationWorksheet() : f540.line11;

            f540.line33 = NotLessThanZero(f540.line31 - f540.line32);

            // With line34 fixed at zero, line35 always equals line33.
            f540.line34 = 0;
            f540.line35 = f540.line33 + f540.line34;

            // Joint filers get no child care credit. Otherwise the F2441 variant that was used
            // supplies line9; it is read through dynamic, so the member resolves at run time. A
            // negative line9 counts as zero before the rate chosen by line17 is applied.
            if (caSettings.IncludeCcCredit && caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
            {
                dynamic form2441 = null;
                if (ustp.F2441.Used)
                {
                    form2441 = ustp.F2441;
                }
                else
                {
                    form2441 = ustp.F2441_RescuePlan;
                }

                f540.line40 = Math.Max(0m, form2441.line9) * Data.CdccWorksheet.getRate(f540.line17);
            }
            else
            {
                f540.line40 = 0;
            }

            // Surviving spouse and head of household are excluded here, and the test itself
            // excludes head of household and joint filers. The credit is the smaller of JchhCredit
            // and 30% of line35, so line35 of 2,000 caps it at 600.
            if (caSettings.EffectiveStateFilingStatus != FilingStatus.SurvivingSpouse &&
                caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold &&
                testIfQualifiesForJchhCredit() && caSettings.IncludeJchhCredit)
            {
                catp.QualifiesForJchhCredit = true;
                f540.line43 = Math.Min(Data.JchhCredit, 0.30M * f540.line35);
                catp.Annotate(f540.Lines[Form540.L43], "JCHH Credit");
            }
            else
            {
                catp.QualifiesForJchhCredit = false;
                f540.line43 = 0;
            }

            // line44 carries the elective PTE payment from Schedule CA column C; the label notes
            // it is left out of net spendable income.
            f540.line44 = s540.line8zC_Part1B;
            catp.UpdateDescription(f540.Lines[Form540.L44], "Enter credit name <u>Pass-Through Entity Elective Tax-FTB3804CR</u> code no <u>242</u> and amount (Not included for Net Spendable Income)");

            f540.line45 = 0;

            // Renters credit needs the setting on, property tax at or below 1,200, and line17 at
            // or below RentersCreditCap; when it qualifies the credit is the flat RentersCredit.
            if (caSettings.IncludeRentCredit && payer.PropertyTax <= sRentersCreditPropertyTaxThreshhold && f540.line17 <= data.RentersCreditCap)
            {
                catp.QualifiesForRentCredit = true;
                f540.line46 = data.RentersCredit;
            }
            else
            {
                catp.QualifiesForRentCredit = false;
                f540.line46 = 0;
            }

            // Schedule P runs here because it needs line19, line31 and catp.Itemized, all of which
            // are set above.
            f540.line61 = calcScheduleP540();

            // When line44 exceeds line35 plus line61, a 2021 year zeroes line46, and years 2022
            // through 2025 set line46 to minus line61. Example: line61 = 400 gives line46 = -400,
            // which lowers line47 by 400.
            if (f540.line44 > f540.line35 + f540.line61 && Year == 2021)
            {
                f540.line46 = 0;
            }
            else if (f540.line44 > f540.line35 + f540.line61 && Year > 2021 && Year < 2026)
            {
                f540.line46 = -1 * f540.line61;
            }

            // Total credits: child care, JCHH, line45 (zero) and renters; line48 floors tax after
            // credits at zero.
            f540.line47 = f540.line40 + f540.line43 + f540.line45 + f540.line46;

            f540.line48 = NotLessThanZero(f540.line35 - f540.line47);

            // The surcharge applies only when the mental health tax setting is on; the annotation
            // shows the threshold and line19 used.
            if (f540.line19 > OnePercentSurchargeThreshhold && caSettings.IncludeMentalHealthTax)
            {
                f540.line62 = ((f540.line19 - OnePercentSurchargeThreshhold) * .01M);
                catp.Annotate(f540.Lines[Form540.L62], string.Format("1% surcharge for income over {0}: {1:0.##} - {0} * 1%", OnePercentSurchargeThreshhold, f540.line19));
            }
            else
            {
                f540.line62 = 0;
            }

            f540.line63 = 0;
            f540.line64 = 0;
            // Total tax = line48 plus lines L61 through L64, which are the AMT from Schedule P,
            // the surcharge and two zero lines.
            f540.line65 = f540.line48 + f540.SumRangeDec(Form540.L61, Form540.L64);
            f540.line71 = 0;
            f540.line72 = 0;

            catp.UpdateDescription(f540.Lines[Form540.L72], String.Format("{0} CA estimated tax and other payments. See instructions", Year));
            f540.line73 = 0;

            f540.line74 = 0;

            // Clearing F3514 here means line76 reads a cleared line28 whenever the earned income
            // credit is off, or calculateEitc returns before YCTC is computed.
            if (f3514.Used) f3514.Clear();
            f540.line75 = caSettings.IncludeEarnedIncomeCredit ? calculateEitc() : 0;


            // Young child credit: ComputeYCTC writes it to F3514 line28, and it is picked up here
            // rather than returned by calculateEitc.
            f540.line76 = f3514.line28;
            f540.line77 = 0;

            // Payments total lines L71 through L77; only line75 and line76 can be nonzero here.
            f540.line78 = f540.SumRangeDec(Form540.L71, Form540.L77);

            f540.line91 = 0;
            f540.line92 = 0;

            // With line91 and line92 both zero, line93 and line95 equal line78, and line94 and
            // line96 are zero.
            f540.line93 = f540.line78 > f540.line91 ? f540.line78 - f540.line91 : 0;
            f540.line94 = f540.line91 > f540.line78 ? f540.line91 - f540.line78 : 0;
            f540.line95 = f540.line93 > f540.line92 ? f540.line93 - f540.line92 : 0;
            f540.line96 = f540.line92 > f540.line93 ? f540.line92 - f540.line93 : 0;

            // Overpayment: payments above total tax, otherwise zero. line115 below repeats the
            // same formula.
            f540.line97 = f540.line95 > f540.line65 ? f540.line95 - f540.line65 : 0;

            f540.line98 = 0;
            catp.UpdateDescription(f540.Lines[Form540.L98], string.Format("Amount of line 97 you want applied to your {0} estimated tax", Year + 1));

            f540.line99 = f540.line97 - f540.line98;

            // A positive custom amount replaces the computed balance. Otherwise line100 = tax
            // minus payments and can be negative: line65 of 1,000 and line78 of 1,200 give -200.
            if (caSettings.CustomStateTaxAmount > 0)
            {
                f540.line100 = caSettings.CustomStateTaxAmount;
                catp.Annotate(f540.Lines[Form540.L100], "User calculated state tax amount will override the income tax calculated.");
            }
            else
            {
                f540.line100 = f540.line65 - f540.line78;
            }
            f540.line111 = f540.line100;
            f540.line114 = f540.line111;
            f540.line115 = f540.line95 > f540.line65 ? f540.line95 - f540.line65 : 0;
        }
        /// <summary>
        /// Caps F2441 line3 at CccBaseCa[0] when exactly one care person counts, and at
        /// CccBaseCa[1] for any other count, including zero.
        /// </summary>
        private decimal GetCDCCExpensesForCa(dynamic form2441)
        {
            decimal cccExpenses;
            if (ustp.EffectiveCccCount == 1)
            {
                cccExpenses = Math.Min(form2441.line3, Data.CccBaseCa[0]);
            }
            else
            {
                cccExpenses = Math.Min(form2441.line3, Data.CccBaseCa[1]);
            }
            return cccExpenses;
        }

        /// <summary>
        /// Sets the single checkbox for the status. An unlisted status sets none, and a checkbox
        /// left from an earlier run disappears only through the Clear in calcForm540.
        /// </summary>
        private void SetFilingStatus(Form540 f540)
        {
            switch (this.caSettings.EffectiveStateFilingStatus)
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
            {
                return 0m;
            }

            var ws = catp.F3514;

            if (ws.Used) ws.Clear();
            ws.Used = true;

            ws.line1 = false;
            ws.line2 = ustp.Agi;
            ws.line3 = ustp.EIC;

            if (InvestmentIncomeExceedsThreshold()) return 0;

            ws.line4 = catp.CaEicInvestmentWs.line12;

            ws.line13 = catp.F540.line12;
            ws.line14 = 0m;
            ws.line15 = payer.PensionDistributions;

            ws.line16 = ws.line13 - ws.line14 - ws.line15;
            ws.line17 = payer.NonTaxableCombatPay;
            ws.line18 = CaEitcBusinessIncome();
            ws.line19 = ws.SumRangeDec(
                Form3514.L16,
                Form3514.L18);

            // The child count is capped at 3 because the formula tables are indexed 0 to 3.
            var kidnum = Math.Min(3, ustp.EffectiveEicCount);

            var formula = (CreditFormula)this.getEITCFormula(kidnum);
            var otherFormula = (CreditFormula)this.getEITCAlternateFormula(kidnum);

            // Both runs reuse the same CaEicWs worksheet, so after the alternate runs the
            // worksheet shows the alternate figures even when the main result wins.
            decimal calc = calculateEitcWorksheet(formula);
            decimal calcOther = 0m;
            if (calc < otherFormula.MaxCredit)
            {
                calcOther = calculateEitcWorksheet(otherFormula);
            }

            ws.line20 = calc > calcOther ? calc : calcOther;
            // YCTC needs positive earned income (line19) and, for years after 2018,
            // qualifiesForYctc.
            if (Year > 2018)
            {
                if (ws.line19 > 0 && qualifiesForYctc(ws))
                {
                    ComputeYCTC(ws);
                }
            }
            return ws.line20;
        }

        protected bool qualifiesForYctc(Form3514 f3514)
        {
            int kidnum = Math.Min(3, ustp.EffectiveEicCount);
            // Wages plus self-employment income above the capped-count formula's fixed phaseout
            // disqualify, as do separate filing and investment income (line4) above
            // EitcInvestmentCap; line4 is filled by calculateEitc before this runs.
            if (mPayer.Wages + mPayer.SelfEmployedIncome > Data.EitcFormulas[kidnum].EitcFixedPhasedOutAt)
            {
                return false;
            }
            else if (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate)
            {
                return false;
            }
            else if (f3514.line4 > Data.EitcInvestmentCap)
            {
                return false;
            }
            return this.HasChildQualifyingforYCTC();
        }

        private bool HasChildQualifyingforYCTC()
        {
            // Stops at the first dependent that is not omitted, is in this payer's custody, is not
            // excluded from the earned income credit in its child settings, and is under 6 on
            // December 31.
            bool anyValidChild = false;
            foreach (var dependent in payer.Dependents.Values)
            {
                if (dependent.Omit)
                {
                    continue;
                }
                if (!caSettings.IsCustodianOf(dependent))
                {
                    continue;
                }
                if (this.mChildSettings[dependent].EnableEarnedIncomeCredit == CreditQualificationMode.Exclude)
                {
                    continue;
                }
                DateTime taxyear = new DateTime(this.Year, 12, 31);
                // The age is cast to int before the compare, so any age below 6 once truncated
                // counts as under 6.
                if ((int)dependent.GetAgeAsOf(taxyear) >= 6)
                {
                    continue;
                }
                anyValidChild = true;
                break;
            }
            return anyValidChild;
        }

        private void ComputeYCTC(Form3514 f3514)
        {
            // Above PhaseoutThreshold the credit drops by PhaseoutIncrement for each PhaseoutStep
            // of excess income, with no rounding of the step count. With an excess of 1,000, a
            // step of 100 and an increment of 10, the reduction is 100.
            f3514.line23 = f3514.line19;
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
            // Always clears, then business income = Sched1 line3 + Sched1 line6 + SE-taxable
            // royalties, less Sched1 line14.
            var ws = catp.CaEicBusinessWs;

            ws.Clear();
            ws.Used = true;

            ws.line1 = ustp.Sched1.line3;
            ws.line2 = ustp.Sched1.line6;
            ws.line3 = payer.RoyaltiesEtcIncomeSEtaxable;
            ws.line4 = ustp.Sched1.line14;
            return ws.line5 = ws.SumRangeDec(CaEicBusinessWorksheet.L1, CaEicBusinessWorksheet.L3) - ws.line4;
        }

        protected virtual ICreditFormula getEITCFormula(int numkids)
        {
            return Data.EitcFormulas[numkids];
        }

        protected virtual ICreditFormula getEITCAlternateFormula(int numkids)
        {
            return Data.EitcAlternateFormulas[numkids];
        }
        /// <summary>
        /// AGI at or above the capped-count formula's fixed phaseout fails, as does separate
        /// filing; AGI equal to the phaseout already fails.
        /// </summary>
        protected bool qualifiesForEitc()
        {

            var kidnum = Math.Min(3, ustp.EffectiveEicCount);
            if (ustp.Agi >= Data.EitcFormulas[kidnum].EitcFixedPhasedOutAt)
            {
                return false;
            }
            if (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Credit on earned income (line1) comes first, and zero ends the worksheet. When AGI
        /// differs from earned income and is at or above IncomeBase, the result is the smaller of
        /// the credits on AGI and on earned income; otherwise it is the earned-income credit.
        /// </summary>
        protected decimal calculateEitcWorksheet(ICreditFormula formula)
        {
            var ws = catp.CaEicWs;

            if (ws.Used) ws.Clear();
            ws.Used = true;

            ws.line1 = catp.F3514.line19;

            ws.line2 = formula.GetRoundedCredit(ws.line1);

            if (ws.line2 == 0)
                return 0;

            ws.line3 = ustp.Agi; // AGI
            ws.line4 = ws.line3 == ws.line1;

            if (!ws.line4)
            {
                if (ws.line3 < formula.IncomeBase)
                {
                    return ws.line6 = ws.line2;
                }
                else
                {
                    ws.line5 = formula.GetRoundedCredit(ws.line3);
                    return ws.line6 = System.Math.Min(ws.line5, ws.line2);
                }
            }
            else
            {
                return ws.line6 = ws.line2;
            }
        }

        protected bool InvestmentIncomeExceedsThreshold()
        {
            var ws = catp.CaEicInvestmentWs;
            var s540 = catp.SchedCa540;
            if (ws.Used) ws.Clear();
            ws.Used = true;

            ws.line1 = s540.line2a_Part1A + s540.line2bA_Part1A;
            ws.line2 = 0m;
            ws.line3 = s540.line3bA_Part1A - s540.line3bB_Part1A + s540.line3bC_Part1A;
            ws.line4 = s540.line8aA_Part1B + s540.line8zC_Part1B;
            ws.line5 = s540.line7A_Part1A - s540.line7B_Part1A + s540.line7C_Part1A;
            ws.line6 = 0;
            ws.line7 = NotLessThanZero(ws.line5 - ws.line6);
            ws.line8 = s540.line5A_Part1B - s540.line5B_Part1B + s540.line5C_Part1B;
            ws.line9 = s540.line8aA_Part1B + s540.line8zC_Part1B;
            ws.line10 = s540.line26A_Part1C - s540.line26B_Part1C + s540.line26C_Part1C;
            ws.line11 = NotLessThanZero(ws.line9 - ws.line10);
            ws.line12 = ws.SumRangeDec(CaEicInvestmentWorksheet.L1, CaEicInvestmentWorksheet.L4) + ws.SumDec(CaEicInvestmentWorksheet.L7, CaEicInvestmentWorksheet.L8) + ws.line11;
            return ws.line13 = ws.line12 > Data.EitcInvestmentCap;
        }

        protected bool testIfQualifiesForJchhCredit()
        {
            // True if any non-omitted dependent has custodial time from 0.4 to 0.6 inclusive, so
            // 0.5 qualifies and 0.61 does not; head of household and joint filers always get
            // false.
            bool qualifies = false;
            if (caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold &&
                caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
            {
                foreach (var dependent in payer.Dependents.Values)
                {
                    if (!dependent.Omit)
                    {
                        var depTime = caSettings.GetCustodialTime(dependent);
                        if (depTime >= .4m && depTime <= .6m)
                        {
                            qualifies = true;
                        }
                    }
                }
            }
            return qualifies;
        }

        /// <summary>
        /// Copies federal 1040, Schedule 1 and Schedule A amounts into Schedule CA column A. Column
        /// B nets become subtractions on the 540 when positive, and column C nets become additions.
        /// Part 2 rebuilds itemized deductions and ends with line30_Part2, the larger of the phased
        /// itemized figure and the standard deduction.
        /// </summary>
        protected void calcSchedCa540()
        {
            var f1040 = ustp.F1040;
            var schedA = ustp.SchedA;
            var f540 = catp.F540;
            var s540 = catp.SchedCa540;
            var sched1 = ustp.Sched1;
            var data = getFsData();

            if (s540.Used) s540.Clear();
            s540.Used = true;


            s540.line1A_Part1A = f1040.line1;
            s540.line2a_Part1A = f1040.line2b;
            s540.line3bA_Part1A = f1040.line3b;
            s540.line1B_Part1B = s540.line1A_Part1B = sched1.line1;
            s540.line2aA_Part1B = sched1.line2a;
            s540.line2aC_Part1B = CalculateTaxableSpousalSupportIncome();
            s540.line3A_Part1B = sched1.line3;

            s540.line7A_Part1A = f1040.line6;

            s540.line4A_Part1B = sched1.line4;
            s540.line4bA_Part1A = f1040.line4b;
            s540.line5bA_Part1A = f1040.line4d;

            s540.line5A_Part1B = sched1.line5;
            s540.line6A_Part1B = sched1.line6;
            s540.line7B_Part1B = s540.line7A_Part1B = sched1.line7;
            s540.line6a_Part1A = payer.SocialSecurityBenefits;
            s540.line6bB_Part1A = s540.line6bA_Part1A = f1040.line5b;
            s540.line8aA_Part1B = sched1.line8 - payer.MiscTaxableIncome;
            s540.line8zA_Part1B = payer.MiscTaxableIncome;
            s540.line8zC_Part1B = payer.ElectivePtePayment;
            catp.UpdateDescription(s540.Lines[SchedCa540.L8zC_Part1B], "9.3% elective PTE payment");
            s540.line8aC_Part1B = payer.OperatingLosses;
            s540.line9b2B_Part1B = payer.OperatingLosses + payer.CaNetOperatingLoss;
            // A negative CA adjustment goes to column B as a positive amount (-300 becomes 300);
            // zero or positive goes to column C.
            decimal ca_agi_adj = payer.CaAdjustmentToAgi;
            if (ca_agi_adj < 0)
            {
                s540.line1B_Part1A = Math.Abs(ca_agi_adj);
                s540.line1C_Part1A = Decimal.Zero;
            }
            else
            {
                s540.line1B_Part1A = Decimal.Zero;
                s540.line1C_Part1A = ca_agi_adj;
            }
            s540.line10A_Part1B = s540.line1A_Part1A + s540.line2a_Part1A + s540.line3bA_Part1A
                + s540.line1A_Part1B + s540.line2aA_Part1B + s540.line3A_Part1B + s540.line7A_Part1A
                + s540.line4A_Part1B + s540.line4bA_Part1A + s540.line5bA_Part1A + s540.line5A_Part1B
                + s540.line6A_Part1B + s540.line7A_Part1B + s540.line6bA_Part1A + s540.line8aA_Part1B;

            s540.line10B_Part1B = s540.line1B_Part1A + s540.line1B_Part1B + s540.line7B_Part1B + s540.line6bB_Part1A + s540.line9b2B_Part1B;

            s540.line10C_Part1B = s540.line1C_Part1A + s540.line2aC_Part1B + s540.line8aC_Part1B + s540.line8zC_Part1B;


            s540.line11B_Part1C = s540.line11A_Part1C = sched1.line10;
            s540.line12A_Part1C = sched1.line11;
            s540.line13B_Part1C = s540.line13A_Part1C = sched1.line12;
            s540.line14A_Part1C = sched1.line13;
            s540.line15A_Part1C = sched1.line14;
            s540.line15B_Part1C = NotLessThanZero(sched1.line14 - (ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2);
            s540.line16A_Part1C = sched1.line15;
            s540.line17A_Part1C = sched1.line16;
            s540.line18A_Part1C = sched1.line17;
            s540.line19aA_Part1C = sched1.line18a;

            s540.line20A_Part1C = sched1.line19;
            s540.line21A_Part1C = sched1.line20;
            s540.line22B_Part1C = s540.line22A_Part1C = sched1.line21;
            s540.line23A_Part1C = 0;

            s540.line26A_Part1C =
                s540.line11A_Part1C + s540.line12A_Part1C + s540.line13A_Part1C +
                s540.line14A_Part1C + s540.line15A_Part1C + s540.line16A_Part1C + s540.line17A_Part1C +
                s540.line18A_Part1C + s540.line19aA_Part1C + s540.line20A_Part1C +
                s540.line21A_Part1C + s540.line22A_Part1C + s540.line23A_Part1C;


            s540.line26B_Part1C =
                s540.line11B_Part1C + s540.line12B_Part1C + s540.line13B_Part1C + s540.line15B_Part1C + s540.line22B_Part1C;

            // Column C support paid is set only for non-joint filers, under domestic partner rules
            // or certain deductibility combinations. It is support paid less Sched1 line18a and
            // can be negative; otherwise it keeps its cleared value.
            if (caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
            {
                if (Settings.UseDomesticPartnerRules || (fedSettings.MaritalSupportPaidIsDeductible == DeductibilityMode.Nondeductible && fedSettings.MaritalSupportPaidOtherMarriagesIsDeductible == DeductibilityMode.Nondeductible && (fedSettings.DpSupportPaidIsStateDeductible == DeductibilityMode.Deductible || caSettings.StateSupportIsDeductible == DeductibilityMode.Deductible || caSettings.StateSupportOtherMarriagesIsDeductible == DeductibilityMode.Deductible)))
                    s540.line19aC_Part1C = CalculateSupportPaid() - sched1.line18a;
            }
            s540.line26C_Part1C = s540.line12C_Part1C + s540.line19aC_Part1C + s540.line21C_Part1C;

            s540.line27A_Part1C = s540.line10A_Part1B - s540.line26A_Part1C;
            s540.line27B_Part1C = s540.line10B_Part1B - s540.line26B_Part1C;
            s540.line27C_Part1C = s540.line10C_Part1B - s540.line26C_Part1C;

            s540.line1_Part2 = schedA.line1;
            s540.line2_Part2 = schedA.line2;
            // line3 is 7.5% of line2, so 100,000 gives 7,500.
            s540.line3_Part2 = s540.line2_Part2 * .075m;
            s540.line4A_Part2 = schedA.line4;
            s540.line4C_Part2 = 0;
            s540.line5aA_Part2 = schedA.line5a;
            s540.line5aB_Part2 = s540.line5aA_Part2;
            s540.line5bA_Part2 = schedA.line5b;
            s540.line5cA_Part2 = schedA.line5c;
            s540.line5dA_Part2 = s540.line5aA_Part2 + s540.line5bA_Part2 + s540.line5cA_Part2;
            s540.line5eA_Part2 = schedA.line5e;
            s540.line5eB_Part2 = Decimal.Zero;
            // Column C holds only the excess of line5d over line5e: 15,000 against 10,000 gives
            // 5,000, and anything at or below gives 0.
            s540.line5eC_Part2 = s540.line5dA_Part2 > s540.line5eA_Part2 ? s540.line5dA_Part2 - s540.line5eA_Part2 : 0;
            s540.line6_Part2 = decimal.Zero;
            s540.line6A_Part2 = decimal.Zero;
            s540.line6B_Part2 = decimal.Zero;
            s540.line6C_Part2 = decimal.Zero;
            s540.line7A_Part2 = s540.line5eA_Part2;
            s540.line7B_Part2 = s540.line5eB_Part2;
            s540.line7C_Part2 = s540.line5eC_Part2;
            s540.line8aA_Part2 = schedA.line8a;
            s540.line8aC_Part2 = 0;
            s540.line8bA_Part2 = schedA.line8b;
            s540.line8bC_Part2 = 0;
            s540.line8cA_Part2 = schedA.line8c;
            s540.line8cC_Part2 = 0;
            s540.line8dA_Part2 = schedA.line8d;
            s540.line8eA_Part2 = s540.line8aA_Part2 + s540.line8bA_Part2 + s540.line8cA_Part2 + s540.line8dA_Part2;
            s540.line8eB_Part2 = decimal.Zero;
            s540.line8eC_Part2 = 0;
            s540.line9A_Part2 = schedA.line9;
            s540.line8dB_Part2 = 0;
            s540.line9B_Part2 = 0;
            s540.line9C_Part2 = 0;
            s540.line10A_Part2 = s540.line8eA_Part2 + s540.line9A_Part2;
            s540.line10B_Part2 = 0;
            s540.line10C_Part2 = 0;
            s540.line11A_Part2 = schedA.line11;
            s540.line11B_Part2 = 0;
            s540.line11C_Part2 = 0;
            s540.line12A_Part2 = schedA.line12;
            s540.line12B_Part2 = 0;
            s540.line12C_Part2 = 0;
            s540.line13A_Part2 = schedA.line13;
            s540.line13B_Part2 = 0;
            s540.line13C_Part2 = 0;
            s540.line14A_Part2 = s540.line11A_Part2 + s540.line12A_Part2 + s540.line13A_Part2;
            s540.line14B_Part2 = 0;
            s540.line14C_Part2 = 0;
            s540.line15A_Part2 = schedA.line15;
            s540.line15B_Part2 = 0;
            s540.line15C_Part2 = 0;
            s540.line16A_Part2 = schedA.line16;
            s540.line16B_Part2 = 0;
            s540.line16C_Part2 = 0;
            s540.line17A_Part2 = s540.line4A_Part2 + s540.line7A_Part2 + s540.line7B_Part2 + s540.line7C_Part2
                + s540.line10A_Part2 + s540.line10B_Part2 + s540.line10C_Part2
                + s540.line14A_Part2 + s540.line14B_Part2 + s540.line14C_Part2 + s540.line15A_Part2 + s540.line15B_Part2 + s540.line15C_Part2
                + s540.line16A_Part2 + s540.line16B_Part2 + s540.line16C_Part2;
            s540.line17B_Part2 = 0;
            s540.line17C_Part2 = 0;


            s540.line18_Part2 = s540.line17A_Part2 - (s540.line17B_Part2 + s540.line17C_Part2);

            s540.line19_Part2 = payer.JobRelatedExpenses + payer.RequiredUnionDues;
            s540.line20_Part2 = 0;

            s540.line21_Part2 = payer.MiscellaneuosItemizedDeductions;

            s540.line22_Part2 = s540.line19_Part2 + s540.line20_Part2 + s540.line21_Part2;

            s540.line23_Part2 = f1040.line8b;
            // Miscellaneous deductions count only above 2% of line23. Example: line22 of 3,000 and
            // line23 of 100,000 give line24 = 2,000 and line25 = 1,000.
            s540.line24_Part2 = NotLessThanZero(s540.line23_Part2 * .02m);

            s540.line25_Part2 = s540.line24_Part2 > s540.line22_Part2 ? 0 : s540.line22_Part2 - s540.line24_Part2;
            s540.line26_Part2 = s540.line25_Part2 + s540.line18_Part2;
            s540.line27_Part2 = payer.CaAdjustmentToItemizedDeductions;

            // Both labels are rebuilt on every run from the current data, showing the phaseout and
            // standard deduction amounts by status.
            catp.UpdateDescription(s540.Lines[SchedCa540.L29_Part2], String.Format(@"Is your federal AGI (Form 540, line 13) more than the amount shown below for your filing status?<br>" +
                "Single or married / RDP filing separately. . . . . . . . . . . . . . . . . . . . . . . {0}<br>" +
                "Head of household. . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . {1}<br>" +
                "Married / RDP filing jointly or qualifying widow(er). . . . . . . . . . . . . . . . . . . . . . {2}<br>" +
                "No.Transfer the amount on line 28 to line 29.<br>" +
                "Yes.Complete the Itemized Deductions Worksheet in the instructions for Schedule CA (540), line 29",
                Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].ItemizedDeductionPhaseout.ToString(),
                Data.FilingStatusData[FilingStatus.HeadOfHousehold].ItemizedDeductionPhaseout.ToString(),
                Data.FilingStatusData[FilingStatus.MarriedFilingJoint].ItemizedDeductionPhaseout.ToString()));

            catp.UpdateDescription(s540.Lines[SchedCa540.L30_Part2], String.Format(@"Enter the larger of the amount on line 29 or your standard deduction listed below<br>" +
                "Single or married / RDP filing separately.See instructions. . . . . . . . . . . . . . . . . . . . . . . . . {0}<br>" +
                "Married / RDP filing jointly, head of household, or qualifying widow(er). . . . . . . . . {1}<br>" +
                "Transfer the amount on line 30 to Form 540, line 18.",
                Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].StandardDeduction.ToString(),
                Data.FilingStatusData[FilingStatus.MarriedFilingJoint].StandardDeduction.ToString()));

            s540.line28_Part2 = s540.line26_Part2 + s540.line27_Part2;

            // f540.line13 is already set by calcForm540, so above the status's
            // ItemizedDeductionPhaseout the reduction worksheet decides line29.
            if (f540.line13 > data.ItemizedDeductionPhaseout)
            {
                s540.line29_Part2 = calcItemizedDeductionWs();
            }
            else
            {
                s540.line29_Part2 = s540.line28_Part2;
            }

            // Taking the larger value keeps line30 at or above the standard deduction.
            s540.line30_Part2 = Math.Max(s540.line29_Part2, data.StandardDeduction);
        }

        public virtual decimal CalculateTaxableSpousalSupportIncome()
        {
            decimal income = Decimal.Zero;
            // Marital support counts as state income only when state-taxable and federally
            // nontaxable; IsMfjIn picks the "Out" received amount instead of the plain one.
            // Domestic-partner support follows the same rule with its own flags.
            if (caSettings.StateSupportIsTaxable == TaxabilityMode.Taxable && fedSettings.MaritalSupportReceivedIsTaxable == TaxabilityMode.Nontaxable)
                income += fedSettings.IsMfjIn ? payer.MaritalSupportOutReceived : payer.MaritalSupportReceived;

            if (fedSettings.DpSupportReceivedIsTaxable == TaxabilityMode.Nontaxable && fedSettings.DpSupportReceivedIsStateTaxable == TaxabilityMode.Taxable)
                income += fedSettings.IsMfjIn ? payer.RDPSupportOutReceived : payer.RDPSupportReceived;

            return income;
        }

        public virtual decimal CalculateSupportPaid()
        {
            decimal total = Decimal.Zero;

            // Four independent tests add to the total. The second and third require opposite flag
            // pairs, so at most one of them adds the partner amounts.
            if (caSettings.StateSupportIsDeductible == DeductibilityMode.Deductible && !fedSettings.IsMfjIn)
                total += payer.MaritalSupportPaidCurrentMarriage - payer.MaritalSupportOutPaid;

            if (fedSettings.DpSupportPaidIsDeductible == DeductibilityMode.Deductible && fedSettings.DpSupportPaidIsStateDeductible == DeductibilityMode.Nondeductible)
                total += (fedSettings.IsMfjIn ? payer.RDPSupportOutPaid : payer.RDPSupportPaid) + payer.PartnerSupportPaidOther;

            if (fedSettings.DpSupportPaidIsDeductible == DeductibilityMode.Nondeductible && fedSettings.DpSupportPaidIsStateDeductible == DeductibilityMode.Deductible)
                total += (fedSettings.IsMfjIn ? payer.RDPSupportOutPaid : payer.RDPSupportPaid) + payer.PartnerSupportPaidOther;

            if (caSettings.StateSupportOtherMarriagesIsDeductible == DeductibilityMode.Deductible)
                total += payer.MaritalSupportOutPaid;

            return total;

        }


        protected decimal calculateStudentInterestWorksheet()
        {
            var ws = catp.StudentLoanWS;

            ws.Clear();
            ws.Used = true;

            ws.line1 = catp.SchedCa540.line21A_Part1C;

            if (ws.line1 == 0)
                return 0;

            // Interest is capped at 2,500, and the phaseout starts at 60,000 (120,000 joint) over
            // a range of 15,000 (30,000 joint). Example: single line5 of 67,500 gives line7 =
            // 7,500, a ratio of 0.500, and line9 equal to half of line2; the ratio is rounded to
            // three places and capped at 1.
            ws.line2 = Math.Min(2500, payer.StudentLoanInterest); // Student_loan_interest
            ws.line3 = ustp.Sched1.line20 + ustp.Agi;
            ws.line4 = 0;

            ws.line5 = ws.line3 - ws.line4;  // AGI - excl_lines
            ws.line6 = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint ? 120000m : 60000m;

            if (ws.line5 > ws.line6)
            {
                ws.line7 = ws.line5 - ws.line6; ;

                var rateLimiter = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint ? 30000m : 15000m;

                ws.line8 = Math.Min(1.000m, Math.Round(ws.line7 / rateLimiter, 3));
                ws.line9 = ws.line2 * ws.line8;
            }
            else
            {
                ws.line9 = 0;
            }
            ws.line10 = ws.line2 - ws.line9;
            // Returns the part of line10 above line1, never below zero.
            return ws.line11 = Math.Max(ws.line10 - ws.line1, 0.0m);
        }

        protected decimal calcAgiLimitationWorksheet()
        {
            var f540 = catp.F540;

            var ws = catp.ExemptionCreditPhaseoutWs;
            ws.Used = true;
            var data = getFsData();

            // The _hide lines are display details; only linea through linen feed the result.
            ws.lineFiling_hide = west.util.StringEnumerator<FilingStatus>.ToShortString(caSettings.EffectiveStateFilingStatus);

            ws.lineOver65_hide = payer.GetAgeAsOf(new DateTime(this.Year, 12, 31)) >= 65;

            ws.lineBlind_hide = payer.Blind;

            ws.lineNumExemptions_hide = (caSettings.FederalTaxSettings.UserExemptions.Total + ustp.EffectiveDependentCount);

            ws.linePersonal_hide = f540.line7 + f540.line8 + f540.line9;

            ws.lineDependentExemption_hide = f540.line10;

            ws.lineExemption_hide = ws.linePersonal_hide + ws.lineDependentExemption_hide;

            ws.linea = f540.line13;

            ws.lineb = data.ItemizedDeductionPhaseout;

            ws.linec = ws.linea - ws.lineb;

            // Excess AGI over ItemizedDeductionPhaseout is divided by 2,500 (1,250 when the
            // federal status is separate) and rounded up with RoundUp, and each step costs 6 per
            // exemption. Example: an excess of exactly 5,000 gives 2 steps and linee = 12.
            ws.lined = west.util.Math.RoundUp(ws.linec / (caSettings.FederalTaxSettings.FilingStatus == FilingStatus.MarriedFilingSeparate ? 1250 : 2500), 1m);

            ws.linee = ws.lined * 6;

            bool mfj = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint;

            var persExemptions = (int)(f540.line7 / Data.FilingStatusData[FilingStatus.Single].PersonalExemption);

            if (payer.Blind) ++persExemptions;
            if (mfj && payer.TaxSpouse.Blind) ++persExemptions;

            var taxyear = new DateTime(this.Year, 12, 31);

            if (payer.GetAgeAsOf(taxyear) >= 65) ++persExemptions;
            if (mfj && payer.TaxSpouse.GetAgeAsOf(taxyear) >= 65) ++persExemptions;

            ws.linef = persExemptions;

            ws.lineg = ws.linef * ws.linee;


            ws.lineh = f540.line7 + f540.line8 + f540.line9;

            ws.linei = NotLessThanZero(ws.lineh - ws.lineg);
            ws.linej = ustp.EffectiveDependentCount;

            ws.linek = ws.linej * ws.linee;


            ws.linel = f540.line10;

            ws.linem = NotLessThanZero(ws.linel - ws.linek);



            ws.linen = ws.linei + ws.linem;
            return ws.linen;
        }



        /// <summary>
        /// AMTI at which the exemption is fully phased out: the exemption worksheet cuts 25% of the
        /// excess, which equals AmtExemption once AMTI reaches AmtExemptionPhaseout + 4 *
        /// AmtExemption.
        /// </summary>
        protected decimal MaxAmtExemptionPhaseout
        {
            get
            {
                var data = getFsData();
                return data.AmtExemptionPhaseout + data.AmtExemption / 0.25m;
            }
        }

        protected decimal calcScheduleP540()
        {
            var data = getFsData();

            var ewSchedA = ustp.SchedA;

            var ws = catp.SchedP540;
            var s540 = catp.SchedCa540;
            var f540 = catp.F540;

            if (ws.Used) ws.Clear();
            ws.Used = true;

            // Itemizers add back the smaller of Schedule A line4 and 2.5% of AGI, plus property
            // tax and a mortgage interest adjustment; others add back the standard deduction.
            if (catp.Itemized)
            {
                ws.line1 = 0;
                ws.line2 = Math.Min(ewSchedA.line4, ustp.Agi * 0.025m);
                ws.line3 = payer.PropertyTax;
                ws.line4 = payer.AmtMortgageInterestAjustment;
                ws.line5 = 0;
            }
            else
            {
                ws.line1 = catp.StandardDeduction;
            }


            ws.line7 = payer.AmtInvestmentInterestExpense;
            ws.line8 = payer.AmtPost1986Depreciation;
            ws.line9 = payer.AmtOtherAdjustments;
            ws.line10 = payer.AmtExcerciseOfIso;
            ws.line11 = payer.AmtPassiveActivities;
            ws.line12 = payer.AmtEstatesAndTrusts;


            ws.line13l = payer.AmtPrivateActivityBondInterest;

            ws.line13j = payer.AmtResearchAndExperimentalCosts;

            // Only 13j and 13l are set here; the other 13 sub-lines keep their cleared values.
            ws.line13 = ws.SumRangeDec(SchedP540.L13a, SchedP540.L13l);

            ws.line14 = ws.SumRangeDec(SchedP540.L1, SchedP540.L12) + ws.line13;

            // Uses line19 unless it is zero, then the unfloored line17 - line18. Example: 10,000 -
            // 12,000 gives -2,000.
            ws.line15 = f540.line19 == decimal.Zero ? f540.line17 - f540.line18 : f540.line19;

            ws.line16 = s540.line9b2B_Part1B;

            ws.line17 = payer.CaAmtIncomeExclusion;

            // Reverses the itemized reduction when it applied. F540ItemDeducWs.line9 is not set
            // when that worksheet returned early, so it keeps its cleared value.
            if (ustp.Agi > data.ItemizedDeductionPhaseout && catp.Itemized == true)
            {
                ws.line18 = -catp.F540ItemDeducWs.line9;
            }
            else
            {
                ws.line18 = decimal.Zero;
            }

            ws.line19 = ws.SumRangeDec(SchedP540.L14, SchedP540.L18);
            // The AMT net operating loss can offset at most 90% of line19.
            ws.line20 = Math.Min(ws.line19 * .9m, payer.CaAmtNetOperatingLoss);
            ws.line21 = ws.line19 - ws.line20;

            // For separate filers above the full phaseout point, line21 is raised by 25% of the
            // excess, capped at AmtExemption, by the AMTI worksheet.
            if (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate && ws.line21 > MaxAmtExemptionPhaseout)
            {
                ws.line21 = this.calcForm540AmtiWs();
            }

            // Above the phaseout the exemption shrinks through the worksheet; at or below it the
            // full exemption applies.
            if (ws.line21 > data.AmtExemptionPhaseout)
            {
                ws.line22 = this.calcForm540AmtExemptWs();
            }
            else
            {
                ws.line22 = data.AmtExemption;
            }

            ws.line23 = NotLessThanZero(ws.line21 - ws.line22);
            ws.line24 = ws.line23 * Data.AmtRate;
            ws.line25 = catp.F540.line31;
            // AMT is only the excess of tentative minimum tax (line23 * AmtRate) over regular tax
            // on line31, floored at zero.
            return ws.line26 = NotLessThanZero(ws.line24 - ws.line25);
        }

        protected decimal calcForm540AmtExemptWs()
        {
            var ws = ((CaTaxPackage2022)this.mMasterTp.StateTaxPackage).AmtExemptWs;
            var taxData = getFsData();

            if (ws.Used) ws.Clear();
            ws.Used = true;

            ws.line1 = taxData.AmtExemption;
            // Reads line21 of Schedule P, so this must run after calcScheduleP540 sets it.
            // Example: an excess of 8,000 over the phaseout cuts the exemption by 2,000.
            ws.line2 = ((CaTaxPackage2022)this.mMasterTp.StateTaxPackage).SchedP540.line21;
            ws.line3 = taxData.AmtExemptionPhaseout;
            ws.line4 = NotLessThanZero(ws.line2 - ws.line3);
            ws.line5 = ws.line4 * .25m;
            return ws.line6 = NotLessThanZero(ws.line1 - ws.line5);
        }
        protected decimal calcForm540AmtiWs()
        {
            var ws = ((CaTaxPackage2022)this.mMasterTp.StateTaxPackage).AmtiWs;
            var data = getFsData();

            if (ws.Used) ws.Clear();
            ws.Used = true;


            // Adds 25% of the amount above MaxAmtExemptionPhaseout, capped at AmtExemption, back
            // to line21.
            ws.line1 = ((CaTaxPackage2022)this.mMasterTp.StateTaxPackage).SchedP540.line21;
            ws.line2 = MaxAmtExemptionPhaseout;
            ws.line3 = ws.line1 - ws.line2;
            ws.line4 = ws.line3 * .25m;
            ws.line5 = Math.Min(ws.line4, data.AmtExemption);
            return ws.line6 = ws.line1 + ws.line5;
        }

        protected decimal calcItemizedDeductionWs()
        {

            var data = getFsData();
            var ewSchedA = ustp.SchedA;

            var ws = catp.F540ItemDeducWs;

            if (ws.Used) ws.Clear();
            ws.Used = true;


            ws.line1 = catp.SchedCa540.line28_Part2;
            ws.line2 = ewSchedA.line4 + ewSchedA.line9 + ewSchedA.line15 + ewSchedA.line16;
            ws.line3 = ws.line1 - ws.line2;


            if (ws.line3 <= 0)
            {
                return ws.line1;
            }

            // The reduction is the smaller of 80% of the reducible amount and 6% of AGI above the
            // phaseout. Example: line1 of 50,000 and line2 of 10,000 give line4 = 32,000; an AGI
            // excess of 100,000 gives line8 = 6,000 and a result of 44,000.
            ws.line4 = ws.line3 * .8m;
            ws.line5 = catp.F540.line13;
            ws.line6 = data.ItemizedDeductionPhaseout;
            ws.line7 = ws.line5 - ws.line6;

            if (ws.line7 <= 0)
            {
                return ws.line1;
            }

            ws.line8 = ws.line7 * .06m;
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
                    // Joint filers map to Married1 below 2 allowances and to Married2 at 2 or
                    // more; unlisted statuses fall back to Single.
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
        /// Income is the monthly figure the callers pass in. Income at or below the low-income
        /// exemption withholds nothing.
        /// </summary>
        protected decimal calculateWithholding(FilingStatus fs, decimal income, int allowances)
        {
            if (income <= 0)
                return 0;

            var deductStatus = fsToDeductStatus(fs, allowances);

            var nothingWithheldCutoff = Data.LowIncExempt[deductStatus];
            Bracket fakeBracket = null;

            if (income > nothingWithheldCutoff)
            {
                var stdReduc = Data.WhStandardDeduction[deductStatus];
                income -= stdReduc;

                // The table category is chosen from the original status before this remap.
                // Separate filers and surviving spouses then use the Single table, and each
                // allowance subtracts ExemptAllow, floored at zero.
                if (fs == FilingStatus.MarriedFilingSeparate || fs == FilingStatus.SurvivingSpouse) fs = FilingStatus.Single;

                var savings = Data.WithholdingTables[fs].getTax(income, out fakeBracket);

                var minusExemptions = (allowances * Data.ExemptAllow);

                return Math.Max(savings - minusExemptions, 0);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Raises the allowance count until monthly withholding is at or below a twelfth of the
        /// target, then steps back one, so withholding ends at or just above the target. Estimated
        /// taxes are reported only when the final count is 0.
        /// </summary>
        public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax, west.tax.TaxPackage caTaxPkg)
        {
            var details = new WithholdingDetails();
            details.WithholdingAllowance = 0;
            details.WithholdingAllowanceCount = 0;

            details.Withholding = 0;

            var wages = p.Wages;
            var income = wages / 12m;

            var targetMonthlyTaxes = Math.Max(targetAnnualIncomeTax / 12m, 0);


            if (wages > 0)
            {
                details.Withholding = calculateWithholding(((west.tax.state.IStateTaxSettings)pSettings).EffectiveStateFilingStatus, income, details.WithholdingAllowanceCount);

                while (details.Withholding - targetMonthlyTaxes > 0)
                {
                    ++details.WithholdingAllowanceCount;
                    details.Withholding = this.calculateWithholding(((west.tax.state.IStateTaxSettings)pSettings).EffectiveStateFilingStatus, income, details.WithholdingAllowanceCount);
                }

                // Stepping back from a count of 1 returns to 0 allowances, whose withholding was
                // already above the target, so estimated taxes come out 0.
                if (details.WithholdingAllowanceCount > 0)
                {
                    --details.WithholdingAllowanceCount;
                    details.Withholding = this.calculateWithholding(((west.tax.state.IStateTaxSettings)pSettings).EffectiveStateFilingStatus, income, details.WithholdingAllowanceCount);
                }

            }
            else
            {
                details.Withholding = 0;
            }

            details.EstimatedTaxes = details.WithholdingAllowanceCount == 0 ? Math.Max(targetMonthlyTaxes - details.Withholding, 0) : 0;

            return details;
        }

        /// <summary>
        /// Uses the caller's allowance count with monthly wages. Estimated taxes fill any shortfall
        /// against a twelfth of the annual target only when that count is 0.
        /// </summary>
        public override WithholdingDetails CalculateWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualTaxes, int allowances, west.tax.TaxPackage caTaxPkg)
        {
            var details = new WithholdingDetails();
            details.WithholdingAllowance = 0;

            details.WithholdingAllowanceCount = allowances;


            var income = p.Wages / 12;
            details.Withholding = calculateWithholding(((west.tax.state.IStateTaxSettings)pSettings).EffectiveStateFilingStatus, income, details.WithholdingAllowanceCount);
            details.EstimatedTaxes = details.WithholdingAllowanceCount == 0 ? Math.Max((targetAnnualTaxes / 12) - details.Withholding, 0) : 0;

            return details;
        }
    }
}
