using System;
using System.Collections.Generic;

using west.support;
using west.tax.state;
using west.tax.state.ca.y2015;
using west.tax.us;
using west.tax.us.y2015;

namespace west.tax.state.ca.y2015
{
    [TaxCalculatorAttribute(Jurisdiction.CA, 2015)]
    public class TaxCalculator2015 : StateTaxCalculator
    {
        #region instance members

        //
        // singleton container
        //
        public static ITaxData TaxDataClass { get { return TaxData.GetInstance(); } }

        //
        // instance pointer
        //
        public virtual ITaxData Data { get { return TaxDataClass; } }


        /// <summary>Create the correct TaxPackage instance based in the year.
        /// </summary>
        /// <returns></returns>
        public override west.tax.TaxPackage CreateTaxPackage()
        {
            // The unqualified TaxPackage is the same type the catp getter casts the state package
            // to, built for the calculator's Year.
            return new TaxPackage(Year);
        }

        /// <summary>
        /// Shortcut to CA TaxPackage
        /// </summary>
        protected TaxPackage catp
        {
            get
            {

                // Creates the state package on the first read and stores it on the master package,
                // so every later read of catp returns that same instance and all forms accumulate
                // on it.
                if (MasterTaxPackage.StateTaxPackage == null)
                {
                    MasterTaxPackage.StateTaxPackage = new TaxPackage(Year);
                }
                return (TaxPackage)MasterTaxPackage.StateTaxPackage;
            }
        }

        /// <summary>
        /// Shortcut to CA settings.
        /// </summary>
        protected IStateTaxSettings caSettings
        {
            get
            {
                // The cast throws InvalidCastException if the settings object does not implement
                // IStateTaxSettings, so every state-setting read in this class depends on it.
                return (IStateTaxSettings)Settings;
            }
        }


        /// <summary>
        /// Shortcut to federal tax package.
        /// </summary>
        protected TaxPackage2015 ustp
        {
            get{
                if (MasterTaxPackage.UsTaxPackage == null)
                {
                    // Creates the federal package on first use, the same way catp does; the cast
                    // on the return requires the stored federal package to be a TaxPackage2015.
                    MasterTaxPackage.UsTaxPackage = new TaxPackage2015(Year);
                }

                return ((TaxPackage2015)(mMasterTp.UsTaxPackage));
            }
        }

        /// <summary>
        /// Shortcut to Federal settings.
        /// </summary>
        protected IUsTaxSettings fedSettings
        {
            get{
                // Federal settings are reached through the state settings object rather than held
                // separately, so both always come from the same settings instance.
                return caSettings.FederalTaxSettings;
            }
        }

        /// <summary>
        /// Shortcut to taxpayer.
        /// </summary>
        protected ITaxPayer payer { get { return Payer; } }


        /// <summary>
        /// State-specific form container.
        /// </summary>
        protected FilingStatusData getFsData()
        {
            // Selects the per-filing-status tables (standard deduction, tax schedule, phaseouts,
            // credits) by the effective state filing status, which can differ from the federal
            // one.
            return Data.FilingStatusData[caSettings.EffectiveStateFilingStatus];
        }

        #endregion

        #region constructors
        /// <summary>
        /// Fixes the year at 2015 for the CA jurisdiction.
        /// </summary>
        public TaxCalculator2015(MasterTaxPackage tp,
                            ITaxPayer payer,
                            ITaxSettings settings,
                            Dictionary<Child, IChildSettings> childSettings)
            : base(Jurisdiction.CA, tp, payer, settings, childSettings, 2015)
        { }

        /// <summary>
        /// Keeps the CA jurisdiction but takes the year from the caller; Year then also drives the
        /// package constructors and the age test date.
        /// </summary>
        public TaxCalculator2015(MasterTaxPackage tp,
                            ITaxPayer payer,
                            ITaxSettings settings,
                            Dictionary<Child, IChildSettings> childSettings,
                            int year)
            : base(Jurisdiction.CA, tp, payer, settings, childSettings, year)
        { }
        #endregion

        /// <summary>
        /// Single entry point to calculate all state income taxes.
        /// </summary>
        public override MasterTaxPackage Calculate()
        {
            //  set the mutiplier for this tp
            catp.Multiplier = caSettings.StateTaxMultiplier;

            // The primary payer's CASDI is computed only when IncludeCasdi is set; otherwise it is
            // stored as zero.
            catp.CasdiOwed = caSettings.IncludeCasdi ? calculateCasdi(payer.PrimaryPayer.SdiWages) : 0;
            // Short-circuit evaluation means the cast to MfjTaxSettings only happens once
            // IsStateMfj is true; the spouse's CASDI is computed from the spouse's own
            // IncludeCasdi flag.
            catp.SpouseCasdiOwed = (caSettings.IsStateMfj && ((IStateTaxSettings)((MfjTaxSettings)caSettings).SpouseSettings).IncludeCasdi) ? calculateCasdi(payer.TaxSpouse.SdiWages) : 0;

            // Fills Form 540 and every dependent schedule and worksheet before any liability is
            // derived from them.
            calcForm540();

            // Liability is computed after Form 540 so it can see the finished state package.
            var li = mMasterTp.StateTaxPackage.PayerLiability;
            calculatePayerLiabilites(ref li);

            return mMasterTp;
        }


        /// <summary>
        /// Compute California CASDI.
        /// </summary>
        protected decimal calculateCasdi(decimal wages)
        {
            if (wages > 0)
            {
                // Wages above CasdiCap are not taxed. For example, with a rate of 0.01 and a cap
                // of 100000, wages of 150000 give 1000, and wages of 40000 give 400.
                return Data.CasdiRate * Math.Min(wages, Data.CasdiCap);
            }
            // Zero or negative wages owe nothing.
            return 0;
        }

        /// <summary>
        /// Calculate form540.
        /// </summary>
        protected void calcForm540()
        {
            Form540 f540 = catp.F540;
            // A form left over from an earlier run is cleared before it is refilled, so old line
            // values are not mixed into the new return.
            if (f540.Used) f540.Clear();
            f540.Used = true;

            SetFilingStatus(f540);
            var MFJ = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint;
            // Every return starts with one personal exemption; the rule below may raise it to two.
            catp.PersonalExemptions = 1;
            // The second personal exemption is given only on an MFJ or qualifying widow(er) state
            // return, and only when the federal exemption method is not AutomaticForDependents.
            if (fedSettings.ExemptionCountMethod != ExemptionCountMethod.AutomaticForDependents && (MFJ || caSettings.EffectiveStateFilingStatus == FilingStatus.SurvivingSpouse))
            {
                catp.PersonalExemptions = 2;
            }

            // The per-exemption amount always comes from the Single table, whatever the filing
            // status, so personal, blind and senior exemptions all use the same unit value.
            var fsd = Data.FilingStatusData[FilingStatus.Single];
            f540.line7 = catp.PersonalExemptions * fsd.PersonalExemption;

            //  blind exemption line 8
            var tpe = 0;
            // The payer's blindness always counts; the spouse's counts only on an MFJ return, not
            // for a surviving spouse.
            if (payer.Blind) tpe++;
            if (MFJ && payer.TaxSpouse.Blind) tpe++;
            f540.line8 = tpe * fsd.PersonalExemption;
            tpe = 0;
            // Age is measured on December 31 of the tax year, so a payer who turns 65 at any point
            // during that year gets the senior exemption.
            var eligibleDate = new DateTime(Year, 12, 31);
            if (payer.GetAgeAsOf(eligibleDate) >= 65) tpe++;
            if (MFJ && payer.TaxSpouse.GetAgeAsOf(eligibleDate) >= 65) tpe++;
            f540.line9 = tpe * fsd.PersonalExemption;

            // Dependent exemptions use the federal effective dependent count plus special
            // exemptions. For example, 2 dependents plus 1 special exemption gives 3 ×
            // DependentExemption. The line is zero when the dependent credit is switched off.
            f540.line10 = caSettings.IncludeDependentCredit ? ((ustp.EffectiveDependentCount + ustp.SpecialExemptions) * Data.DependentExemption) : 0;
            f540.line11 = f540.SumRangeDec(Form540.L7, Form540.L10);

            f540.line12 = payer.Wages;
            f540.line13 = ustp.Agi;

            calcSchedCa540();

            var ca540 = catp.SchedCa540;
            if(ca540.line37B < 0) {
              f540.line16 = Math.Abs(ca540.line37B);
            } else {
              f540.line14 = ca540.line37B;
            }
            if(ca540.line37C < 0) {
              f540.line14 += Math.Abs(ca540.line37C);
            } else {
              f540.line16 += ca540.line37C;
            }
            f540.line15 = f540.line13 - f540.line14;
            f540.line17 = f540.line15 + f540.line16;

            var fs = getFsData();
            catp.StandardDeduction = fs.StandardDeduction;
            catp.ItemizedDeduction = catp.SchedCa540.line44;

            // Automatic itemizes only when itemized strictly exceeds standard, so a tie takes the
            // standard deduction; Itemized always takes the itemized figure.
            if ((fedSettings.EffectiveDeductionMethod == DeductionMethod.Automatic && catp.ItemizedDeduction > catp.StandardDeduction)
                || fedSettings.EffectiveDeductionMethod == DeductionMethod.Itemized)
            {
                f540.line18 = catp.ItemizedDeduction;
                catp.Itemized = true;
            }
            else
            {
                f540.line18 = catp.StandardDeduction;
                catp.Itemized = false;
            }

            // Taxable income, passed through NotLessThanZero.
            f540.line19 = NotLessThanZero(f540.line17 - f540.line18);

            Bracket brk;
            // Looks up the tax for taxable income in the status's schedule and keeps the bracket
            // it falls in on the package.
            f540.line31 = fs.IncomeTaxSchedule.getTax(f540.line19, out brk);
            catp.IncomeTaxBracket = brk;


            // The full exemption credit is allowed when federal AGI is at or below
            // ExemptionPhaseout; above that the AGI limitation worksheet reduces it.
            f540.line32 = (f540.line13 <= fs.ExemptionPhaseout) ? f540.line11 : calcAgiLimitationWorksheet();
            f540.line33 = NotLessThanZero(f540.line31 - f540.line32);
            f540.line34 = 0;
            f540.line35 = f540.line33 + f540.line34;

            if (caSettings.IncludeCcCredit && caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
            {
                f540.line40 = Math.Max(0, ustp.F2441.line9)
                    * Data.CdccWorksheet.getRate(f540.line17);
            }
            else
            {
                f540.line40 = 0;
            }

            if (caSettings.EffectiveStateFilingStatus != FilingStatus.SurvivingSpouse
                && caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold
                && testIfQualifiesForJchhCredit()
                && caSettings.IncludeJchhCredit)
            {
                catp.QualifiesForJchhCredit = true;
                f540.line43 = Math.Min(Data.JchhCredit, 0.3m * f540.line35);
                catp.Annotate(f540.Lines[Form540.L43], "JCHH Credit");
            }
            else
            {
                catp.QualifiesForJchhCredit = false;
                f540.line43 = 0;
            }

            f540.line44 = 0;
            f540.line45 = 0;

            // The renter's credit needs property tax at or below the 1200 constant and CA AGI at
            // or below the status cap. It is then a flat amount per filing status.
            if (caSettings.IncludeRentCredit && payer.PropertyTax <= sRentersCreditPropertyTaxThreshhold && f540.line17 <= fs.RentersCreditCap)
            {
                catp.QualifiesForRentCredit = true;
                f540.line46 = fs.RentersCredit;
            }
            else
            {
                catp.QualifiesForRentCredit = false;
                f540.line46 = 0;
            }
            f540.line47 = f540.line40 + f540.SumRangeDec(Form540.L43, Form540.L46);

            //
            // Subtract line 47 from line 35 and enter the result. If zero or less enter -0-.
            //
            f540.line48 = NotLessThanZero(f540.line35 - f540.line47);

            f540.line61 = calcScheduleP540();

            if (f540.line19 > OnePercentSurchargeThreshhold && caSettings.IncludeMentalHealthTax)
            {
                f540.line62 = (f540.line19 - OnePercentSurchargeThreshhold) * 0.01m;
                catp.Annotate(f540.Lines[Form540.L63], $"1% surcharge for income over {OnePercentSurchargeThreshhold}: {f540.line19:0.##} - {OnePercentSurchargeThreshhold} * 1%");
            }
            else
            {
                f540.line62 = 0;
            }

            //
            // Add lines 48, 61, and 62, and enter the result. This is your total tax.
            //
            f540.line64 = f540.line48 + f540.SumRangeDec(Form540.L61, Form540.L63);

            f540.line71 = 0;
            f540.line72 = 0;
            f540.line73 = 0;
            f540.line74 = 0;
            // The EIC is computed only when it is enabled; calculateEitc also fills Form 3514 and
            // its worksheets.
            f540.line75 = caSettings.IncludeEarnedIncomeCredit ? calculateEitc() : 0;

            f540.line76 = f540.SumRangeDec(Form540.L71, Form540.L75);

            f540.line91 = 0;

            f540.line97 = f540.line64 - f540.line76;
        }

        private void SetFilingStatus(Form540 f540)
        {
            // Each of the five listed statuses sets exactly one checkbox; any other status leaves
            // them all unset.
            switch (caSettings.EffectiveStateFilingStatus)
            {
                default:
                    break;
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


        /// <summary>
        /// Calculate CA eic.
        /// </summary>
        protected decimal calculateEitc()
        {
            // Returns zero before Form 3514 is touched when the AGI or filing-status test fails.
            if (!qualifiesForEitc()) return 0;

            var f3514 = catp.F3514;
            var f1040 = ustp.F1040;
            if (f3514.Used) f3514.Clear();
            f3514.Used = true;
            f3514.line1 = false;
            f3514.line2 = ustp.Agi;
            f3514.line3 = ustp.EIC;

            if(InvestmentIncomeExceedsThreshold()) return 0;

            f3514.line4 = catp.CaEicInvestmentWs.line12;
            f3514.line13 = catp.F540.line12;
            f3514.line14 = 0;//combat pay
            f3514.line15 = payer.PensionDistributions;
            f3514.line16 = f3514.SumRangeDec(Form3514.L13, Form3514.L15);
            return f3514.line17 = calculateEitcWorksheet();
        }


        /// <summary>Does this taxpayer qualify for CA EIC. For CA, it means the number of qualifying children matches a scetion
        /// in the CAEITCTable (no need to constrain taxpayers that need to file 1040).
        /// </summary>
        /// <returns></returns>
        protected bool qualifiesForEitc()
        {
            // Counts above three use the three-child formula, so the index is always 0 to 3.
            int eit = Math.Min(3, ustp.EffectiveEicCount);
            CreditFormula cf = Data.EitcFormulas[eit];

            // AGI at or above the formula's phase-out point disqualifies; AGI just under it
            // passes.
            if (ustp.Agi >= cf.PhasedOutAt)
            {
                return false;
            }

            // Married filing separately never qualifies, whatever the income.
            if (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate)
                return false;

            return true;
        }

        /// <summary>
        /// Use the prepared Form3514 to calculate the CA EIC worksheet values.
        /// </summary>
        protected decimal calculateEitcWorksheet()
        {
            CaEicWorksheet eicWs = catp.CaEicWs;
            if (eicWs.Used) eicWs.Clear();
            eicWs.Used = true;
            // Uses the same 0 to 3 child index as qualifiesForEitc.
            int eit = Math.Min(3, ustp.EffectiveEicCount);


            /* 1. Earned income from Form 3514. */
            eicWs.line1 = catp.F3514.line16;

            /* 2. Credit at earned income for your family size.
             */
            eicWs.line2 = Data.EitcFormulas[eit].GetRoundedCredit(eicWs.line1);

            /* If line 2 is zero, you are not eligible for the California EITC.  Your California EITC is zero.
             */
            if (eicWs.line2 == 0) return 0;

            /* 3. Federal AGI.
             */
            eicWs.line3 = ustp.Agi;

            /* 4. Does line 3 equal line 1?
             */
            eicWs.line4 = eicWs.line3 == eicWs.line1;
            // When AGI differs from earned income and is below IncomeBase, the credit at earned
            // income stands. Otherwise the smaller of the two credits is used. For example,
            // credits of 400 at earned income and 250 at AGI give 250.
            if (!eicWs.line4)
            {
                if (eicWs.line3 < Data.EitcFormulas[eit].IncomeBase)
                {
                    return eicWs.line6 = eicWs.line2;
                }

                /* 5. Credit at your income
                 */
                eicWs.line5 = Data.EitcFormulas[eit].GetRoundedCredit(eicWs.line3);
                /* 6. Enter the smaller amount from line 2 or line 5 here
                 */
                return eicWs.line6 = Math.Min(eicWs.line5, eicWs.line2);
            }

            return eicWs.line6 = eicWs.line2;
        }


        /// <summary>
        /// Determine if this taxpayer exceeds the threshold.
        /// </summary>
        protected bool InvestmentIncomeExceedsThreshold()
        {
            // Each amount is Schedule CA column A, less column B subtractions, plus column C
            // additions.
            var caEicInv = catp.CaEicInvestmentWs;

            var sc = catp.SchedCa540;
            // Cleared first so lines skipped on this pass do not keep earlier values.
            if (caEicInv.Used) caEicInv.Clear();
            caEicInv.Used = true;

            caEicInv.line1 = sc.line8A + sc.line8B;
            caEicInv.line2 = 0;
            caEicInv.line3 = sc.line9aA - sc.line9aB + sc.line9aC;
            caEicInv.line4 = sc.line21A - sc.line21fB + sc.line21fC;

            //
            // Subtract line 6 from 5.
            // If zero enter zero.
            //
            caEicInv.line5 = sc.line13A - sc.line13B + sc.line13C;
            caEicInv.line6 = 0;
            caEicInv.line7 = NotLessThanZero(caEicInv.line5 - caEicInv.line6);

            caEicInv.line8 = sc.line17A - sc.line17B + sc.line17C;

            caEicInv.line9 = NotLessThanZero(sc.line21A - sc.line21fB + sc.line21fC);

            //
            // Subtract line 10 from line 9. If zero enter -0-
            //
            caEicInv.line10 = sc.line36A - sc.line36B + sc.line36C;
            caEicInv.line11 = NotLessThanZero(caEicInv.line9 - caEicInv.line10);

            //
            // Add lines 1 through 4, 7, 8 and 11.
            //
            caEicInv.line12 = caEicInv.SumRangeDec(CaEicInvestmentWorksheet.L1, CaEicInvestmentWorksheet.L4)
                + caEicInv.SumDec(CaEicInvestmentWorksheet.L7, CaEicInvestmentWorksheet.L8) + caEicInv.line11;

            //
            // Maximum investment income
            //
            return caEicInv.line13 = caEicInv.line12 > Data.EitcInvestmentCap;
        }


        /// <summary>
        /// Test if the CA JCHH Credit qualifications are satisfied.
        /// </summary>
        /// <remarks>
        /// http://www.ftb.ca.gov/forms/2015_California_Forms/15_540_Booklet.pdf
        /// </remarks>
        protected bool testIfQualifiesForJchhCredit()
        {
            // Head of household and MFJ returns always fail.
            bool result = false;//jchh
            if (caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold
                && caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
            {
                // Any one non-omitted dependent with custodial time from 0.4 to 0.6 inclusive is
                // enough. For example, 0.5 qualifies and 0.65 does not; once result is true, later
                // dependents cannot reset it.
                foreach (ITaxDependent d in payer.Dependents.Values)
                {
                    if (d.Omit == false)
                    {
                        Decimal ct = caSettings.GetCustodialTime(d);
                        if (ct >= 0.4M && ct <= 0.6M)
                        {
                            result = true;
                        }
                    }
                }
            }

            return result;
        }

        ///////////////////////////////// Schedule CA csheSched /////////////////////////////
        ///
        /// <summary>
        /// Calculate CA schedual information (540).
        /// </summary>
        protected void calcSchedCa540()
        {
            var fs = getFsData();

            var us1040 = ustp.F1040;
            var schedA = ustp.SchedA;
            var f540 = catp.F540;
            var ca540 = catp.SchedCa540;

            // Cleared before refilling so columns not written on this pass do not carry old
            // values.
            if (ca540.Used) ca540.Clear();
            ca540.Used = true;

            ca540.line7A = us1040.line7;
            ca540.line8A = us1040.line8a;
            ca540.line9aA = us1040.line9a;
            ca540.line10A = ca540.line10B = us1040.line10;
            ca540.line11A = us1040.line11;
            ca540.line12A = us1040.line12;
            ca540.line13A = us1040.line13;
            ca540.line14A = us1040.line14;
            ca540.line15bA = us1040.line15b;
            ca540.line16bA = us1040.line16b;
            ca540.line17A = us1040.line17;
            ca540.line18A = us1040.line18;
            ca540.line19A = ca540.line19B = us1040.line19;

            ca540.line20a = payer.SocialSecurityBenefits;
            ca540.line20bA = ca540.line20bB = us1040.line20b;
            ca540.line21A = us1040.line21;
            // Operating losses go to column C, and column B gets the same losses plus the CA net
            // operating loss.
            ca540.line21cC = payer.OperatingLosses;
            ca540.line21dB = payer.OperatingLosses + payer.CaNetOperatingLoss;

            // A negative CA adjustment is entered as a subtraction on 7B and a positive one as an
            // addition on 7C. For example, -500 gives 7B = 500 and 7C = 0.
            decimal aj = payer.CaAdjustmentToAgi;
            if (aj < 0)
            {
                ca540.line7B = Math.Abs(aj);
                ca540.line7C = 0;
            }
            else
            {
                ca540.line7B = 0;
                ca540.line7C = aj;
            }

            ca540.line22A = ca540.line7A + ca540.line8A + ca540.line9aA + ca540.line10A +
                ca540.line11A + ca540.line12A + ca540.line13A + ca540.line14A + ca540.line15bA +
                ca540.line16bA + ca540.line17A + ca540.line18A + ca540.line19A + ca540.line20bA +
                ca540.line21A;

            ca540.line22B = ca540.line7B + ca540.line10B + ca540.line19B + ca540.line20bB + ca540.line21dB;
            ca540.line22C = ca540.line7C + ca540.line21cC;


            ca540.line23A = ca540.line23B = us1040.line23;
            ca540.line24A = us1040.line24;
            ca540.line25A = ca540.line25B = us1040.line25;
            ca540.line26A = us1040.line26;
            ca540.line27A = us1040.line27;

            ca540.line27B = NotLessThanZero(us1040.line27 -
                ((ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2M));

            ca540.line28A = us1040.line28;
            ca540.line29A = us1040.line29;
            ca540.line30A = us1040.line30;
            ca540.line31aA = us1040.line31a;
            ca540.line32A = us1040.line32;
            ca540.line33A = us1040.line33;
            ca540.line34A = ca540.line34B = us1040.line34;
            ca540.line35A = ca540.line35B = us1040.line35;


            ca540.line36A = ca540.line23A + ca540.line24A + ca540.line25A + ca540.line26A + ca540.line27A + ca540.line28A +
                ca540.line29A + ca540.line30A + ca540.line31aA + ca540.line32A + ca540.line33A + ca540.line34A + ca540.line35A;

            ca540.line36B = ca540.line23B + ca540.line24B + ca540.line25B + ca540.line27B + ca540.line34B + ca540.line35B;
            // The support-paid difference goes into column C only on a non-MFJ return using
            // domestic partner rules; otherwise 31aC keeps its value after Clear.
            if (caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint
                && Settings.UseDomesticPartnerRules)
            {
                ca540.line31aC = payer.CalculateSupportPaid(fedSettings) - us1040.line31a;
            }


            ca540.line36C = ca540.line24C + ca540.line31aC + ca540.line33C;

            ca540.line37A = ca540.line22A - ca540.line36A;
            ca540.line37B = ca540.line22B - ca540.line36B;
            ca540.line37C = ca540.line22C - ca540.line36C;

            ca540.line38 = schedA.SumDec(SchedA.L4, SchedA.L9, SchedA.L15, SchedA.L19, SchedA.L20, SchedA.L27, SchedA.L28);

            ca540.line39 = schedA.line5 + schedA.line8;
            ca540.line40 = ca540.line38 - ca540.line39;

            ca540.line41 = payer.CaAdjustmentToItemizedDeductions;
            if (schedA.line1 > 0)
            {
                // The first term is the amount of Schedule A line 1 above 7.5% of line 2, floored
                // at zero. For example, line 1 of 1000 and line 2 of 10000 gives 250 before line 4
                // is taken off.
                ca540.line41 += NotLessThanZero(schedA.line1 - schedA.line2 * .075M)
                    - NotLessThanZero(schedA.line4);
            }

            ca540.line42 = ca540.line40 + ca540.line41;

            //
            // Line 43 calculation is dependent on AGI (from Form540)

            if (f540.line13 > fs.ItemizedDeductionPhaseout)
            {
                ca540.line43 = calcItemizedDeductionWs();
            }
            else
            {
                ca540.line43 = ca540.line42;
            }

            ca540.line44 = Math.Max(ca540.line43, fs.StandardDeduction);
        }


        /// <summary>
        /// Calculate state-specific student interest deduction.
        /// </summary>
        /// <returns></returns>
        protected decimal calculateStudentInterestWorksheet()
        {
            StudentLoanWS ws = catp.StudentLoanWS;
            FilingStatusData fsd = getFsData();

            // Unlike the other forms, this worksheet is cleared every time, even when it was not
            // Used.
            ws.Clear();
            ws.Used = true;

            ws.line1 = catp.SchedCa540.line33A;
            if (ws.line1 == 0) return 0;

            /* Line 2 */ws.line2 = Math.Min(2500, payer.StudentLoanInterest);

            ws.line3 = ustp.F1040.line33 + ustp.Agi;
            ws.line4 = 0;
            ws.line5 = ws.line3 - ws.line4;
            // The phase-out starts at 120000 for MFJ and 60000 for every other status.
            ws.line6 = (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint) ? 120000 : 60000;

            if (ws.line5 > ws.line6)
            {
                ws.line7 = ws.line5 - ws.line6;
                decimal PhaseOutRange = (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint) ? 30000 : 15000;
                ws.line8 = Math.Min(1.000M, Math.Round(ws.line7 / PhaseOutRange, 3));
                ws.line9 = ws.line2 * ws.line8;
            }
            else
            {
                ws.line9 = 0;
            }

            ws.line10 = ws.line2 - ws.line9;

            return ws.line11 = Math.Max(ws.line10 - ws.line1, 0.0M);
        }


        /// <summary>
        /// Calculate CA AGI limitation worksheet.
        /// </summary>
        protected decimal calcAgiLimitationWorksheet()
        {
            var f540 = catp.F540;

            // Excess AGI over the itemized phaseout is divided into steps of 2500, or 1250 when
            // the federal status is MFS, and passed to RoundUp; each step costs 6 per exemption.
            var itemized = getFsData().ItemizedDeductionPhaseout;
            var div = west.util.Math.RoundUp((f540.line13 - itemized) /
                (caSettings.FederalTaxSettings.FilingStatus == FilingStatus.MarriedFilingSeparate ? 1250M : 2500M), 1M);
            var rate = div * 6M;
            var peExemption = (f540.line7 + f540.line8 + f540.line9) / Data.FilingStatusData[FilingStatus.Single].PersonalExemption * rate;

            var peSum = f540.line7 + f540.line8 + f540.line9;
            var peNet = this.NotLessThanZero(peSum - peExemption);
            // Dependent credits are cut by the dependent count times the same rate; special
            // exemptions are not in that count.
            var depExemption = ustp.EffectiveDependentCount * rate;
            var depSum = f540.line10;
            var depNet = this.NotLessThanZero(depSum - depExemption);

            // Each group is passed through NotLessThanZero separately before they are added, so a
            // large cut on one group cannot eat into the other.
            var ret = peNet + depNet;
            return ret;
        }


        //////////////////////////////// AMT ////////////////////////////////////
        /// <summary>
        /// Income at which the AMT exemption is fully phased out.
        /// </summary>
        protected decimal MaxAmtExemptionPhaseout
        {
            get
            {
                var fs = getFsData();
                // Because the exemption shrinks by 25% of every dollar over the phaseout, it
                // reaches zero at the phaseout plus four times the exemption. For example, 10000 +
                // 1000 / 0.25 = 14000.
                return (fs.AmtExemptionPhaseout + (fs.AmtExemption / 0.25M));
            }
        }

        /// <summary>
        /// Calculate the alt min tax.
        /// </summary>
        protected decimal calcScheduleP540()
        {
            var fs = getFsData();

            var schedA = ustp.SchedA;

            var P540 = catp.SchedP540;
            var ca540 = catp.SchedCa540;
            var f540 = catp.F540;

            // Cleared so that lines skipped on one path (itemized or standard) do not keep values
            // from an earlier run.
            if (P540.Used) P540.Clear();
            P540.Used = true;

            if (catp.Itemized)
            {
                P540.line1 = 0;
                P540.line2 = Math.Min(schedA.line4, ustp.Agi * 0.025m);
                P540.line3 = payer.PropertyTax;
                P540.line4 = payer.AmtMortgageInterestAjustment;
                P540.line5 = schedA.line26;
            }
            else
            {
                P540.line1 = catp.StandardDeduction;
            }

            P540.line7 = payer.AmtInvestmentInterestExpense;
            P540.line8 = payer.AmtPost1986Depreciation;
            P540.line9 = payer.AmtOtherAdjustments;
            P540.line10 = payer.AmtExcerciseOfIso;
            P540.line11 = payer.AmtPassiveActivities;
            P540.line12 = payer.AmtEstatesAndTrusts;
            P540.line13l = payer.AmtPrivateActivityBondInterest;
            P540.line13j = payer.AmtResearchAndExperimentalCosts;
            // Only 13j and 13l are filled here; the range sums 13a to 13l as they stand on the
            // form.
            P540.line13 = P540.SumRangeDec(SchedP540.L13a, SchedP540.L13l);
            P540.line14 = P540.SumRangeDec(SchedP540.L1, SchedP540.L12) + P540.line13;

            P540.line15 = f540.line19 == 0 ? f540.line17 - f540.line18 : f540.line19;

            P540.line16 = ca540.line21dB + ca540.line21eB;
            P540.line17 = payer.CaAmtIncomeExclusion;

            if (ustp.Agi > fs.ItemizedDeductionPhaseout && catp.Itemized)
            {
                P540.line18 = -catp.F540ItemDeducWs.line9;
            }
            else
            {
                P540.line18 = 0;
            }

            P540.line19 = P540.SumRangeDec(SchedP540.L14, SchedP540.L18);

            P540.line20 = Math.Min(P540.line19 * .9M, payer.CaAmtNetOperatingLoss);
            P540.line21 = P540.line19 - P540.line20;

            if (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate
                && P540.line21 > MaxAmtExemptionPhaseout)
            {
                P540.line21 = calcForm540AmtiWs();
            }

            // Above the phaseout the exemption is reduced by the exemption worksheet; at or below
            // it the full exemption applies.
            if (P540.line21 > fs.AmtExemptionPhaseout)
            {
                P540.line22 = calcForm540AmtExemptWs();
            }
            else
            {
                P540.line22 = fs.AmtExemption;
            }

            P540.line23 = NotLessThanZero(P540.line21 - P540.line22);

            P540.line24 = P540.line23 * Data.AmtRate;

            P540.line25 = catp.F540.line31;

            return P540.line26 = NotLessThanZero(P540.line24 - P540.line25);
        }


        /// <summary>
        /// Calcuate the AmtExemptWS worksheet.
        /// </summary>
        protected decimal calcForm540AmtExemptWs()
        {
            var mtp = (mMasterTp.StateTaxPackage as TaxPackage);
            var ws = mtp.AmtExemptWs;
            var fs = getFsData();

            if (ws.Used) ws.Clear();
            ws.Used = true;

            ws.line1 = fs.AmtExemption;
            ws.line2 = mtp.SchedP540.line21;
            ws.line3 = fs.AmtExemptionPhaseout;
            ws.line4 = NotLessThanZero(ws.line2 - ws.line3);
            ws.line5 = ws.line4 * .25m;

            return ws.line6 = NotLessThanZero(ws.line1 - ws.line5);
        }


        /// <summary>
        /// Calculatge the AMTI worksheet.
        /// </summary>
        protected decimal calcForm540AmtiWs()
        {
            var mtp = (mMasterTp.StateTaxPackage as TaxPackage);
            var ws = mtp.AmtiWs;
            var fs = getFsData();

            if (ws.Used) ws.Clear();
            ws.Used = true;

            // Adds back a quarter of the excess over the full phase-out point, capped at the
            // exemption. For example, 16000 against 14000 gives 500, so 16500 is returned.
            ws.line1 = mtp.SchedP540.line21;
            ws.line2 = MaxAmtExemptionPhaseout;
            ws.line3 = ws.line1 - ws.line2;
            ws.line4 = ws.line3 * 0.25M;
            ws.line5 = Math.Min(ws.line4, fs.AmtExemption);

            return ws.line6 = ws.line1 + ws.line5;

        }

        ////////////////////////////////// Itemized Deduction ////////////////////////////////////
        /// <summary>
        /// Calculate itemized deductions worksheet.
        /// </summary>
        protected decimal calcItemizedDeductionWs()
        {
            FilingStatusData fsd = getFsData();

            var schedA = ustp.SchedA;
            Form540ItemDeducWs ws = catp.F540ItemDeducWs;
            if (ws.Used) ws.Clear();
            ws.Used = true;


            ws.line1 = catp.SchedCa540.line42;
            ws.line2 = schedA.line4 + schedA.line14 + schedA.line20 + schedA.line28;
            ws.line3 = ws.line1 - ws.line2;
            if (ws.line3 <= 0) return ws.line1;

            // At most 80% of the reducible amount can be taken away.
            ws.line4 = ws.line3 * .8M;



            ws.line5 = catp.F540.line13;
            ws.line6 = fsd.ItemizedDeductionPhaseout;

            ws.line7 = ws.line5 - ws.line6;
            if (ws.line7 <= 0) return ws.line1;
            //
            //This is the state threshhold amount and is hard-coded.
            //
            ws.line8 = ws.line7 * .06M;


            ws.line9 = Math.Min(ws.line4, ws.line8);

            return ws.line10 = ws.line1 - ws.line9;

        }



        /// <summary>
        /// Convert federal status to witholding status.
        /// </summary>
        protected WitholdingCategory fsToDeductStatus(FilingStatus status, long allowances)
        {
            // Married filing separately and any unlisted status fall back to Single; MFJ uses
            // Married1 below two allowances and Married2 from two up.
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

        protected decimal calculateWithholding(FilingStatus fs, decimal income, int allowances)
        {


            // Zero or negative pay has no withholding.
            if (income <= 0) return 0;

            WitholdingCategory wc = fsToDeductStatus(fs, allowances);


            decimal lowIncThresh = Data.LowIncExempt[wc];

            // Pay at or below the low-income threshold for the category has no withholding.
            if (income > lowIncThresh)
            {
                var stdDeduction = Data.WhStandardDeduction[wc];

                income -= stdDeduction;

                Bracket wh;
                FilingStatus tableStatus = fs;
                // Married filing separately and surviving spouse use the Single table; every other
                // status uses its own table.
                if (tableStatus == FilingStatus.MarriedFilingSeparate || tableStatus == FilingStatus.SurvivingSpouse)
                    tableStatus = FilingStatus.Single;
                var tax = Data.WithholdingTables[tableStatus].getTax(income, out wh);

                // Each allowance takes ExemptAllow off the table tax, and the result never falls
                // below zero.
                decimal exemptCredit = allowances * Data.ExemptAllow;
                return Math.Max(tax - exemptCredit, decimal.Zero);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        ///  Optimize the PersonalExemptionAllowance, Withholding, and EstimatedTaxes.
        /// </summary>
        public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings,
            decimal targetAnnualIncomeTax, west.tax.TaxPackage caTaxPkg)
        {
            WithholdingDetails wd = new WithholdingDetails();

            var mfj = pSettings.IsFilingAsMarried;
            wd.WithholdingAllowance = 0;
            wd.WithholdingAllowanceCount = 0;
            wd.Withholding = 0;

            var wages = p.Wages;
            // Both pay and the target tax are divided by 12, and the target never goes below zero.
            var biweeklyPay = wages / 12;
            var biweeklyTax = Math.Max(targetAnnualIncomeTax / 12, 0);

            // Zero or negitive income tax should result in minimal withholding and no allowances
            if (wages > 0)
            {
                wd.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, biweeklyPay, wd.WithholdingAllowanceCount);
                // Allowances are added one at a time until the withholding is no longer above the
                // per-period target.
                while (wd.Withholding - biweeklyTax > 0)
                {
                    wd.WithholdingAllowanceCount++;
                    wd.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, biweeklyPay, wd.WithholdingAllowanceCount);
                }
                // Steps back one allowance so withholding stays above the target; with no
                // allowances there is nothing to undo.
                if (wd.WithholdingAllowanceCount > 0)
                {
                    wd.WithholdingAllowanceCount--;
                    wd.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, biweeklyPay, wd.WithholdingAllowanceCount);
                }
            }
            else
            {
                wd.Withholding = 0;
            }

            // Estimated payments cover any shortfall only when no allowances are claimed; with
            // allowances, withholding already exceeds the target.
            wd.EstimatedTaxes = (wd.WithholdingAllowanceCount == 0) ? Math.Max(biweeklyTax - wd.Withholding, 0) : 0;

            return wd;
        }

        /// <summary> CalculateWithholding for TP - doesn't optimize based on targetAnnualTaxes.
        /// </summary>
        /// <param name="pSettings"></param>
        /// <param name="targetAnnualTaxes"></param>
        /// <param name="allowances"></param>
        /// <returns></returns>
        public override WithholdingDetails CalculateWithholding(Partner p, ITaxSettings pSettings,
            decimal targetAnnualTaxes, int allowances, west.tax.TaxPackage caTaxPkg)
        {
            WithholdingDetails wd = new WithholdingDetails();

            var mfj = pSettings.IsFilingAsMarried;
            wd.WithholdingAllowance = 0;
            // The allowance count is taken as given, with no search.
            wd.WithholdingAllowanceCount = allowances;

            var biweeklyPay = p.Wages / 12;
            wd.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, biweeklyPay, wd.WithholdingAllowanceCount);
            // The shortfall against one twelfth of the target becomes estimated tax only when zero
            // allowances are used.
            wd.EstimatedTaxes = (wd.WithholdingAllowanceCount == 0) ? Math.Max((targetAnnualTaxes / 12) - wd.Withholding, 0) : 0;

            return wd;
        }


        #region constants
        protected static readonly decimal OnePercentSurchargeThreshhold = new decimal(1000000);
        /// <summary>
        /// Property tax above this amount rules out the renter's credit.
        /// </summary>
        protected static readonly decimal sRentersCreditPropertyTaxThreshhold = new decimal(1200);
        #endregion
    }
}
