using west.tax;
using west.tax.us;
using west.util;
using Math = System.Math;
using System;
using System.Linq;

namespace west.tax.us.y2021
{
    public partial class USTaxCalculator2021 : USTaxCalculatorBase
    {
        /// <summary>
        /// This method calculates taxes for Schedule 3 - Additional credits and payments
        /// </summary>
        private void calcForm1040Sched3()
        {
            Sched3 schedule = ustp.Sched3;

            // Nonrefundable credits
            dynamic f2441 = Form2441Factory();
            // f2441 comes from Form2441Factory and is declared dynamic, so its members such as
            // line11a and line11 are bound at run time; a missing member throws a
            // RuntimeBinderException rather than failing to compile.
            schedule.line1 = 0.00m;

            // child and dependent care credit
            if (settings.IncludeCcdc && ustp.EffectiveCccCount > 0) 
            {
                schedule.line2 = calcForm2441();
            } 
            else
            {
                schedule.line2 = 0.00m;
            }
            schedule.line3 = 0.00m;
            schedule.line4 = 0.00m;
            schedule.line5 = 0.00m;
            schedule.line6 = 0.00m;
            schedule.line6a = false;
            schedule.line6b = false;
            schedule.line6c = "";
            schedule.line7 = schedule.line1 + schedule.line2 + schedule.line3 + schedule.line4 + schedule.line5 + schedule.line6;

            // Other payments or refundable credits
            if (IsPartOfRescuePlan)
            {
                schedule.line8 = f2441.line11a;
            } else
            {
                schedule.line8 = 0.00m;
            }
            schedule.line9 = 0.00m;
            schedule.line10 = 0.00m;
            schedule.line11 = 0.00m;
            schedule.line12 = 0.00m;
            // The sick-leave credit from mPayer is used only when base.Year is 2020 or 2021; any
            // other year gives zero.
            schedule.line13 = (base.Year == 2021 || base.Year == 2020) ? mPayer.CreditForSickLeave : 0.00m;
            schedule.line13a = false;
            schedule.line13b = false;
            schedule.line13c = false;
            schedule.line13d = "";
            schedule.line14 = schedule.line8 + schedule.line9 + schedule.line10 + schedule.line11 + schedule.line12 + schedule.line13;

            // Used is only ever set to true here, never to false. Otherwise it keeps its prior
            // value. ustp.F8917.line6 is filled only when calculateForm8917 has run.
            if (f2441.line11 > 0 || ustp.F8917.line6 > 0)
            {
                schedule.Used = true;
            }
        }

        private void calcForm1040()
        {
            var f = ustp.F1040;
            var p = ustp.SchedD;
            if (f.Used)
            {
                // Clearing a form that was already used keeps values from an earlier run out of
                // this run's sums.
                f.Clear();
            }
            f.Used = true;
            ustp.FilingStatus = settings.FilingStatus;
            // Must run before anything below, because the deduction, QBI and tax steps all read
            // line8b and the lines it derives from.
            calcForm1040UpToAGI();

            // Ages are measured at midnight on January 1 of the following year. For Year 2021 that
            // is 2022-01-01, so a person born on 1957-01-01 already counts as 65.
            DateTime dummyMidnightDec31 = new DateTime(base.Year + 1, 1, 1);
            if (payer.GetAgeAsOf(dummyMidnightDec31) >= 65) { f.line39aBox1_hide = true; }
            if (payer.Blind) { f.line39aBox2_hide = true; }

            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                var spouse = payer.TaxSpouse;
                if (spouse.GetAgeAsOf(dummyMidnightDec31) >= 65) { f.line39aBox3_hide = true; }
                if (spouse.Blind) { f.line39aBox4_hide = true; }
            }

            f.lineSpouseDualStatus_hide = false;

            // Casting to object makes this a reference null test that bypasses any overloaded ==
            // operator.
            if ((object)mStateTaxCalculator != null)
            {
                // The state package is created and calculated only when none exists yet, so later
                // calls reuse it.
                if (base.MasterTaxPackage.StateTaxPackage == null)
                {
                    base.MasterTaxPackage.StateTaxPackage = mStateTaxCalculator.CreateTaxPackage();
                    // Schedule A and Form 2441 are run once before mStateTaxCalculator.Calculate
                    // with annotations off. The finally block restores AnnotationMode even if one
                    // of them throws.
                    bool origValue = this.AnnotationMode;
                    try
                    {
                        this.AnnotationMode = false;
                        calcForm1040SchedA();
                        if (settings.IncludeCcdc && ustp.EffectiveCccCount > 0)
                        {
                            calcForm2441();
                        }
                    }
                    finally
                    {
                        this.AnnotationMode = origValue;
                    }
                    mStateTaxCalculator.Calculate();
                }
            }
            else
            {
                // Without a state calculator, any previous state package is discarded.
                base.MasterTaxPackage.StateTaxPackage = null;
            }

            ustp.StandardDeduction = calcStandardDeduction();
            // Schedule A is computed again here, after the state step, and a negative total is
            // floored at zero.
            ustp.ItemizedDeduction = NotLessThanZero(calcForm1040SchedA());

            decimal line9 = 0.00m;

            if (shouldItemize())
            {
                line9 = ustp.ItemizedDeduction;
                ustp.Itemized = true;
            }
            else
            {
                line9 = ustp.StandardDeduction;
                ustp.Itemized = false;
            }
            // This is true only when itemizing was chosen even though the itemized amount is below
            // the standard one. That can happen when the deduction method is forced to Itemized.
            ustp.SchedA.line18 = ustp.Itemized && line9 < ustp.StandardDeduction;
            f.line9 = ustp.DeductionsTotal = line9;

            f.line10 = base.Year > 2017 ? calcQBID() : calcPersonalExemption();
            f.line11a = f.line9 + f.line10;
            // Taxable income is floored at zero. For example, line8b of 50,000 and line11a of
            // 60,000 give 0, not -10,000.
            f.line11b = NotLessThanZero(f.line8b - f.line11a);

            west.tax.Bracket bracket = null;

            var UsingSchedDWorksheet = ustp.SchedDTaxWs;
            var UsingDivCgWorksheet = ustp.DivCgWs;

            // Without Schedule D, the worksheet is reset: the dividend and capital gain worksheet
            // is used when qualified dividends are positive, otherwise null, which selects the
            // plain rate schedule. With Schedule D in use, TaxWorksheet keeps its existing value.
            if (!p.Used)
            {
                ustp.TaxWorksheet = payer.QualifiedDividends > 0 ? UsingDivCgWorksheet : null;
            }

            // The tax method is chosen by comparing TaxWorksheet against the two worksheet
            // objects. Each branch also returns the bracket that is stored in IncomeTaxBracket.
            if (ustp.TaxWorksheet == UsingSchedDWorksheet)
            {
                f.line12a = calcSchedDTaxWorksheet(out bracket);
            }
            else if (ustp.TaxWorksheet == UsingDivCgWorksheet)
            {
                f.line12a = calcForm1040QualDivCapGainTaxWorksheet(out bracket);
            }
            else
            {
                // Applies the filing status's income tax schedule directly to taxable income on
                // line11b.
                f.line12a = getTaxOwed(settings.FilingStatus, f.line11b, out bracket);
            }
            f.line12a = f.line12a;
            ustp.IncomeTaxBracket = bracket;

            calcForm1040Sched2();
            f.line15 = ustp.Sched2.line10;
            f.line12b = ustp.Sched2.line3 + f.line12a;

            calcForm1040Sched3();

            // The child tax credit is computed only when shouldCalculateCtc allows it; otherwise
            // it is zero.
            f.line13a = shouldCalculateCtc() ? calcCtc() : 0.00m;
            f.line13b = ustp.Sched3.SumRangeDec((int)Sched3.L1, (int)Sched3.L6) + f.line13a;
            f.line14 = NotLessThanZero(f.line12b - f.line13b);

            f.line16 = ustp.Sched2.SumRangeDec((int)Sched2.L4, (int)Sched2.L8) + f.line14;

            f.line17 = 0.00m;
            f.line18 = 0.00m;
            // The earned income credit and Form 8812 amounts are computed only when their settings
            // flags are on.
            f.line18a = settings.IncludeEic ? calcSchedEic() : 0.00m;
            ustp.NonTaxableEarnedIncome = payer.NonTaxableIncome;
            f.line18b = settings.IncludeCtc ? calcForm8812() : 0.00m;
            f.line18c = 0.00m;
            f.line18d = ustp.Sched3.line14;
            f.line18e = f.line18a + f.line18b + f.line18c + f.line18d;
            f.line19 = f.SumRangeDec((int)Form1040.L17, (int)Form1040.L18c) + ustp.Sched3.SumRangeDec((int)Sched3.L8, (int)Sched3.L13);
            f.line20 = 0.00m;
            f.line21a = 0.00m;
            f.line22 = 0.00m;

            // The result is not floored. For example, line16 of 3,000 and line19 of 4,500 give
            // -1,500.
            f.line23 = f.line16 - f.line19;
        }

        private void calcForm1040Sched1()
        {
            var f = ustp.F1040;
            var p = ustp.Sched1;
            if (p.Used)
            {
                p.Clear();
            }

            p.line1 = payer.TaxableRefunds;
            p.line2a = payer.CalculateTaxableSpousalSupportIncome(settings);
            p.line3 = payer.SelfEmployedIncome;
            p.line4 = payer.OtherGains;
            p.line5 = payer.RentalIncome + payer.RoyaltiesEtcIncome;
            p.line6 = payer.FarmIncome;
            p.line7 = payer.UnemploymentCompensation;
            p.line8 = payer.OtherTaxableIncome - payer.OperatingLosses;
            p.line9 = p.SumRangeDec((int)Sched1.L1, (int)Sched1.L8, true);
            p.line10 = AdjustEducatorExpensesCap(payer.EducatorExpenses);
            p.line11 = payer.BusinessExpenses;
            p.line12 = payer.HealthSavingsAccountDeduction;
            p.line13 = payer.MovingExpenses;

            var seDeductionAmount = p.line14 = calculateSeTaxDeduction();
            p.line15 = payer.SelfEmployedSep;
            // The SE health insurance allowed here is the lesser of SE income minus the SE tax
            // deduction (floored at zero) and the deduction times Data.SelfEmpHeaInsDed. For
            // example, SE income 3,000, SE deduction 212 and a product of 6,000 give 2,788.
            ustp.HealthInsFromSeToAgi = Math.Min(NotLessThanZero(payer.SelfEmployedIncome - seDeductionAmount), payer.SelfEmployedHealthInsuranceDeduction * Data.SelfEmpHeaInsDed);
            p.line16 = ustp.HealthInsFromSeToAgi;
            p.line17 = payer.EarlyWithdrawalPenalty;
            p.line18a = payer.CalculateSupportPaid(settings);
            p.line19 = payer.IraDeduction + payer.MandatoryRetirementContributions;                      
        }

        //Modified AGI = f1040 Line 7 without any adjustments to income on Schedule 1
        private decimal AdjustUnemploymentIncomeFor2020()
        {
            decimal result = 0.00m;
            // Up to 10,200 of unemployment compensation is excluded only when
            // ModifiedAGIUnemploymentExclusion is below 150,000. For example, compensation of
            // 12,000 gives 10,200, while a modified AGI of 150,000 or more gives 0.
            if (ModifiedAGIUnemploymentExclusion < 150000)
            {
                result = payer.UnemploymentCompensation <= 10200 ? payer.UnemploymentCompensation : 10200;
            }
            return result;
        }


        /// <summary>
        /// Caps educator expenses at 250, or 500 for married filing jointly, for years before 2017,
        /// and at the Data limits for later years. For example, 700 claimed jointly in 2016 becomes
        /// 500.
        /// </summary>
        private decimal AdjustEducatorExpensesCap(decimal educatorExpenses)
        {
            decimal educatorExpenseMax = 0.00m;
            decimal educatorExpenseMaxMFJ = 0.00m;

            educatorExpenseMax = base.Year < 2017 ? 250m : Data.EducatorExpenseMax;
            educatorExpenseMaxMFJ = base.Year < 2017 ? 500m : Data.EducatorExpenseMaxMFJ;

            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                return educatorExpenses < educatorExpenseMaxMFJ ? educatorExpenses : educatorExpenseMaxMFJ;
            }
            else
            {
                return educatorExpenses < educatorExpenseMax ? educatorExpenses : educatorExpenseMax;
            }            
        }

        /// <summary>
        /// Writes taxable income (line8b minus line9, not floored) and net capital gain (line6
        /// floored at zero) into every QBI worksheet. It returns the lesser of 20% of the floored
        /// taxable income and payer.QualifiedBusinessIncomeDeduction.
        /// </summary>
        private decimal calcQBID()
        {
            foreach (var w in payer.QbidWorksheets)
            {
                w.TaxableIncome = ustp.F1040.line8b - ustp.F1040.line9;
                w.NetCapitalGain = NotLessThanZero(ustp.F1040.line6);
            }
            // For example, line8b 80,000 and line9 12,550 give 67,450 × 0.20 = 13,490; with a
            // payer deduction of 5,000 the result is 5,000.
            decimal result = Math.Min(Math.Max(0.00m, ustp.F1040.line8b - ustp.F1040.line9) * .20m, payer.QualifiedBusinessIncomeDeduction);
            return result;
        }

        private bool shouldCalculateCtc()
        {
            // Requires IncludeCtc, plus either a positive CTC count or more effective dependents
            // than CTC children.
            return settings.IncludeCtc && (ustp.EffectiveCtcCount > 0 || ustp.EffectiveDependentCount - ustp.EffectiveCtcCount > 0);
        }

        private decimal CaculateHealthCareIndividualResponsibilityTax()
        {
            return payer.HeathCareIndividualResponsibilityTax;
        }

        private bool shouldItemize()
        {
            bool result = false;
            // In Automatic mode the return itemizes only when the itemized amount is strictly
            // larger, so a tie takes the standard deduction. Itemized forces true, and any other
            // method gives false.
            if ((this.settings.EffectiveDeductionMethod == DeductionMethod.Automatic && this.ustp.ItemizedDeduction > this.ustp.StandardDeduction)
                || this.settings.EffectiveDeductionMethod == DeductionMethod.Itemized)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Calculates US Form 1040 up to line 8b (would be line 22 on old form)
        /// </summary>
        private decimal calcForm1040UpToAGI()
        {
            // Returns line8b and also leaves it on the form for later steps.
            var f = ustp.F1040;
            var p = ustp.SchedD;
            var s = ustp.Sched1;

            ustp.FilingStatus = settings.FilingStatus;
            // Receives the filing status text, which gains an EITC marker for married filing
            // separately.
            f.lineSingle_hide = ShowEITCSatusWithFilingStatus();
            f.lineNumChildren_hide = this.ustp.EffectiveCtcCount;
            // Counts the dependents who are not CTC children, as the difference of the two
            // effective counts.
            f.lineNumDependent_hide = this.ustp.EffectiveDependentCount - this.ustp.EffectiveCtcCount;

            // The annotation is added only in AnnotationMode, which calcForm1040 switches off
            // during its state pass.
            if (AnnotationMode && payer.HealthInsurancePreTaxWageDed > 0)
            {
                ustp.Annotate(f.Lines[Form1040.L1], string.Format("Wages reduced by health insurance deduction in the amount of $ {0}", payer.HealthInsurancePreTaxWageDed));
            }
            f.line1 = base.Payer.TaxableWages;
            f.line2a = payer.TaxExemptInterest;
            f.line2b = payer.TaxableInterest;
            f.line3b = payer.NonqualifiedDividends + payer.QualifiedDividends;
            f.line3a = payer.QualifiedDividends;

            if (payer.hasGain)
            {
                f.line6 = calcForm1040SchedD();
            } else
            {
                if (ustp.SchedD.Used)
                {
                    ustp.SchedD.Clear();
                }
                f.line6 = 0;
            }
            
            f.line4a = 0.00m;
            f.line4b = payer.IraDistributions;
            f.line4c = 0.00m;
            f.line4d = payer.PensionDistributions;
            f.line5a = payer.SocialSecurityBenefits;

            calcForm1040Sched1();

            ustp.HealthInsFromSeToSchedA = payer.SelfEmployedHealthInsuranceDeduction - ustp.HealthInsFromSeToAgi;
            f.line5b = calculateFicaWorksheet();
            f.line7a = ustp.Sched1.line9;
            f.line7b = f.SumDec((int)Form1040.L1, (int)Form1040.L2b, Form1040.L3b, Form1040.L6)
                            + s.SumRangeDec((int)Sched1.L1, (int)Sched1.L8)
                            + f.SumDec((int)Form1040.L4b, (int)Form1040.L4d, Form1040.L5b);

            // LINE 33 STUDENT LOAN INTEREST WORKSHEET
            ustp.Sched1.line20 = calculateStudentInterestWorksheet();
            ustp.Sched1.line21 = ((base.Year == 2018) || (base.Year == 2021)) ? 0.00m : calculateForm8917();
            ustp.Sched1.line22 = s.SumRangeDec((int)Sched1.L10, (int)Sched1.L21) + payer.OtherAdjustmentsToIncome;
            // Schedule 1 is shown when the base class says it is visible or when total adjustments
            // are positive.
            ustp.Sched1.Used = base.IsForm1040Sched1Visible(settings, payer) || ustp.Sched1.line22 > 0.00m;
            f.line8a = s.line22;
            // AGI is total income minus adjustments. For example, line7b 70,000 and line8a 2,500
            // give 67,500.
            f.line8b = f.line7b - f.line8a;
            return f.line8b;
        }

        private string ShowEITCSatusWithFilingStatus()
        {
            // Only the exact short string "MFS" gets the suffix " [ YES ]" or " [ NO ]", based on
            // SeparatedButQualifiedForFedEITCStatus.
            String result = StringEnumerator<FilingStatus>.ToShortString(settings.FilingStatus);
            if (result.Equals("MFS")) {
                return StringEnumerator<FilingStatus>.AppendStringValue(result, " [ " + (settings.SeparatedButQualifiedForFedEITCStatus ? "YES" : "NO") + " ]");
            } else { 
                return result; 
            }
        }

        private decimal calculateForm8917()
        {
            Form8917 p = ustp.F8917;
            bool isMFJ = settings.IsMfjIn || settings.IsMfjOut;
            decimal mt = isMFJ ? 160000 : 80000;
            decimal smt = isMFJ ? Data.StuLoanIntDedMFJ : Data.StuLoanIntDedSingle;

            if (p.Used)
            {
                p.Clear();
            }
            p.Used = true;
            p.line2 = payer.TuitionAndFees;
            p.line3 = ustp.F1040.line7b;
            p.line4 = ustp.Sched1.SumRangeDec((int)Sched1.L10, (int)Sched1.L20) + ustp.F1040.line8a + payer.OtherAdjustmentsToIncome;
            p.line5 = p.line3 - p.line4;

            if (p.line5 > mt)
            {
                return 0.00m;
            }

            var lesserOf = p.line5 > smt ? 2000 : 4000;
            return p.line6 = Math.Min(p.line2, lesserOf);
        }

        protected decimal calculateStudentInterestWorksheet()
        {
            FedStudentLoanDeductionWs p = ustp.FedStudentLoanDeductionWs;
            // Unlike the other forms, this worksheet is cleared on every call, so it stays blank
            // when the early return below is taken.
            p.Clear();

            if (payer.StudentLoanInterest <= 0 || settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
            {
                return 0.00m;
            }

            bool isMFJ = settings.FilingStatus == FilingStatus.MarriedFilingJoint;

            p.Used = true;
            // Interest is capped at 2,500 and floored at zero.
            p.line1 = Math.Min(2500, NotLessThanZero(payer.StudentLoanInterest));
            p.line2 = ustp.F1040.line7b;
            p.line3 = ustp.Sched1.SumRangeDec((int)Sched1.L10, (int)Sched1.L19, true) + payer.OtherAdjustmentsToIncome;
            p.line4 = p.line2 - p.line3;
            p.line5 = isMFJ ? Data.StuLoanIntDedMFJ : Data.StuLoanIntDedSingle;

            if (p.line4 > p.line5)
            {
                p.line6 = p.line4 - p.line5;
                // The phase-out ratio is the excess over the threshold divided by 15,000, or by
                // 30,000 for joint filers. It is rounded to three decimals and capped at 1.
                p.line7 = p.line6 / (isMFJ ? 30000 : 15000);
                p.line7 = Math.Min(1.0m, System.Math.Round(p.line7, 3));
                // For example, a single filer 6,000 over the threshold gets a ratio of 0.4, so
                // interest of 2,000 is reduced by 800 to a deduction of 1,200. An excess of 20,000
                // gives 1.333, capped to 1, so the deduction is 0.
                p.line8 = p.line1 * p.line7;
            }
            else
            {
                p.line8 = p.line7 = p.line6 = 0.00m;
            }

            p.line9 = p.line1 - p.line8;

            return p.line9;
        }

        protected int calculateNumberOfExemptions()
        {
            int result = 0;

            // User mode takes settings.UserExemptions.Total as given and only copies the parts
            // into ustp without summing them.
            if (settings.ExemptionCountMethod == ExemptionCountMethod.User)
            {
                ustp.DependentExemptions = settings.UserExemptions.Dependent;
                ustp.SpecialExemptions = settings.UserExemptions.Special;
                ustp.PersonalExemptions = settings.UserExemptions.Personal;
                ustp.SpouseExemptions = settings.UserExemptions.Spouse;
                result = settings.UserExemptions.Total;
            }
            else if (settings.ExemptionCountMethod == ExemptionCountMethod.AutomaticForDependents)
            {
                // Go through exemption types that the user
                // is allowed to set manually

                result += ustp.SpecialExemptions = settings.UserExemptions.Special;
                // AutomaticForDependents adds the user-entered special, personal and spouse counts
                // to the effective dependent count.
                result += ustp.PersonalExemptions = settings.UserExemptions.Personal;
                result += ustp.SpouseExemptions = settings.UserExemptions.Spouse;
                result += ustp.DependentExemptions = ustp.EffectiveDependentCount;            
            }
            else
            {
                // PreCalc exemptions
                result++; // taxpayer is allowed one personal exemption
                // The automatic mode gives one personal exemption, one more for joint filers, plus
                // effective dependents and the user's special count. For example, joint filers
                // with 2 dependents and no special exemptions get 4.
                ustp.PersonalExemptions = 1;
                if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
                {
                    ustp.SpouseExemptions = 1;
                    result++;
                }

                result += ustp.DependentExemptions = ustp.EffectiveDependentCount;
                result += ustp.SpecialExemptions = settings.UserExemptions.Special;
            }

            return result;
        }

        private decimal getTaxOwed(FilingStatus filingStatus, decimal amount, out west.tax.Bracket bracket)
        {
            // Looks up the filing status's income tax schedule and returns both the tax and the
            // bracket that was applied.
            decimal result = Data.FilingStatusData[filingStatus].IncomeTaxSchedule.getTax(amount, out bracket);
            return result;
        }

        /// <summary>
        /// Fills Schedule A and returns the itemized deduction. Above the filing status's
        /// ItemDedThresh, the result comes from the itemized deduction worksheet; otherwise it is
        /// the plain sum of the deduction lines.
        /// </summary>
        virtual protected decimal calcForm1040SchedA()
        {
            var f = ustp.F1040;
            var p = ustp.SchedA;

            if (p.Used)
            {
                p.Clear();
            }
            p.Used = true;

            var fsd = Data.FilingStatusData[settings.FilingStatus];
            p.line1 = payer.HealthInsuranceWageDed + ustp.HealthInsFromSeToSchedA + payer.MedicalExpenses + payer.ExtraordinaryHealthExpenses + payer.UninsuredChildrenHealthExpenses;
            p.line2 = ustp.Agi;

            // For married filing statuses, the older spouse's age on the last day of the tax year
            // decides the medical threshold, if a spouse exists.
            short taxPayerAge = payer.PrimaryPayer.GetAgeAsOf(base.LastDayOfTaxYear);
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint || settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
            {
                if (payer.TaxSpouse != null)
                {
                    taxPayerAge = Math.Max(taxPayerAge, payer.TaxSpouse.GetAgeAsOf(base.LastDayOfTaxYear));
                }
            }

            decimal medicalAndDentalDeductionCap = taxPayerAge >= 65 && base.Year <= 2018 ? 0.075m : Data.MedicalDeductionCap;
            p.line3 = NotLessThanZero(p.line2 * medicalAndDentalDeductionCap);
            p.line4 = NotLessThanZero(p.line1 - p.line3);

            decimal amount = 0.00m;

            if ((object)StateTaxPackage != null && settings.ItemizeStateTaxes)
            {
                string id = ((ObjId)(object)base.Payer).Id;
                // Filers who are not joint use their own PayerLiability entry when one exists.
                // Joint filers, or filers without an entry, use the package's total liability.
                if (settings.FilingStatus != FilingStatus.MarriedFilingJoint && StateTaxPackage.PayerLiability.ContainsKey(id))
                {
                    amount = StateTaxPackage.PayerLiability[id];
                }
                else
                {
                    amount = StateTaxPackage.TaxLiability;
                }

                decimal stateTaxLiability = amount;
                switch (settings.StateSalesTaxDeductionOption)
                {
                    case StateSalesTaxDeductionOption.Automatic:
                        {
                            // Automatic takes the larger of the state income tax and the sales tax
                            // paid, with a tie going to income tax. Sales and Income force one
                            // choice, and any other option uses income tax.
                            amount = stateTaxLiability >= payer.CaStateSalesTaxPaid ? stateTaxLiability : payer.CaStateSalesTaxPaid;
                            break;
                        }
                    case StateSalesTaxDeductionOption.Sales:
                        {
                            amount = payer.CaStateSalesTaxPaid;
                            break;
                        }
                    case StateSalesTaxDeductionOption.Income:
                        {
                            amount = stateTaxLiability;
                            break;
                        }
                    default:
                        amount = stateTaxLiability;
                        break;
                }
            }
            p.line5a = amount;
            p.line5b = payer.PropertyTax;
            p.line5c = 0.00m;
            p.line5d = p.line5a + p.line5b + p.line5c;
            if (base.Year > 2017)
            {
                // For years after 2017, state and property taxes are capped at 10,000, or 5,000
                // for married filing separately. For example, 8,000 plus 6,000 becomes 10,000.
                decimal propertyStateSalesTaxDeductionCap = (settings.FilingStatus == FilingStatus.MarriedFilingSeparate ? 5000.00m : 10000.00m);
                p.line5e = Math.Min(propertyStateSalesTaxDeductionCap, p.line5d);
            }

            p.line6 = 0.00m;
            p.line7 = p.line5e + p.line6;

            p.line8a = payer.DeductibleInterestExpense;
            p.line8b = 0.00m;
            p.line8c = 0.00m;
            p.line8d = 0.00m;
            p.line8e = p.line8a + p.line8b + p.line8c + p.line8d;
            p.line9 = 0.00m;
            p.line10 = p.line8e + p.line9;
            // The charitable amount comes from the virtual GetCharitableGiving, which subclasses
            // can replace.
            p.line11 = GetCharitableGiving(p);
            p.line12 = 0.00m;
            p.line13 = 0.00m;
            p.line14 = p.line11 + p.line12 + p.line13;
            p.line15 = 0.00m;
            p.line16 = 0.00m;

            decimal result = 0.00m;

            if (f.line8b > fsd.ItemDedThresh)
            {
                result = calcItemizedDeductionWorksheet();
            }
            else

            {
                ustp.ItemDedWs.Used = false;
                result = p.SumDec((int)SchedA.L4, (int)SchedA.L7, SchedA.L10, SchedA.L14, SchedA.L15, SchedA.L16);
            }

            p.line17 = p.SumDec((int)SchedA.L4, (int)SchedA.L7, SchedA.L10, SchedA.L14, SchedA.L15, SchedA.L16);

            return result;
        }

        virtual protected decimal GetCharitableGiving(SchedA schedA)
        {
            // Contributions are limited to 60% of AGI after 2017, otherwise 50%. For example, AGI
            // 50,000 and contributions of 40,000 give 30,000.
            var limitPercent = base.Year > 2017 ? .60m : .50m;
            return Math.Min(payer.CharitableContributions, ustp.Agi * limitPercent);
        }

        /// <summary>
        /// Calculates US Worksheet - FicaWorksheet.htm 
        /// </summary>
        private decimal calculateFicaWorksheet()
        {
            Form1040 f = ustp.F1040;
            SSBeneWs p = ustp.SSBeneWs;
            Sched1 s = ustp.Sched1;

            if (p.Used)
            {
                p.Clear();
            }
            p.Used = true;

            p.line1 = f.line5a;
            if (p.line1 <= 0)
            {
                return 0.00m;
            }

            p.line2 = p.line1 / 2;
            p.line3 = f.SumDec((int)Form1040.L1, (int)Form1040.L2b, Form1040.L3b, Form1040.L6, Form1040.L4b, Form1040.L4d)
                + s.SumRangeDec((int)Sched1.L1, (int)Sched1.L8);
            p.line4 = f.line2a;
            p.line5 = p.line2 + p.line3 + p.line4;

            p.line6 = s.SumRangeDec((int)Sched1.L10, (int)Sched1.L19) + payer.OtherAdjustmentsToIncome;
            if (p.line6 < p.line5)
            {
                p.line7 = p.line5 - p.line6;

                var o = Data.FilingStatusData[settings.FilingStatus];
                if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse)
                {
                    p.line16 = p.line7 * .85m;
                }
                else
                {
                    p.line8 = o.FicaWkshtLine8;
                    if (p.line8 > p.line7)
                    {
                        return 0.00m;
                    }

                    p.line9 = p.line7 - p.line8;
                    p.line10 = o.FicaWkshtLine10;
                    p.line11 = Math.Max(p.line9 - p.line10, 0.00m);
                    p.line12 = Math.Min(p.line10, p.line9);
                    p.line13 = p.line12 / 2;
                    p.line14 = Math.Min(p.line2, p.line13);
                    p.line15 = p.line11 * .85m;
                    // For example, line7 40,000, line8 25,000, line10 9,000 and benefits of 20,000
                    // give line9 15,000, line11 6,000, line13 4,500, line14 4,500, line15 5,100
                    // and line16 9,600.
                    p.line16 = p.line14 + p.line15;
                }
                p.line17 = p.line1 * .85m;
                p.line18 = Math.Min(p.line16, p.line17);
            }
            return p.line18;
        }

    }
}
