/*
 * Works out the earned income credit, dependent credit flags and overrides, and a monthly
 * withholding plan with its W-4 worksheets for the 2021 return. calcSchedEic fills the
 * qualification worksheet and stops with zero at the first failed test. Otherwise it passes the
 * earned income it built in line5_1_9 to worksheet A, or to worksheet B when there is
 * self-employment income. Both worksheets pick the same year formula through getEicFormula. All
 * methods read and write the shared forms on ustp, the payer and the settings, so values such as
 * F1040 lines and Form 2441 must be filled before these run.
 */
using System;
using System.ComponentModel.Design;
using System.Dynamic;
using System.Linq;
using west.support;
using west.tax.us.y2017;
using west.tax.us.y2018;
using west.tax.us.y2019;
using west.tax.us.y2020;

namespace west.tax.us.y2021
{
    public partial class USTaxCalculator2021 : USTaxCalculatorBase
    {
        /// <summary>
        /// Age limits are checked with &lt;= against each child's age on the last day of the tax
        /// year, so a child who is 18 on that day still meets the EIC age test.
        /// </summary>
        protected static readonly int MaxEicAge = 18;
        protected static readonly int MaxCtcAge = 16;
        protected static readonly int MaxCtcAgeForRescuePlan = 17;
        protected static readonly int MaxCreditAgeForCtc = 6;

        /// <summary>
        /// These choose the Rescue Plan variant of each form. They return dynamic so callers work
        /// with either variant.
        /// </summary>
        private dynamic FormCtcWsFactory()
        {
            if (IsPartOfRescuePlan)
                return (object)ustp.CtcWs_RescuePlan;
            return (object)ustp.CtcWs;
        }
        private dynamic Form8812Factory()
        {
            if (IsPartOfRescuePlan)
                return (object)ustp.F8812_RescuePlan;
            return (object)ustp.F8812;
        }
        private dynamic Form2441Factory()
        {
            if (IsPartOfRescuePlan)
                return (object)ustp.F2441_RescuePlan;
            return (object)ustp.F2441;
        }

        protected virtual decimal calcPub972TaxableEarnedIncomeWs()
        {
            decimal sum = 0M, l1 = 0M, l3 = 0M, l7 = 0M, l8 = 0M;
            dynamic f1040 = this.ustp.F1040;


            l1 = this.payer.NonTaxableCombatPay;
            l3 = this.payer.SelfEmployedIncome;

            l7 = f1040.line1 + l1 + l3;

            if (l7 > 0M)
            {
                l8 = this.ustp.SelfEmploymentTax / 2M;

                sum = l7 - l8;
            }
            else
                sum = 0M;
            return sum;
        }

        protected EarnedIncomeCreditFormula getEicFormula(int numberOfKids)
        {
            // Finds the largest key so that families with more children than the table covers use
            // the top formula.
            int maxKey = 0;
            foreach (int entry in Data.EicFormulas.Keys)
            {
                if (entry > maxKey)
                    maxKey = entry;
            }

            if (Data.EicFormulas.ContainsKey(numberOfKids))
                return Data.EicFormulas[numberOfKids];

            // With keys 0 to 3, a count of 5 gets the 3-child formula. A count that is neither a
            // key nor above the largest key gets a default-constructed formula.
            if (numberOfKids > maxKey)
                return Data.EicFormulas[maxKey];
            return new EarnedIncomeCreditFormula();
        }

         /// <summary>
        /// Calculate and populate the Schedule EIC worksheet.
        /// </summary>
        /// <returns>The computed earned income credit.</returns>
        protected virtual decimal calcSchedEic()
        {
            decimal value;
            EicQualWs EicQualWs = this.ustp.EicQualWs;
            Form1040 Form1040 = this.ustp.F1040;
            // The worksheet is cleared on reuse so values from an earlier pass don't survive into
            // lines this run leaves unset.
            if (EicQualWs.Used)
                EicQualWs.Clear();
            EicQualWs.Used = true;

            EarnedIncomeCreditFormula eicFormulaUsed = getEicFormula( this.ustp.EffectiveEicCount);
            /// Qualification
            /// Compute phaseout income.
            decimal eicPhaseoutIncomeCap = eicFormulaUsed.getEarnedIncomeCap(settings.FilingStatus);
            // AGI at or above the formula's earned income cap fails the first test and ends the
            // calculation with no credit.
            if (this.ustp.Agi >= eicPhaseoutIncomeCap)
            {
                EicQualWs.line1_1 = false;
                value = 0M;
                return value;
            }
            else
                EicQualWs.line1_1 = true;
            EicQualWs.line1_2 = true; // Taxpayer has suffiecient earned income.
            // Married filing separately fails unless the separated-but-qualified setting is on.
            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && !settings.SeparatedButQualifiedForFedEITCStatus) //MFS && !separated_qual
            {
                EicQualWs.line1_3 = true;
                value = 0M;
                return value;
            }
            else
                EicQualWs.line1_3 = false;
            EicQualWs.line1_4 = false; // Taxpayer has a valid ssn.
            EicQualWs.line1_5 = false; // Not a nonresident alien taxpayer.
            EicQualWs.line2_1 = Form1040.line2b + Form1040.line2a + Form1040.line3b + NotLessThanZero(Form1040.line6);

            // The comparison result is both stored in line2_2 and tested. Investment income above
            // the yearly cap ends the calculation with zero.
            if (EicQualWs.line2_2 = EicQualWs.line2_1 > Data.EicInvestCap)
            {
                value = 0M;
                return value;
            }
            else
                EicQualWs.line2_3 = false;
            EicQualWs.line2_4 = false;
            // Filers with no qualifying children must pass a second AGI test and an age test.
            if (this.ustp.EffectiveEicCount == 0)
            {
                EicQualWs.line3_1 = false;
                if (Form1040.line8b < eicPhaseoutIncomeCap) //! AGI < phaseout limit
                {
                    EicQualWs.line4_1 = true; // Passed test
                }
                else
                {
                    EicQualWs.line4_1 = false;
                    value = 0M;
                    return value;
                }
                int age = payer.GetAgeAsOf(LastDayOfTaxYear);
                // The age test accepts 25 through 64 on the last day of the year. On a joint
                // return it passes if either spouse falls in that range.
                EicQualWs.line4_2 = (25 <= age && age < 65);
                if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
                {
                    int spouseAge = payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear);
                    EicQualWs.line4_2 = EicQualWs.line4_2 || (25 <= spouseAge && spouseAge < 65);
                }
                if (!EicQualWs.line4_2)
                {
                    value = 0M;
                    return value;
                }
                else
                    EicQualWs.line4_3 = true;
                EicQualWs.line4_4 = (settings.FilingStatus == FilingStatus.MarriedFilingJoint);
                EicQualWs.line4_5 = false;
                EicQualWs.line4_6 = false;
            }
            else
            {
                EicQualWs.line3_1 = true;
                EicQualWs.line3_2 = false;
            }
            EicQualWs.line5_1 = false;
            EicQualWs.line5_1_9 = Form1040.line1;
            // Combat pay is counted only when the setting asks for it, so the same payer can get
            // different EIC results.
            if (settings.IncludeNonTaxableCombatPayForEic)
            {
                // This adds combat pay to the EIC earned income in line5_1_9 only. The return's
                // own line 1 is left as it stood on entry.
                EicQualWs.line5_1_9 += payer.NonTaxableCombatPay;
            }
            // Any positive self-employment income sends the work to worksheet B. Worksheet B adds
            // net self-employment earnings to line5_1_9, and its result is returned at once.
            if (payer.SelfEmployedIncome > 0M)
            {
                /// The computation of taxable earned income is totally different
                /// from IRS method. IRS uses Net Profit or Loss figures (before standard or itemizing adjustments).

                EicQualWs.line5_2 = true;
                value = calcEicWorksheetB();
                return value;
            }
            else  /// These equations may not be used with self employment income.
            {
                // Earned income at or above the cap gives zero and returns before line6_1 is
                // written.
                if (EicQualWs.line5_1_9 < eicPhaseoutIncomeCap)
                {
                    EicQualWs.line5_3 = true;
                    value = calcEicWorksheetA();
                }
                else
                {
                    EicQualWs.line5_3 = false;
                    value = 0M;
                    return value;
                }
            }
            EicQualWs.line6_1 = false;
            return value;
        }

        protected virtual decimal calcEicWorksheetA()
        {
            EicWsA EicWsA = this.ustp.EicWsA;
            Form1040 Form1040 = this.ustp.F1040;
            if (EicWsA.Used)
                EicWsA.Clear();
            EicWsA.Used = true;
            decimal value = 0M;

            EarnedIncomeCreditFormula eicFormulaUsed = getEicFormula(ustp.EffectiveEicCount);

            // Earned income comes from the qualification worksheet and already includes combat pay
            // when that was chosen.
            EicWsA.line1 = this.ustp.EicQualWs.line5_1_9;
            EicWsA.line2 = eicFormulaUsed.GetCredit(EicWsA.line1,settings.FilingStatus);
            // A zero credit on earned income means no credit, and the AGI lines stay unfilled.
            if (EicWsA.line2 <= 0M)
                return value;
            EicWsA.line3 = Form1040.line8b;
            // When AGI equals earned income, the two credits would be the same, so the
            // earned-income credit is used directly.
            if (EicWsA.line1 == EicWsA.line3)
            {
                value = EicWsA.line6 = EicWsA.line2;
                return value;
            }
            // Below the phaseout start, AGI cannot lower the credit. From the start of the
            // phaseout, the smaller credit applies. For example, earned income with a credit of
            // 3000 and AGI past the start with a credit of 2500 gives 2500.
            if (EicWsA.line3 < eicFormulaUsed.StartPhaseOut(settings.FilingStatus))
                EicWsA.line6 = EicWsA.line2;
            else
            {
                EicWsA.line5 = eicFormulaUsed.GetCredit(EicWsA.line3,settings.FilingStatus);
                EicWsA.line6 = Math.Min(EicWsA.line5, EicWsA.line2);
            }
            value = EicWsA.line6;
            return value;
        }
        protected virtual decimal calcEicWorksheetB()
        {
            EicWsB EicWsB = this.ustp.EicWsB;
            Form1040 Form1040 = this.ustp.F1040;
            if (EicWsB.Used)
                EicWsB.Clear();
            EicWsB.Used = true;
            decimal value = 0M;
            EarnedIncomeCreditFormula eicFormulaUsed = getEicFormula(ustp.EffectiveEicCount);

            EicWsB.line1a = this.payer.SelfEmployedIncome;
            EicWsB.line1b = 0M;
            EicWsB.line1c = EicWsB.line1a + EicWsB.line1b;
            EicWsB.line1d = this.ustp.Sched1.line14;
            EicWsB.line1e = EicWsB.line1c - EicWsB.line1d;
            EicWsB.line2a = 0M;
            EicWsB.line2b = 0M;
            EicWsB.line2c = EicWsB.line2b + EicWsB.line2a;
            EicWsB.line4a = this.ustp.EicQualWs.line5_1_9;
            // The total earned income for worksheet B combines net self-employment earnings with
            // line5_1_9 and the other worksheet lines.
            EicWsB.line4b = EicWsB.line1e + EicWsB.line2c + EicWsB.line3 + EicWsB.line4a;
            if (EicWsB.line4b <= 0M || EicWsB.line4b >= eicFormulaUsed.getEarnedIncomeCap(settings.FilingStatus))
            {
                EicWsB.line5 = false;
                return value;
            }
            else
                EicWsB.line5 = true;
            EicWsB.line6 = EicWsB.line4b;
            EicWsB.line7 = eicFormulaUsed.GetCredit(EicWsB.line6,settings.FilingStatus);
            if (EicWsB.line7 <= 0M)
            {
                value = 0M;
                return value;
            }
            EicWsB.line8 = Form1040.line8b;
            if (EicWsB.line8 == EicWsB.line6)
            {
                value = EicWsB.line11 = EicWsB.line7;
                return value;
            }
            if (EicWsB.line8 < eicFormulaUsed.StartPhaseOut(settings.FilingStatus))
                value = EicWsB.line11 = EicWsB.line7;
            else
            {
                EicWsB.line10 = eicFormulaUsed.GetCredit(EicWsB.line8,settings.FilingStatus);
                value = EicWsB.line11 = Math.Min(EicWsB.line7, EicWsB.line10);
            }
            return value;
        }

        private void qualifyDependents()
        {
            foreach (Child c in this.payer.Dependents.Values)
            {
                int age = c.GetAgeAsOf(LastDayOfTaxYear);
                // Omitted children are skipped. So are children with a negative age as of the last
                // day of the year, and neither kind gets a qualification record.
                if (c.Omit || age < 0)
                {
                    continue;
                }
                DependentQualifications dq = ustp.AddDependent(c.Id);
                
                IChildSettings cs = this.ChildSettings[c];
                bool isClaimed = settings.ReceivesExemption(c);
                // A custodial parent gets the care, EIC and CTC flags. The CTC flag also needs the
                // exemption, so a custodian who releases the exemption keeps EIC and care credit
                // but not CTC.
                if (settings.IsCustodianOf(c))
                {
                    dq.Ccdc = resolveCreditOption(cs.EnableChildCareCredit, age <= MaxCdccAge);
                    dq.Eic = resolveCreditOption(cs.EnableEarnedIncomeCredit, age <= MaxEicAge);
                    // Under the Rescue Plan the CTC age limit is 17, otherwise 16.
                    dq.Ctc = resolveCreditOption(cs.EnableChildTaxCredit, age <= (IsPartOfRescuePlan ? MaxCtcAgeForRescuePlan : MaxCtcAge)) && isClaimed;
                    dq.ExemptionRelease = !isClaimed;
                    dq.Dependent = isClaimed;
                }
                else
                {
                    // A noncustodial parent gets only the CTC and dependent flags, and only when
                    // claiming the exemption. The care and EIC flags are not set here.
                    if (isClaimed)
                    {
                        dq.Ctc = resolveCreditOption(cs.EnableChildTaxCredit, age <= (IsPartOfRescuePlan ? MaxCtcAgeForRescuePlan : MaxCtcAge));
                        dq.Dependent = true;
                        dq.ExemptionRelease = true;
                    }
                }
            }
        }

        /// <summary>
        /// Qualify forces true and Exclude forces false. Any other mode falls back to the automatic
        /// age-based answer.
        /// </summary>
        private static bool resolveCreditOption(CreditQualificationMode option, bool autoAnswer)
        {
            switch (option)
            {
                case CreditQualificationMode.Qualify:
                    return true;
                case CreditQualificationMode.Exclude:
                    return false;
            }
            return autoAnswer;
        }
        private void determineDependentCount()
        {
            ustp.HardshipDependents = payer.HardshipDependentChildrenCount;
            // The CTC and dependent-count overrides start at -1 before any user values are
            // applied.
            ustp.CtcCountOverride = -1;
            ustp.DependentCountOverride = -1;
            if (settings.ExemptionCountMethod != ExemptionCountMethod.Automatic)
            {
                // User-entered CTC and child-care counts are capped at the user's dependent count.
                // The EIC count is taken as entered.
                ustp.CtcCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CtcKids);
                ustp.CccCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CccKids);
                ustp.EicCountOverride = settings.UserExemptions.EicKids;
            }
            // The dependent override is set only under the User method, and only when the user's
            // count differs from the qualified count.
            if (settings.ExemptionCountMethod == ExemptionCountMethod.User
                && ustp.QualifiedDependentCount != settings.UserExemptions.Dependent)
            {
                ustp.DependentCountOverride = settings.UserExemptions.Dependent;
            }
        }

        /// <summary>
        /// Uses the year's personal exemption. When that is zero, it falls back to the value from
        /// the shared TaxData instance.
        /// </summary>
        public virtual decimal PersonalExemtpion { get {
                decimal pE = Data.PersonalExemption;
                return pE != 0 ? pE : TaxData.GetInstance().PersonalExemption;
            }}

		public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax, TaxPackage fedTaxPkg)
        {
            WithholdingDetails wd = new WithholdingDetails();

            bool filingAsJoint = pSettings.IsFilingAsMarried;

            // W4 of federal has no allowance for Federal
            wd.WithholdingAllowance = 0M;
            wd.WithholdingAllowanceCount = 0;
            wd.Withholding = 0M;

            decimal monthlyTaxableIncome = p.TaxableWages / 12M;
            // EIC is added to the target tax, and the monthly obligation is floored at zero.
            decimal monthlyTaxObligation = Math.Max((targetAnnualIncomeTax + ((TaxPackage2021)fedTaxPkg).EIC) / 12M, 0M);

            TaxRateSchedule withholdingTable = Data.WithholdingTables[filingAsJoint ? MaritalStatus.Married : MaritalStatus.Unmarried];
            Bracket usedBracket;

            wd.Aeic = 0;

            if (monthlyTaxableIncome > 0M)
            {
                wd.WithholdingAllowance = PersonalExemtpion / 12m;

                // Allowances are added one at a time, each lowering taxable income by a twelfth of
                // the personal exemption, until withholding no longer exceeds the obligation.
                wd.Withholding = withholdingTable.getTax(monthlyTaxableIncome, out usedBracket);

                while (wd.Withholding - monthlyTaxObligation > 0M)
                {
                    wd.WithholdingAllowanceCount += 1;
                    wd.Withholding = withholdingTable.getTax(monthlyTaxableIncome - wd.WithholdingAllowanceCount * wd.WithholdingAllowance, out usedBracket);
                }
                // One allowance is taken back so withholding stays just above the obligation. For
                // example, with an obligation of 500 and taxes of 700, 620, 540 and 460 for 0 to 3
                // allowances, the loop stops at 3 and steps back to 2, withholding 540.
                if (wd.WithholdingAllowanceCount > 0)
                {
                    wd.WithholdingAllowanceCount--;
                    wd.Withholding = withholdingTable.getTax(monthlyTaxableIncome - wd.WithholdingAllowanceCount * wd.WithholdingAllowance, out usedBracket);
                }

            }
            else
                wd.Withholding = withholdingTable.getTax(monthlyTaxableIncome, out usedBracket);

            // Estimated taxes cover any monthly shortfall only when no allowance was claimed.
            // Otherwise withholding already meets the obligation.
            wd.EstimatedTaxes = wd.WithholdingAllowanceCount == 0 ? Math.Max(monthlyTaxObligation - wd.Withholding,0M) : 0;
            
            // Advance EIC is added only when it is requested, the EIC is positive and Year is
            // before 2011. The marital status used comes from the filing status.
            if (((IUsTaxSettings)pSettings).IncludeAeic && ((TaxPackage2021)fedTaxPkg).EIC > 0 && Year < 2011)
            {
                MaritalStatus maritalStatus = (((IUsTaxSettings)pSettings).FilingStatus == FilingStatus.HeadOfHousehold || ((IUsTaxSettings)pSettings).FilingStatus == FilingStatus.Single) ? MaritalStatus.Unmarried : MaritalStatus.Married;
                wd.Aeic = Data.AeicFormulas[maritalStatus].GetCredit(monthlyTaxableIncome);
            }
            else
                wd.Aeic = 0;
            
            // The W-4 worksheets are filled on ustp as a side effect; their results are not part
            // of the returned details.
            populateW4();

			return wd;
        }
        private void populateW4()
        {
            FormW4 FW4 = this.ustp.FW4;
            AllowancesWs AllowancesWs = this.ustp.AllowancesWs;
            DedAndAdjWs DedAndAdjWs = this.ustp.DedAndAdjWs;
            dynamic f2441 = this.Form2441Factory();
            // Both worksheets are cleared and marked unused on each call.
            DedAndAdjWs.Clear();
            DedAndAdjWs.Used = false;
            AllowancesWs.Clear();
            AllowancesWs.Used = false;
            AllowancesWs.lineA = 1;
            // Line B counts 1 when not filing as married, or when a spouse is present with wages
            // under 1500.
            if (!settings.IsFilingAsMarried || (payer.TaxSpouse != null && payer.TaxSpouse.Wages < 1500))
            {
                AllowancesWs.lineB = 1;
            }
            else
            {
                AllowancesWs.lineB = 0;
            }
            AllowancesWs.lineC = settings.IsFilingAsMarried ? 1 : 0;
            AllowancesWs.lineD = ustp.EffectiveDependentCount;
            AllowancesWs.lineE = settings.FilingStatus == FilingStatus.HeadOfHousehold ? 1 : 0;
            AllowancesWs.lineF = f2441.line3 > 2000M ? 1 : 0;
            decimal singleLimit = settings.IsFilingAsMarried ? 100000M : 70000M;
            decimal marriedLimit = settings.IsFilingAsMarried ? 119000M : 84000M;
            int multiplyFactor = 0;
            // Qualified CTC children count twice below singleLimit, once below marriedLimit, and
            // not at all above that. For example, a non-married payer with 75000 and two children
            // gets a factor of 1, so line G is 2.
            if (payer.GrossNonsupportTaxableIncome < singleLimit)
            {
                multiplyFactor = 2;
            }
            else if (payer.GrossNonsupportTaxableIncome < marriedLimit)
            {
                multiplyFactor = 1;
            }
            AllowancesWs.lineG = ustp.QualifiedCtcCount * multiplyFactor;
            // Line H totals lines A through G.
            AllowancesWs.lineH = AllowancesWs.SumRangeInt((int)AllowancesWs.LA, (int)AllowancesWs.LG, true);
            decimal personalAllownace = Data.WithholdingAllowance;
            // On a joint return, itemized deductions are scaled to the payer's pro-rata share of
            // taxable income.
            DedAndAdjWs.line1 = ustp.ItemizedDeduction * (settings.IsMfj ? PayersProrataShareofTaxableIncome() : 1m);
            DedAndAdjWs.line2 = ustp.StandardDeduction;
            DedAndAdjWs.line3 = NotLessThanZero(DedAndAdjWs.line1 - DedAndAdjWs.line2);
            DedAndAdjWs.line4 = ustp.F1040.line8a;
            DedAndAdjWs.line5 = DedAndAdjWs.SumDec((int)DedAndAdjWs.L3, (int)DedAndAdjWs.L4);
            DedAndAdjWs.line6 = payer.GrossNonWageTaxableIncome;
            DedAndAdjWs.line7 = NotLessThanZero(DedAndAdjWs.line5 - DedAndAdjWs.line6);
            // Remaining deductions are turned into whole allowances by truncation. For example,
            // 7000 with an allowance of 4300 gives 1.
            DedAndAdjWs.line8 = (int)(DedAndAdjWs.line7 / personalAllownace);
            DedAndAdjWs.line9 = AllowancesWs.lineH;
            DedAndAdjWs.line10 = DedAndAdjWs.line8 + DedAndAdjWs.line9;
        }

        protected void RoundOffToNearestValue(CTaxForm cTaxForm)
        {
            // Only Form 1040 is rounded, and any other form passes through unchanged.
            if (cTaxForm is Form1040)
                ProcessForm1040LinesForRoundingOff(cTaxForm as Form1040);
        }

        private void ProcessForm1040LinesForRoundingOff(Form1040 mForm1040)
        {
            // Every line whose value has the runtime type decimal is rounded with MakeRoundOf, and
            // lines with other value types are left as they are.
            mForm1040.Lines.Where((line) => line.Value.GetType().ToString() == "System.Decimal").ToList().ForEach(line => line.Value = MakeRoundOf((decimal)line.Value));
        }
    }

}
