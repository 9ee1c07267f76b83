/*
 * Computes one payer's federal return: it builds the income figures up to adjusted gross income,
 * picks the deduction, works out tax from a schedule or a worksheet, then applies credits, other
 * taxes and payments. Every figure is written onto form objects held on ustp. calcForm1040 drives
 * the sequence and calls calcForm1040UpToAGI, the Schedule A, 2, 3 and credit routines in a fixed
 * order. The forms are shared state and later steps read lines that earlier steps wrote, so the
 * call order matters. When a state calculator exists, Schedule A and Form 2441 run once with
 * annotations off, and the state package is calculated before the final deduction pass.
 */
using System;
using west.tax;
using west.tax.us;
using System.Linq;
using west.util;
using Math = System.Math;

namespace west.tax.us.y2020
{
    public partial class USTaxCalculator2020 : USTaxCalculatorBase
    {
        private void calcForm1040Sched3()
        {
            Sched3 sched3 = ustp.Sched3;
            // form2441 is dynamic, so names like line11a are resolved at run time; a member that
            // does not exist throws a RuntimeBinderException instead of failing the build.
            dynamic form2441 = Form2441Factory();

            sched3.line1 = 0;
            if (settings.IncludeCcdc && ustp.EffectiveCccCount > 0)
                sched3.line2 = calcForm2441();
            else
                sched3.line2 = 0;
            sched3.line3 = 0;
            sched3.line4 = 0;
            sched3.line5 = 0;
            sched3.line6 = 0;
            sched3.line6a = false;
            sched3.line6b = false;
            sched3.line6c = "";
            sched3.line7 = sched3.line1 + sched3.line2 + sched3.line3 + sched3.line4 + sched3.line5 + sched3.line6;
            if (IsPartOfRescuePlan)
                sched3.line8 = form2441.line11a;
            else
                sched3.line8 = 0;
            sched3.line9 = 0;
            sched3.line10 = 0;
            sched3.line11 = 0;
            sched3.line12 = 0;
            sched3.line13 = (Year == 2021 || Year == 2020) ? mPayer.CreditForSickLeave : 0;
            sched3.line13a = false;
            sched3.line13b = false;
            sched3.line13c = false;
            sched3.line13d = "";
            sched3.line14 = sched3.line8 + sched3.line9 + sched3.line10 + sched3.line11 + sched3.line12 + sched3.line13;
            // Used is only ever raised here and never lowered, so a true value from an earlier run
            // stays true.
            if (form2441.line11 > 0 || ustp.F8917.line6 > 0)
                sched3.Used = true;
        }

        private void calcForm1040()
        {
            Form1040 f1040 = ustp.F1040;
            SchedD SchedD = ustp.SchedD;

            // Clearing before reuse keeps lines from a previous run out of the sums that follow.
            if (f1040.Used)
                f1040.Clear();
            f1040.Used = true;

            ustp.FilingStatus = settings.FilingStatus;

            // Must come first: the Schedule A and QBID steps below read ustp.Agi and line8b, which
            // this call fills.
            calcForm1040UpToAGI();

            // Age is taken on 1 January of the following year. If GetAgeAsOf counts whole years, a
            // payer born on 1 January 1956 is 65 on 1 January 2021 and gets the box on a 2020
            // return.
            DateTime firstDayNextTaxYear = new DateTime(Year + 1, 1, 1);
            if (payer.GetAgeAsOf(firstDayNextTaxYear) >= 65)
                f1040.line39aBox1_hide = true;
            if (payer.Blind)
                f1040.line39aBox2_hide = true;
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                // TaxSpouse is used without a null check, so a joint return needs a spouse object.
                ITaxPayer spouse = payer.TaxSpouse;
                if (spouse.GetAgeAsOf(firstDayNextTaxYear) >= 65)
                    f1040.line39aBox3_hide = true;
                if (spouse.Blind)
                    f1040.line39aBox4_hide = true;
            }

            f1040.lineSpouseDualStatus_hide = false;

            decimal deduction;

            if (mStateTaxCalculator != null)
            {
                // Runs only while no state package exists, so repeat calls skip the state pass.
                // The finally block restores AnnotationMode even if Schedule A or Form 2441
                // throws.
                if (MasterTaxPackage.StateTaxPackage == null)
                {
                    MasterTaxPackage.StateTaxPackage = mStateTaxCalculator.CreateTaxPackage();
                    bool oldAnnotationMode = AnnotationMode;
                    try
                    {
                        AnnotationMode = false;
                        calcForm1040SchedA();
                        if (settings.IncludeCcdc && ustp.EffectiveCccCount > 0)
                            calcForm2441();
                    }
                    finally
                    {
                        AnnotationMode = oldAnnotationMode;
                    }
                    mStateTaxCalculator.Calculate();
                }
            }
            else
                MasterTaxPackage.StateTaxPackage = null;

            // The standard deduction is computed before the itemized total because shouldItemize
            // compares the two.
            ustp.StandardDeduction = calcStandardDeduction();
            ustp.ItemizedDeduction = NotLessThanZero(calcForm1040SchedA());
            deduction = 0;

            if (shouldItemize() == true)
            {
                deduction = ustp.ItemizedDeduction;
                ustp.Itemized = true;
            }
            else
            {
                deduction = ustp.StandardDeduction;
                ustp.Itemized = false;
            }

            // This can be true only when itemizing is forced. For example, an itemized total of
            // 9000 against a standard deduction of 12400 with the Itemized setting sets line18.
            if (ustp.Itemized && deduction < ustp.StandardDeduction)
                ustp.SchedA.line18 = true;
            else
                ustp.SchedA.line18 = false;

            f1040.line9 = ustp.DeductionsTotal = deduction;
            // For years after 2017, line10 is the QBI deduction. calcQBID reads line9, so the
            // assignment above must come first.
            f1040.line10 = (Year > 2017) ? calcQBID() : calcPersonalExemption();
            f1040.line11a = f1040.line9 + f1040.line10;

            // Floors taxable income at zero: AGI 30000 less deductions of 40000 gives 0, not
            // -10000.
            f1040.line11b = NotLessThanZero(f1040.line8b - f1040.line11a);

            Bracket bracket;

            bracket = null;
            SchedDTaxWs schedDTaxWs = ustp.SchedDTaxWs;

            DivCgWs divCgWs = ustp.DivCgWs;

            // Without Schedule D, qualified dividends above zero select the dividend worksheet and
            // otherwise null. With Schedule D, the worksheet already on ustp is kept.
            if (!SchedD.Used)
                ustp.TaxWorksheet = payer.QualifiedDividends > 0 ? divCgWs as CTaxForm : null;

            // These are reference comparisons. A null worksheet falls through to the plain rate
            // schedule, which also supplies the bracket.
            if (ustp.TaxWorksheet == schedDTaxWs)
                f1040.line12a = calcSchedDTaxWorksheet(out bracket);
            else if (ustp.TaxWorksheet == divCgWs)
                f1040.line12a = calcForm1040QualDivCapGainTaxWorksheet(out bracket);
            else
                f1040.line12a = getTaxOwed(settings.FilingStatus, f1040.line11b, out bracket);

            ustp.IncomeTaxBracket = bracket;
            calcForm1040Sched2();
            f1040.line15 = ustp.Sched2.line10;
            f1040.line12b = ustp.Sched2.line3 + f1040.line12a;
            calcForm1040Sched3();
            f1040.line13a = shouldCalculateCtc() ? calcCtc() : 0;
            f1040.line13b = ustp.Sched3.SumRangeDec((int)Sched3.L1, (int)Sched3.L6) + f1040.line13a;
            f1040.line14 = NotLessThanZero(f1040.line12b - f1040.line13b);
            f1040.line16 = ustp.Sched2.SumRangeDec((int)Sched2.L4, (int)Sched2.L8) + f1040.line14;
            f1040.line17 = 0;
            f1040.line18 = 0;
            f1040.line18a = settings.IncludeEic ? calcSchedEic() : 0;
            ustp.NonTaxableEarnedIncome = payer.NonTaxableIncome;

            f1040.line18b = settings.IncludeCtc ? calcForm8812() : 0;
            f1040.line18c = 0;
            f1040.line18d = ustp.Sched3.line14;
            f1040.line18e = f1040.line18a + f1040.line18b + f1040.line18c + f1040.line18d;
            f1040.line19 = f1040.line17 + f1040.line18e;
            f1040.line20 = 0;
            f1040.line21a = 0;
            f1040.line22 = 0;
            f1040.line23 = f1040.line16 - f1040.line19;
        }

        private void calcForm1040Sched1()
        {
            Sched1 sched1 = ustp.Sched1;

            if (sched1.Used)
                sched1.Clear();

            sched1.line1 = payer.TaxableRefunds;
            sched1.line2a = payer.CalculateTaxableSpousalSupportIncome(settings);
            sched1.line3 = payer.SelfEmployedIncome;
            sched1.line4 = payer.OtherGains;
            sched1.line5 = payer.RentalIncome + payer.RoyaltiesEtcIncome;
            sched1.line6 = payer.FarmIncome;
            sched1.line7 = payer.UnemploymentCompensation;
            sched1.line8 = payer.OtherTaxableIncome - payer.OperatingLosses;
            sched1.line9 = sched1.SumRangeDec((int)Sched1.L1, (int)Sched1.L8, true);
            // Adjustments
            sched1.line10 = AdjustEducatorExpensesCap(payer.EducatorExpenses);
            sched1.line11 = payer.BusinessExpenses;
            sched1.line12 = payer.HealthSavingsAccountDeduction;
            sched1.line13 = payer.MovingExpenses;

            // The SE tax deduction is kept in a local as well, because it caps the health
            // insurance amount on the next lines.
            decimal seTaxDed = sched1.line14 = calculateSeTaxDeduction();
            sched1.line15 = payer.SelfEmployedSep;
            ustp.HealthInsFromSeToAgi = Math.Min(NotLessThanZero(payer.SelfEmployedIncome - seTaxDed), payer.SelfEmployedHealthInsuranceDeduction * Data.SelfEmpHeaInsDed);
            sched1.line16 = ustp.HealthInsFromSeToAgi;
            sched1.line17 = payer.EarlyWithdrawalPenalty;
            sched1.line18a = payer.CalculateSupportPaid(settings);
            sched1.line19 = payer.IraDeduction + payer.MandatoryRetirementContributions;
        }

        /// <summary>
        /// Needs ModifiedAGIUnemploymentExclusion to be set first. Below 150000 it excludes up to
        /// 10200: 12000 gives 10200, 8000 gives 8000. At exactly 150000 it gives 0.
        /// </summary>
        private decimal AdjustUnemploymentIncomeFor2020()
        {
            decimal adjustedUnemploymentCompensation = 0;
            if (ModifiedAGIUnemploymentExclusion < 150000.00M)
            {
                adjustedUnemploymentCompensation = payer.UnemploymentCompensation <= 10200.00M ? payer.UnemploymentCompensation : 10200.00M;
            }
            return adjustedUnemploymentCompensation;
        }

        /// <summary>
        /// Before 2017 the caps are a fixed 250 and 500; from 2017 on they come from Data. A joint
        /// return uses the joint cap. The result is the lesser of the expense and the cap.
        /// </summary>
        private decimal AdjustEducatorExpensesCap(decimal educatorExpenses)
        {
            decimal educatorExpenseMax = 0;
            decimal educatorExpenseMaxMFJ = 0;
            educatorExpenseMax = Year < 2017 ? 250.0M : Data.EducatorExpenseMax;
            educatorExpenseMaxMFJ = Year < 2017 ? 500.0M : Data.EducatorExpenseMaxMFJ;

            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                return (educatorExpenses < educatorExpenseMaxMFJ)
                    ? educatorExpenses
                    : educatorExpenseMaxMFJ;
            }
            else
            {
                return (educatorExpenses < educatorExpenseMax)
                    ? educatorExpenses
                    : educatorExpenseMax;
            }
        }

        /// <summary>
        /// Each worksheet gets taxable income before QBID, which is not floored, and net capital
        /// gain floored at zero. The return value is the lesser of 20% of floored taxable income
        /// and the payer's QBID. For example, 50000 − 12400 = 37600 × 0.20 = 7520; with a payer
        /// QBID of 5000 the result is 5000.
        /// </summary>
        private decimal calcQBID()
        {
            foreach (QualifiedBusinessIncomeDeduction worksheet in payer.QbidWorksheets)
            {
                worksheet.TaxableIncome = ustp.F1040.line8b - ustp.F1040.line9;
                worksheet.NetCapitalGain = NotLessThanZero(ustp.F1040.line6);
            }
            return Math.Min(Math.Max(0, ustp.F1040.line8b - ustp.F1040.line9) * 0.20M, payer.QualifiedBusinessIncomeDeduction);
        }

        private bool shouldCalculateCtc()
        {
            // True when the CTC is enabled and there is either a CTC child or a dependent beyond
            // the CTC count. A negative difference does not count.
            if (settings.IncludeCtc && (ustp.EffectiveCtcCount > 0 || ((ustp.EffectiveDependentCount - ustp.EffectiveCtcCount) > 0)))
                return true;
            return false;
        }

        private decimal CaculateHealthCareIndividualResponsibilityTax()
        {
            return payer.HeathCareIndividualResponsibilityTax;
        }

        private bool shouldItemize()
        {
            // && binds tighter than ||. Automatic itemizes only when itemized exceeds standard, so
            // a tie takes the standard deduction. Itemized always itemizes, and any other method
            // never does.
            bool should = false;

            if (settings.EffectiveDeductionMethod == DeductionMethod.Automatic &&
                ustp.ItemizedDeduction > ustp.StandardDeduction ||
                settings.EffectiveDeductionMethod == DeductionMethod.Itemized)
            {
                should = true;
            }
            else
            {
                should = false;
            }

            return should;
        }

        /// <summary>
        /// Order matters here. Income lines come first, then Schedule D or clearing it, then
        /// Schedule 1. The Social Security worksheet needs those lines, total income line7b needs
        /// its result, the adjustments need line7b, and AGI needs the adjustments and the
        /// exclusion. Returns AGI (line8b).
        /// </summary>
        private decimal calcForm1040UpToAGI()
        {
            Form1040 f1040 = ustp.F1040;
            SchedD SchedD = ustp.SchedD;
            Sched1 sched1 = ustp.Sched1;

            ustp.FilingStatus = settings.FilingStatus;

            f1040.lineSingle_hide = StringEnumerator<FilingStatus>.ToShortString(settings.FilingStatus);
            f1040.lineNumChildren_hide = ustp.EffectiveCtcCount;
            f1040.lineNumDependent_hide = ustp.EffectiveDependentCount - ustp.EffectiveCtcCount;

            if (AnnotationMode && payer.HealthInsurancePreTaxWageDed > 0)
                ustp.Annotate(f1040.Lines[Form1040.L1], string.Format("Wages reduced by health insurance deduction in the amount of $ {0}", payer.HealthInsurancePreTaxWageDed));

            f1040.line1 = Payer.TaxableWages;
            f1040.line2b = payer.TaxableInterest;
            f1040.line2a = payer.TaxExemptInterest;
            f1040.line3b = payer.NonqualifiedDividends + payer.QualifiedDividends;
            f1040.line3a = payer.QualifiedDividends;
            // With no gain, Schedule D is cleared so stale lines do not feed later totals.
            if (payer.hasGain == true)
            {
                f1040.line6 = calcForm1040SchedD();
            }
            else
            {
                if (ustp.SchedD.Used)
                    ustp.SchedD.Clear();
                f1040.line6 = 0;
            }

            f1040.line4a = 0;
            f1040.line4b = payer.IraDistributions;
            f1040.line4c = 0;
            f1040.line4d = payer.PensionDistributions;
            f1040.line5a = payer.SocialSecurityBenefits;

            calcForm1040Sched1();
            ustp.HealthInsFromSeToSchedA = payer.SelfEmployedHealthInsuranceDeduction - ustp.HealthInsFromSeToAgi;
            // Runs after Schedule 1 income is set and before line7b, which includes line5b.
            f1040.line5b = calculateFicaWorksheet();
            f1040.line7a = sched1.line9;

            f1040.line7b = f1040.SumDec((int)Form1040.L1, (int)Form1040.L2b, new int[] { Form1040.L3b, Form1040.L6 }) +
                    sched1.SumRangeDec((int)Sched1.L1, (int)Sched1.L6) + sched1.line8 + sched1.line7 +
                    f1040.SumDec((int)Form1040.L4b, (int)Form1040.L4d, new int[] { Form1040.L5b });

            // Adjustments
            sched1.line20 = calculateStudentInterestWorksheet();
            // Form 8917 contributes 0 for Year 2018 or 2021.
            sched1.line21 = Year == 2018 || Year == 2021 ? 0 : calculateForm8917();
            sched1.line22 = sched1.SumRangeDec((int)Sched1.L10, (int)Sched1.L21) + payer.OtherAdjustmentsToIncome;
            sched1.Used = IsForm1040Sched1Visible(settings, payer) || (sched1.line22 > 0);
            f1040.line8a = sched1.line22;

            // Modified AGI for the exclusion is total income less unemployment and less
            // adjustments.
            ModifiedAGIUnemploymentExclusion = f1040.line7b - sched1.line7 - f1040.line8a;

            decimal unemploymentAdjustment = AdjustUnemploymentIncomeFor2020();

            f1040.line8b = f1040.line7b - f1040.line8a - unemploymentAdjustment;
            sched1.line8 = sched1.line8 - unemploymentAdjustment;

            return f1040.line8b;
        }

        private decimal calculateForm8917()
        {
            Form8917 form8917 = ustp.F8917;
            // Joint status here comes from IsMfjIn or IsMfjOut, not from FilingStatus.
            bool mfj = settings.IsMfjIn || settings.IsMfjOut;
            decimal thresholdLimit = mfj ? 160000 : 80000;
            decimal caseThresholdLimit = mfj ? Data.StuLoanIntDedMFJ : Data.StuLoanIntDedSingle;

            if (form8917.Used)
                form8917.Clear();
            form8917.Used = true;

            form8917.line2 = payer.TuitionAndFees;
            form8917.line3 = ustp.F1040.line7b;
            form8917.line4 = ustp.Sched1.SumRangeDec((int)Sched1.L10, (int)Sched1.L20) + ustp.F1040.line8a + payer.OtherAdjustmentsToIncome;
            form8917.line5 = form8917.line3 - form8917.line4;

            // Above 160000 (joint) or 80000 (other), the method returns 0 and line6 is not
            // written.
            if (form8917.line5 > thresholdLimit)
                return 0;

            // At or below the Data limit the cap is 4000, and above it 2000. For example, tuition
            // of 5000 at or below the limit gives 4000.
            decimal amount = form8917.line5 > caseThresholdLimit ? 2000 : 4000;
            return form8917.line6 = Math.Min(form8917.line2, amount);
        }

        /// <summary>
        /// Always clears the worksheet. It returns 0 when there is no interest or the status is
        /// married filing separately. Interest is capped at 2500 and phased out over 15000 (30000
        /// joint) above the Data base. For example, 2000 interest with income 5000 over the base
        /// gives 5000/15000 = 0.333, line8 = 666, result 1334.
        /// </summary>
        protected decimal calculateStudentInterestWorksheet()
        {
            FedStudentLoanDeductionWs ws = ustp.FedStudentLoanDeductionWs;
            ws.Clear();

            if (payer.StudentLoanInterest <= 0 || settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
                return 0;

            bool mfj = settings.FilingStatus == FilingStatus.MarriedFilingJoint;
            ws.Used = true;
            ws.line1 = Math.Min(2500, NotLessThanZero(payer.StudentLoanInterest));
            ws.line2 = ustp.F1040.line7b;
            ws.line3 = ustp.Sched1.SumRangeDec((int)Sched1.L10, (int)Sched1.L19, true) + payer.OtherAdjustmentsToIncome;
            ws.line4 = ws.line2 - ws.line3;
            ws.line5 = mfj ? Data.StuLoanIntDedMFJ : Data.StuLoanIntDedSingle;
            if (ws.line4 > ws.line5)
            {
                ws.line6 = ws.line4 - ws.line5;
                ws.line7 = ws.line6 / (mfj ? 30000 : 15000);
                // The ratio is rounded to three places and capped at 1, so income far above the
                // base removes the whole deduction.
                ws.line7 = Math.Min(1.0M, Math.Round(ws.line7, 3));
                ws.line8 = ws.line1 * ws.line7;
            }
            else
            {
                ws.line6 = ws.line7 = ws.line8 = 0;
            }
            return ws.line9 = ws.line1 - ws.line8;
        }
        /// <summary>
        /// In User mode the total is UserExemptions.Total as given, not recomputed from its parts.
        /// The automatic dependent mode adds the user counts to the effective dependents. The
        /// default mode counts 1 personal, 1 spouse if joint, plus dependents and special: joint
        /// with 2 dependents and 0 special gives 4.
        /// </summary>
        protected Int32 calculateNumberOfExemptions()
        {
            Int32 totalExemptions = 0;

            if (settings.ExemptionCountMethod == ExemptionCountMethod.User)
            {
                ustp.DependentExemptions = settings.UserExemptions.Dependent;
                ustp.SpecialExemptions = settings.UserExemptions.Special;
                ustp.PersonalExemptions = settings.UserExemptions.Personal;
                ustp.SpouseExemptions = settings.UserExemptions.Spouse;

                totalExemptions = settings.UserExemptions.Total;
            }
            else if (settings.ExemptionCountMethod == ExemptionCountMethod.AutomaticForDependents)
            {
                totalExemptions += ustp.SpecialExemptions = settings.UserExemptions.Special;
                totalExemptions += ustp.PersonalExemptions = settings.UserExemptions.Personal;
                totalExemptions += ustp.SpouseExemptions = settings.UserExemptions.Spouse;

                totalExemptions += ustp.DependentExemptions = ustp.EffectiveDependentCount;
            }
            else
            {
                // DisplayExemption
                totalExemptions += 1;
                ustp.PersonalExemptions = 1;

                if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
                {
                    ustp.SpouseExemptions = 1;
                    totalExemptions += 1;
                }

                totalExemptions += ustp.DependentExemptions = ustp.EffectiveDependentCount;
                totalExemptions += ustp.SpecialExemptions = settings.UserExemptions.Special;
            }

            return totalExemptions;
        }

        private decimal getTaxOwed(FilingStatus filingStatus, decimal amount, out Bracket bracket)
        {
            return Data.FilingStatusData[filingStatus].IncomeTaxSchedule.getTax(amount, out bracket);
        }

        /// <summary>
        /// Fills Schedule A and returns the itemized amount. calcForm1040 can call this twice in
        /// one run, once quietly before the state calculation.
        /// </summary>
        protected virtual decimal calcForm1040SchedA()
        {
            Form1040 f1040 = ustp.F1040;
            SchedA SchedA = ustp.SchedA;

            if (SchedA.Used)
                SchedA.Clear();
            SchedA.Used = true;

            FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];

            SchedA.line1 = payer.HealthInsuranceWageDed + ustp.HealthInsFromSeToSchedA + payer.MedicalExpenses + payer.ExtraordinaryHealthExpenses + payer.UninsuredChildrenHealthExpenses;
            SchedA.line2 = ustp.Agi;

            // On married returns with a spouse, the older age decides. The 7.5% floor for 65 and
            // over applies only through 2018; otherwise the floor rate comes from
            // Data.MedicalDeductionCap.
            Int16 age = payer.PrimaryPayer.GetAgeAsOf(LastDayOfTaxYear);
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint || settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
            {
                if (payer.TaxSpouse != null)
                {
                    age = Math.Max(age, payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear));
                }
            }

            decimal medAmount = (age >= 65 && Year <= 2018) ? 0.075M : Data.MedicalDeductionCap;


            SchedA.line3 = NotLessThanZero(SchedA.line2 * medAmount);
            SchedA.line4 = NotLessThanZero(SchedA.line1 - SchedA.line3);

            decimal carryOverStateTax = 0.00M;
            if (StateTaxPackage != null && settings.ItemizeStateTaxes)
            {
                // Casting through object means a Payer that is not an ObjId throws an
                // InvalidCastException.
                string payerID = ((ObjId)(object)Payer).Id;
                // Non-joint returns use the payer's own liability when one is recorded and
                // otherwise the package total.
                if (settings.FilingStatus != FilingStatus.MarriedFilingJoint && StateTaxPackage.PayerLiability.ContainsKey(payerID))
                {
                    carryOverStateTax = StateTaxPackage.PayerLiability[payerID];
                }
                else
                {
                    carryOverStateTax = StateTaxPackage.TaxLiability;
                }

                // The switch starts from the amount chosen above. The combined option takes the
                // larger of that state liability and sales tax paid.
                decimal stateLiability = carryOverStateTax;
                switch (settings.StateSalesTaxDeductionOption)
                {
                    case StateSalesTaxDeductionOption.Automatic:
                        // On a tie, the income tax liability is kept.
                        if (stateLiability >= payer.CaStateSalesTaxPaid)
                        {
                            carryOverStateTax = stateLiability;
                        }
                        else
                        {
                            carryOverStateTax = payer.CaStateSalesTaxPaid;
                        }
                        break;
                    case StateSalesTaxDeductionOption.Sales:
                        carryOverStateTax = payer.CaStateSalesTaxPaid;
                        break;
                    case StateSalesTaxDeductionOption.Income:
                        carryOverStateTax = stateLiability;
                        break;
                    default:
                        carryOverStateTax = stateLiability;
                        break;

                }


            }

            SchedA.line5a = carryOverStateTax;
            SchedA.line5b = payer.PropertyTax;
            SchedA.line5c = 0;
            SchedA.line5d = SchedA.line5a + SchedA.line5b + SchedA.line5c;
            // Only for years after 2017 is the tax total capped, at 10000 or 5000 for married
            // filing separately: 7000 + 6000 = 13000 becomes 10000.
            if (Year > 2017)
            {
                decimal l5Max = (settings.FilingStatus == FilingStatus.MarriedFilingSeparate) ? 5000 : 10000;
                SchedA.line5e = Math.Min(l5Max, SchedA.line5d);
            }

            SchedA.line6 = 0;
            SchedA.line7 = SchedA.line5e + SchedA.line6;

            SchedA.line8a = payer.DeductibleInterestExpense;
            SchedA.line8b = 0;
            SchedA.line8c = 0;
            SchedA.line8d = 0;
            SchedA.line8e = SchedA.line8a + SchedA.line8b + SchedA.line8c + SchedA.line8d;


            SchedA.line9 = 0;
            SchedA.line10 = SchedA.line8e + SchedA.line9;

            SchedA.line11 = GetCharitableGiving(SchedA);
            SchedA.line12 = 0;
            SchedA.line13 = 0;
            SchedA.line14 = SchedA.line11 + SchedA.line12 + SchedA.line13;

            SchedA.line15 = 0;


            SchedA.line16 = 0;

            decimal itemDedAmt;
            itemDedAmt = 0;

            if (f1040.line8b > fsd.ItemDedThresh)
                itemDedAmt = calcItemizedDeductionWorksheet();
            else
            {
                ustp.ItemDedWs.Used = false;
                itemDedAmt = SchedA.SumDec((int)SchedA.L4, (int)SchedA.L7,
                    new int[] { SchedA.L10, SchedA.L14, SchedA.L15, SchedA.L16 });
            }

            SchedA.line17 = SchedA.SumDec((int)SchedA.L4, (int)SchedA.L7,
                    new int[] { SchedA.L10, SchedA.L14, SchedA.L15, SchedA.L16 });
            return itemDedAmt;
        }

        /// <summary>
        /// Capped at 60% of AGI after 2017 and 50% otherwise: AGI 40000 with gifts of 30000 gives
        /// 24000.
        /// </summary>
        protected virtual decimal GetCharitableGiving(SchedA schedA)
        {
            decimal thresholdPercentage = Year > 2017 ? 60.00M / 100.00M : 50.00M / 100.00M;
            return Math.Min(payer.CharitableContributions, ustp.Agi * thresholdPercentage);
        }

        /// <summary>
        /// Computes taxable Social Security benefits. Income plus half the benefits, less
        /// adjustments, is tested against base amounts from fsd. The result is never more than 85%
        /// of the benefits.
        /// </summary>
        private decimal calculateFicaWorksheet()
        {
            Form1040 f1040 = ustp.F1040;
            SSBeneWs ws = ustp.SSBeneWs;
            Sched1 schedule1 = ustp.Sched1;

            if (ws.Used)
                ws.Clear();
            ws.Used = true;

            ws.line1 = f1040.line5a;

            if (ws.line1 <= 0)
                return 0;

            ws.line2 = ws.line1 / 2;
            ws.line3 = f1040.SumDec((int)Form1040.L1, (int)Form1040.L2b,
                new int[] { Form1040.L3b, Form1040.L6, Form1040.L4b, Form1040.L4d }) +
                schedule1.SumRangeDec((int)Sched1.L1, (int)Sched1.L8);

            ws.line4 = f1040.line2a;
            ws.line5 = ws.line2 + ws.line3 + ws.line4;
            ws.line6 = schedule1.SumRangeDec((int)Sched1.L10, (int)Sched1.L19) + payer.OtherAdjustmentsToIncome;

            if (ws.line6 < ws.line5)
            {
                ws.line7 = ws.line5 - ws.line6;
                FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];


                if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse)
                {
                    //Spouses lived together
                    ws.line16 = ws.line7 * 0.85M;
                }
                else
                {
                    //Spouses did not live together
                    ws.line8 = fsd.FicaWkshtLine8;
                    if (ws.line8 > ws.line7)
                        return 0;

                    ws.line9 = ws.line7 - ws.line8;
                    ws.line10 = fsd.FicaWkshtLine10;
                    ws.line11 = Math.Max(ws.line9 - ws.line10, 0);
                    ws.line12 = Math.Min(ws.line10, ws.line9);
                    ws.line13 = ws.line12 / 2;
                    ws.line14 = Math.Min(ws.line2, ws.line13);
                    ws.line15 = ws.line11 * 0.85M;
                    ws.line16 = ws.line14 + ws.line15;

                }
                ws.line17 = ws.line1 * 0.85M;
                ws.line18 = Math.Min(ws.line16, ws.line17);
            }

            return ws.line18;
        }
    }


}
