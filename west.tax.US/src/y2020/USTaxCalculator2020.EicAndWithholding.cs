/*
 * Computes the 2020 earned income credit by running a qualification worksheet that hands off to
 * worksheet A or B, qualifies each dependent for the care, earned income and child tax credits,
 * and estimates monthly withholding and W-4 allowances. The EIC path starts in calcSchedEic, which
 * fills ustp.EicQualWs and returns at the first failed test. Its earned-income total, line5_1_9,
 * is then read by worksheet A or B, so those worksheets depend on calcSchedEic having run first.
 * Each worksheet kept on ustp is cleared if it was already used and then marked used, so a repeat
 * run starts from blank lines. IsPartOfRescuePlan selects the form variants, the age limits and
 * the married-filing-separately EIC exception.
 */
#region Using directives

using System;

using System.Linq;
using System.Collections.Generic;

using west;
using west.tax;
using west.support;

#endregion
namespace west.tax.us.y2020 {
    public partial class USTaxCalculator2020 : USTaxCalculatorBase {
        /// <summary>
        /// Age limits are compared with each dependent's age on the last day of the tax year using
        /// &lt;=, so a limit of 18 still admits a child who is 18.
        /// </summary>
        protected static readonly int MaxEicAge = 18;
        protected static readonly int MaxCtcAge = 16;
        /// <summary>
        /// qualifyDependents uses this in place of MaxCtcAge when IsPartOfRescuePlan is set, so a
        /// 17-year-old passes the automatic CTC test only under the rescue plan.
        /// </summary>
        protected static readonly int MaxCtcAgeForRescuePlan = 17;
        protected static readonly int MaxCreditAgeForCtc = 6;

        /// <summary>
        /// Returns the rescue-plan variant when it applies. The variants are returned as dynamic,
        /// so callers read their lines dynamically.
        /// </summary>
        private dynamic FormCtcWsFactory()
        {
            if (IsPartOfRescuePlan)
            {
                return ustp.CtcWs_RescuePlan;
            }
            return ustp.CtcWs;
        }

        /// <summary>
        /// Same rescue-plan switch as FormCtcWsFactory, applied to Form 8812.
        /// </summary>
        private dynamic Form8812Factory()
        {
            if (IsPartOfRescuePlan)
            {
                return ustp.F8812_RescuePlan;
            }
            return ustp.F8812;
        }

        /// <summary>
        /// populateW4 reads line3 of the returned form through dynamic binding, so both variants
        /// must expose that line.
        /// </summary>
        private dynamic Form2441Factory()
        {
            if (IsPartOfRescuePlan)
            {
                return ustp.F2441_RescuePlan;
            }
            return ustp.F2441;
        }

        protected virtual decimal calcPub972TaxableEarnedIncomeWs()
        {
            decimal retVal;
            var f1040 = ustp.F1040;
            decimal employeeWages;
            decimal f1040_line1;
            decimal nonTaxableCombatPay;
            decimal selfEmployedIncome;
            decimal sumOfIncome;
            decimal seTax;
            employeeWages = 0m;
            nonTaxableCombatPay = 0m;
            sumOfIncome = 0m;
            seTax = 0m;
            f1040_line1 = f1040.line1;
            nonTaxableCombatPay = payer.NonTaxableCombatPay;
            selfEmployedIncome = payer.SelfEmployedIncome;
            sumOfIncome = f1040_line1 + nonTaxableCombatPay + selfEmployedIncome;
            if (sumOfIncome > 0.00m)
            {
                seTax = ustp.SelfEmploymentTax / 2;
                employeeWages = sumOfIncome - seTax;
            }
            else
            {
                employeeWages = 0m;
            }
            retVal = employeeWages;
            return retVal;
        }

       

        /// <summary>
        /// The largest key is found first. An exact key match returns that formula, and a child
        /// count above every key reuses the largest key's formula, so keys 0 through 3 with 5
        /// children give the 3-child formula. Any other count, including a negative one, gets a new
        /// default EarnedIncomeCreditFormula.
        /// </summary>
        protected west.tax.EarnedIncomeCreditFormula getEicFormula(int numberOfKids)
        {
            int highestKidCountFormula = 0;
            foreach (int kidCnts in Data.EicFormulas.Keys)
            {
                if (kidCnts > highestKidCountFormula)
                {
                    highestKidCountFormula = kidCnts;
                }
            }
            
            if (Data.EicFormulas.ContainsKey(numberOfKids))
            {
                return Data.EicFormulas[numberOfKids];
            }
            else if (numberOfKids > highestKidCountFormula)
            {
                return Data.EicFormulas[highestKidCountFormula];
            }
            else
            {
                return new EarnedIncomeCreditFormula();
            }
            
        }

        /// <summary>
        /// Fills the qualification worksheet one test at a time and returns 0 as soon as a test
        /// fails, leaving later lines unset. When it passes, the credit comes from worksheet B if
        /// there is self-employment income and from worksheet A otherwise.
        /// </summary>
        protected virtual decimal calcSchedEic()
        {
            //   http://www.irs.gov/instructions/i1040sea/ch02.html#d0e8143

            EicQualWs ws = ustp.EicQualWs;
            Form1040 f1040 = ustp.F1040;

            decimal retVal;

            retVal = 0;

            if (ws.Used)
            {
                ws.Clear();
            }
            ws.Used = true;

            EarnedIncomeCreditFormula formula = getEicFormula(ustp.EffectiveEicCount);
            decimal capAmount = formula.getEarnedIncomeCap(settings.FilingStatus);
            // The cap depends on the effective EIC child count and the filing status. An AGI equal
            // to the cap already disqualifies.
            if (ustp.Agi >= capAmount)
            {
                // Can file for EIC only if agi is lower than  EIC threshold amount
                ws.line1_1 = false;
                return retVal = 0;
            }
            else
            {
                ws.line1_1 = true;
                ws.line1_2 = true;

                // RESCUE: filing status will be married filing separately but qualified for EITC, as of 21.03.27
                if (IsSeparatedButQualifiedForFedEITCStatus())  
                {
                    ws.line1_3 = false;
                }
                else if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
                {
                    // Married filing separately without the rescue-plan exception ends the credit
                    // here with 0.
                    ws.line1_3 = true;
                    return retVal = 0;
                }
                else
                {
                    ws.line1_3 = false;
                }

                ws.line1_4 = false;
                ws.line1_5 = false;
            }

            ws.line2_1 = f1040.line2b + f1040.line2a + f1040.line3b + this.NotLessThanZero(f1040.line6);

            // RESCUE: Not applicable to RESCUE as of 21-03-27
            if (ws.line2_2 = ws.line2_1 > Data.EicInvestCap)
            {
                return retVal = 0;
            }
            else
            {
                ws.line2_3 = false;
                ws.line2_4 = false;
            }

            if (ustp.EffectiveEicCount == 0)
            {
                ws.line3_1 = false;

                if (f1040.line8b < capAmount)
                {
                    ws.line4_1 = true;
                }
                else
                {
                    ws.line4_1 = false;
                    return retVal = 0;
                }

                int payersAge = payer.GetAgeAsOf(base.LastDayOfTaxYear);
                ws.line4_2 = IsPayerInAgeBracket(payersAge);
                if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
                {
                    int payersSpouseAge = payer.TaxSpouse.GetAgeAsOf(base.LastDayOfTaxYear);
                    // On a joint return the OR means it is enough for either spouse to be in the
                    // age bracket.
                    ws.line4_2 = ws.line4_2 || IsPayerInAgeBracket(payersSpouseAge);
                }

                if (ws.line4_2 == false)
                {
                    return retVal = 0;
                }
                else
                {
                    ws.line4_3 = true;
                    ws.line4_4 = settings.FilingStatus == FilingStatus.MarriedFilingJoint;
                    ws.line4_5 = ws.line4_6 = false;
                }
            }
            else
            {
                ws.line3_1 = true;
                ws.line3_2 = false;
            }

            ws.line5_1 = false;

            // RESCUE: Include NonTaxable Combat Pay in Worksheet as line 6
            // https://www.irs.gov/pub/irs-schedules/f1040sea.pdf
            ws.line5_1_9 = f1040.line1;  // earned income
            // Elected nontaxable combat pay counts as EIC earned income only; line 1 is left as
            // it is.
            if (settings.IncludeNonTaxableCombatPayForEic)
            {
                ws.line5_1_9 += payer.NonTaxableCombatPay;
            }

            // Any positive self-employment income routes to worksheet B, whose result is returned
            // directly. Without self-employment income, worksheet A runs only when earned income
            // is below the cap.
            if (payer.SelfEmployedIncome > 0.00m)
            {
                ws.line5_2 = true; // line 5 is the earned income which is different from elective NonTaxable Combat Pay. 
                return retVal = calcEicWorksheetB();
            }
            else
            {
                if (ws.line5_1_9 < capAmount)
                {
                    ws.line5_3 = true;
                    retVal = calcEicWorksheetA(); // end of determining eliigbility for EIC
                }
                else
                {
                    ws.line5_3 = false;
                    return retVal = 0;
                }
            }
            // This line is reached only on the worksheet A path. Returns on the other paths skip
            // it.
            ws.line6_1 = false;

            // from line 7 : skippable

            return retVal;
        }

        /// <summary>
        /// Under the rescue plan only the lower bound of 19 is tested. Otherwise the age must be 25
        /// through 64, so 24 and 65 both fail.
        /// </summary>
        private bool IsPayerInAgeBracket(int age)
        {
            if (IsPartOfRescuePlan)
            {
                //  - If you had a qualifying child, you must have been age 19 or older but younger 
                //  than 65 at the end of 2020 ( 2021 for a Rescue Plan Payment). 
                //  source: https://www.irs.gov/pub/irs-pdf/f1040s8.pdf
                return age >= 19;
            }
            //  - Must have been age 25 or older but younger than 65 at the end of 2020. 
            //  source: https://www.irs.gov/pub/irs-pdf/f1040s8.pdf
            return 25 <= age && age < 65;
        }

        /// <summary>
        /// True only when the rescue plan applies, the status is married filing separately and the
        /// payer's flag is set. It reads the flag from mPayer.
        /// </summary>
        private bool IsSeparatedButQualifiedForFedEITCStatus()
        {
            return IsPartOfRescuePlan && settings.FilingStatus == FilingStatus.MarriedFilingSeparate && this.mPayer.SeparatedButQualifiedForFedEITCStatus;
        }


        protected virtual decimal calcEicWorksheetA()
        {
            EicWsA ws = ustp.EicWsA;
            Form1040 f1040 = ustp.F1040;

            if (ws.Used)
            {
                ws.Clear();
            }
            ws.Used = true;

            decimal retVal = 0;

            EarnedIncomeCreditFormula earnedIncomeFormula = getEicFormula(ustp.EffectiveEicCount);

            ws.line1 = ustp.EicQualWs.line5_1_9;
            ws.line2 = earnedIncomeFormula.GetCredit(ws.line1, settings.FilingStatus);

            // 5-3-1
            if (ws.line2 <= 0)
                return retVal;

            ws.line3 = f1040.line8b;
            if (ws.line1 == ws.line3)
            {
                // When AGI equals earned income, the credit on earned income is final and no
                // second lookup is needed.
                retVal = ws.line6 = ws.line2;
            }
            else if (ws.line3 >= earnedIncomeFormula.StartPhaseOut(settings.FilingStatus))
            {
                // RESCUE: Should read from Form 1040 worksheet as line 3 instead of Non Taxable Combat Pay from payer, as of 21-03-27
                ws.line5 = earnedIncomeFormula.GetCredit(ws.line3, settings.FilingStatus);
                ws.line6 = Math.Min(ws.line5, ws.line2);
            }
            else
            {
                ws.line6 = ws.line2;
            }

            retVal = ws.line6;
            return retVal;
        }
        protected virtual decimal calcEicWorksheetB()
        {
            EicWsB ws = ustp.EicWsB;
            Form1040 f1040 = ustp.F1040;

            if (ws.Used)
            {
                ws.Clear();
            }
            ws.Used = true;
            decimal retVal;
            retVal = 0;

            EarnedIncomeCreditFormula earnedIncomeFormula = getEicFormula(ustp.EffectiveEicCount);

            ws.line1a = payer.SelfEmployedIncome;
            ws.line1b = 0;
            ws.line1c = ws.line1a + ws.line1b;
            ws.line1d = ustp.Sched1.line14;
            ws.line1e = ws.line1c - ws.line1d;
            ws.line2a = 0;
            ws.line2b = 0;
            ws.line2c = ws.line2b + ws.line2a;
            ws.line4a = ustp.EicQualWs.line5_1_9;//line 1 of f1040
            // ws.line3 is not assigned in this method and is read as it stands after the clearing
            // above.
            ws.line4b = ws.line1e + ws.line2c + ws.line3 + ws.line4a;

            ws.line5 = false;
            // A total that is zero or negative, or at or above the cap, leaves line5 false and
            // returns 0.
            if (ws.line4b > 0.00m && ws.line4b < earnedIncomeFormula.getEarnedIncomeCap(settings.FilingStatus))
            {
                ws.line5 = true;
                ws.line6 = ws.line4b;
                ws.line7 = earnedIncomeFormula.GetCredit(ws.line6, settings.FilingStatus);

                if (ws.line7 > 0)
                {
                    ws.line8 = f1040.line8b;

                    if (ws.line8 == ws.line6)
                    {
                        retVal = ws.line11 = ws.line7;
                    }
                    else if (ws.line8 >= earnedIncomeFormula.StartPhaseOut(settings.FilingStatus))
                    {
                        // RESCUE: Should read from Form 1040 worksheet as line 3 instead of Non Taxable Combat Pay from payer, as of 21-03-27
                        ws.line10 = earnedIncomeFormula.GetCredit(ws.line8, settings.FilingStatus);
                        retVal = ws.line11 = Math.Min(ws.line7, ws.line10);
                    }
                    else
                    {
                        retVal = ws.line11 = ws.line7;
                    }
                }
                else
                {
                    return retVal;
                }
            }

            return retVal;
        }
        /// <summary>
        /// Omitted dependents and those with a negative age on the year's last day get no
        /// qualifications entry. Every other dependent gets one from ustp.AddDependent. A
        /// non-custodian who does not receive the exemption keeps an entry with nothing set here.
        /// </summary>
        private void qualifyDependents()
        {
            foreach (Child dependent in payer.Dependents.Values)
            {
                int age = dependent.GetAgeAsOf(base.LastDayOfTaxYear);
                if (dependent.Omit)
                    continue;
                if (age < 0)
                    continue;
                DependentQualifications q = ustp.AddDependent(dependent.Id);
                var childSettings = base.ChildSettings[dependent];
                var maxCtcAge = IsPartOfRescuePlan ? USTaxCalculator2020.MaxCtcAgeForRescuePlan : USTaxCalculator2020.MaxCtcAge;
                var isReceivesExemption = settings.ReceivesExemption(dependent);
                if (settings.IsCustodianOf(dependent))
                {
                    // For a custodian, each credit uses the child's override setting or else the
                    // automatic age test. The CTC also requires that the payer receive the
                    // exemption, and not receiving it marks the exemption as released.
                    q.Ccdc = resolveCreditOption(childSettings.EnableChildCareCredit, age <= USTaxCalculatorBase.MaxCdccAge);
                    q.Eic = resolveCreditOption(childSettings.EnableEarnedIncomeCredit, age <= USTaxCalculator2020.MaxEicAge);
                    q.Ctc = resolveCreditOption(childSettings.EnableChildTaxCredit, age <= maxCtcAge) && isReceivesExemption;
                    q.ExemptionRelease = !isReceivesExemption;
                    q.Dependent = isReceivesExemption;
                }
                else if(isReceivesExemption)
                {
                    // A non-custodian who receives the exemption can only take the CTC and is
                    // counted as a dependent with a released exemption.
                    q.Ctc = resolveCreditOption(childSettings.EnableChildTaxCredit, age <= maxCtcAge);
                    q.Dependent = true;
                    q.ExemptionRelease = true;
                }
            }
        }

        /// <summary>
        /// Qualify forces true and Exclude forces false. Any other mode falls back to the automatic
        /// answer that the caller computed from the child's age.
        /// </summary>
        private static bool resolveCreditOption(CreditQualificationMode option, bool autoAnswer)
        {
            switch (option)
            {
                case CreditQualificationMode.Qualify:
                    return true;
                case CreditQualificationMode.Exclude:
                    return false;
                default:
                    return autoAnswer;
            }
        }

        /// <summary>
        /// An override of -1 means none. This method resets only the CTC and dependent overrides to
        /// -1, while the care and EIC overrides are written only in the non-automatic branch.
        /// </summary>
        private void determineDependentCount()
        {
            ustp.HardshipDependents = payer.HardshipDependentChildrenCount;

            ustp.CtcCountOverride = -1;
            ustp.DependentCountOverride = -1;
            if (settings.ExemptionCountMethod != ExemptionCountMethod.Automatic)
            {
                // The CTC and care-credit counts are capped at the user's dependent count, so 3
                // CTC kids with 2 dependents gives 2. The EIC count is taken as entered.
                ustp.CtcCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CtcKids);

                ustp.CccCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CccKids);

                ustp.EicCountOverride = settings.UserExemptions.EicKids;
            }

            // The dependent count is overridden only under the User method and only when it
            // differs from the qualified count. For example, 2 qualified dependents and 3 entered
            // gives 3.
            if (settings.ExemptionCountMethod == ExemptionCountMethod.User &&
                ustp.QualifiedDependentCount != settings.UserExemptions.Dependent)
            {
                ustp.DependentCountOverride = settings.UserExemptions.Dependent;
            }
        }

        public virtual decimal PersonalExemtpion
        {
            // A zero PersonalExemption in this year's data falls back to the TaxData instance's
            // value.
            get { return (this.Data.PersonalExemption != 0.00m) ? Data.PersonalExemption : TaxData.GetInstance().PersonalExemption; }
        }

        /// <summary>
        /// The monthly target is (annual tax + EIC) / 12, floored at zero, and monthly wages are
        /// TaxableWages / 12. Each allowance removes PersonalExemtpion / 12 from income. The loop
        /// adds allowances until the table tax is at or below the target, then steps back one, so
        /// withholding stays just above the target. For example, with 4,000 of income, a 350
        /// allowance and a 420 target, taxes of 500, 445 and 400 end with 1 allowance and 445
        /// withheld.
        /// </summary>
        public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax, TaxPackage fedTaxPkg)
        {
            WithholdingDetails details = new WithholdingDetails();

            bool isMarried = pSettings.IsFilingAsMarried;

            details.WithholdingAllowance = 0.00m;
            details.WithholdingAllowanceCount = 0;
            details.Withholding = 0.00m;
            decimal taxableIncome = p.TaxableWages/12;

            decimal monthlyTarget;
            decimal eic = ((TaxPackage2020) fedTaxPkg).EIC;
            monthlyTarget = Math.Max((targetAnnualIncomeTax + eic) / 12, 0.00m);

            TaxRateSchedule tableForStatus = Data.WithholdingTables[isMarried ? MaritalStatus.Married : MaritalStatus.Unmarried];
            decimal withholding;
            Bracket bracket = null;

            details.Aeic = 0.00m;

            if (taxableIncome > 0)
            {
                
                details.WithholdingAllowance = PersonalExemtpion / 12;
                withholding = tableForStatus.getTax(taxableIncome, out bracket);
                while((withholding - monthlyTarget) > 0)
                {
                    details.WithholdingAllowanceCount ++;
                    withholding = tableForStatus.getTax(taxableIncome - (details.WithholdingAllowanceCount * details.WithholdingAllowance), out bracket);
                }
                if (details.WithholdingAllowanceCount > 0)
                {
                    details.WithholdingAllowanceCount--;
                    withholding = tableForStatus.getTax(taxableIncome - (details.WithholdingAllowanceCount * details.WithholdingAllowance), out bracket);
                }
            }
            else
            {
                withholding = tableForStatus.getTax(taxableIncome, out bracket);
            }
            details.Withholding = withholding;
            // The estimated-tax shortfall is set only when no allowance was claimed and
            // withholding is still below the target.
            details.EstimatedTaxes = details.WithholdingAllowanceCount == 0 && details.Withholding < monthlyTarget ? Math.Max(monthlyTarget - details.Withholding, 0.00m) : 0.00m;

            // AEIC is computed only when it is enabled, the package EIC is positive and Year is
            // before 2011. Head of household and single use the unmarried formula, and the formula
            // is applied to monthly income.
            if (((IUsTaxSettings) pSettings).IncludeAeic &&
                ((TaxPackage2020) fedTaxPkg).EIC > 0.00m && Year < 2011)
            {
                MaritalStatus ms = (((IUsTaxSettings) pSettings).FilingStatus == FilingStatus.HeadOfHousehold ||
                    ((IUsTaxSettings) pSettings).FilingStatus == FilingStatus.Single) ? MaritalStatus.Unmarried : MaritalStatus.Married;

                details.Aeic = Data.AeicFormulas[ms].GetCredit(taxableIncome);
            }
            else
            {
                details.Aeic = 0.00m;
            }

            // populateW4 reads this calculator's own payer, settings and ustp rather than the
            // arguments passed to this method.
            populateW4();
            return details;
        }

        private void populateW4()
        {
            dynamic fw4 = ustp.FW4;

            AllowancesWs allowancesWs = ustp.AllowancesWs;
            DedAndAdjWs dedAndAdjWs = ustp.DedAndAdjWs;
            dynamic f2441Form = Form2441Factory();
            dedAndAdjWs.Clear();
            dedAndAdjWs.Used = false;
            allowancesWs.Clear();
            allowancesWs.Used = false;

            #region Personal Allowances Worksheet
            //  A Allowance for yourself
            allowancesWs.lineA = 1;
            // For spouse
            if (!settings.IsFilingAsMarried || (payer.TaxSpouse != null && payer.TaxSpouse.Wages < 1500.00m))
                allowancesWs.lineB = 1;
            else
                allowancesWs.lineB = 0;

            //  C
            allowancesWs.lineC = settings.IsFilingAsMarried ? 1 : 0;

            //  D
            allowancesWs.lineD = ustp.EffectiveDependentCount;

            // E
            allowancesWs.lineE = (int) settings.FilingStatus == (int) FilingStatus.HeadOfHousehold? 1 : 0;

            //  F
            allowancesWs.lineF = f2441Form.line3 > 2000.00m ? 1 : 0;

            //  G
            decimal threshA, threshB;
            threshA = settings.IsFilingAsMarried ? 100000.00m : 70000.00m;
            threshB = settings.IsFilingAsMarried ? 119000.00m : 84000.00m;
            int claims = 0;
            // Each qualified CTC child adds 2 claims below the first threshold and 1 below the
            // second, and none at or above the second. A married payer at 110,000 with 2 children
            // therefore gets 2.
            if(payer.GrossNonsupportTaxableIncome < threshA)
            {
                claims = 2;
            }
            else if (payer.GrossNonsupportTaxableIncome < threshB )
            {
                claims = 1;
            }
            allowancesWs.lineG = ustp.QualifiedCtcCount * claims;

            //  H
            allowancesWs.lineH = allowancesWs.SumRangeInt((int)AllowancesWs.LA, (int)AllowancesWs.LG, true);
            #endregion

            #region Deductions and Adjustments Worksheet
            decimal WITHHOLDING_ALLOWANCE = Data.WithholdingAllowance;

            // On a joint return, itemized deductions are scaled by the payer's prorata share of
            // taxable income.
            dedAndAdjWs.line1 = ustp.ItemizedDeduction * (settings.IsMfj ? PayersProrataShareofTaxableIncome() : 1);
            dedAndAdjWs.line2 = ustp.StandardDeduction;
            dedAndAdjWs.line3 = NotLessThanZero(dedAndAdjWs.line1 - dedAndAdjWs.line2);
            dedAndAdjWs.line4 = ustp.F1040.line8a;
            dedAndAdjWs.line5 = dedAndAdjWs.SumDec((int)DedAndAdjWs.L3, (int)DedAndAdjWs.L4);
            dedAndAdjWs.line6 = payer.GrossNonWageTaxableIncome;
            dedAndAdjWs.line7 = NotLessThanZero(dedAndAdjWs.line5 - dedAndAdjWs.line6);
            // The int cast truncates to whole allowances, so 9,000 / 4,300 gives 2.
            dedAndAdjWs.line8 = (int)(dedAndAdjWs.line7 / WITHHOLDING_ALLOWANCE);
            dedAndAdjWs.line9 = allowancesWs.lineH;
            dedAndAdjWs.line10 = dedAndAdjWs.line8 + allowancesWs.lineH;
            #endregion
        }

        /// <summary>
        /// Forms other than Form1040 pass through unchanged.
        /// </summary>
        protected void RoundOffToNearestValue(CTaxForm cTaxForm)
        {
            Form1040 form1040 = cTaxForm as Form1040;
            if(form1040 != null)
            {
                ProcessForm1040LinesForRoundingOff(form1040);
            }
        }

        private void ProcessForm1040LinesForRoundingOff(Form1040 mForm1040)
        {
            // Only lines whose current Value is a boxed decimal are rounded through MakeRoundOf.
            // Lines of every other type keep their values.
            List<FormLine> decimalFormLines = mForm1040.Lines.Where(line => line.Value.GetType().ToString().Equals("System.Decimal")).ToList();
            decimalFormLines.ForEach(line => line.Value = MakeRoundOf((decimal)line.Value));
        }
    }
}
