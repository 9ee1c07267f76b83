/*
 * Computes a California 2014 resident return and state withholding from a taxpayer, settings and
 * an already computed federal 2014 package. Calculate makes sure the state package exists and
 * fills CASDI. calcForm540 then fills Form 540 from top to bottom, calling calcSchedCa540 for
 * income adjustments and deductions, the exemption and itemized phaseout worksheets, and
 * calcScheduleP540 for AMT, which uses the AMT worksheets. Every form and worksheet object lives
 * on the shared state package, and later steps read lines that earlier steps wrote, so the call
 * order matters. Rates, caps and tables come from the static mData, which a concrete subclass
 * sets.
 */
using System;
using System.Collections.Generic;

namespace west.tax.state.ca.y2014
{
    /// <summary>
    /// California tax calculator.
    /// </summary>
    public class TaxCalculator<TaxDataType> : StateTaxCalculator
        where TaxDataType : class, ITaxData
    {
        /// <summary>
        /// Fixes the tax year at 2014; the second constructor passes a caller-chosen year to the
        /// base class instead.
        /// </summary>
        public TaxCalculator(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, support.IChildSettings> childSettings)
            : base(Jurisdiction.CA, tp, payer, settings, childSettings, 2014)
        {
            // initData is virtual and is called from the constructor, so an override runs before
            // any derived constructor body; here it does nothing.
            initData();
        }

        public TaxCalculator(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, support.IChildSettings> childSettings, int year)
            : base(Jurisdiction.CA, tp, payer, settings, childSettings, year)
        {
            initData();
        }

        protected virtual void initData()
        {
        }

        /// <summary>
        /// Calculate uses this when the master package has no state package yet.
        /// </summary>
        public override west.tax.TaxPackage CreateTaxPackage()
        {
            return new TaxPackage(Year);
        }

        /// <summary>
        /// catp, caSettings and ustp are direct casts, so a state package, settings or federal
        /// package of another type throws InvalidCastException; catp is only usable after Calculate
        /// has created the state package.
        /// </summary>
        protected TaxPackage catp { get { return (TaxPackage)MasterTaxPackage.StateTaxPackage; } }
        protected state.IStateTaxSettings caSettings { get { return (state.IStateTaxSettings)Settings; } }
        protected us.y2014.TaxPackage2014 ustp { get { return (us.y2014.TaxPackage2014)mMasterTp.UsTaxPackage; } }
        protected us.IUsTaxSettings fedSettings { get { return caSettings.FederalTaxSettings; } }
        protected ITaxPayer payer { get { return Payer; } }



        /// <summary>
        /// Keys on the effective state filing status, which can differ from the federal status used
        /// elsewhere, for example in calcAgiLimitationWorksheet.
        /// </summary>
        protected FilingStatusData getFsData()
        {
            return mData.FilingStatusData[caSettings.EffectiveStateFilingStatus];
        }



        //  CALCULATION 



        public override MasterTaxPackage Calculate()
        {
            // The package is created only once, so repeated calls reuse and refill the same form
            // objects.
            if (mMasterTp.StateTaxPackage == null) { mMasterTp.StateTaxPackage = CreateTaxPackage(); }
            catp.Multiplier = caSettings.StateTaxMultiplier;

            catp.CasdiOwed = caSettings.IncludeCasdi ? calculateCasdi(payer.PrimaryPayer.SdiWages) : 0m;
            // Spouse CASDI is computed only on a state joint return whose spouse settings include
            // it; only then are the settings cast to MfjTaxSettings to reach SpouseSettings.
            catp.SpouseCasdiOwed = caSettings.IsStateMfj && ((caSettings as MfjTaxSettings).SpouseSettings as state.IStateTaxSettings).IncludeCasdi ? calculateCasdi(payer.TaxSpouse.SdiWages) : 0m;

            // Fills Form 540, its schedules and worksheets on catp before payer liabilities are
            // worked out.
            calcForm540();

            var payerLiability = mMasterTp.StateTaxPackage.PayerLiability;
            calculatePayerLiabilites(ref payerLiability);

            return mMasterTp;
        }



        /// <summary>
        /// A static field in a generic class, so each closed TaxCalculator&lt;T&gt; type has its
        /// own copy; it stays null until a subclass such as TaxCalculator2014 assigns it, and every
        /// calculation here dereferences it.
        /// </summary>
        protected static TaxDataType mData = null;
        protected static readonly decimal OnePercentSurchargeThreshhold = 1000000m;
        /// <summary>
        /// Renter's credit is allowed only when the payer's property tax is at most this amount.
        /// </summary>
        protected static readonly decimal sRentersCreditPropertyTaxThreshhold = 1200m;



        /// <summary>
        /// Applies the CASDI rate to wages capped at CasdiCap; zero or negative wages give 0.
        /// Example with a cap of 100,000: wages of 120,000 are taxed as 100,000, while wages of
        /// 50,000 are taxed in full.
        /// </summary>
        private decimal calculateCasdi(decimal wages)
        {
            if (wages <= 0m)
            {
                return 0;
            }

            return mData.CasdiRate * Math.Min(wages, mData.CasdiCap);
        }



        /// <summary>
        /// CA Form 540
        /// </summary>
        private void calcForm540()
        {
            var f540 = catp.F540;
            // Clearing before marking Used stops lines from an earlier Calculate run from carrying
            // into this one.
            if (f540.Used) { f540.Clear(); }
            f540.Used = true;

            // Checks exactly one status box; a status not listed checks none.
            switch (caSettings.EffectiveStateFilingStatus)
            {
                case us.FilingStatus.Single:
                    { f540.line1 = true; break; }
                case us.FilingStatus.MarriedFilingJoint:
                    { f540.line2 = true; break; }
                case us.FilingStatus.MarriedFilingSeparate:
                    { f540.line3 = true; break; }
                case us.FilingStatus.HeadOfHousehold:
                    { f540.line4 = true; break; }
                case us.FilingStatus.SurvivingSpouse:
                    { f540.line5 = true; break; }
            }

            var isMfj = caSettings.EffectiveStateFilingStatus == us.FilingStatus.MarriedFilingJoint;

            catp.PersonalExemptions = 1;
            // Two personal exemptions are claimed for joint and qualifying widow(er) filers only when
            // the federal exemption method is not AutomaticForDependents; otherwise one is used.
            if ((fedSettings.ExemptionCountMethod != us.ExemptionCountMethod.AutomaticForDependents) && (isMfj || caSettings.EffectiveStateFilingStatus == us.FilingStatus.SurvivingSpouse))
            {
                catp.PersonalExemptions = 2;
            }

            var personalExemptionAmt = mData.FilingStatusData[us.FilingStatus.Single].PersonalExemption;
            f540.line7 = catp.PersonalExemptions * personalExemptionAmt;

            var conditionalXCount = 0;
            // Blind and age credits count the spouse only on a joint return; age is taken on
            // December 31 of the tax year, so someone who turns 65 that day counts.
            if (payer.Blind) { conditionalXCount = conditionalXCount + 1; }
            if (isMfj && payer.TaxSpouse.Blind) { conditionalXCount = conditionalXCount + 1; }
            f540.line8 = conditionalXCount * personalExemptionAmt;

            conditionalXCount = 0;
            var lastDayTaxYear = new DateTime(Year, 12, 31);
            if (payer.GetAgeAsOf(lastDayTaxYear) >= 65) { conditionalXCount = conditionalXCount + 1; }
            if (isMfj && payer.TaxSpouse.GetAgeAsOf(lastDayTaxYear) >= 65) { conditionalXCount = conditionalXCount + 1; }
            f540.line9 = conditionalXCount * personalExemptionAmt;
            // Dependents plus federal special exemptions, times the dependent amount; 0 when the
            // dependent credit is excluded.
            f540.line10 = caSettings.IncludeDependentCredit ? (ustp.EffectiveDependentCount + ustp.SpecialExemptions) * mData.DependentExemption : 0m;
            f540.line11 = f540.SumRangeDec(Form540.L7, Form540.L10);

            f540.line12 = payer.Wages;
            // line13 must be set before calcSchedCa540 runs, because that method and the itemized
            // worksheet compare it with the itemized phaseout.
            f540.line13 = ustp.Agi;


            calcSchedCa540();
            var schedCa540 = catp.SchedCa540;
            if (schedCa540.line37B < 0m)
            {
                f540.line16 = Math.Abs(schedCa540.line37B);
            }
            else
            {
                f540.line14 = schedCa540.line37B;
            }


            if (schedCa540.line37C < 0m)
            {
                f540.line14 = f540.line14 + Math.Abs(schedCa540.line37C);
            }
            else
            {
                f540.line16 = f540.line16 + schedCa540.line37C;
            }

            f540.line15 = f540.line13 - f540.line14;
            f540.line17 = f540.line15 + f540.line16;

            var fsData = getFsData();

            catp.StandardDeduction = fsData.StandardDeduction;
            // SchedCa540.line44 is already the larger of the phased itemized amount and the
            // standard deduction, so it never falls below standard.
            catp.ItemizedDeduction = catp.SchedCa540.line44;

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

            // Taxable income floors at 0; the schedule returns the tax and the bracket applied,
            // which is kept on the package.
            f540.line19 = NotLessThanZero(f540.line17 - f540.line18);
            Bracket bracketUsed;
            f540.line31 = fsData.IncomeTaxSchedule.getTax(f540.line19, out bracketUsed);
            catp.IncomeTaxBracket = bracketUsed;


            if (f540.line13 <= fsData.ExemptionPhaseout)
            {
                f540.line32 = f540.line11;
            }
            else
            {
                f540.line32 = calcAgiLimitationWorksheet();

            }

            // Tax after exemption credits floors at 0; line34 is always 0 here.
            f540.line33 = NotLessThanZero(f540.line31 - f540.line32);
            f540.line34 = 0m;

            f540.line35 = f540.line33 + f540.line34;

            if (caSettings.IncludeCcCredit && caSettings.EffectiveStateFilingStatus != us.FilingStatus.MarriedFilingJoint)
            {
                f540.line40 = Math.Max(0m, ustp.F2441.line9) * mData.CdccWorksheet.getRate(f540.line17);
            }
            else
            {
                f540.line40 = 0m;
            }


            if (caSettings.EffectiveStateFilingStatus != us.FilingStatus.HeadOfHousehold && caSettings.EffectiveStateFilingStatus != us.FilingStatus.SurvivingSpouse && testIfQualifiesForJchhCredit() && caSettings.IncludeJchhCredit)

            {
                catp.QualifiesForJchhCredit = true;
                f540.line43 = Math.Min(mData.JchhCredit, .3m * f540.line35);
                catp.Annotate(f540.Lines[Form540.L43], "JCHH Credit");
            }
            else
            {
                catp.QualifiesForJchhCredit = false;
                f540.line43 = 0m;
            }

            f540.line44 = 0m;
            f540.line45 = 0m;

            // Needs both property tax at or under the threshold and CA AGI at or under the cap for
            // the status; the credit is then the flat amount for that status.
            if (caSettings.IncludeRentCredit && payer.PropertyTax <= sRentersCreditPropertyTaxThreshhold
                && f540.line17 <= fsData.RentersCreditCap)
            {
                catp.QualifiesForRentCredit = true;
                f540.line46 = fsData.RentersCredit;
            }
            else
            {
                catp.QualifiesForRentCredit = false;
                f540.line46 = 0m;
            }

            f540.line47 = f540.line40 + f540.SumRangeDec(Form540.L43, Form540.L46);
            f540.line48 = NotLessThanZero(f540.line35 - f540.line47);

            f540.line61 = calcScheduleP540();

            // Example: taxable income of 1,250,000 gives a surcharge of 2,500.
            if (f540.line19 > OnePercentSurchargeThreshhold && caSettings.IncludeMentalHealthTax)
            {
                f540.line62 = (f540.line19 - OnePercentSurchargeThreshhold) * .01m;
                catp.Annotate(f540.Lines[Form540.L63], $"1% surcharge for income over {OnePercentSurchargeThreshhold}: {f540.line19:0.##} - {OnePercentSurchargeThreshhold} * 1%");
            }
            else
            {
                f540.line62 = 0m;
            }

            f540.line64 = f540.line48 + f540.SumRangeDec(Form540.L61, Form540.L63);

            f540.line71 = 0m;
            f540.line72 = 0m;
            f540.line73 = 0m;
            f540.line74 = 0m;

            f540.line75 = f540.line71 + f540.line72 + f540.line73 + f540.line74;

            f540.line94 = f540.line64 - f540.line75;
        }



        /// <summary>
        /// True when any dependent not marked Omit has custodial time from 0.4 to 0.6 inclusive;
        /// head of household and joint filers always get false, and so does an empty dependents
        /// collection.
        /// </summary>
        protected bool testIfQualifiesForJchhCredit()
        {
            var result = false;

            if (caSettings.EffectiveStateFilingStatus != us.FilingStatus.HeadOfHousehold && caSettings.EffectiveStateFilingStatus != us.FilingStatus.MarriedFilingJoint)
            {
                foreach (ITaxDependent d in payer.Dependents.Values)
                {
                    if (d.Omit) { continue; }

                    var pct = caSettings.GetCustodialTime(d);
                    if (pct >= 0.4m && pct <= 0.6m)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }



        /// <summary>
        /// Column A copies federal Form 1040 lines, column B holds subtractions and column C holds
        /// additions. The method returns line37B, but calcForm540 reads the lines from the package
        /// instead.
        /// </summary>
        protected decimal calcSchedCa540()
        {
            var fsData = getFsData();
            var ustp = this.ustp;
            var f1040 = ustp.F1040;
            var schedA = ustp.SchedA;

            var f540 = catp.F540;

            var schedCa540 = catp.SchedCa540;
            if (schedCa540.Used) { schedCa540.Clear(); }
            schedCa540.Used = true;

            schedCa540.line7A = f1040.line7;
            schedCa540.line8A = f1040.line8a;
            schedCa540.line9aA = f1040.line9a;
            schedCa540.line10A = f1040.line10;
            schedCa540.line11A = f1040.line11;
            schedCa540.line12A = f1040.line12;
            schedCa540.line13A = f1040.line13;
            schedCa540.line14A = f1040.line14;
            schedCa540.line15bA = f1040.line15b;
            schedCa540.line16bA = f1040.line16b;
            schedCa540.line17A = f1040.line17;
            schedCa540.line18A = f1040.line18;
            schedCa540.line19A = schedCa540.line19B = f1040.line19;
            schedCa540.line20a = payer.SocialSecurityBenefits;
            schedCa540.line20bA = schedCa540.line20bB = f1040.line20b;

            schedCa540.line21A = f1040.line21;

            schedCa540.line21cC = payer.OperatingLosses;
            schedCa540.line21dB = payer.OperatingLosses + payer.CaNetOperatingLoss;
            // A negative CA adjustment goes into column B as a positive amount and a positive one
            // into column C, so at most one side is nonzero.
            var adjustmentToAgi = payer.CaAdjustmentToAgi;
            if (adjustmentToAgi < 0m)
            {
                schedCa540.line7B = Math.Abs(adjustmentToAgi);
                schedCa540.line7C = 0m;
            }
            else
            {
                schedCa540.line7B = 0m;
                schedCa540.line7C = adjustmentToAgi;
            }

            schedCa540.line22A = schedCa540.line7A + schedCa540.line8A + schedCa540.line9aA + schedCa540.line10A
                               + schedCa540.line11A + schedCa540.line12A + schedCa540.line13A + schedCa540.line14A
                               + schedCa540.line15bA + schedCa540.line16bA + schedCa540.line17A + schedCa540.line18A
                               + schedCa540.line19A + schedCa540.line20bA + schedCa540.line21A;

            schedCa540.line22B = schedCa540.line7B + schedCa540.line19B + schedCa540.line20bB + schedCa540.line21dB;


            schedCa540.line22C = schedCa540.line7C + schedCa540.line21cC;


            schedCa540.line23A = f1040.line23;
            schedCa540.line24A = f1040.line24;
            schedCa540.line25A = f1040.line25;
            schedCa540.line26A = f1040.line26;
            schedCa540.line27A = f1040.line27;
            schedCa540.line27B = NotLessThanZero(f1040.line27 - ((ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes)) / 2.0m);

            schedCa540.line28A = f1040.line28;
            schedCa540.line29A = f1040.line29;
            schedCa540.line30A = f1040.line30;
            schedCa540.line31aA = f1040.line31a;


            schedCa540.line32A = f1040.line32;
            schedCa540.line33A = f1040.line33;
            // Must come after line33A is set, because the student loan worksheet reads it.
            schedCa540.line33C = calculateStudentInterestWorksheet();


            schedCa540.line34A = f1040.line34;

            schedCa540.line36A = schedCa540.line23A + schedCa540.line24A + schedCa540.line25A
                               + schedCa540.line26A + schedCa540.line27A + schedCa540.line28A
                               + schedCa540.line29A + schedCa540.line30A + schedCa540.line31aA
                               + schedCa540.line32A + schedCa540.line33A + schedCa540.line34A;


            schedCa540.line36B = schedCa540.line23B + schedCa540.line24B + schedCa540.line25B
                               + schedCa540.line27B + schedCa540.line34B + schedCa540.line35B;


            // The support difference goes into column C only for non-joint CA filers under
            // domestic partner rules; otherwise line31aC keeps its cleared value.
            if (caSettings.EffectiveStateFilingStatus != us.FilingStatus.MarriedFilingJoint && Settings.UseDomesticPartnerRules)
            {
                schedCa540.line31aC = payer.CalculateSupportPaid(fedSettings) - f1040.line31a;
            }

            schedCa540.line36C = schedCa540.line24C + schedCa540.line31aC + schedCa540.line33C;


            schedCa540.line37A = schedCa540.line22A - schedCa540.line36A;
            schedCa540.line37B = schedCa540.line22B - schedCa540.line36B;
            schedCa540.line37C = schedCa540.line22C - schedCa540.line36C - 0m;

            schedCa540.line38 = schedA.SumDec(us.y2014.SchedA.L4, us.y2014.SchedA.L9, us.y2014.SchedA.L15, us.y2014.SchedA.L19, us.y2014.SchedA.L20, us.y2014.SchedA.L27, us.y2014.SchedA.L28);
            schedCa540.line39 = schedA.line5 + schedA.line8;
            schedCa540.line40 = schedCa540.line38 - schedCa540.line39;

            schedCa540.line41 = payer.CaAdjustmentToItemizedDeductions;

            if (schedA.line1 > 0m)
            {
                schedCa540.line41 = schedCa540.line41
                + NotLessThanZero(schedA.line1 - schedA.line2 * .075m)
                - NotLessThanZero(schedA.line4);
            }

            schedCa540.line42 = schedCa540.line40 + schedCa540.line41;

            schedCa540.line43 = f540.line13 <= fsData.ItemizedDeductionPhaseout ? schedCa540.line42 : calcItemizedDeductionWs();

            schedCa540.line44 = Math.Max(schedCa540.line43, fsData.StandardDeduction);

            return schedCa540.line37B;
        }



        protected decimal calculateStudentInterestWorksheet()
        {
            var sLoanWs = catp.StudentLoanWS;
            var fsData = getFsData();
            // Cleared unconditionally, so nothing from a prior run survives even when the early
            // return below leaves later lines unset.
            sLoanWs.Clear();
            sLoanWs.Used = true;

            sLoanWs.line1 = catp.SchedCa540.line33A;
            if (sLoanWs.line1 == 0m)
            {
                return 0m;
            }

            sLoanWs.line2 = Math.Min(2500, payer.StudentLoanInterest);
            sLoanWs.line3 = ustp.F1040.line33 + ustp.F1040.line37;
            sLoanWs.line4 = 0m;
            sLoanWs.line5 = sLoanWs.line3 - sLoanWs.line4;
            sLoanWs.line6 = caSettings.EffectiveStateFilingStatus == us.FilingStatus.MarriedFilingJoint ? 120000 : 60000;

            if (sLoanWs.line5 > sLoanWs.line6)
            {
                sLoanWs.line7 = sLoanWs.line5 - sLoanWs.line6;
                var divisor = caSettings.EffectiveStateFilingStatus == us.FilingStatus.MarriedFilingJoint ? 30000 : 15000;
                sLoanWs.line8 = Math.Min(1.000m, Math.Round(sLoanWs.line7 / divisor, 3));
                sLoanWs.line9 = sLoanWs.line2 * sLoanWs.line8;
            }
            else
            {
                sLoanWs.line9 = 0m;
            }

            sLoanWs.line10 = sLoanWs.line2 - sLoanWs.line9;
            sLoanWs.line11 = Math.Max(sLoanWs.line10 - sLoanWs.line1, 0.0m);
            return sLoanWs.line11;
        }



        /// <summary>
        /// result is the cut per exemption: the AGI excess over the phaseout divided by 2,500
        /// (1,250 when the federal status is married filing separately), passed through RoundUp at
        /// 1.0, times 6. Example: 6,000 over gives 2.4, rounded up to 3, so 18 per exemption.
        /// </summary>
        protected decimal calcAgiLimitationWorksheet()
        {
            var f540 = catp.F540;
            var fsData = getFsData();
            var ustp = this.ustp;

            var exemptionPhaseout = fsData.ExemptionPhaseout;
            var amountOver = f540.line13 - exemptionPhaseout;

            var divisor = caSettings.FederalTaxSettings.FilingStatus == us.FilingStatus.MarriedFilingSeparate ? 1250 : 2500;

            var result = (west.util.Math.RoundUp(amountOver / divisor, 1.0m)) * 6m;

            // Personal and blind/senior credits are reduced by the count of personal, blind and
            // senior exemptions times the step reduction, dependents by the dependent count; each
            // remainder floors at zero.
            var exemptionsPhasedOut = (f540.line7 + f540.line8 + f540.line9) / mData.FilingStatusData[us.FilingStatus.Single].PersonalExemption * result;

            var totalAllTypes = f540.line7 + f540.line8 + f540.line9;
            var exemptionsRemaining = NotLessThanZero(totalAllTypes - exemptionsPhasedOut);

            // The dependent cut counts only the federal effective dependents, although line10 also
            // includes special exemptions.
            var dependentExemptionPhasedOut = ustp.EffectiveDependentCount * result;
            var dependentExemptionAmount = f540.line10;
            var dependentExemptionRemaining = NotLessThanZero(dependentExemptionAmount - dependentExemptionPhasedOut);

            return exemptionsRemaining + dependentExemptionRemaining;
        }

        /// <summary>
        /// The AMTI at which the 25% phase-down removes the whole AMT exemption: the phaseout plus
        /// four times the exemption. Example: 300,000 and 80,000 give 620,000.
        /// </summary>
        protected decimal MaxAmtExemptionPhaseout
        {
            get
            {
                var fsData = getFsData();
                return fsData.AmtExemptionPhaseout + (fsData.AmtExemption / 0.25m);
            }
        }

        protected decimal calcScheduleP540()
        {
            var fsData = getFsData();
            var schedA = ustp.SchedA;
            var schedP540 = catp.SchedP540;
            var schedCa540 = catp.SchedCa540;
            var f540 = catp.F540;

            if (schedP540.Used) { schedP540.Clear(); }
            schedP540.Used = true;

            // Itemizers add back part of their Schedule A items; non-itemizers add back the
            // standard deduction instead.
            if (catp.Itemized)
            {
                schedP540.line1 = 0m;
                schedP540.line2 = Math.Min(schedA.line4, ustp.Agi * .025m);
                schedP540.line3 = payer.PropertyTax;
                schedP540.line4 = payer.AmtMortgageInterestAjustment;
                schedP540.line5 = schedA.line26;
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
            // Sums the whole range 13a to 13l, although only 13j and 13l are set here; the other
            // sub-lines keep their cleared values.
            schedP540.line13 = schedP540.SumRangeDec(SchedP540.L13a, SchedP540.L13l);

            schedP540.line14 = schedP540.SumRangeDec(SchedP540.L1, SchedP540.L12) + schedP540.line13;

            schedP540.line15 = f540.line19 == 0m ? f540.line17 - f540.line18 : f540.line19;
            schedP540.line16 = schedCa540.line21dB + schedCa540.line21eB;

            // This matches the condition under which calcSchedCa540 ran calcItemizedDeductionWs,
            // since both compare federal AGI with the phaseout; the worksheet's reduction is
            // backed out here as a negative adjustment.
            if (ustp.Agi > fsData.ItemizedDeductionPhaseout && catp.Itemized)
            {
                schedP540.line18 = -catp.F540ItemDeducWs.line9;
            }
            else
            {
                schedP540.line18 = 0m;
            }

            schedP540.line19 = schedP540.SumRangeDec(SchedP540.L14, SchedP540.L18);

            schedP540.line20 = Math.Min(schedP540.line19 * .9m, payer.CaAmtNetOperatingLoss);

            schedP540.line21 = schedP540.line19 - schedP540.line20;

            // For married filing separately above the full phase-out point, the AMTI worksheet
            // raises AMTI before the exemption step.
            if (caSettings.EffectiveStateFilingStatus == us.FilingStatus.MarriedFilingSeparate
                && schedP540.line21 > MaxAmtExemptionPhaseout)
            {
                schedP540.line21 = calcForm540AmtiWs();
            }

            // Above the phaseout the worksheet reduces the exemption; at or below it the full
            // exemption applies.
            if (schedP540.line21 > fsData.AmtExemptionPhaseout)
            {
                schedP540.line22 = calcForm540AmtExemptWs();
            }
            else
            {
                schedP540.line22 = fsData.AmtExemption;
            }

            schedP540.line23 = NotLessThanZero(schedP540.line21 - schedP540.line22);
            schedP540.line24 = schedP540.line23 * mData.AmtRate;
            schedP540.line25 = catp.F540.line31;
            schedP540.line26 = NotLessThanZero(schedP540.line24 - schedP540.line25);

            return schedP540.line26;
        }



        /// <summary>
        /// Reduces the exemption by 25% of AMTI over the phaseout, floored at 0. Example: an
        /// exemption of 80,000, a phaseout of 300,000 and AMTI of 340,000 give 70,000.
        /// </summary>
        protected decimal calcForm540AmtExemptWs()
        {
            var catp = mMasterTp.StateTaxPackage as TaxPackage;
            var w = catp.AmtExemptWs;
            var fsData = getFsData();

            if (w.Used) { w.Clear(); }
            w.Used = true;

            w.line1 = fsData.AmtExemption;
            w.line2 = catp.SchedP540.line21;
            w.line3 = fsData.AmtExemptionPhaseout;
            w.line4 = NotLessThanZero(w.line2 - w.line3);
            w.line5 = (w.line4) * .25m;
            w.line6 = NotLessThanZero(w.line1 - w.line5);
            return w.line6;
        }



        /// <summary>
        /// Adds 25% of AMTI above MaxAmtExemptionPhaseout, capped at the full exemption. Example:
        /// 640,000 against 620,000 adds 5,000, giving 645,000.
        /// </summary>
        protected decimal calcForm540AmtiWs()
        {
            var catp = mMasterTp.StateTaxPackage as TaxPackage;
            var w = catp.AmtiWs;
            var fsData = getFsData();

            if (w.Used) { w.Clear(); }
            w.Used = true;

            w.line1 = catp.SchedP540.line21;
            w.line2 = MaxAmtExemptionPhaseout;
            w.line3 = w.line1 - w.line2;
            w.line4 = w.line3 * .25m;
            w.line5 = Math.Min(w.line4, fsData.AmtExemption);
            w.line6 = w.line1 + w.line5;
            return w.line6;
        }



        protected decimal calcItemizedDeductionWs()
        {
            var fsData = getFsData();
            var schedA = ustp.SchedA;
            var w = catp.F540ItemDeducWs;

            if (w.Used) { w.Clear(); }
            w.Used = true;

            w.line1 = catp.SchedCa540.line42;
            w.line2 = schedA.line4 + schedA.line14 + schedA.line20 + schedA.line28;
            w.line3 = w.line1 - w.line2;

            if (w.line3 <= 0m)
            {
                return w.line1;
            }

            w.line4 = w.line3 * .8m;
            w.line5 = catp.F540.line13;
            w.line6 = fsData.ItemizedDeductionPhaseout;
            w.line7 = w.line5 - w.line6;

            if (w.line7 <= 0m)
            {
                return w.line1;
            }

            w.line8 = w.line7 * .06m;
            w.line9 = Math.Min(w.line4, w.line8);
            w.line10 = w.line1 - w.line9;

            return w.line10;
        }



        // Withholding calculation

        protected WitholdingCategory fsToDeductStatus(us.FilingStatus status, long allowances)
        {
            // Single and married filing separately map to Single and head of household to its own
            // category. Joint filers map to Married1 below 2 allowances and Married2 otherwise.
            // Surviving spouse and any other status fall through to Single.
            switch (status)
            {
                case us.FilingStatus.Single:
                    return WitholdingCategory.Single;
                case us.FilingStatus.MarriedFilingSeparate:
                    return WitholdingCategory.Single;
                case us.FilingStatus.HeadOfHousehold:
                    return WitholdingCategory.HeadOfHousehold;
                case us.FilingStatus.MarriedFilingJoint:
                    if (allowances < 2) { return WitholdingCategory.Married1; }
                    else { return WitholdingCategory.Married2; }
            }
            return WitholdingCategory.Single;
        }



        /// <summary>
        /// Zero or negative income and income at or under the low-income limit give 0. Otherwise
        /// the standard deduction is subtracted, the gross tax is looked up and allowances times
        /// ExemptAllow are subtracted, with the result floored at 0.
        /// </summary>
        protected decimal calculateWithholding(us.FilingStatus fs, decimal income, int allowances)
        {
            if (income <= 0)
            {
                return 0;
            }

            // Allowances also pick the category, so for joint filers they change both the
            // low-income limit and the deduction.
            var filingStatus = fsToDeductStatus(fs, allowances);

            var lowIncomeLimit = mData.LowIncExempt[filingStatus];

            Bracket bracketUsed = null;

            if (income > lowIncomeLimit)
            {
                // Subtrack standard deduction.
                var deduction = mData.WhStandardDeduction[filingStatus];
                income = income - deduction;

                // Determine which table to use.
                var taxStatus = fs;
                // The tables are keyed by filing status, not by category; surviving spouse and
                // married filing separately use the Single table.
                switch (fs)
                {
                    case us.FilingStatus.SurvivingSpouse:
                    case us.FilingStatus.MarriedFilingSeparate:
                        taxStatus = us.FilingStatus.Single; break;
                }

                // Look up the gross tax
                var grossTax = mData.WithholdingTables[taxStatus].getTax(income, out bracketUsed);

                // Subtract allowances
                var exemption = allowances * mData.ExemptAllow;

                return Math.Max(grossTax - exemption, 0);
            }

            return 0;
        }



        //estimating future payments during the anticipated year
        public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax, west.tax.TaxPackage caTaxPkg)
        {
            // Raises allowances from 0 on monthly wages until withholding no longer exceeds the
            // monthly target, then steps back one so withholding stays above it; if 0 allowances
            // already meets the target the count stays 0. Estimated tax covers the gap only at a
            // count of 0. Example: a monthly target of 500 with 450 withheld gives an estimate of
            // 50.
            var result = new WithholdingDetails();
            var mfj = pSettings.IsFilingAsMarried;

            result.WithholdingAllowance = 0;
            result.WithholdingAllowanceCount = 0;
            result.Withholding = 0;

            var p1TaxableIncome = p.Wages;
            var monthlyIncome = p1TaxableIncome / 12;

            // The annual target is divided by 12 to match monthly wages and floored at 0.
            var adjustedTargetTax = Math.Max(targetAnnualIncomeTax / 12, 0);

            // Zero or negative wages skip the search, so withholding, count and estimate all end
            // up 0.
            if (p1TaxableIncome > 0)
            {
                state.IStateTaxSettings stateInfo = pSettings as state.IStateTaxSettings;

                result.Withholding = calculateWithholding(stateInfo.EffectiveStateFilingStatus, monthlyIncome, result.WithholdingAllowanceCount);

                while (result.Withholding - adjustedTargetTax > 0)
                {
                    result.WithholdingAllowanceCount = result.WithholdingAllowanceCount + 1;

                    result.Withholding = calculateWithholding(stateInfo.EffectiveStateFilingStatus, monthlyIncome, result.WithholdingAllowanceCount);

                }

                if (result.WithholdingAllowanceCount > 0)
                {
                    result.WithholdingAllowanceCount = result.WithholdingAllowanceCount - 1;
                    result.Withholding = calculateWithholding(stateInfo.EffectiveStateFilingStatus, monthlyIncome, result.WithholdingAllowanceCount);
                }
            }
            else
            {
                result.Withholding = 0;
            }

            result.EstimatedTaxes = result.WithholdingAllowanceCount == 0 ? Math.Max(adjustedTargetTax - result.Withholding, 0) : 0;

            return result;
        }



        //estimating initial payments during the anticipated year
        public override WithholdingDetails CalculateWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualTaxes, int allowances, west.tax.TaxPackage caTaxPkg)
        {
            // Uses the caller's allowance count on monthly wages; estimated tax is the monthly
            // shortfall only when allowances is 0, and 0 otherwise.
            var result = new WithholdingDetails();
            var mfj = pSettings.IsFilingAsMarried;

            result.WithholdingAllowance = 0;
            result.WithholdingAllowanceCount = allowances;

            var p1TaxableIncome = p.Wages;
            var monthlyIncome = p1TaxableIncome / 12;



            state.IStateTaxSettings stateInfo = pSettings as state.IStateTaxSettings;

            result.Withholding = calculateWithholding(stateInfo.EffectiveStateFilingStatus, monthlyIncome, result.WithholdingAllowanceCount);

            result.EstimatedTaxes = result.WithholdingAllowanceCount == 0 ? Math.Max(targetAnnualTaxes / 12 - result.Withholding, 0) : 0;

            return result;
        }

    }
}
