/*
 * Computes a California 2017 resident return (Form 540) from a federal 2017 package that already
 * holds the taxpayer's federal figures, and works out monthly state withholding. Calculate is the
 * entry point. It sets CASDI, then runs calcForm540, which fills Schedule CA first, then Schedule
 * P (minimum tax), then the earned income credit worksheets, writing each result onto form lines.
 * The lazily created state and federal packages on the shared MasterTaxPackage hold every form and
 * worksheet. Many steps read lines an earlier step wrote, so the call order inside calcForm540
 * must be kept. The constructors also rewrite form label text with this year's dollar thresholds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using west;
using west.tax.us;
using west.tax.us.y2017;
using west.tax;
using west.tax.state;
using west.support;

namespace west.tax.state.ca.y2017
{
    [TaxCalculator(Jurisdiction.CA, 2017)]
    public class TaxCalculator2017 : StateTaxCalculator
    {
        /// <summary>
        /// Both constructors patch label text as soon as the base class is built, so labels show
        /// the amounts from Data before any calculation runs.
        /// </summary>
        public TaxCalculator2017(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings)
            : base(Jurisdiction.CA, tp, payer, settings, childSettings, 2017)
        {
            SetLabelDescriptionAsPerYear();
        }

        /// <summary>
        /// Same as the first constructor but takes any tax year. Year then controls package
        /// creation and the Year &gt; 2017 branch in calcSchedCa540.
        /// </summary>
        public TaxCalculator2017(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, int year)
            : base(Jurisdiction.CA, tp, payer, settings, childSettings, year)
        {
            SetLabelDescriptionAsPerYear();
        }

        private void SetLabelDescriptionAsPerYear()
        {
            SetForm540Labels();
            SetFormAmtExemptWsLabels();
        }

        public void SetFormAmtExemptWsLabels()
        {

            SetLabels(ref AmtExemptWs.Descr[AmtExemptWs.L1], $"{Data.FilingStatusData[FilingStatus.Single].AmtExemption.ToString("C0")},", 1);
            SetLabels(ref AmtExemptWs.Descr[AmtExemptWs.L1], $"{ Data.FilingStatusData[FilingStatus.MarriedFilingJoint].AmtExemption.ToString("C0")},", 8);
            SetLabels(ref AmtExemptWs.Descr[AmtExemptWs.L1], $"{Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtExemption.ToString("C0")},", 16);

            SetLabels(ref AmtExemptWs.Descr[AmtExemptWs.L3], $"{ Data.FilingStatusData[FilingStatus.Single].AmtExemptionPhaseout.ToString("C0")},", 1);
            SetLabels(ref AmtExemptWs.Descr[AmtExemptWs.L3], $"{ Data.FilingStatusData[FilingStatus.MarriedFilingJoint].AmtExemptionPhaseout.ToString("C0")},", 8);
            SetLabels(ref AmtExemptWs.Descr[AmtExemptWs.L3], $"{Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtExemptionPhaseout.ToString("C0")},", 16);

        }

        private void SetForm540Labels()
        {
            SetLabels(ref Form540.Descr[Form540.L32], $"{Data.FilingStatusData[FilingStatus.Single].ExemptionPhaseout.ToString("C0")},", 15);
        }

        /// <summary>
        /// Works on whole words. It splits the label on single spaces, replaces the word at index,
        /// and writes the joined text back through ref. An index past the last word throws
        /// IndexOutOfRangeException.
        /// </summary>
        private void SetLabels(ref string description, string content, int index)
        {

            string[] strFields = description.Split(' ');
            strFields[index] = content;
            description = String.Join(" ", strFields);

        }

        /// <summary>
        /// Every instance shares the one TaxData instance unless a derived class overrides Data.
        /// </summary>
        public static ITaxData TaxDataClass => TaxData.GetInstance();

        public virtual ITaxData Data => TaxDataClass;

        public override TaxPackage CreateTaxPackage()
        {
            return new CaTaxPackage2017(Year);
        }

        /// <summary>
        /// Creates the state package on first use and stores it on the master package, so later
        /// calls see the same forms. An existing package of another type makes the cast throw.
        /// </summary>
        protected CaTaxPackage2017 catp
        {
            get
            {
                if (MasterTaxPackage.StateTaxPackage == null)
                    MasterTaxPackage.StateTaxPackage = new CaTaxPackage2017(Year);
                return (CaTaxPackage2017)MasterTaxPackage.StateTaxPackage;
            }
        }

        protected IStateTaxSettings caSettings
        {
            get
            {
                return (IStateTaxSettings)Settings;
            }
        }

        /// <summary>
        /// Lazily creates the federal 2017 package when absent. The federal figures the state forms
        /// copy come from this package.
        /// </summary>
        protected west.tax.us.y2017.TaxPackage2017 ustp
        {
            get
            {
                if (MasterTaxPackage.UsTaxPackage == null)
                    MasterTaxPackage.UsTaxPackage = new west.tax.us.y2017.TaxPackage2017(Year);
                return (west.tax.us.y2017.TaxPackage2017)mMasterTp.UsTaxPackage;
            }
        }

        protected IUsTaxSettings fedSettings
        {
            get { return caSettings.FederalTaxSettings; }
        }

        protected ITaxPayer payer
        {
            get { return Payer; }
        }

        /// <summary>
        /// Looks up per-status amounts using the state filing status, which can differ from the
        /// federal one.
        /// </summary>
        protected FilingStatusData getFsData()
        {
            return Data.FilingStatusData[caSettings.EffectiveStateFilingStatus];
        }

        protected static readonly decimal OnePercentSurchargeThreshhold = 1000000;
        protected static readonly decimal sRentersCreditPropertyTaxThreshhold = 1200;

        /// <summary>
        /// CASDI is figured before the return itself. The spouse's settings are cast to
        /// MfjTaxSettings only after IsStateMfj is true, and the &amp;&amp; short-circuit keeps
        /// single filers from reaching that cast. Payer liabilities come last because they read the
        /// finished package.
        /// </summary>
        public override MasterTaxPackage Calculate()
        {
            catp.Multiplier = caSettings.StateTaxMultiplier;

            catp.CasdiOwed = (caSettings.IncludeCasdi) ? calculateCasdi(payer.PrimaryPayer.SdiWages) : 0;
            catp.SpouseCasdiOwed = (caSettings.IsStateMfj && ((IStateTaxSettings)((MfjTaxSettings)caSettings).SpouseSettings).IncludeCasdi) ? calculateCasdi(payer.TaxSpouse.SdiWages) : 0;
            calcForm540();

            var plCollection = mMasterTp.StateTaxPackage.PayerLiability;
            calculatePayerLiabilites(ref plCollection);


            return mMasterTp;
        }

        /// <summary>
        /// Applies the rate only to wages up to the cap. For example, with a 100,000 cap, wages of
        /// 120,000 are charged on 100,000. Zero or negative wages give 0.
        /// </summary>
        protected decimal calculateCasdi(decimal wages)
        {
            if (wages <= 0)
                return 0;

            return Data.CasdiRate * Math.Min(wages, Data.CasdiCap);
        }

        /// <summary>
        /// Clears a previously used Form 540 so a recalculation starts from empty lines, then marks
        /// it used.
        /// </summary>
        protected void calcForm540()
        {
            Form540 form540 = catp.F540;
            if (form540.Used) form540.Clear();
            form540.Used = true;

            SetFilingStatus(form540);

            bool mfjin = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint;
            catp.PersonalExemptions = 1;
            // Two personal exemptions are given only when the count method is not AutomaticForDependents and the
            // state status is Mfj or qualifying widow(er); every other case gets one.
            if (fedSettings.ExemptionCountMethod != ExemptionCountMethod.AutomaticForDependents && (mfjin || caSettings.EffectiveStateFilingStatus == FilingStatus.SurvivingSpouse)) catp.PersonalExemptions = 2;

            // Every exemption credit uses the Single personal exemption amount, whatever the
            // filing status.
            decimal exemption = Data.FilingStatusData[FilingStatus.Single].PersonalExemption;

            form540.line7 = catp.PersonalExemptions * exemption;

            // Blind and age 65+ credits each count the payer, plus the spouse only on a joint
            // state return. Age is measured on December 31 of Year.
            int count = 0;
            if (payer.Blind) count++;
            if (mfjin && payer.TaxSpouse.Blind) count++;
            form540.line8 = count * exemption;

            count = 0;
            DateTime yearEnd = new DateTime(Year, 12, 31);
            if (payer.GetAgeAsOf(yearEnd) >= 65) count++;
            if (mfjin && payer.TaxSpouse.GetAgeAsOf(yearEnd) >= 65) count++;
            form540.line9 = count * exemption;

            // The dependent credit reads federal counts, so the federal package must already hold
            // EffectiveDependentCount and SpecialExemptions.
            form540.line10 = (caSettings.IncludeDependentCredit) ? (ustp.EffectiveDependentCount + ustp.SpecialExemptions) * Data.DependentExemption : 0;

            form540.line11 = form540.SumRangeDec(Form540.L7, Form540.L10);


            form540.line12 = payer.Wages;
            form540.line13 = ustp.Agi;

            calcSchedCa540();
            SchedCa540 schedCa = catp.SchedCa540;

            if (schedCa.line37B < 0)
            {
                form540.line16 = Math.Abs(schedCa.line37B);
            }
            else
            {
                form540.line14 = schedCa.line37B;
            }

            if (schedCa.line37C < 0)
            {
                form540.line14 += Math.Abs(schedCa.line37C);
            }
            else
            {
                form540.line16 += schedCa.line37C;
            }

            form540.line15 = form540.line13 - form540.line14;
            form540.line17 = form540.line15 + form540.line16;

            FilingStatusData fsData = getFsData();
            catp.StandardDeduction = fsData.StandardDeduction;

            catp.ItemizedDeduction = catp.SchedCa540.line44;

            // Automatic itemizes only when itemized strictly exceeds standard, so a tie takes the
            // standard deduction; Itemized always takes the itemized figure.
            if ((fedSettings.EffectiveDeductionMethod == DeductionMethod.Automatic && catp.ItemizedDeduction > catp.StandardDeduction) || fedSettings.EffectiveDeductionMethod == DeductionMethod
                    .Itemized)
            {
                form540.line18 = catp.ItemizedDeduction;
                catp.Itemized = true;
            }
            else
            {
                form540.line18 = catp.StandardDeduction;
                catp.Itemized = false;
            }

            // Taxable income is floored at zero, so deductions larger than income never produce a
            // negative tax base.
            form540.line19 = NotLessThanZero(form540.line17 - form540.line18);

            Bracket bkt;
            // The bracket used for the tax is kept on the package alongside the tax amount.
            form540.line31 = fsData.IncomeTaxSchedule.getTax(form540.line19, out bkt);
            catp.IncomeTaxBracket = bkt;

            form540.line32 = form540.line13 > fsData.ExemptionPhaseout ? calcAgiLimitationWorksheet() : form540.line11;

            form540.line33 = NotLessThanZero(form540.line31 - form540.line32);
            form540.line34 = 0;
            form540.line35 = form540.line33 + form540.line34;


            if (caSettings.IncludeCcCredit && caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
            {
                var ws = ustp.F2441;
                form540.line40 = Math.Max(0, ws.line9) * (decimal)Data.CdccWorksheet.getRate(form540.line17);
            }
            else
            {
                form540.line40 = 0;
            }

            if (caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold && caSettings.EffectiveStateFilingStatus != FilingStatus.SurvivingSpouse && testIfQualifiesForJchhCredit() && caSettings.IncludeJchhCredit)
            {
                catp.QualifiesForJchhCredit = true;
                form540.line43 = Math.Min(Data.JchhCredit, (decimal).3 * form540.line35);
                catp.Annotate(form540.Lines[Form540.L43], "JCHH Credit");
            }
            else
            {
                catp.QualifiesForJchhCredit = false;
                form540.line43 = 0;
            }

            form540.line44 = 0; // Sec. 179 Expense Deduction
            form540.line45 = 0; // Long-Term Care Credit

            // The renter's credit needs all three conditions: the option is on, property tax is at
            // most 1,200, and California AGI is at or under the status's cap.
            if (caSettings.IncludeRentCredit && payer.PropertyTax <= sRentersCreditPropertyTaxThreshhold && form540.line17 <= fsData.RentersCreditCap)
            {
                catp.QualifiesForRentCredit = true;
                form540.line46 = fsData.RentersCredit;
            }
            else
            {
                catp.QualifiesForRentCredit = false;
                form540.line46 = 0;
            }

            form540.line47 = form540.line40 + form540.SumRangeDec(Form540.L43, Form540.L46);
            form540.line48 = NotLessThanZero(form540.line35 - form540.line47);

            form540.line61 = calcScheduleP540();

            // The 1% surcharge applies only to taxable income above one million. For example,
            // line19 = 1,200,000 gives (200,000) × 0.01 = 2,000.
            if (form540.line19 > OnePercentSurchargeThreshhold && caSettings.IncludeMentalHealthTax)
            {
                form540.line62 = (form540.line19 - OnePercentSurchargeThreshhold) * .01m;
                catp.Annotate(form540.Lines[Form540.L62], $"1% surcharge for income over {OnePercentSurchargeThreshhold}: {form540.line19:0.##} - {OnePercentSurchargeThreshhold} * 1%");
            }
            else
            {
                form540.line62 = 0;
            }


            form540.line64 = form540.line48 + form540.SumRangeDec(Form540.L61, Form540.L63);

            form540.line71 = 0; // Child Tax Credit
            form540.line72 = 0; // Foster Child Tax Credit
            form540.line73 = 0; // Alternative Motor Vehicle Credit
            form540.line74 = 0; // Early Hearing Detection
            // The earned income credit runs last among the credits because its worksheets read
            // F540.line12 and Schedule CA, both filled above.
            form540.line75 = (caSettings.IncludeEarnedIncomeCredit) ? calculateEitc() : 0;
            form540.line76 = form540.SumRangeDec(Form540.L71, Form540.L75);


            form540.line91 = 0; // Use Tax 

            // A positive custom amount replaces the computed result. Zero or negative falls
            // through to tax minus credits, which can itself be negative.
            if (caSettings.CustomStateTaxAmount > 0)
            {
                form540.line97 = caSettings.CustomStateTaxAmount;
                catp.Annotate(form540.Lines[Form540.L97], "User calculated state tax amount will override the income tax calculated.");
            }
            else
            {
                form540.line97 = form540.line64 - form540.line76;
            }
        }

        /// <summary>
        /// Sets exactly one status checkbox. A status outside these five leaves all five unchecked.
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

        protected decimal calculateEitc()
        {
            if (!qualifiesForEitc())
                return 0;

            Form3514 w = catp.F3514;
            Form1040 f1040 = (Form1040)ustp.F1040;
            if (w.Used) w.Clear();
            w.Used = true;

            w.line1 = false;
            w.line2 = ustp.Agi;
            w.line3 = ustp.EIC;

            if (InvestmentIncomeExceedsThreshold())
                return 0;

            w.line4 = catp.CaEicInvestmentWs.line12;
            w.line13 = catp.F540.line12;
            w.line14 = 0;
            w.line15 = payer.PensionDistributions;
            w.line16 = w.line13 - w.line14 - w.line15;
            w.line17 = payer.NonTaxableCombatPay;
            w.line18 = CaEitcBusinessIncome();
            w.line19 = w.SumRangeDec(Form3514.L16, Form3514.L18);
            w.line20 = calculateEitcWorksheet();
            return w.line20;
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
            ws.line5 = ws.SumRangeDec(CaEicBusinessWorksheet.L1, CaEicBusinessWorksheet.L3) - ws.line4;

            return ws.line5;
        }

        /// <summary>
        /// Formulas are indexed by child count, which callers cap at 3, so the table needs entries
        /// 0 to 3.
        /// </summary>
        protected virtual ICreditFormula getEITCFormula(int numkids)
        {
            return Data.EitcFormulas[numkids];
        }
        /// <summary>
        /// Disqualifies on two grounds: federal AGI at or above the phase-out end of the formula
        /// for the capped child count, or state married filing separately status.
        /// </summary>
        protected bool qualifiesForEitc()
        {

            int numkids = Math.Min(3, ustp.EffectiveEicCount);
            ICreditFormula income = getEITCFormula(numkids);

            if (ustp.Agi >= income.PhasedOutAt)
                return false;

            if (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate)
                return false;

            return true;
        }

        protected decimal calculateEitcWorksheet()
        {
            var ws = catp.CaEicWs;
            if (ws.Used)
                ws.Clear();
            ws.Used = true;

            int numkids = Math.Min(3, ustp.EffectiveEicCount);
            ICreditFormula income = getEITCFormula(numkids);

            ws.line1 = catp.F3514.line19;
            ws.line2 = income.GetRoundedCredit(ws.line1);

            if (ws.line2 == 0)
                return 0;

            ws.line3 = ustp.Agi;
            ws.line4 = ws.line3 == ws.line1;

            if (!ws.line4)
            {
                if (ws.line3 < income.IncomeBase)
                    return ws.line6 = ws.line2;
                ws.line5 = income.GetRoundedCredit(ws.line3);
                return ws.line6 = Math.Min(ws.line5, ws.line2);
            }

            return ws.line6 = ws.line2;
        }

        protected bool InvestmentIncomeExceedsThreshold()
        {
            var ws = catp.CaEicInvestmentWs;


            SchedCa540 schedCa = catp.SchedCa540;




            if (ws.Used)
                ws.Clear();
            ws.Used = true;


            ws.line1 = schedCa.line8A + schedCa.line8B;
            ws.line2 = 0;
            ws.line3 = schedCa.line9aA - schedCa.line9aB + schedCa.line9aC;
            ws.line4 = schedCa.line21A - schedCa.line21fB + schedCa.line21fC;
            ws.line5 = schedCa.line13A - schedCa.line13B + schedCa.line13C;
            ws.line6 = 0;
            ws.line7 = NotLessThanZero(ws.line5 - ws.line6);
            ws.line8 = schedCa.line17A - schedCa.line17B + schedCa.line17C;
            ws.line9 = NotLessThanZero(schedCa.line21A - schedCa.line21fB + schedCa.line21fC);
            ws.line10 = schedCa.line36A - schedCa.line36B + schedCa.line36C;
            ws.line11 = NotLessThanZero(ws.line9 - ws.line10);
            ws.line12 = ws.SumRangeDec(CaEicInvestmentWorksheet.L1, CaEicInvestmentWorksheet.L4) + ws.SumDec(CaEicInvestmentWorksheet.L7, CaEicInvestmentWorksheet.L8) + ws.line11;
            ws.line13 = ws.line12 > Data.EitcInvestmentCap;
            return ws.line13;
        }

        /// <summary>
        /// Head of household and joint filers never qualify. Otherwise one non-omitted dependent
        /// with custodial time between 40% and 60%, both ends included, is enough.
        /// </summary>
        protected bool testIfQualifiesForJchhCredit()
        {
            bool qualifies = false;

            if (caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold && caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
            {
                foreach (ITaxDependent dep in payer.Dependents.Values)
                {
                    if (dep.Omit) continue;

                    decimal pct = caSettings.GetCustodialTime(dep);
                    if (pct >= .40m && pct <= .60m)
                        qualifies = true;
                }
            }

            return qualifies;
        }

        /// <summary>
        /// Fills Schedule CA with federal figures in column A, state subtractions in column B and
        /// state additions in column C. It relies on the federal 1040, Schedule 1 and Schedule A
        /// already being computed.
        /// </summary>
        protected void calcSchedCa540()
        {
            FilingStatusData fsData = getFsData();
            west.tax.us.y2017.Form1040 f1040 = ustp.F1040;
            west.tax.us.y2017.SchedA schedA = ustp.SchedA;
            Form540 form540 = catp.F540;
            SchedCa540 schedCa = catp.SchedCa540;
            west.tax.us.y2017.Sched1 sched1 = ustp.Sched1;

            if (schedCa.Used)
                schedCa.Clear();
            schedCa.Used = true;

            schedCa.line7A = f1040.line1;
            schedCa.line8A = f1040.line2b;
            schedCa.line9aA = f1040.line3b;



            schedCa.line10A = schedCa.line10B = sched1.line1; // State Income tax refunds
            schedCa.line11A = sched1.line2a; // Alimony Received
            schedCa.line11C = CalculateTaxableSpousalSupportIncome();
            schedCa.line12A = sched1.line3; // Business Income / Loss

            schedCa.line13A = f1040.line6;

            schedCa.line14A = sched1.line4; // other gains/ losses

            schedCa.line15bA = f1040.line4b;

            schedCa.line16bA = f1040.line4d;

            schedCa.line17A = sched1.line5; // Rental income loss
            schedCa.line18A = sched1.line6; // Farm income or loss

            schedCa.line19A = schedCa.line19B = sched1.line7; // Unemployment Compensation
            schedCa.line20a = payer.SocialSecurityBenefits;
            schedCa.line20bA = schedCa.line20bB = f1040.line5b;

            schedCa.line21A = sched1.line8; // Other income or loss

            schedCa.line21cC = payer.OperatingLosses; // Net Operating Loss from 1040NR
            schedCa.line21dB = payer.OperatingLosses + payer.CaNetOperatingLoss;

            // A negative California AGI adjustment goes to column B as its magnitude, and a
            // positive one to column C. The other column is zeroed.
            decimal caAdjust = payer.CaAdjustmentToAgi;
            if (caAdjust < 0)
            {
                schedCa.line7B = Math.Abs(caAdjust);
                schedCa.line7C = 0;
            }
            else
            {
                schedCa.line7B = 0;
                schedCa.line7C = caAdjust;
            }

            //Note: A, B & C represent column A,B & C
            schedCa.line22A = schedCa.line7A + schedCa.line8A + schedCa.line9aA + schedCa.line10A + schedCa.line11A + schedCa.line12A + schedCa.line13A +
                          schedCa.line14A + schedCa.line15bA + schedCa.line16bA + schedCa.line17A + schedCa.line18A + schedCa.line19A + schedCa.line20bA + schedCa.line21A;

            schedCa.line22B = schedCa.line7B + schedCa.line10B + schedCa.line19B + schedCa.line20bB + schedCa.line21dB;
            schedCa.line22C = schedCa.line7C + schedCa.line11C + schedCa.line21cC;


            schedCa.line23A = schedCa.line23B = sched1.line10; // IRA Deduction
            schedCa.line24A = sched1.line11; // Student Loan Interest Deduction
            schedCa.line25A = schedCa.line25B = sched1.line12; // Health Savings Acct Deduction
            schedCa.line26A = sched1.line13; // Moving Expenses for Members of the Armed Forces
            schedCa.line27A = sched1.line14; // Deductible Part of Self-Employment Tax
            // Column B subtracts the part of the federal self-employment tax deduction above half
            // of the combined payer and spouse self-employment taxes, floored at zero.
            schedCa.line27B = NotLessThanZero(sched1.line14 - (ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2);

            schedCa.line28A = sched1.line15; // Self-Employed Health Insurance Deduction
            schedCa.line29A = sched1.line16; // Self-Employed SEP/SIMPLE/Qualified Plans
            schedCa.line30A = sched1.line17; // Domestic Production Activities Deduction
            schedCa.line31aA = sched1.line18a; // Alimony Paid
            schedCa.line32A = sched1.line19; // IRA Deduction
            schedCa.line33A = sched1.line20; // Student Loan Interest Deduction

            schedCa.line34A = schedCa.line34B = sched1.line21; // Other

            schedCa.line35A = schedCa.line35B;



            schedCa.line36A = schedCa.line23A + schedCa.line24A + schedCa.line25A + schedCa.line26A + schedCa.line27A + schedCa.line28A + schedCa.line29A + schedCa.line30A
                          + schedCa.line31aA + schedCa.line32A + schedCa.line33A + schedCa.line34A + schedCa.line35A;

            schedCa.line36B = schedCa.line23B + schedCa.line24B + schedCa.line25B + schedCa.line27B + schedCa.line34B + schedCa.line35B;

            // Support paid is adjusted only for non-Mfj filers, and only when the federal return
            // does not deduct it while the state does, so that column C carries the state-only
            // deduction.
            if (caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
            {
                if (base.Settings.UseDomesticPartnerRules || fedSettings.MaritalSupportPaidIsDeductible == DeductibilityMode.Nondeductible)
                {
                    if (caSettings.StateSupportIsDeductible == DeductibilityMode.Deductible || caSettings.StateSupportOtherMarriagesIsDeductible == DeductibilityMode.Deductible)
                    {
                        schedCa.line31aC = CalculateSupportPaid() - sched1.line18a;
                    }
                }
            }
            schedCa.line36C = schedCa.line24C + schedCa.line31aC + schedCa.line33C;

            schedCa.line37A = schedCa.line22A - schedCa.line36A;
            schedCa.line37B = schedCa.line22B - schedCa.line36B;
            schedCa.line37C = schedCa.line22C - schedCa.line36C;

            schedCa.line38 = schedA.SumDec(SchedA.L4, SchedA.L7, SchedA.L10, SchedA.L14, SchedA.L15, SchedA.L16);
            schedCa.line39 = schedA.line5a + schedA.line6;
            schedCa.line40 = schedCa.line38 - schedCa.line39;
            schedCa.line41 = payer.CaAdjustmentToItemizedDeductions;
            Func<ITaxPayer, decimal> selector = (payer) => payer.PropertyTax + payer.MiscellaneuosItemizedDeductions + payer.JobRelatedExpenses;

            //TCJA changes for Tax Year 2018+ for CA Schedule CA 540 Line 41. Should be correct for 2019+, may report inaccurate numbers for 2018 if CA Legislature decides to make changes for TY 2019+. See California FTB's tax and legislative news webpage. 
            if (Year > 2017 && selector(payer) > 0)
            {
                schedCa.line41 += selector(payer) - schedCa.line40;
                catp.Annotate(catp.SchedCa540[SchedCa540.L41], $"TCJA: Ca. adj. {payer.CaAdjustmentToItemizedDeductions} + property tax {payer.PropertyTax} + Misc {payer.MiscellaneuosItemizedDeductions} + JRE {payer.JobRelatedExpenses}");
            }

            // When medical expenses exist, this adds the part of line 1 above 7.5% of line 2, minus
            // the federal line 4 amount.
            if (schedA.line1 > 0)
            {
                schedCa.line41 += NotLessThanZero(schedA.line1 - schedA.line2 * .075m) - NotLessThanZero(schedA.line4);
            }
            schedCa.line42 = schedCa.line40 + schedCa.line41;

            if (form540.line13 > fsData.ItemizedDeductionPhaseout)
            {
                schedCa.line43 = calcItemizedDeductionWs();
            }
            else
            {
                schedCa.line43 = schedCa.line42;
            }

            schedCa.line44 = Math.Max(schedCa.line43, fsData.StandardDeduction);
        }

        /// <summary>
        /// Counts support received only when the state taxes it and the federal return does not.
        /// Joint federal filers use the out-received amount, and others use the plain received
        /// amount.
        /// </summary>
        public virtual decimal CalculateTaxableSpousalSupportIncome()
        {
            decimal taxableSpousalSupport = 0.0M;

            if (caSettings.StateSupportIsTaxable == TaxabilityMode.Taxable && fedSettings.MaritalSupportReceivedIsTaxable == TaxabilityMode.Nontaxable)
            {
                taxableSpousalSupport += (fedSettings.IsMfjIn) ? payer.MaritalSupportOutReceived : payer.MaritalSupportReceived;
            }

            return taxableSpousalSupport;
        }

        /// <summary>
        /// Sums up to three independent pieces. Each piece is added only when its own deductibility
        /// setting matches, so several can apply at once.
        /// </summary>
        public virtual decimal CalculateSupportPaid()
        {
            decimal netSupportPaid = 0.0M;

            if (caSettings.StateSupportIsDeductible == DeductibilityMode.Deductible && !fedSettings.IsMfjIn)
            {
                netSupportPaid += payer.MaritalSupportPaidCurrentMarriage - payer.MaritalSupportOutPaid;
            }
            if (fedSettings.DpSupportPaidIsDeductible == DeductibilityMode.Nondeductible)
            {
                netSupportPaid += fedSettings.IsMfjIn ? payer.RDPSupportOutPaid + payer.PartnerSupportPaidOther : payer.RDPSupportPaid + payer.PartnerSupportPaidOther;
            }
            if (caSettings.StateSupportOtherMarriagesIsDeductible == DeductibilityMode.Deductible)
            {
                netSupportPaid += payer.MaritalSupportOutPaid;
            }


            return netSupportPaid;
        }

        protected decimal calculateStudentInterestWorksheet()
        {
            StudentLoanWS w = catp.StudentLoanWS;
            FilingStatusData fsData = getFsData();

            w.Clear();
            w.Used = true;
            w.line1 = catp.SchedCa540.line33A;
            if (w.line1 == 0) return 0;

            w.line2 = Math.Min(2500, payer.StudentLoanInterest);
            w.line3 = ustp.Sched1.line20 + ustp.Agi;
            w.line4 = 0;

            w.line5 = w.line3 - w.line4;
            w.line6 = (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint) ? 120000 : 60000;

            if (w.line5 > w.line6)
            {
                w.line7 = w.line5 - w.line6;
                decimal amt = (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint) ? 30000 : 15000;
                // The ratio is rounded to three decimals and capped at 1, so income far above the
                // range removes the whole 2,500.
                w.line8 = Math.Min(1.000m, Math.Round(w.line7 / amt, 3));
                w.line9 = w.line2 * w.line8;
            }
            else
                w.line9 = 0;

            w.line10 = w.line2 - w.line9;
            return w.line11 = Math.Max(w.line10 - w.line1, 0m);
        }

        /// <summary>
        /// Reduces the exemption credits by a step amount. The federal AGI excess over the itemized
        /// phaseout threshold is divided by 2,500 (1,250 for federal separate filers), rounded up
        /// with RoundUp, and multiplied by 6. Personal, blind and senior credits lose that amount
        /// per exemption counted. Dependent credits lose it per dependent, and each group is
        /// floored at zero.
        /// </summary>
        protected decimal calcAgiLimitationWorksheet()
        {
            Form540 form540 = catp.F540;
            FilingStatusData fsData = getFsData();

            decimal threshhold = fsData.ItemizedDeductionPhaseout;


            decimal diff = (form540.line13 - threshhold) / ((caSettings.FederalTaxSettings.FilingStatus == FilingStatus.MarriedFilingSeparate) ? 1250 : 2500);
            decimal limit = west.util.Math.RoundUp(diff, 1) * 6;

            decimal personalLimit = (form540.line7 + form540.line8 + form540.line9) / Data.FilingStatusData[FilingStatus.Single].PersonalExemption * limit;

            decimal addups1 = form540.line7 + form540.line8 + form540.line9;
            decimal diff1 = NotLessThanZero(addups1 - personalLimit);

            decimal dependentLimit = ustp.EffectiveDependentCount * limit;

            decimal addups2 = form540.line10;
            decimal diff2 = NotLessThanZero(addups2 - dependentLimit);

            return diff1 + diff2;
        }

        /// <summary>
        /// The income at which the AMT exemption reaches zero. The exemption shrinks 25 cents per
        /// dollar, so this is the phaseout plus four times the exemption. For example, a 70,000
        /// exemption is gone 280,000 above the phaseout.
        /// </summary>
        protected decimal MaxAmtExemptionPhaseout
        {
            get
            {
                FilingStatusData fsData = getFsData();
                return fsData.AmtExemptionPhaseout + (fsData.AmtExemption / 0.25M);
            }
        }

        protected decimal calcScheduleP540()
        {
            FilingStatusData fsData = getFsData();
            west.tax.us.y2017.SchedA schedA = ustp.SchedA;
            SchedP540 schedP = catp.SchedP540;
            SchedCa540 schedCa = catp.SchedCa540;
            Form540 form540 = catp.F540;

            if (schedP.Used)
                schedP.Clear();
            schedP.Used = true;

            if (catp.Itemized)
            {
                schedP.line1 = 0;
                schedP.line2 = Math.Min(schedA.line4, ustp.Agi * 0.025M);
                schedP.line3 = payer.PropertyTax;
                schedP.line4 = payer.AmtMortgageInterestAjustment;
                schedP.line5 = 0;
            }
            else
            {
                schedP.line1 = catp.StandardDeduction;
            }

            schedP.line7 = payer.AmtInvestmentInterestExpense;
            schedP.line8 = payer.AmtPost1986Depreciation;
            schedP.line9 = payer.AmtOtherAdjustments;
            schedP.line10 = payer.AmtExcerciseOfIso;
            schedP.line11 = payer.AmtPassiveActivities;
            schedP.line12 = payer.AmtEstatesAndTrusts;
            schedP.line13l = payer.AmtPrivateActivityBondInterest;
            schedP.line13j = payer.AmtResearchAndExperimentalCosts;
            schedP.line13 = schedP.SumRangeDec(SchedP540.L13a, SchedP540.L13l);

            schedP.line14 = schedP.SumRangeDec(SchedP540.L1, SchedP540.L12) + schedP.line13;
            schedP.line15 = (form540.line19) == 0 ? form540.line17 - form540.line18 : form540.line19;
            schedP.line16 = schedCa.line21dB +
            schedCa.line21eB;

            schedP.line17 = payer.CaAmtIncomeExclusion;
            if (ustp.Agi > fsData.ItemizedDeductionPhaseout && catp.Itemized)
                schedP.line18 = -catp.F540ItemDeducWs.line9;
            else
                schedP.line18 = 0;
            schedP.line19 = schedP.SumRangeDec(SchedP540.L14, SchedP540.L18);
            schedP.line20 = Math.Min(schedP.line19 * .9m, payer.CaAmtNetOperatingLoss);
            schedP.line21 = schedP.line19 - schedP.line20;

            // For separate filers above the full phaseout point, the income is raised by
            // calcForm540AmtiWs before the exemption is figured.
            if (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate && schedP.line21 > MaxAmtExemptionPhaseout)
            {
                schedP.line21 = calcForm540AmtiWs();
            }

            if (schedP.line21 > fsData.AmtExemptionPhaseout)
            {
                schedP.line22 = calcForm540AmtExemptWs();
            }
            else
            {
                schedP.line22 = fsData.AmtExemption;
            }

            schedP.line23 = NotLessThanZero(schedP.line21 - schedP.line22);

            schedP.line24 = schedP.line23 * Data.AmtRate;

            schedP.line25 = catp.F540.line31;
            schedP.line26 = NotLessThanZero(schedP.line24 - schedP.line25);
            return schedP.line26;
        }

        /// <summary>
        /// The exemption loses 25% of the income above the phaseout, floored at zero. For example,
        /// 40,000 over the phaseout cuts it by 10,000.
        /// </summary>
        protected decimal calcForm540AmtExemptWs()
        {
            CaTaxPackage2017 caTp = (CaTaxPackage2017)mMasterTp.StateTaxPackage;
            AmtExemptWs w = caTp.AmtExemptWs;
            FilingStatusData fsData = getFsData();

            if (w.Used)
                w.Clear();
            w.Used = true;


            w.line1 = fsData.AmtExemption;
            w.line2 = caTp.SchedP540.line21;
            w.line3 = fsData.AmtExemptionPhaseout;
            w.line4 = NotLessThanZero(w.line2 - w.line3);
            w.line5 = w.line4 * .25m;
            w.line6 = NotLessThanZero(w.line1 - w.line5);
            return w.line6;
        }

        /// <summary>
        /// Adds 25% of the income above the full phaseout point, capped at one exemption amount.
        /// For example, 100,000 above that point with a 70,000 exemption adds 25,000.
        /// </summary>
        protected decimal calcForm540AmtiWs()
        {
            CaTaxPackage2017 caTp = (CaTaxPackage2017)mMasterTp.StateTaxPackage;
            AmtiWs w = caTp.AmtiWs;
            FilingStatusData fsData = getFsData();
            if (w.Used)
                w.Clear();
            w.Used = true;

            w.line1 = caTp.SchedP540.line21;
            w.line2 = MaxAmtExemptionPhaseout;
            w.line3 = w.line1 - w.line2;
            w.line4 = w.line3 * .25m;
            w.line5 = Math.Min(w.line4, fsData.AmtExemption);
            w.line6 = w.line1 + w.line5;
            return w.line6;
        }

        protected decimal calcItemizedDeductionWs()
        {

            FilingStatusData fsData = getFsData();
            west.tax.us.y2017.SchedA schedA = ustp.SchedA;
            var ws = catp.F540ItemDeducWs;
            if (ws.Used)
                ws.Clear();
            ws.Used = true;

            ws.line1 = catp.SchedCa540.line42;
            ws.line2 = schedA.line4 + schedA.line9 + schedA.line15 + schedA.line16;
            ws.line3 = ws.line1 - ws.line2;

            if (ws.line3 <= 0)
                return ws.line1;

            ws.line4 = ws.line3 * .8m;

            ws.line5 = catp.F540.line13;
            ws.line6 = fsData.ItemizedDeductionPhaseout;
            ws.line7 = ws.line5 - ws.line6;

            if (ws.line7 <= 0)
                return ws.line1;

            ws.line8 = ws.line7 * .06m;

            ws.line9 = Math.Min(ws.line4, ws.line8);
            ws.line10 = ws.line1 - ws.line9;
            return ws.line10;
        }

        /// <summary>
        /// Surviving spouse and any unlisted status fall to the Single category. Joint filers
        /// switch from Married1 to Married2 at two allowances.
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
                    return (allowances < 2) ? WitholdingCategory.Married1 : WitholdingCategory.Married2;
                default:
                    return WitholdingCategory.Single;
            }
        }

        /// <summary>
        /// Gross income at or below the low-income exemption owes nothing. Above it, the category's
        /// standard deduction is subtracted, separate filers and surviving spouses use the Single
        /// table, and each allowance removes ExemptAllow. The result is floored at zero. Callers
        /// pass one-twelfth of yearly wages.
        /// </summary>
        protected decimal calculateWithholding(FilingStatus fs, decimal income, int allowances)
        {
            if (income <= 0) return 0;

            WitholdingCategory cat = fsToDeductStatus(fs, allowances);

            decimal low = Data.LowIncExempt[cat];
            Bracket bkt = null;
            if (income > low)
            {
                decimal deduction = Data.WhStandardDeduction[cat];
                income -= deduction;
                fs = (fs == FilingStatus.MarriedFilingSeparate || fs == FilingStatus.SurvivingSpouse) ? FilingStatus.Single : fs;

                decimal grosstax = Data.WithholdingTables[fs].getTax(income, out bkt);
                decimal allow = allowances * Data.ExemptAllow;
                return Math.Max(grosstax - allow, 0);
            }
            else
                return 0;
        }

        /// <summary>
        /// Finds an allowance count by raising it from zero until monthly withholding no longer
        /// exceeds the target, then stepping back one. That leaves the largest count whose
        /// withholding is still above the target. The loop depends on each added allowance lowering
        /// withholding.
        /// </summary>
        public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax, TaxPackage caTaxPkg)
        {
            WithholdingDetails ret = new WithholdingDetails();

            bool mfjin = pSettings.IsFilingAsMarried;
            ret.WithholdingAllowance = 0;
            ret.WithholdingAllowanceCount = 0;
            ret.Withholding = 0;


            decimal yearlyWages = p.Wages;
            decimal monthlyWages = yearlyWages / 12;
            decimal targetMonthlyTax = Math.Max(targetAnnualIncomeTax / 12, 0);

            if (yearlyWages > 0)
            {
                ret.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, monthlyWages, ret.WithholdingAllowanceCount);

                while (ret.Withholding - targetMonthlyTax > 0)
                {
                    ret.WithholdingAllowanceCount++;
                    ret.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, monthlyWages, ret.WithholdingAllowanceCount);
                }

                if (ret.WithholdingAllowanceCount > 0)
                {
                    ret.WithholdingAllowanceCount--;
                    ret.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, monthlyWages, ret.WithholdingAllowanceCount);
                }
            }
            else
            {
                ret.Withholding = 0;
            }

            // Estimated payments cover the monthly shortfall only when no allowances were chosen.
            // Otherwise they are zero.
            ret.EstimatedTaxes = ret.WithholdingAllowanceCount == 0
                ? Math.Max((targetMonthlyTax - ret.Withholding), 0)
                : 0;

            return ret;
        }

        /// <summary>
        /// Uses the caller's allowance count as given. Estimated monthly tax is the shortfall below
        /// one-twelfth of the annual target, and only at zero allowances.
        /// </summary>
        public override WithholdingDetails CalculateWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualTaxes, int allowances, TaxPackage caTaxPkg)
        {
            WithholdingDetails ret = new WithholdingDetails();

            bool mfjin = pSettings.IsFilingAsMarried;
            ret.WithholdingAllowance = 0;
            ret.WithholdingAllowanceCount = allowances;

            decimal monthlyWages = p.Wages / 12;
            ret.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, monthlyWages, ret.WithholdingAllowanceCount);
            ret.EstimatedTaxes = ret.WithholdingAllowanceCount == 0
                ? Math.Max(targetAnnualTaxes / 12 - ret.Withholding, 0)
                : 0;

            return ret;
        }
    }
}
