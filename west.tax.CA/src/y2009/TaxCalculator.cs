/*
 * Computes the California state return for a tax year: the Form 540 lines, Schedule CA
 * adjustments, Schedule P minimum tax with its worksheets, the CASDI amounts, and monthly
 * withholding estimates. Calculate is the entry point; it fills the state package held in the
 * master package, and calcForm540 calls calcScheduleCA540 and calcScheduleP540 partway through, so
 * later lines read values filled earlier. Rates, caps and per-filing-status amounts all come from
 * the static mData, which TaxCalculator2009 loads once for the whole type. FilingStatusData is the
 * per-status set of amounts that getFsData looks up with the effective state filing status.
 */
using System;
using System.Collections.Generic;
using west.tax;
using west.tax.state;
using west.tax.us;
using west.tax.us.y2009;
using TaxPkg = west.tax.state.ca.y2009.TaxPackage;
using USTaxSettings = west.tax.us.IUsTaxSettings;
using TaxSettings = west.tax.state.IStateTaxSettings;

namespace west.tax.state.ca.y2009 {
    /// <summary>
    /// Base calculator, generic over its rate data. The federal package (ustp) must already hold
    /// AGI, Form 1040, Schedule A and Form 2441 values, because this code only reads them.
    /// </summary>
    public class TaxCalculator<TaxDataType> : StateTaxCalculator where TaxDataType : class, ITaxData {
		/// <summary>
		/// Static, so every instance of the same closed generic type shares one data object. It
		/// stays null until a derived static constructor assigns it, and any lookup made before
		/// then throws.
		/// </summary>
		protected static TaxDataType mData = default(TaxDataType);

		protected static readonly decimal OnePercentSurchargeThreshhold = 1000000M;
		/// <summary>
		/// Renter's credit applies only when the payer's property tax is at or below this amount.
		/// </summary>
		protected static readonly decimal sRentersCreditPropertyTaxThreshhold = 1200M;

        /// <summary>
        /// Passes 2008 as the year to the base constructor; the overload below takes the year
        /// explicitly.
        /// </summary>
        public TaxCalculator(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, west.support.IChildSettings> childSettings)
            : base(Jurisdiction.CA, tp, payer, settings, childSettings, 2008) {
            this.initData();
        }
        public TaxCalculator(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, west.support.IChildSettings> childSettings, int year)
            : base(Jurisdiction.CA, tp, payer, settings, childSettings, year) {
            this.initData();
        }

        /// <summary>
        /// Hook for loading per-year data. TaxCalculator2009 calls it again in its own
        /// constructors, so an override runs once from this base constructor and once from the
        /// derived one.
        /// </summary>
        protected virtual void initData() { }

        public override west.tax.TaxPackage CreateTaxPackage() {
            return new TaxPkg(Year);
        }

        /// <summary>
        /// Casts the master package's state package. This only succeeds once Calculate has stored a
        /// TaxPkg there.
        /// </summary>
        protected TaxPkg catp {
            get { return (TaxPkg)mMasterTp.StateTaxPackage; }
        }

        protected TaxSettings caSettings
        {
            get { return (TaxSettings)mSettings; }
        }

        protected west.tax.us.y2009.TaxPackage ustp
        {
            get { return (west.tax.us.y2009.TaxPackage)mMasterTp.UsTaxPackage; }
        }

		protected USTaxSettings fedSettings {
            get { return caSettings.FederalTaxSettings; }
        }

        protected ITaxPayer payer { get { return mPayer; } }

		/// <summary>
		/// Year data for the effective state filing status, which can differ from the federal
		/// status. Throws if mData has no entry for that status.
		/// </summary>
		protected FilingStatusData getFsData() {
			return mData.FilingStatusData[caSettings.EffectiveStateFilingStatus];
		}
		
		/// <summary>
		/// Creates the state package if none exists, then sets the multiplier and CASDI before the
		/// Form 540 pass; payer liabilities are computed last from the finished package.
		/// </summary>
		public override MasterTaxPackage Calculate() {
			if (mMasterTp.StateTaxPackage == null)
				mMasterTp.StateTaxPackage = CreateTaxPackage();
			catp.Multiplier = caSettings.StateTaxMultiplier;
			// Primary payer CASDI is zero when the setting is off.
			catp.CasdiOwed = caSettings.IncludeCasdi ? calculateCasdi(payer.PrimaryPayer.SdiWages) : 0;
			// The && short-circuits, so the cast to MfjTaxSettings happens only when IsStateMfjIn
			// is true. The spouse's own settings decide whether the spouse's CASDI is included.
			catp.SpouseCasdiOwed = caSettings.IsStateMfjIn && ((TaxSettings)((MfjTaxSettings)caSettings).SpouseSettings).IncludeCasdi ? calculateCasdi(payer.TaxSpouse.SdiWages) : 0;
			calcForm540();
            var liab = mMasterTp.StateTaxPackage.PayerLiability;
            calculatePayerLiabilites(ref liab);
            return mMasterTp;
		}
		
		/// <summary>
		/// Rate times wages capped at CasdiCap. For example, with a cap of 90,000, wages of 100,000
		/// are taxed on 90,000.
		/// </summary>
		private decimal calculateCasdi(decimal wages) {
			return wages == 0 ? 0 : mData.CasdiRate * Math.Min(wages, mData.CasdiCap);
		}

        private void calcForm540()
        {
            Form540 mF540 = catp.F540;
            // Clears values left from a previous run so that stale line values do not carry over.
            if (mF540.Used)
                mF540.Clear();
            mF540.Used = true;

            switch (caSettings.EffectiveStateFilingStatus)
            {
                case FilingStatus.Single:
                    mF540.line1 = true;
                    break;
                case FilingStatus.MarriedFilingJoint:
                    mF540.line2 = true;
                    break;
                case FilingStatus.MarriedFilingSeparate:
                    mF540.line3 = true;
                    break;
                case FilingStatus.HeadOfHousehold:
                    mF540.line4 = true;
                    break;
                case FilingStatus.SurvivingSpouse:
                    mF540.line5 = true;
                    break;
            }

            // Spouse amounts for blindness and age count only under married filing jointly.
            // Surviving spouse still gets two personal exemptions, but no spouse amounts for
            // blindness or age.
            bool doTaxSpouseAmt = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint;
            catp.PersonalExemptions = (doTaxSpouseAmt || caSettings.EffectiveStateFilingStatus == FilingStatus.SurvivingSpouse ? 2 : 1);
            decimal personalExemptionAmt = mData.FilingStatusData[FilingStatus.Single].PersonalExemption;
            mF540.line7 = catp.PersonalExemptions * personalExemptionAmt;

            // Blind count, 0 to 2. Each blind person adds one unit.
            int quant = 0;
            if (payer.Blind) quant++;
            if (doTaxSpouseAmt && payer.TaxSpouse.Blind) quant++;
            mF540.line8 = quant * personalExemptionAmt;

            quant = 0;
            // Age is measured on December 31 of the calculation year; each person 65 or older adds
            // one unit.
            DateTime dtLastDay = new DateTime(Year, 12, 31);
            if (payer.GetAgeAsOf(dtLastDay) >= 65) quant++;
            if (doTaxSpouseAmt && payer.TaxSpouse.GetAgeAsOf(dtLastDay) >= 65) quant++;
            mF540.line9 = quant * personalExemptionAmt;
            
			// Federal effective dependent count plus special exemptions, times the dependent
			// exemption. Zero when the dependent credit setting is off.
			mF540.line10 = caSettings.IncludeDependentCredit ? (ustp.EffectiveDependentCount + ustp.SpecialExemptions) * mData.DependentExemption : 0; //dependent exemptions
			
			mF540.line11 = mF540.SumRangeDec((int)Form540.L7, (int)Form540.L10);
			
			mF540.line12 = payer.Wages;
			mF540.line13 = ustp.Agi;
			// Runs Schedule CA and takes its column B total (subtractions). It also fills
			// ScheduleCA540.line37C and line44, which the next lines read.
			mF540.line14 = calcScheduleCA540(); //adjustments
			mF540.line15 = mF540.line13 - mF540.line14;
			// Schedule CA column C additions.
			mF540.line16 = catp.ScheduleCA540.line37C; //CA additions
			mF540.line17 = mF540.line15 + mF540.line16;

            var fsData = getFsData();
			catp.StandardDeduction = fsData.StandardDeduction;
			catp.ItemizedDeduction = catp.ScheduleCA540.line44;
			if (fedSettings.EffectiveDeductionMethod == DeductionMethod.Automatic && catp.ItemizedDeduction > catp.StandardDeduction || fedSettings.EffectiveDeductionMethod == DeductionMethod.Itemized) {
				mF540.line18 = catp.ItemizedDeduction;
				catp.Itemized = true;
			} else {
				mF540.line18 = catp.StandardDeduction;
				catp.Itemized = false;
			}
			
			mF540.line19 = NotLessThanZero(mF540.line17 - mF540.line18);
			mF540.line31 = fsData.IncomeTaxSchedule.getTax(mF540.line19, out Bracket taxBracket);
            catp.IncomeTaxBracket = taxBracket;
            mF540.line32 = (mF540.line13 > fsData.ExemptionPhaseout) ? calcAgiLimitationWorksheet() : mF540.line11;
			mF540.line33 = NotLessThanZero(mF540.line31 - mF540.line32);
			mF540.line34 = 0;
			mF540.line40 = mF540.line35 = mF540.line33 + mF540.line34;
			
			mF540.line41 = 0;
			
			//JCHH Credit
			mF540.line42 = 0;
			// Head of household and surviving spouse are excluded here, and
			// testIfQualifiesForJchhCredit also excludes married filing jointly. The credit is
			// therefore reachable only for Single and married filing separate.
			if (caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold && caSettings.EffectiveStateFilingStatus != FilingStatus.SurvivingSpouse && testIfQualifiesForJchhCredit() && caSettings.IncludeJchhCredit) {
                catp.QualifiesForJchhCredit = true;
                mF540.line43 = Math.Min(mData.JchhCredit, .3M * mF540.line35);
                catp.Annotate(mF540.Lines[(int)Form540.L43], "JCHH Credit");
			} else {
                catp.QualifiesForJchhCredit = false;
				mF540.line43 = 0;
            }
#pragma warning disable
            mF540.line44 = 0;
			mF540.line45 = 0;
			
			if (caSettings.IncludeRentCredit && payer.PropertyTax <= sRentersCreditPropertyTaxThreshhold && mF540.line17 <= fsData.RentersCreditCap) {
                catp.QualifiesForRentCredit = true;
                mF540.line46 = fsData.RentersCredit;
			} else {
                catp.QualifiesForRentCredit = false;
				mF540.line46 = 0;
            }
            mF540.line47 = mF540.SumRangeDec((int)Form540.L42, (int)Form540.L46);
			mF540.line48 = NotLessThanZero(mF540.line40 - mF540.line47);
			mF540.line61 = calcScheduleP540(); //amt
			mF540.line62 = 0;
			
			if (mF540.line19 > OnePercentSurchargeThreshhold) {
				mF540.line63 = (mF540.line19 - OnePercentSurchargeThreshhold) * .01M; //1% surcharge
				catp.Annotate(mF540.Lines[(int)Form540.L63], $"1% surcharge for income over {OnePercentSurchargeThreshhold}: {mF540.line19:0.##} - {OnePercentSurchargeThreshhold} * 1%");
			} else {
				mF540.line63 = 0;
			}
#pragma warning restore
            mF540.line64 = mF540.line48 + mF540.SumRangeDec((int)Form540.L61, (int)Form540.L63);
			
#pragma warning disable S1854
            mF540.line71 = 0;
			mF540.line72 = 0;
            mF540.line73 = 0;
			mF540.line74 = 0;
			
			if (caSettings.IncludeCcCredit && caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint) {
				mF540.line77 = Math.Max(0, ustp.F2441.line9);
				mF540.line78 = mF540.line77 * mData.CdccWorksheet.getRate(mF540.line17);
			} else {
				mF540.line77 = 0;
				mF540.line78 = 0;
			}
			
			mF540.line79 = mF540.line71 + mF540.line72 + mF540.line73 + mF540.line74 + mF540.line78;
#pragma warning restore
            mF540.line94 = mF540.line64 - mF540.line79;
		}

        /// <summary>
        /// True if at least one non-omitted dependent has custodial time from 40% to 60%, inclusive
        /// at both ends. Head of household and married filing jointly always return false.
        /// </summary>
        protected bool testIfQualifiesForJchhCredit() {
            bool qualifies = false;
            if (caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold && caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
                foreach (ITaxDependent dependent in payer.Dependents.Values)
                {
                    if (!dependent.Omit)
                    {
                        decimal custTime = caSettings.GetCustodialTime(dependent);
                        if (custTime >= .40M && custTime <= .60M)
                            qualifies = true;
                    }
                }
            return qualifies;
        }

        /// <summary>
        /// CA Form 540 Schedule CA, attempting to follow worksheet in table order.
        /// </summary>
        protected decimal calcScheduleCA540() {
#pragma warning disable
            // Column A copies federal Form 1040 lines. Column B holds subtractions and column C
            // holds additions. The method returns the column B net, and calcForm540 reads line37C
            // and line44 directly from the schedule.
            FilingStatusData fs = getFsData();
			west.tax.us.y2009.Form1040    f10 = ustp.F1040;
			west.tax.us.y2009.ScheduleA scha = ustp.ScheduleA;
			Form540 mF540 = catp.F540;
			var sca = catp.ScheduleCA540;
            if (sca.Used)
                sca.Clear();
            sca.Used = true;
						
			// Federal income lines are copied one to one into column A.
			sca.line7A = f10.line7;
			sca.line8A = f10.line8a;
			sca.line9aA = f10.line9a;
			sca.line10A = f10.line10;
			sca.line11A = f10.line11;
			sca.line12A = f10.line12;
			sca.line13A = f10.line13;
			sca.line14A = f10.line14;
			sca.line15bA = f10.line15b;
			sca.line16bA = f10.line16b;
			sca.line17A = f10.line17;
			sca.line18A = f10.line18;
			sca.line19A = sca.line19B = f10.line19;
			sca.line20a = payer.SocialSecurityBenefits;
			sca.line20bA = sca.line20bB = f10.line20b;
			sca.line21A = f10.line21;
            sca.line21cC = payer.OperatingLosses;
            sca.line21dB = payer.OperatingLosses + payer.CaNetOperatingLoss;
            decimal adjustment = payer.CaAdjustmentToAgi;
            // A negative CA adjustment becomes a column B subtraction, and a positive one a column
            // C addition. For example, -500 gives line7B 500 and line7C 0.
            if (adjustment < 0) {
                sca.line7B = Math.Abs(adjustment);
                sca.line7C = 0;
            } else {
                sca.line7B = 0;
                sca.line7C = adjustment;
            }
			
			sca.line22A = 
				sca.line7A + 
				sca.line8A +
				sca.line9aA +
				sca.line10A +
				sca.line11A +
				sca.line12A +
				sca.line13A +
				sca.line14A +
				sca.line15bA +
				sca.line16bA +
				sca.line17A +
				sca.line18A +
				sca.line19A +
				sca.line20bA +
				sca.line21A;
			
			sca.line22B =
				sca.line7B +
				sca.line19B +
				sca.line20bB +
				sca.line21dB;
			
			sca.line22C =
				sca.line7C +
				sca.line21cC;
			
			sca.line23A = f10.line23;
			sca.line24A = f10.line24;
			sca.line25A = f10.line25;
			sca.line26A = f10.line26;
			sca.line27A = f10.line27;
			sca.line28A = f10.line28;
			sca.line29A = f10.line29;
			sca.line30A = f10.line30;
			sca.line31aA = f10.line31a;
			sca.line32A = f10.line32;
			sca.line33A = f10.line33;
			sca.line34A = f10.line34;
			
			sca.line36A =
				sca.line23A + 
				sca.line24A + 
				sca.line25A + 
				sca.line26A +
				sca.line27A +
				sca.line28A + 
				sca.line29A +
				sca.line30A +
				sca.line31aA +
				sca.line32A +
				sca.line33A +
				sca.line34A; 
			
			if (caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint && base.Settings.UseDomesticPartnerRules)
				sca.line31aC = payer.CalculateSupportPaid(fedSettings) - f10.line31a;
				
			sca.line36C = 
				sca.line24C +
				sca.line31aC +
				sca.line33C;
			
			// Net per column: income total minus adjustment total.
			sca.line37A = sca.line22A - sca.line36A;
			sca.line37B = sca.line22B - sca.line36B;
			sca.line37C = sca.line22C - sca.line36C;
			
			sca.line38 = scha.line4 + 
				scha.line9 +
				scha.line15 +
				scha.line19 + 
				scha.line20 +
				scha.line27 +
				scha.line28;
			
			sca.line39 = scha.line5 + scha.line7 + scha.line8;
			sca.line40 = sca.line38 - sca.line39;
			sca.line41 = payer.CaAdjustmentToItemizedDeductions;
			sca.line42 = sca.line40 + sca.line41;
			if (mF540.line13 > fs.ItemizedDeductionPhaseout)
				sca.line43 = calcItemizedDeductionWs();
			else
				sca.line43 = sca.line42;
			
			sca.line44 = Math.Max(sca.line43, fs.StandardDeduction);
			
			return sca.line37B;
		}

		/// <summary>
        /// <remarks>See worksheet immediately after line 42</remarks>
		/// </summary>
		protected decimal calcAgiLimitationWorksheet() {
#pragma warning disable
			Form540 mF540 = catp.F540; 
			decimal phaseout = getFsData().ItemizedDeductionPhaseout;

			// AGI excess is divided by 2,500, or by 1,250 when the federal status is married
			// filing separate, passed through RoundUp with step 1, then multiplied by 6. For
			// example, if an excess of 6,000 gives 2.4 and RoundUp yields 3, the reduction is 18
			// per exemption.
			decimal limPerExemption = west.util.Math.RoundUp((mF540.line13 - phaseout) / (caSettings.FederalTaxSettings.FilingStatus == FilingStatus.MarriedFilingSeparate ? 1250M : 2500M), 1M) * 6M; //lines 1-7
			decimal exemptPhaseout = (mF540.line7 + mF540.line8 + mF540.line9) / mData.FilingStatusData[FilingStatus.Single].PersonalExemption * limPerExemption; //line 8
			decimal persExemp = mF540.line7 + mF540.line8 + mF540.line9;
			decimal persExempFinal = NotLessThanZero(persExemp - exemptPhaseout);//line 9				

			decimal depExemp = ustp.EffectiveDependentCount * limPerExemption; //line 10
			decimal depCredit = mF540.line10;
			decimal depCreditFinal = NotLessThanZero(depCredit - depExemp);//line 11

			// Each part is floored at zero before adding, so a reduction larger than its credit
			// cannot cut into the other part.
			return persExempFinal + depCreditFinal;
#pragma warning restore
        }

        // line 22 AMT Exemption limitation
        protected decimal MaxAmtExemptionPhaseout => getFsData().AmtExemptionPhaseout + getFsData().AmtExemption / 0.25M;

        /// <summary>
        /// <remarks>See CA 540 Schedule P(540) https://www.ftb.ca.gov/forms/2009/09_540sp.pdf</remarks>
		/// </summary>
		protected decimal calcScheduleP540() {

#pragma warning disable
            FilingStatusData fs = getFsData();
			west.tax.us.y2009.ScheduleA scha = ustp.ScheduleA;
			ScheduleP540 amt = catp.ScheduleP540;
			ScheduleCA540 sca = catp.ScheduleCA540;
			Form540 mF540 = catp.F540;
			if (amt.Used)
                amt.Clear();
			amt.Used = true;

			if (catp.Itemized) {
                amt.line1 = 0;
                amt.line2 = Math.Min(scha.line4, this.ustp.Agi * 0.025M);
                amt.line3 = payer.PropertyTax;
                amt.line4 = payer.AmtMortgageInterestAjustment;
                amt.line5 = scha.line26;
            } else {
				amt.line1 = catp.StandardDeduction;
            }
			amt.line7 = payer.AmtInvestmentInterestExpense;
			amt.line8 = payer.AmtPost1986Depreciation;
			amt.line9 = payer.AmtOtherAdjustments;
			amt.line10 = payer.AmtExcerciseOfIso;
			amt.line11 = payer.AmtPassiveActivities;
			amt.line12 = payer.AmtEstatesAndTrusts;
			amt.line13o = payer.AmtPrivateActivityBondInterest;
			amt.line13m = payer.AmtResearchAndExperimentalCosts;
			amt.line13 = amt.SumRangeDec((int)ScheduleP540.L13a, (int)ScheduleP540.L13o);
			
			amt.line14 = amt.SumRangeDec((int)ScheduleP540.L1, (int)ScheduleP540.L12) + amt.line13;
			
			amt.line15 = mF540.line19 == 0 ? mF540.line17 - mF540.line18 : mF540.line19;
			amt.line16 = sca.line21dB + sca.line21eB;
			amt.line17 = payer.CaAmtIncomeExclusion;
			// The negative of the itemized reduction from the worksheet, so the reduction is added
			// back. It is zero unless the taxpayer itemizes and AGI exceeds the phaseout.
			if (ustp.Agi > fs.ItemizedDeductionPhaseout && catp.Itemized)
                amt.line18 = -catp.ItemizedDeductionWs.line9;
            else
                amt.line18 = 0;
			amt.line19 = amt.SumRangeDec((int)ScheduleP540.L14, (int)ScheduleP540.L18);
            amt.line20 = Math.Min(amt.line19 * 0.9M, payer.CaAmtNetOperatingLoss);
            amt.line21 = amt.line19 - amt.line20;
			// Married filing separate above the full phaseout point adds back part of the
			// exemption through the AMTI worksheet.
			if (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate && amt.line21 > MaxAmtExemptionPhaseout)
				amt.line21 = calcForm540AmtiWs();

			// Above the exemption phaseout, the worksheet reduces the exemption; otherwise the
			// full per-status exemption applies.
			if (amt.line21 > fs.AmtExemptionPhaseout)
                amt.line22 = calcForm540AmtExemptWs();
            else
                amt.line22 = fs.AmtExemption;
            amt.line23 = NotLessThanZero(amt.line21 - amt.line22);
			// Flat rate on the amount left after the exemption, floored at zero. Only the excess
			// over regular tax is owed.
			amt.line24 = amt.line23 * mData.AmtRate;
            amt.line25 = catp.F540.line31;
            amt.line26 = NotLessThanZero(amt.line24 - amt.line25);
			return amt.line26;
#pragma warning restore
        }
		
		protected decimal calcForm540AmtExemptWs() {
			TaxPkg tpkg = (TaxPkg)mMasterTp.StateTaxPackage;
			AMTWorksheet amt = tpkg.AMTWs;
			FilingStatusData fs = getFsData();
			if (amt.Used)
                amt.Clear();
			amt.Used = true;
			amt.line1 = fs.AmtExemption;
			amt.line2 = tpkg.ScheduleP540.line21;
			amt.line3 = fs.AmtExemptionPhaseout;
			// The exemption drops by 25% of the amount over the phaseout, not below zero. For
			// example, an excess of 40,000 cuts 10,000.
			amt.line4 = NotLessThanZero(amt.line2 - amt.line3);
			amt.line5 = amt.line4 * 0.25M;
            amt.line6 = NotLessThanZero(amt.line1 - amt.line5);
			return amt.line6;
		}
		 
		protected decimal calcForm540AmtiWs() {
			TaxPkg tpkg = (TaxPkg)mMasterTp.StateTaxPackage;
			AMTIWorksheet amti = tpkg.AMTIWs;
			FilingStatusData fs = getFsData();
			if (amti.Used) amti.Clear();
			amti.Used = true;
			amti.line1 = tpkg.ScheduleP540.line21;
			// For example, an exemption of 10,000 makes this the phaseout plus 40,000.
			amti.line2 = fs.AmtExemptionPhaseout + fs.AmtExemption / .25M;			
			amti.line3 = amti.line1 - amti.line2;
			amti.line4 = amti.line3 * .25M;
			// The add-back is 25% of the excess, capped at one exemption.
			amti.line5 = Math.Min(amti.line4, fs.AmtExemption);
			amti.line6 = amti.line1 + amti.line5;
			return amti.line6;
		}
		
		protected decimal calcItemizedDeductionWs() {
			FilingStatusData fs = getFsData();
			west.tax.us.y2009.ScheduleA scha = ustp.ScheduleA;
			ItemizedDeductionWorksheet idf = catp.ItemizedDeductionWs;
			if (idf.Used)
				idf.Clear();
			idf.Used = true;
			
			idf.line1 = catp.ScheduleCA540.line42;
			// These Schedule A lines are left out of the reducible amount.
			idf.line2 = scha.line4 + scha.line14 + scha.line20 + scha.line28;
			idf.line3 = idf.line1 - idf.line2;
			// If nothing is reducible, the full deductions are returned.
			if (idf.line3 <= 0)
				return idf.line1;
			
			idf.line4 = idf.line3 * .8M;
			
			idf.line5 = catp.F540.line13;
			idf.line6 = fs.ItemizedDeductionPhaseout; 
			idf.line7 = idf.line5 - idf.line6;
			// If AGI is not above the phaseout, no reduction applies.
			if (idf.line7 <= 0)
				return idf.line1;
			

			// For example, an excess of 50,000 gives 3,000; min(20,000, 3,000) = 3,000 and the
			// result is 27,000.
			idf.line8 = idf.line7 * .06M;
			idf.line9 = Math.Min(idf.line4, idf.line8);
			idf.line10 = idf.line1 - idf.line9;
			return idf.line10;
		}
        
        /// <remarks>
        /// Converts FilingStatus to the category used to look up values within the CA withholding tables.  Married filing jointly
        /// uses a different category depending on the number of allowances.
        /// </remarks>
        protected WitholdingCategory fsToDeductStatus(FilingStatus status, long allowances) {
			// Surviving spouse and any unlisted status fall to the default and use the Single
			// category.
			switch (status) {
				case FilingStatus.Single:
				case FilingStatus.MarriedFilingSeparate: return WitholdingCategory.Single;
				case FilingStatus.HeadOfHousehold: return WitholdingCategory.HeadOfHousehold;
				// Fewer than 2 allowances selects Married1; 2 or more selects Married2.
				case FilingStatus.MarriedFilingJoint: if (allowances < 2) return WitholdingCategory.Married1; else return WitholdingCategory.Married2;
				default: return WitholdingCategory.Single;
			}
		}

        /// <remarks>
        /// Calculates the tax that is withheld during a pay period using CA's custom tables based on a set of inputs
        /// </remarks>
        protected decimal calculateWithholding(FilingStatus fs, decimal income, int allowances) {
			// Income is the period amount; callers pass monthly gross. Zero or negative income
			// always withholds nothing.
			if (income <= 0) {
				return 0;
			}
			WitholdingCategory category = fsToDeductStatus(fs, allowances);
			
			decimal lowIncomeExempt = mData.LowIncExempt[category];
            Bracket taxBracket = null;
            // Income at or below the low-income exemption for the category withholds nothing.
            if (income > lowIncomeExempt) {
				decimal stdDeduct = mData.WhStandardDeduction[category];
				income -= stdDeduct;
				// Married filing separate and surviving spouse use the Single table, even though
				// surviving spouse already maps to the Single category above.
				FilingStatus fsProxy = (fs == FilingStatus.MarriedFilingSeparate || fs == FilingStatus.SurvivingSpouse) ? FilingStatus.Single : fs;
                decimal tax = mData.WithholdingTables[fsProxy].getTax(income, out taxBracket); //The X*a - b part
				// Each allowance subtracts a fixed credit from the table tax. The result is
				// floored at zero.
				decimal creditsPer = allowances * mData.ExemptAllow;
				return Math.Max(tax - creditsPer, 0); //probably can't be zero, but parameters could change...
			} else {
				return 0;
			}
		}
	
        /// <summary>
        /// Finds the number of withholding allowances whose monthly withholding comes closest to the target annual tax without falling below it.
        /// </summary>
        public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax, west.tax.TaxPackage caTaxPkg) {
            var details = new WithholdingDetails();
            bool isMarried = pSettings.IsFilingAsMarried;
            details.WithholdingAllowance = 0;
            details.WithholdingAllowanceCount = 0;
            details.Withholding = 0;

            // Annual wages are split into twelve equal months, and the target is clamped to zero
            // or more.
            decimal annual = p.Wages;
            decimal monthGross = annual / 12;
            decimal targetMonTax = Math.Max(targetAnnualIncomeTax / 12, 0);
			if (annual > 0) {
				details.Withholding = calculateWithholding(((TaxSettings)pSettings).EffectiveStateFilingStatus, monthGross, details.WithholdingAllowanceCount);
				// Adds allowances while monthly withholding still exceeds the target. Withholding
				// is floored at zero and the target is not negative, so the loop ends once the
				// allowance credits cover the tax, provided ExemptAllow is positive.
				while (details.Withholding - targetMonTax > 0) {
					details.WithholdingAllowanceCount++;
					details.Withholding = calculateWithholding(((TaxSettings)pSettings).EffectiveStateFilingStatus, monthGross, details.WithholdingAllowanceCount);
				}
				// Steps back one allowance so withholding is at or above the target. For example,
				// with a target of 100, allowances giving 150, 120 and 90 stop at 2 and return to
				// 1 (120).
				if (details.WithholdingAllowanceCount > 0) {
					details.WithholdingAllowanceCount--; //if the last loop sent us above 0, then go back down
					details.Withholding = calculateWithholding(((TaxSettings)pSettings).EffectiveStateFilingStatus, monthGross, details.WithholdingAllowanceCount);
				}
			} else {
				details.Withholding = 0;
			}
            // Estimated tax is only reported when no allowance was taken; it is the monthly
            // shortfall against the target.
            details.EstimatedTaxes = (details.WithholdingAllowanceCount == 0) ? Math.Max(targetMonTax - details.Withholding, 0) : 0;

            return details;
        }

        /// <summary>
        /// Calculates the monthly withholding for the given number of withholding allowances.
        /// </summary>
        public override WithholdingDetails CalculateWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualTaxes, int allowances, west.tax.TaxPackage caTaxPkg) {
            var details = new WithholdingDetails();
            bool isMarried = pSettings.IsFilingAsMarried;
            details.WithholdingAllowance = 0;
            // The allowance count is used as given; no search is done.
            details.WithholdingAllowanceCount = allowances;

            decimal grossMonth = p.Wages / 12;
			details.Withholding = calculateWithholding(((TaxSettings)pSettings).EffectiveStateFilingStatus, grossMonth, details.WithholdingAllowanceCount);

            // As in the optimal case, the monthly shortfall is reported only at zero allowances.
            details.EstimatedTaxes = (details.WithholdingAllowanceCount == 0) ? Math.Max(targetAnnualTaxes / 12 - details.Withholding, 0) : 0;
            return details;
        }
    }
	
	/// <summary>
	/// Houses the tax calculation logic for California state taxes for the appropriate year
	/// </summary>
	[TaxCalculator(Jurisdiction.CA,2009)]
	public class TaxCalculator2009: TaxCalculator<TaxData> {
        /// <summary>
        /// Loads the shared year data before the first instance is created or a static member is
        /// used, so the base constructor already sees mData set.
        /// </summary>
        static TaxCalculator2009()
        {
            mData = TaxData.GetInstance();
        }
        public TaxCalculator2009(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, west.support.IChildSettings> childSettings)
            : base(tp, payer, settings, childSettings, 2009) {
            initData();
        }
        public TaxCalculator2009(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, west.support.IChildSettings> childSettings, int year)
            : base(tp, payer, settings, childSettings, year) {
            initData();
        }
    }
	
	/// <summary>
	/// Per-filing-status amounts for the year, read through getFsData or
	/// mData.FilingStatusData[status]. The getters and setters only store the values, with no
	/// validation.
	/// </summary>
	public class FilingStatusData {
		protected decimal mExemptionPhaseout;
		protected TaxRateSchedule mIncomeTaxSchedule;
		protected decimal mAmtExemption;
		protected decimal mRentersCredit;
		protected decimal mAmtExemptionPhaseout;
		protected decimal mStandardDeduction;
		protected decimal mRentersCreditCap;
		protected decimal mItemizedDeductionPhaseout;
		protected decimal mPersonalExemption;

        public decimal ExemptionPhaseout {
			get { return mExemptionPhaseout; }
			set { mExemptionPhaseout = value; }
		}
		
		public TaxRateSchedule IncomeTaxSchedule {
			get { return this.mIncomeTaxSchedule; }
			set { this.mIncomeTaxSchedule = value; }
		}

        public decimal AmtExemption {
			get { return mAmtExemption; }
			set { mAmtExemption = value; }
		}
		
		public decimal RentersCredit {
			get { return mRentersCredit; }
			set { mRentersCredit = value; }
		}
			
		public decimal AmtExemptionPhaseout {
			get { return mAmtExemptionPhaseout; }
			set { mAmtExemptionPhaseout = value; }
		}
		
		public decimal StandardDeduction {
			get { return mStandardDeduction; }
			set { mStandardDeduction = value; }
		}
		
		public decimal RentersCreditCap {
			get { return mRentersCreditCap; }
			set { mRentersCreditCap = value; }
		}
		
		public decimal ItemizedDeductionPhaseout {
			get { return mItemizedDeductionPhaseout; }
			set { this.mItemizedDeductionPhaseout = value; }
		}
		
		public decimal PersonalExemption {
			get { return mPersonalExemption; }
			set { mPersonalExemption = value; }
		}
	}
}
