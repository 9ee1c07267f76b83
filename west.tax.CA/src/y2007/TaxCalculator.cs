using System;
using System.Collections.Generic;
using west.tax.us;
using west.support;
using west.tax.state;

namespace west.tax.state.ca.y2007
{
	/// <summary>
	/// Generic California 2007 calculator; the year-specific subclass supplies the shared static
	/// data table, so every method here assumes mData has been set first.
	/// </summary>
	public class TaxCalculator<TaxDataType> : StateTaxCalculator
		where TaxDataType : class, ITaxData
	{
		public TaxCalculator(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings)
			: base(Jurisdiction.CA, tp, payer, settings, childSettings, 2007)
		{
			initData();
		}
		public TaxCalculator(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, int year)
			: base(Jurisdiction.CA, tp, payer, settings, childSettings, year)
			{
			initData();
		}
		protected virtual void initData()
		{
		}

		// -----------------------------------------------------------
		public override west.tax.TaxPackage CreateTaxPackage()
		{
			return new TaxPackage(this.Year);
		}

		// -----------------------------------------------------------
		protected static TaxDataType mData = default(TaxDataType);
		protected static readonly decimal OnePercentSurchargeThreshhold = new decimal(1000000);

		/**
			Convenience methods
		*/
		// -----------------------------------------------------------
		protected TaxPackage catp
		{
			get {
				return (TaxPackage)mMasterTp.StateTaxPackage;
			}
		}
		// -----------------------------------------------------------
		protected IStateTaxSettings caSettings
		{
			get
			{
				return (IStateTaxSettings)mSettings;
			}
		}
		// -----------------------------------------------------------
		protected west.tax.us.y2007.TaxPackage ustp
		{
			get {
				return (west.tax.us.y2007.TaxPackage)mMasterTp.UsTaxPackage;
			}
		}
		// --------------------------------------------------------
		protected IUsTaxSettings fedSettings
		{
			get {
				return caSettings.FederalTaxSettings;
			}
		}
		// -----------------------------------------------------------
		protected ITaxPayer payer
		{
			get
			{
				return mPayer;
			}
		}
		// --------------------------------------------------------
		protected FilingStatusData getFsData()
		{
			// Every per-status figure is keyed by the effective state filing status, which can
			// differ from the federal status used further down.
			return mData.FilingStatusData[caSettings.EffectiveStateFilingStatus];
		}

		/**
			Main calculate method
		*/
		// ---------------------------------------------------------
		// Overridden from Tax Calculator
		// - Sets up the container
		// - Calculates all the returns for the required status
		// Can then be called to calculate the optimal
		// ---------------------------------------------------------
		public override MasterTaxPackage Calculate()
		{
			// Create the required tax return package for this calculator
			// Call this before calling the calculate method
			if (mMasterTp.StateTaxPackage == null)
			{
				mMasterTp.StateTaxPackage = CreateTaxPackage();
			}

			// First calculate the stuff these  guy will need -
			// Set the multiplier
			catp.Multiplier = caSettings.StateTaxMultiplier;

			// CASDI
			catp.CasdiOwed = caSettings.IncludeCasdi ? calculateCasdi(payer.PrimaryPayer.SdiWages) : 0;
			// The spouse's SDI is only worked out for a joint state return, because only then can
			// the settings be cast to MfjTaxSettings to reach the spouse's own IncludeCasdi flag.
			catp.SpouseCasdiOwed = (caSettings.IsStateMfjIn && ((IStateTaxSettings)((MfjTaxSettings)caSettings).SpouseSettings).IncludeCasdi) ?
				calculateCasdi(payer.TaxSpouse.SdiWages) : 0;

			// Now calculate the form links
			calcForm540();

			// Now the payer liabilities
			var l = mMasterTp.StateTaxPackage.PayerLiability;
			// Liabilities are computed after Form 540 so they can read the finished form lines.
			calculatePayerLiabilites(ref l);

			return mMasterTp;
		}
			
		// --------------------------------------------------------
		private decimal calculateCasdi(decimal wages)
		{
			if (wages != 0)
			{
				// SDI is a flat rate on wages capped at CasdiCap; for example, a 0.006 rate with
				// an 80,000 cap on 100,000 of wages gives 480.
				return mData.CasdiRate * Math.Min(wages, mData.CasdiCap);
			}
			else
			{
				return 0;
			}

		}

		// --------------------------------------------------------
		// Not to be confused with EITC!
		// --------------------------------------------------------
		private void calcForm540()
		{
			Form540 f540 = catp.F540;

			// incase its a repeat run
			if (f540.Used)
			{
				// Clearing on a repeat run stops values from an earlier pass leaking into lines
				// this pass does not set.
				f540.Clear();
			}
			f540.Used = true;

			bool ismarried = caSettings.EffectiveStateFilingStatus == west.tax.us.FilingStatus.MarriedFilingJoint;

			// Exemptions are effectively personal deductions
			catp.PersonalExemptions = ismarried || caSettings.EffectiveStateFilingStatus == west.tax.us.FilingStatus.SurvivingSpouse ? 2 : 1; // Figure out the personal first for readability.
			// One exemption amount serves personal, blind and over-65 lines, so the Single row is
			// read whatever the filing status.
			decimal exemptionAmount = mData.FilingStatusData[FilingStatus.Single].PersonalExemption; // Will produce the same result regardless as mfs and mfj from the same data source
			int exemptions = 0;

			// Check the filing status lines
			switch(caSettings.EffectiveStateFilingStatus)
			{
				case west.tax.us.FilingStatus.Single:
					f540.line1 = true;
					break;
				case west.tax.us.FilingStatus.MarriedFilingJoint:
					f540.line2 = true;
					break;
				case west.tax.us.FilingStatus.MarriedFilingSeparate:
					f540.line3 = true;
					break;
				case west.tax.us.FilingStatus.HeadOfHousehold:
					f540.line4 = true;
					break;
				case west.tax.us.FilingStatus.SurvivingSpouse:
					f540.line5 = true;
					break;
			}

			// Exemptions
			f540.line7 = catp.PersonalExemptions * exemptionAmount;

			// Blind exemptions
			exemptions = 0;
			if (payer.Blind) exemptions++;
			if (ismarried && payer.TaxSpouse.Blind) exemptions++;
			f540.line8 = exemptions * exemptionAmount;

			// Over 65
			exemptions = 0;
			// Pick an arbitary day at the end of the year to determine age
			DateTime endOfYear = new DateTime(Year, 12, 31);
			// Strictly greater than 65 as of 31 December, so someone exactly 65 at year end gets
			// no extra exemption.
			if (payer.GetAgeAsOf(endOfYear) > 65) exemptions++;
			if (ismarried && payer.TaxSpouse.GetAgeAsOf(endOfYear) > 65) exemptions++;
			f540.line9 = exemptions * exemptionAmount;

			// California Dependent Credit
			f540.line10 = (caSettings.IncludeDependentCredit ?
				(((UsTaxPackage)ustp).EffectiveDependentCount + ((UsTaxPackage)ustp).SpecialExemptions) * mData.DependentExemption
				: 0);

			// Total exemption
			f540.line11 = f540.SumRangeDec((int)Form540.L7, (int)Form540.L10);

			// Total qualifying wages
			f540.line12 = payer.Wages;
			// Federal AGI
			f540.line13 = ustp.Agi;
			// Schedule CA
			f540.line14 = calcSched540Ca();
			// Smaller of line 13 or 14
			f540.line15 = f540.line13 - f540.line14;
			// Statepension - don't think they have this kind of pension here.
			f540.line16 = catp.S540Ca.line37C;
			// California adjusted gross income
			f540.line17 = f540.line15 + f540.line16;
			// Standard deduction
			FilingStatusData fsd = getFsData();
			catp.StandardDeduction = fsd.StandardDeduction;
			catp.ItemizedDeduction = catp.S540Ca.line44;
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
			// Lesser of 17 or (18-19)
			f540.line19 = NotLessThanZero(f540.line17 - f540.line18);
			// First calculate tax on 19
			Bracket bracket;
			f540.line20 = fsd.IncomeTaxSchedule.getTax(f540.line19, out bracket);
			((west.tax.TaxPackage)catp).IncomeTaxBracket = bracket;
			// Once federal AGI passes the phaseout, the exemption credits are cut back by the AGI
			// limitation worksheet rather than taken from line 11.
			f540.line21 = (f540.line13 > fsd.ExemptionPhaseout) ? calcAgiLimitationWorksheet(): f540.line11;
			f540.line22 = NotLessThanZero(f540.line20 - f540.line21);
			// Alternative Methods of Calculation
			f540.line23 = 0;
			f540.line24 = f540.line22 + f540.line23;

			//Joint Custody Head of Household Credit
			if (caSettings.EffectiveStateFilingStatus != west.tax.us.FilingStatus.HeadOfHousehold 
				&& caSettings.EffectiveStateFilingStatus != west.tax.us.FilingStatus.SurvivingSpouse
				&& testIfQualifiesForJchhCredit() && caSettings.IncludeJchhCredit)
			{
				catp.QualifiesForJchhCredit = true;
				// The credit is capped at the lesser of the fixed JchhCredit amount and 30% of
				// line 24; for example, tax of 1,000 limits it to 300.
				f540.line25 = Math.Min(mData.JchhCredit, 0.3m * f540.line24);
			}
			else
			{
				catp.QualifiesForJchhCredit = false;
				f540.line25 = 0;
			}

			// Renters credit
			if (caSettings.IncludeRentCredit && payer.PropertyTax <= 0 && f540.line17 <= fsd.RentersCreditCap)
			{
				catp.QualifiesForRentCredit = true;
				f540.line28 = fsd.RentersCredit;
			}
			else
			{
				catp.QualifiesForRentCredit = false;
				f540.line28 = 0;
			}

			// Sum
			f540.line29 = f540.SumRangeDec((int)Form540.L25, (int)Form540.L28);
			// Credits can never push the tax below zero.
			f540.line30 = NotLessThanZero(f540.line24 - f540.line29);
			f540.line31 = calcSched540P();
			f540.line32 = 0; // Can happen for midyear residents
			// Only the part of taxable income above one million attracts the 1% surcharge;
			// 1,200,000 gives 2,000.
			f540.line33 = (f540.line19 > OnePercentSurchargeThreshhold) 
				? (f540.line19 - OnePercentSurchargeThreshhold) * 0.01m: 0; // Finance recources surcharge

			// Lines 34 and 35 carry the same total because nothing is ever subtracted between
			// them.
			f540.line35 = f540.line34 = f540.SumRangeDec((int)Form540.L30, (int)Form540.L33);
			
			// We don't use any of the below - so set to zero
			f540.line36 = 0; // -Senior Head of Household Credit - not applicable
			f540.line37 = 0; // Solar Energy Credit
			f540.line38 = 0; // Voluntary contributions
			f540.line39 = 0; // Middle Class Scholarship Credit
			// CC Credit not always applicable
			if (caSettings.IncludeCcCredit && caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
			{
				f540.line42 = ustp.F2441.line9;
				// The child care credit is the federal Form 2441 expense times a rate looked up
				// from California AGI.
				f540.line43 = f540.line42 * mData.CdccWorksheet.getRate(f540.line17);
			}
			else
			{
				f540.line42 = f540.line43 = 0;
			}
			f540.line44 = f540.line36 + f540.line37 + f540.line38 + f540.line39 + f540.line43;
			f540.line48 = f540.line35 - f540.line44;
		}

		// --------------------------------------------------------
		protected bool testIfQualifiesForJchhCredit()
		{
			bool qualifies = false;
			if (caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold)
			{
				// One child with 40%–60% custodial time is enough, and omitted dependents are
				// skipped; both ends of the range count.
				foreach (ITaxDependent dependent in mPayer.Children.Values)
				{
					if (!dependent.Omit)
					{
						// Child is not available on logic, just percentages, so test against that.
						decimal custody = mSettings.GetCustodialTime(dependent);
						if (custody >= 0.4m && custody <= 0.6m)
						{
							qualifies = true;
						}
					}
				}
			}
			return qualifies;
		}

		// --------------------------------------------------------
		// Most don't appear to be available - will have to query someone
		// a lot of it if for self-employed
		// --------------------------------------------------------
		protected decimal calcSched540Ca()
		{
			FilingStatusData fsd = getFsData();
			west.tax.us.y2007.Form1040 f1040 = ustp.F1040; 
			west.tax.us.y2007.Sched1040A s1040a = ustp.S1040A;
			Form540 f540 = catp.F540;
			Sched540Ca ca540 = catp.S540Ca;

			// incase its a repeat run
			if (ca540.Used)
			{
				ca540.Clear();
			}
			ca540.Used = true;

			// Federal Adjusted Gross Income
			ca540.line7A = f1040.line7;
			ca540.line8A = f1040.line8a;
			ca540.line9aA = f1040.line9a;
			ca540.line10A = f1040.line10;
			ca540.line11A = f1040.line11;
			ca540.line12A = f1040.line12;
			ca540.line13A = f1040.line13;
			ca540.line14A = f1040.line14;
			ca540.line15bA = f1040.line15b;
			ca540.line16bA = f1040.line16b;
			ca540.line17A = f1040.line17;
			ca540.line18A = f1040.line18;
			ca540.line19A = ca540.line19B = f1040.line19;
			ca540.line20a = payer.SocialSecurityBenefits;
			ca540.line20bA = ca540.line20bB = f1040.line20b;
			ca540.line21A = f1040.line21;
			ca540.line21cC = payer.OperatingLosses;
			// Column B keeps the sum of operating losses and the CA net operating loss; Schedule P
			// line 16 reads it back.
			ca540.line21dB = payer.OperatingLosses + payer.CaNetOperatingLoss;

			// B
			decimal adjy = payer.CaAdjustmentToAgi;
			// The sign of the single payer adjustment picks the column: a negative value goes into
			// B as a subtraction, a positive value into C as an addition.
			if (adjy < 0)
			{
				ca540.line7B = Math.Abs(adjy);
				ca540.line7C = 0;
			}
			else
			{
				ca540.line7B = 0;
				ca540.line7C = adjy;
			}
			// C adjustments are in the payer object

			ca540.line22A = ca540.line7A + ca540.line8A + ca540.line9aA + ca540.line10A + ca540.line11A + ca540.line12A +
				ca540.line13A + ca540.line14A + ca540.line15bA + ca540.line16bA +  ca540.line17A + ca540.line18A +
				ca540.line19A + ca540.line20bA + ca540.line21A;
			ca540.line22B = ca540.line7B + ca540.line19B + ca540.line20bB + ca540.line21dB;
			ca540.line22C = ca540.line7C + ca540.line21cC;

			// For this direction, I'll just plug directly into net taxable amount
			ca540.line23A = f1040.line23;
			ca540.line24A = f1040.line24;
			ca540.line25A = f1040.line25;
			ca540.line26A = f1040.line26;
			ca540.line27A = f1040.line27;
			ca540.line28A = f1040.line28;
			ca540.line29A = f1040.line29;
			ca540.line30A = f1040.line30;
			ca540.line31aA = f1040.line31a;
			ca540.line32A = f1040.line32;
			ca540.line33A = f1040.line33;
			ca540.line34A = f1040.line34;

			// Deal with the unrelated adults here.
			if (caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint &&
				Settings.UseDomesticPartnerRules)
			{
				// Column C holds only the difference between support worked out under domestic
				// partner rules and what the federal return already deducted.
				ca540.line31aC = payer.CalculateSupportPaid(fedSettings) - f1040.line31a;
			}


			ca540.line36A = ca540.line23A + ca540.line24A + ca540.line25A + ca540.line26A + ca540.line27A + ca540.line28A +ca540.line29A +
				ca540.line30A + ca540.line31aA + ca540.line32A + ca540.line33A + ca540.line34A;
			ca540.line36C = ca540.line24C + ca540.line29C + ca540.line31aC + ca540.line33C;
			ca540.line37A = ca540.line22A - ca540.line36A;
			ca540.line37B = ca540.line22B - ca540.line36B;
			ca540.line37C = ca540.line22C - ca540.line36C;

			// Itemized Deductions
			ca540.line38 = s1040a.line4 + s1040a.line9 + s1040a.line15 + s1040a.line19 + s1040a.line20 + s1040a.line27 + s1040a.line28;
			ca540.line39 = s1040a.line5;
			ca540.line40 = ca540.line38 - ca540.line39;
			ca540.line41 = payer.CaAdjustmentToItemizedDeductions;
			ca540.line42 = ca540.line40 + ca540.line41;
			ca540.line43 = (f540.line13 > fsd.ItemizedDeductionPhaseout)
				? calcItemizedDeductionWs() : ca540.line42;
			// Finally - the bit that really matters
			ca540.line44 = Math.Max(ca540.line43, fsd.StandardDeduction);

			// Return the AGI, after some kluge
			return ca540.line37B;
		}

		// --------------------------------------------------------
		protected decimal calcAgiLimitationWorksheet()
		{
			Form540 f540 = catp.F540;
			FilingStatusData fsd = getFsData();
			decimal phaseoutThreshhold = fsd.ItemizedDeductionPhaseout;

			// 1 Above line 13, less the next value under phaseoutThreshhold
			// 2 round up to next whole step
			// 3 Multiply by 6
			// effectively works out to a percentage reduction on PEs and dependency deductions
			decimal reductionFactor = west.util.Math.RoundUp((f540.line13 - phaseoutThreshhold) //1
				/ (caSettings.FederalTaxSettings.FilingStatus == FilingStatus.MarriedFilingSeparate ? 1250m : 2500m),
				1m); //2
			reductionFactor *= 6; //3

			// Reduction factors are applied to the product of the multiplied total number
			decimal peReduction = (f540.line7 + f540.line8 + f540.line9) / mData.FilingStatusData[FilingStatus.Single].PersonalExemption * reductionFactor;
			decimal peTotal = f540.line7 + f540.line8 + f540.line9;
			decimal peResult = NotLessThanZero(peTotal - peReduction);

			decimal dependReduction = ((UsTaxPackage)ustp).EffectiveDependentCount * reductionFactor;
			decimal depTotal = f540.line10;
			// Each group of exemptions is floored at zero by itself, so a large reduction on one
			// group cannot eat into the other.
			decimal depResult = NotLessThanZero(depTotal - dependReduction);

			// Deductions
			return peResult + depResult;
		}

		// --------------------------------------------------------
		// This is worked out the same way every year,
		// but it's seems the AmtExemptionPhaseout never
		// kicks in, so using the original caps
		// --------------------------------------------------------
		protected decimal MaxAmtExemptionPhaseout
		{
			get {
				FilingStatusData fsd = getFsData();
				// The AMT exemption is cut by 25% of the excess, so it reaches zero at phaseout +
				// exemption/0.25; for example, an exemption of 60,000 ends 240,000 above the
				// phaseout.
				return fsd.AmtExemptionPhaseout + (fsd.AmtExemption / 0.25m);
			}
		}

		// --------------------------------------------------------
		protected  decimal calcSched540P()
		{
			// This is expected to give the same results every itteration
			// California Alternative Minimum Tax
			FilingStatusData fsd = getFsData();
			west.tax.us.y2007.Sched1040A s1040a = ustp.S1040A;
			Sched540P p540 = catp.S540P;
			Sched540Ca ca540 = catp.S540Ca;
			Form540 f540 = catp.F540;

			// incase its a repeat run
			if (p540.Used)
			{
				p540.Clear();
			}
			p540.Used = true;

			if (catp.Itemized)
			{
				p540.line1 = 0;
				// Taxes are limited to 2.5% of federal AGI for the AMT adjustment.
				p540.line2 = Math.Min(s1040a.line4, ustp.Agi * 0.025m);
				p540.line3 = payer.PropertyTax;
				p540.line4 = payer.AmtMortgageInterestAjustment;
				p540.line5 = s1040a.line26;
			}
			else
			{
				p540.line1 = catp.StandardDeduction;
			}

			p540.line7 = payer.AmtInvestmentInterestExpense;
			p540.line8 = payer.AmtPost1986Depreciation;
			p540.line9 = payer.AmtOtherAdjustments;
			p540.line10 = payer.AmtExcerciseOfIso;
			p540.line11 = payer.AmtPassiveActivities;
			p540.line12 = payer.AmtEstatesAndTrusts;
			p540.line13o = payer.AmtPrivateActivityBondInterest;
			p540.line13m = payer.AmtResearchAndExperimentalCosts;
			p540.line13 = p540.SumRangeDec((int)Sched540P.L13a, (int)Sched540P.L13o);

			p540.line14 = p540.SumRangeDec((int)Sched540P.L1, (int)Sched540P.L12) + p540.line13;

			// When taxable income was floored to zero, the unfloored (possibly negative) figure is
			// used as the AMT starting point.
			p540.line15 = (f540.line19 == 0) ? (f540.line17 - f540.line18) : f540.line19;

			p540.line16 = ca540.line21dB + ca540.line21eB;

			p540.line17 = payer.CaAmtIncomeExclusion;

			if ((ustp.Agi > fsd.ItemizedDeductionPhaseout) && catp.Itemized)
			{
				// The itemized deduction reduction is added back as a positive adjustment; line 9
				// is set only when the worksheet ran past its early returns.
				p540.line18 = -catp.F540ItemDeductWs.line9;
			}
			else
			{
				p540.line18 = 0;
			}
			p540.line19 = p540.SumRangeDec((int)Sched540P.L14, (int)Sched540P.L18);
			p540.line20 = payer.CaAmtNetOperatingLoss;
			p540.line21 = p540.line19 - p540.line20;

			if (caSettings.EffectiveStateFilingStatus == west.tax.us.FilingStatus.MarriedFilingSeparate)
			{
				// Married filing separately adds back part of the lost exemption once AMTI passes
				// the point where the exemption is fully phased out.
				if (p540.line21 > MaxAmtExemptionPhaseout)
					p540.line21 = calcForm540AmtiWs();
			}
			if (p540.line21 > fsd.AmtExemptionPhaseout)
			{
				p540.line22 = calcForm540AmtExemptWs();
			}
			else
			{
				p540.line22 = fsd.AmtExemption;
			}
			p540.line23 = NotLessThanZero(p540.line21 - p540.line22);
			p540.line24 = p540.line23 * mData.AmtRate;
			p540.line25 = catp.F540.line20;
			// Only AMT above the regular tax on line 20 is owed; the result is never negative.
			return p540.line26 = NotLessThanZero(p540.line24 - p540.line25);
		}

		// ----------------------------------------------------
		protected decimal calcForm540AmtExemptWs()
		{
			TaxPackage t = (TaxPackage)mMasterTp.StateTaxPackage;
			Sched540PAmtWs amtWs = t.F540PAmtWs;
			FilingStatusData fsd = getFsData();

			if (amtWs.Used)
			{
				amtWs.Clear();
			}
			amtWs.Used = true;

			amtWs.line1 = fsd.AmtExemption;
			amtWs.line2 = t.S540P.line21;
			amtWs.line3 = fsd.AmtExemptionPhaseout;
			amtWs.line4 = NotLessThanZero(amtWs.line2 - amtWs.line3);
			amtWs.line5 = amtWs.line4 * 0.25m;
			// The exemption is reduced by 25% of the AMTI above the phaseout, down to a floor of
			// zero.
			return amtWs.line6 = NotLessThanZero(amtWs.line1 - amtWs.line5);
		}

		// ---------------------------------------------
		protected decimal calcForm540AmtiWs()
		{
			TaxPackage t = (TaxPackage)mMasterTp.StateTaxPackage;
			Sched540PAmtiWs amti = t.F540AmtiWs;
			FilingStatusData fsd = getFsData();

			if (amti.Used)
			{
				amti.Clear();
			}
			amti.Used = true;

			amti.line1 = t.S540P.line21;
			amti.line2 = MaxAmtExemptionPhaseout;
			amti.line3 = amti.line1 - amti.line2;
			amti.line4 = amti.line3 * 0.25m;
			amti.line5 = Math.Min(amti.line4, fsd.AmtExemption);
			// The add-back is 25% of the excess, capped at one full AMT exemption.
			return amti.line6 = amti.line1 + amti.line5;
		}

		// ------------------------------------------
		protected decimal calcItemizedDeductionWs()
		{
			FilingStatusData fsd = getFsData();
			west.tax.us.y2007.Sched1040A s1040a = ustp.S1040A;
			Sched540CaItemDedWs ws = catp.F540ItemDeductWs;

			if (ws.Used)
			{
				ws.Clear();
			}
			ws.Used = true;


			ws.line1 = catp.S540Ca.line42;
			ws.line2 = s1040a.line4 + s1040a.line14 + s1040a.line20 + s1040a.line28;
			ws.line3 = ws.line1 - ws.line2;
			// Early returns leave the later worksheet lines holding their cleared values.
			if (ws.line3 <= 0) return ws.line1;
			ws.line4 = ws.line3 * 0.8m;
			ws.line5 = catp.F540.line13;
			ws.line6 = fsd.ItemizedDeductionPhaseout;
			ws.line7 = ws.line5 - ws.line6;
			if (ws.line7 <= 0) return ws.line1;
			ws.line8 = ws.line7 * 0.06m;
			 // The reduction is the smaller of 80% of the deductions subject to the limit and 6%
			 // of the AGI over the threshold; for example, 20,000 over gives 1,200.
			 ws.line9 = Math.Min(ws.line4, ws.line8);
			return ws.line10 = ws.line1 - ws.line9;
		}

		/*
		 	Witholding Calculator
		*/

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
				// Joint filers with fewer than 2 allowances use the two-count table, and everyone
				// else the larger one.
				if (allowances < 2) return WitholdingCategory.Married1;
				else return WitholdingCategory.Married2;
			default:
				// Chances are this shouldn't be happening
				return WitholdingCategory.Single;
			}
		}

		protected decimal calculateWithholding(west.tax.us.FilingStatus fs, decimal income, int allowances)
		{
			decimal witholding = 0;

			// -------------------------------
			if (income > 0)
			{
				// Exempt claim amount depends on filing status
				// Check in low income exemptions
				WitholdingCategory dfs = fsToDeductStatus(fs, allowances);
				decimal lowIncome = mData.LowIncExempt[dfs];
				Bracket bracket = null;

				// Now for the fun bit
				if (income > lowIncome)
				{
					// First deduct the standard deduction
					decimal sd = mData.WhStandardDeduction[dfs];
					// Income can turn negative after the standard deduction; the rate table then
					// decides the tax.
					income -= sd;

					// Find the tax associated with this income from the 
					// appropriate withholding chart
					west.tax.us.FilingStatus actFs = fs;

					// Not really a distinction here, the schedules are the same.
					if (actFs == west.tax.us.FilingStatus.MarriedFilingSeparate || actFs == west.tax.us.FilingStatus.SurvivingSpouse)
					{
						actFs = west.tax.us.FilingStatus.Single;
					}

					// Using the selected witholding tables
					decimal withHoldingTotal = mData.WithholdingTables[actFs].getTax(income, out bracket);

					// Now bring allowances into the equation
					decimal allowAmt = allowances * mData.ExemptAllow;
					// Each allowance takes off a fixed credit, and withholding never goes below
					// zero.
					witholding = Math.Max(withHoldingTotal - allowAmt, 0);
				}
			}

			return witholding;
		}
		// This is a bit more to the it to calculate the optimal tax witholding - needs to decide the adjustment
		// based on salary before allowances.
		public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings,
			decimal targetAnnualIncomeTax, west.tax.TaxPackage caTaxPkg)
		{
			WithholdingDetails wd = new WithholdingDetails();

			// Only the first payer in a joint return 
			bool isMultiStatus = pSettings.IsFilingAsMarried;

			// fed will mangage the partners stuff itself
			wd.WithholdingAllowance = 0;
			wd.WithholdingAllowanceCount = 0;
			wd.Withholding = 0;

			// Calculate income by month for all partners.  We do the partner by partner so that
			// args can be restructured if we want to take income currently take home by one partner 
			// and put it on another
			decimal anEmployeeWages = p.Wages;

			// Working towards target to 
			decimal perMonthIncome = anEmployeeWages / 12;
			decimal targetMonthlyTax = Math.Max(targetAnnualIncomeTax / 12, 0);

			// If there is no income, its not possible to work out if witholding is adequate
			if (anEmployeeWages > 0)
			{
				// See if this amount is sufficient
				wd.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, perMonthIncome, wd.WithholdingAllowanceCount);

				// Allowances are raised one at a time until monthly withholding no longer exceeds
				// the target.
				while (wd.Withholding -  targetMonthlyTax > 0)
				{
					wd.WithholdingAllowanceCount++;
					wd.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, perMonthIncome, wd.WithholdingAllowanceCount);
				}
				if (wd.WithholdingAllowanceCount > 0)
				{
					// This is for when we eventually hit the limits of increments of 1
					wd.WithholdingAllowanceCount--;
					wd.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, perMonthIncome, wd.WithholdingAllowanceCount);
				}
			}
			else
			{
				wd.Withholding = 0;
			}

			// Only calculate estimated where no allowances are claimed
			wd.EstimatedTaxes = ((wd.WithholdingAllowanceCount == 0) 
				? Math.Max(targetMonthlyTax - wd.Withholding, 0) : 0);
				return wd;
		}

		public override WithholdingDetails CalculateWithholding(Partner p, ITaxSettings pSettings, 
			decimal targetAnnualTaxes, int allowances, west.tax.TaxPackage caTaxPkg)
		{
			WithholdingDetails wd = new WithholdingDetails();

			// Only the first payer in a joint return 
			bool isMultiStatus = pSettings.IsFilingAsMarried;

			// fed will manage the partners stuff itself
			wd.WithholdingAllowance = 0;
			wd.WithholdingAllowanceCount = allowances;

			// Calculate income by month for all partners.  We do the partner by partner so that
			// args can be restructured if we want to take income currently take home by one partner 
			// and put it on another
			decimal anEmployeeWages = p.Wages;

			// Working towards target to 
			decimal perMonthIncome = anEmployeeWages / 12;

			// Calculate payer tax withholding
			wd.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, perMonthIncome, wd.WithholdingAllowanceCount);

			// Only calculate estimated where no allowances are claimed
			wd.EstimatedTaxes = ((wd.WithholdingAllowanceCount == 0) 
				? Math.Max((targetAnnualTaxes / 12) - wd.Withholding, 0) : 0);
			return wd;
		}
	}

	/**
		ADDITIONAL DATA CONTAINERS SPECIFIC TO CALIFORNIA
	*/
	public class FilingStatusData
	{
		protected TaxRateSchedule mIncomeTaxSchedule;
		protected decimal mRentersCreditCap;
		protected decimal mAmtExemption;
		protected decimal mAmtExemptionPhaseout;
		protected decimal mItemizedDeductionPhaseout;
		protected decimal mRentersCredit;
		protected decimal mStandardDeduction;
		protected decimal mPersonalExemption;
		protected decimal mExemptionPhaseout;

		/**
			Setters/Getters
		*/
		public TaxRateSchedule IncomeTaxSchedule
		{
			get {
				return mIncomeTaxSchedule;
			}
			set {
				mIncomeTaxSchedule = value;
			}
		}
		public decimal RentersCreditCap
		{
			get {
				return mRentersCreditCap;
			}
			set {
				mRentersCreditCap = value;
			}
		}
		public decimal AmtExemption
		{
			get {
				return mAmtExemption;
			}
			set {
				mAmtExemption = value;
			}
		}
		public decimal AmtExemptionPhaseout
		{
			get {
				return mAmtExemptionPhaseout;
			}
			set {
				mAmtExemptionPhaseout = value;
			}
		}
		public decimal ItemizedDeductionPhaseout
		{
			get
			{
				return mItemizedDeductionPhaseout;
			}
			set
			{
				mItemizedDeductionPhaseout = value;
			}
		}
		public decimal RentersCredit
		{
			get {
				return mRentersCredit;
			}
			set {
				mRentersCredit = value;
			}
		}
		public decimal StandardDeduction
		{
			get {
				return mStandardDeduction;
			}
			set {
				mStandardDeduction = value;
			}
		}
		public decimal PersonalExemption
		{
			get {
				return mPersonalExemption;
			}
			set {
				mPersonalExemption = value;
			}
		}
		public decimal ExemptionPhaseout
		{
			get {
				return mExemptionPhaseout;
			}
			set {
				mExemptionPhaseout = value;
			}
		}


	}
}
