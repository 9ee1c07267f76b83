/*
 * Computes a California return and state withholding. Calculate makes sure a state package exists,
 * figures SDI for payer and spouse, then fills Form 540. Form 540 pulls federal 1040 and Schedule
 * A figures into Schedule CA 540 and, when needed, runs the itemized deduction, AGI limitation,
 * Schedule P and AMT worksheets. All of these write into forms held by the state package; each
 * form is cleared and reused on every run. Order matters: later lines read results that earlier
 * steps stored on the package. The withholding methods use the monthly tables in the shared rate
 * data.
 */
#region References
using System;
using System.Collections.Generic;
using west.support;
using west.tax;
using west.tax.state;
using west.tax.us;
#endregion

namespace west.tax.state.ca.y2008
{
	public class TaxCalculator<TaxDataType> : StateTaxCalculator where TaxDataType : class, ITaxData
	{
		/// <summary>
		/// Static, so every calculator of the same TaxDataType shares one instance. It stays null
		/// until a subclass assigns it, as TaxCalculator2008's static constructor does, and nearly
		/// every step below dereferences it.
		/// </summary>
		protected static TaxDataType mData = default( TaxDataType );

		protected static readonly decimal OnePercentSurchargeThreshhold = 1000000m;
		/// <summary>
		/// Renters credit requires property tax at or below 1,200.
		/// </summary>
		protected static readonly decimal sRentersCreditPropertyTaxThreshhold = 1200;

		public TaxCalculator( MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings,
			Dictionary<Child, IChildSettings> childSettings )
			: base( Jurisdiction.CA, tp, payer, settings, childSettings, 2008 )
		{
			initData();
		}

		public TaxCalculator( MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings,
			Dictionary<Child, IChildSettings> childSettings, int year )
			: base( Jurisdiction.CA, tp, payer, settings, childSettings, year )
		{
			initData();
		}

		#region Data Initializer
		/// <summary>
		/// Empty hook that both constructors call; subclasses override it to prepare data.
		/// </summary>
		protected virtual void initData()
		{
		}
		#endregion

		public override west.tax.TaxPackage CreateTaxPackage()
		{
			return new west.tax.state.ca.y2008.TaxPackage( Year );
		}

		#region Accessors
		/// <summary>
		/// Casts the master package's state package to this namespace's TaxPackage. Calculate
		/// creates it first when it is absent.
		/// </summary>
		protected TaxPackage catp
		{ get { return (TaxPackage) MasterTaxPackage.StateTaxPackage; } }

		protected IStateTaxSettings caSettings
		{ get { return (IStateTaxSettings) Settings; } }

		/// <summary>
		/// The Form 540 steps read federal AGI, 1040 lines, Schedule A and Form 2441 through this,
		/// so they use whatever the federal package holds when Calculate runs.
		/// </summary>
		protected west.tax.us.y2008.TaxPackage ustp
		{ get { return (west.tax.us.y2008.TaxPackage) mMasterTp.UsTaxPackage; } }

		protected west.tax.us.IUsTaxSettings fedSettings
		{ get { return caSettings.FederalTaxSettings; } }

		protected ITaxPayer payer { get { return Payer; } }
		#endregion
		#region Data Accessors
		/// <summary>
		/// Every per-status amount used below comes from the entry for the effective state filing
		/// status.
		/// </summary>
		protected FilingStatusData getFsData()
		{ return mData.FilingStatusData[caSettings.EffectiveStateFilingStatus]; }
		#endregion

		#region Master Calculator
		public override MasterTaxPackage Calculate()
		{
			if ( mMasterTp.StateTaxPackage == null )
			{
				// Creates the state package lazily; an existing package is kept and its forms are
				// cleared as they are recalculated.
				mMasterTp.StateTaxPackage = CreateTaxPackage();
			}
			catp.Multiplier = caSettings.StateTaxMultiplier;

			// Payer SDI is computed only when the settings include it; otherwise it is 0.
			catp.CasdiOwed = (caSettings.IncludeCasdi) ?
				calculateCasdi( payer.PrimaryPayer.SdiWages ) : 0;


			// The && short-circuits, so the cast of the settings to MfjTaxSettings happens only
			// when IsStateMfjIn is true. In that case the settings must be an MfjTaxSettings, or
			// reading SpouseSettings throws.
			catp.SpouseCasdiOwed = (caSettings.IsStateMfjIn &&
            ((IStateTaxSettings) ( caSettings as MfjTaxSettings ).SpouseSettings).IncludeCasdi) ?
				calculateCasdi( payer.TaxSpouse.SdiWages ) : 0;

			calcForm540();

			// Set Tax to Partner / Spouse
			Dictionary<string, decimal> payerLiability = mMasterTp.StateTaxPackage.PayerLiability;
			// Splits the computed state tax among the payer's partners through the package's
			// liability dictionary.
			calculatePayerLiabilites( ref payerLiability );

			return mMasterTp;
		}



		/// <summary>
		/// SDI is the rate applied to wages capped at CasdiCap. For instance, with a cap of 80,000,
		/// wages of 100,000 are taxed on 80,000. Zero wages return 0 without a lookup.
		/// </summary>
		private decimal calculateCasdi( decimal wages )
		{
			return ! wages.Equals( 0 ) ?
				mData.CasdiRate *
				Math.Min( wages, mData.CasdiCap ) : 0m;
		}

		private void calcForm540()
		{
			Form540 f540 = catp.F540;
			if ( f540.Used )
			{
				// Clearing before reuse keeps values from an earlier Calculate from leaking into
				// lines this run does not set.
				f540.Clear();
			}
			f540.Used = true;

			// Personal Info
			switch ( caSettings.EffectiveStateFilingStatus )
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

			bool mfj = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint;
			// MFJ and qualifying widow(er) count two personal exemptions; the Single per-exemption
			// amount is used for every status.
			catp.PersonalExemptions = mfj || caSettings.EffectiveStateFilingStatus == FilingStatus.SurvivingSpouse ? 2 : 1;
			decimal pExemption = mData.FilingStatusData[FilingStatus.Single].PersonalExemption;
			f540.line7 = catp.PersonalExemptions * pExemption;
			// The counter is reused: first it counts blind exemptions, then age exemptions. The
			// spouse is counted only for MFJ.
			decimal exCt = 0;
			exCt += payer.Blind ? 1 : 0;
			exCt += mfj && payer.TaxSpouse.Blind ? 1 : 0;
			f540.line8 = exCt * pExemption;
			exCt = 0;
			// Age is measured at December 31 of the tax year, so turning 65 on that day qualifies.
			DateTime effDate = new DateTime( Year, 12, 31 );
			if ( payer.GetAgeAsOf( effDate ) >= 65 )
			{
				exCt++;
			}
			if ( mfj && payer.TaxSpouse.GetAgeAsOf( effDate ) >= 65 )
			{
				exCt++;
			}
			f540.line9 = exCt * pExemption;
			// Dependent credit is (EffectiveDependentCount + SpecialExemptions) ×
			// DependentExemption, or 0 when the setting is off.
			f540.line10 = caSettings.IncludeDependentCredit ?
				(ustp.EffectiveDependentCount +
				ustp.SpecialExemptions) * mData.DependentExemption : 0;

			// Line 11 total exemptions
			f540.line11 = f540.SumRangeDec( Form540.L7, Form540.L10 );

			f540.line12 = payer.Wages;
			// Line 14 Scheule CA 540 Attachment C
			f540.line13 = ustp.Agi;
			f540.line14 = calcScheduleCA540();
			f540.line15 = f540.line13 - f540.line14;
			f540.line16 = catp.ScheduleCA540.line37C; //connector
			f540.line17 = f540.line15 + f540.line16;
			FilingStatusData fsData = getFsData();
			catp.StandardDeduction = fsData.StandardDeduction;
			catp.ItemizedDeduction = catp.ScheduleCA540.line44;
			// Automatic itemizes only when itemized strictly exceeds standard, so a tie takes the
			// standard deduction; Itemized always takes the itemized figure.
			if ( fedSettings.EffectiveDeductionMethod == DeductionMethod.Automatic &&
				catp.ItemizedDeduction > catp.StandardDeduction ||
				fedSettings.EffectiveDeductionMethod == DeductionMethod.Itemized )
			{
				f540.line18 = catp.ItemizedDeduction ;
				catp.Itemized = true;
			}
			else
			{
				f540.line18 = catp.StandardDeduction;
				catp.Itemized = false;
			}

			f540.line19 = NotLessThanZero( f540.line17 - f540.line18 );

			// The bracket reached is stored on the package for later display or use.
			f540.line20 = fsData.IncomeTaxSchedule.getTax( f540.line19,
				out Bracket bracket );
			catp.IncomeTaxBracket = bracket;

			// Line 21 Exemption Amount X
			f540.line21 = f540.line13 > fsData.ExemptionPhaseout ?
			        calcAgiLimitationWorksheet() : f540.line11;

			// Line 22 Subtract Line 21 from Line 20.
			f540.line22 = NotLessThanZero( f540.line20 - f540.line21 );

			f540.line23 = 0;

			f540.line24 = f540.line22 + f540.line23;

			// Line 25 Joint Custody Head of Household Credit 
			if ( caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold &&
				caSettings.EffectiveStateFilingStatus != FilingStatus.SurvivingSpouse &&
				testIfQualifiesForJchhCredit() &&
				caSettings.IncludeJchhCredit
				)
			{
				catp.QualifiesForJchhCredit = true;
				f540.line25 = Math.Min( mData.JchhCredit, 0.3m * f540.line24 );
			}
			else
			{
				catp.QualifiesForJchhCredit = false;
				f540.line25 = 0;
			}

			// Line 28 Change in Renters Credit
			if ( caSettings.IncludeRentCredit &&
				payer.PropertyTax <= sRentersCreditPropertyTaxThreshhold
				&& f540.line17 <= fsData.RentersCreditCap )
			{
				catp.QualifiesForRentCredit = true;
				f540.line28 = fsData.RentersCredit;
			}
			else
			{
				catp.QualifiesForRentCredit = false;
				f540.line28 = 0;
			}

			f540.line29 = f540.SumRangeDec( Form540.L25, Form540.L28 );

			f540.line30 = NotLessThanZero( f540.line24 - f540.line29 );


			// Line 31 Scheule CA 540 / Attachment P
			f540.line31 = calcScheduleP540();

			// Line 32 is supposed to add line 82 and 83 of the 540-2 instructions
			// but I don't see how they are different from this line calc.
			f540.line32 = 0;

			f540.line33 = f540.line19 > OnePercentSurchargeThreshhold ?
				(f540.line19 - OnePercentSurchargeThreshhold) * 0.01m : 0;

			// Line 35 tax on all income before credit.
			f540.line35 = f540.line34 = f540.SumRangeDec( Form540.L30, Form540.L33 );

			f540.line36 = 0;
			f540.line37 = 0;
			f540.line38 = 0;
			f540.line39 = 0;

			// line 42 allowable expenses after employer contributed benefits.
			// line 43 non refundable child care credit.
			if ( caSettings.IncludeCcCredit &&
				caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint )
			{
				f540.line42 = ustp.F2441.line9;
				f540.line43 = f540.line42 * mData.CdccWorksheet.getRate( f540.line17 );
			}
			else
			{
				f540.line42 = 0;
				f540.line43 = 0;
			}
			//line 44
			f540.line44 = f540.line36 + f540.line37 + f540.line38 + f540.line39 + f540.line43;

			f540.line48 = f540.line35 - f540.line44;
		}

		/// <summary>
		/// Returns true if any non-omitted child's custodial share is between 0.40 and 0.60
		/// inclusive; 0.5 qualifies and 0.65 does not. HOH always returns false. The loop does not
		/// stop at the first match, so the result is the same either way.
		/// </summary>
		protected bool testIfQualifiesForJchhCredit()
		{
			bool ret = false;

			if ( caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold )
			{
				foreach ( ITaxDependent dep in payer.Children.Values )
				{
					if ( dep.Omit ) continue;
					decimal pct = caSettings.GetCustodialTime( dep );
					if ( pct >= .40m && pct <= .6m )
					{
						ret = true;
					}
				}
			}
			return ret;
		}

		protected decimal calcScheduleCA540()
		{
			FilingStatusData fsData = getFsData();
			west.tax.us.y2008.Form1040 f1040 = ustp.F1040;
			west.tax.us.y2008.ScheduleA fedSchA = ustp.ScheduleA;
			Form540 f540 = catp.F540;
			ScheduleCA540 caSchedA = catp.ScheduleCA540;
			if ( caSchedA.Used )
			{
				caSchedA.Clear();
			}
			caSchedA.Used = true;

			caSchedA.line7A = f1040.line7;
			caSchedA.line8A = f1040.line8a;
			caSchedA.line9aA = f1040.line9a;
			caSchedA.line10A = f1040.line10;
			caSchedA.line11A = f1040.line11;
			caSchedA.line12A = f1040.line12;
			caSchedA.line13A = f1040.line13;
			caSchedA.line14A = f1040.line14;
			caSchedA.line15bA = f1040.line15b;
			caSchedA.line16bA = f1040.line16b;
			caSchedA.line17A = f1040.line17;
			caSchedA.line18A = f1040.line18;
			caSchedA.line19A = caSchedA.line19B = f1040.line19;
			caSchedA.line20a = payer.SocialSecurityBenefits;
			caSchedA.line20bA = caSchedA.line20bB = f1040.line20b;
			caSchedA.line21A = f1040.line21;
			caSchedA.line21cC = payer.OperatingLosses;
			caSchedA.line21dB = payer.OperatingLosses + payer.CaNetOperatingLoss;
			decimal adj = payer.CaAdjustmentToAgi;
			// The sign picks the column: an adjustment of −500 puts 500 in column B (subtraction),
			// and +500 puts 500 in column C (addition).
			if ( adj < 0 )
			{
				caSchedA.line7B = Math.Abs( adj );
				caSchedA.line7C = 0;
			}
			else
			{
				caSchedA.line7B = 0;
				caSchedA.line7C = adj;
			}
			caSchedA.line22A = caSchedA.line7A + caSchedA.line8A + caSchedA.line9aA +
				caSchedA.line10A + caSchedA.line11A + caSchedA.line12A + caSchedA.line13A +
				caSchedA.line14A + caSchedA.line15bA + caSchedA.line16bA + caSchedA.line17A +
				caSchedA.line18A + caSchedA.line19A + caSchedA.line20bA + caSchedA.line21A;
			caSchedA.line22B = caSchedA.line7B + caSchedA.line19B + caSchedA.line20bB + caSchedA.line21dB;
			caSchedA.line22C = caSchedA.line7C + caSchedA.line21cC;
			caSchedA.line23A = f1040.line23;
			caSchedA.line24A = f1040.line24;
			caSchedA.line25A = f1040.line25;
			caSchedA.line26A = f1040.line26;
			caSchedA.line27A = f1040.line27;
			caSchedA.line28A = f1040.line28;
			caSchedA.line29A = f1040.line29;
			caSchedA.line30A = f1040.line30;
			caSchedA.line31aA = f1040.line31a;
			caSchedA.line32A = f1040.line32;
			caSchedA.line33A = f1040.line33;
			caSchedA.line34A = f1040.line34;
			caSchedA.line36A = caSchedA.line23A + caSchedA.line24A + caSchedA.line25A + caSchedA.line26A +
				caSchedA.line27A + caSchedA.line28A + caSchedA.line29A + caSchedA.line30A +
				caSchedA.line31aA + caSchedA.line32A + caSchedA.line33A + caSchedA.line34A;
			if ( caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint &&
				Settings.UseDomesticPartnerRules )
			{
				caSchedA.line31aC = payer.CalculateSupportPaid( fedSettings ) - f1040.line31a;
			}
			caSchedA.line36C = caSchedA.line24C + caSchedA.line31aC + caSchedA.line33C;
			caSchedA.line37A = caSchedA.line22A - caSchedA.line36A;
			caSchedA.line37B = caSchedA.line22B - caSchedA.line36B;
			caSchedA.line37C = caSchedA.line22C - caSchedA.line36C;
			caSchedA.line38 = fedSchA.line4 +
				fedSchA.line9 + fedSchA.line15 + fedSchA.line19 + fedSchA.line20 +
				fedSchA.line27 + fedSchA.line28;
			caSchedA.line39 = fedSchA.line5;
			caSchedA.line40 = caSchedA.line38 - caSchedA.line39;
			caSchedA.line41 = payer.CaAdjustmentToItemizedDeductions;
			caSchedA.line42 = caSchedA.line40 + caSchedA.line41;
			//connector
			if ( f540.line13 > fsData.ItemizedDeductionPhaseout )
			{
				caSchedA.line43 = calcItemizedDeductionWs();
			}
			else
			{
				caSchedA.line43 = caSchedA.line42;
			}
			//connector
			caSchedA.line44 = Math.Max( caSchedA.line43,
				fsData.StandardDeduction );


			return caSchedA.line37B;
		}

		protected decimal calcAgiLimitationWorksheet()
		{
			Form540 f540 = catp.F540;
			decimal phaseOut = getFsData().ItemizedDeductionPhaseout;
			decimal amt =
			   west.util.Math.RoundUp( ( f540.line13 - phaseOut ) /
				( caSettings.FederalTaxSettings.FilingStatus
					== FilingStatus.MarriedFilingSeparate ? 1250m :
						2500m ), 1m ) * 6;

			decimal exemptPhase = ( f540.line7 + f540.line8 + f540.line9 ) / mData.FilingStatusData[FilingStatus.Single].PersonalExemption * amt;
			decimal pExemption = f540.line7 + f540.line8 + f540.line9;
			decimal exemptAmt1 = NotLessThanZero( pExemption - exemptPhase );
			decimal exemptAmt2 = (decimal) ustp.EffectiveDependentCount * amt;
			decimal dExemption = f540.line10;
			decimal exemptAmt3 = NotLessThanZero( dExemption - exemptAmt2 );

			return exemptAmt1 + exemptAmt3;
		}

		/// <summary>
		/// The AMT exemption shrinks by 25% of the excess, so it reaches zero at phaseout +
		/// exemption ÷ 0.25. With an exemption of 10,000, that is 40,000 above the phaseout.
		/// </summary>
		protected decimal MaxAmtExemptionPhaseout =>
				getFsData().AmtExemptionPhaseout +
				getFsData().AmtExemption / .25m;

		protected decimal calcScheduleP540()
		{
			FilingStatusData data = getFsData();
			west.tax.us.y2008.ScheduleA federalSchA = ustp.ScheduleA;
			ScheduleP540 p540 = catp.ScheduleP540;
			ScheduleCA540 ca540 = catp.ScheduleCA540;
			Form540 f540 = catp.F540;
			if ( p540.Used )
			{
				p540.Clear();
			}
			p540.Used = true;

			if ( catp.Itemized )
			{
				p540.line1 = 0;
				p540.line2 = Math.Min( federalSchA.line4, ustp.Agi * .025m );
				p540.line3 = payer.PropertyTax;
				p540.line4 = payer.AmtMortgageInterestAjustment;
				p540.line5 = federalSchA.line26;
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
			p540.line13 = p540.SumRangeDec( ScheduleP540.L13a, ScheduleP540.L13o );
			p540.line14 = p540.SumRangeDec( ScheduleP540.L1, ScheduleP540.L12 ) + p540.line13;
			p540.line15 = f540.line19 == 0 ? f540.line17 - f540.line18 : f540.line19;
			p540.line16 = ca540.line21dB + ca540.line21eB; /* may be negative */
			p540.line17 = payer.CaAmtIncomeExclusion;
			// Reads line9, which calcItemizedDeductionWs filled earlier in this run under the same
			// AGI test. It is negated to add the itemized reduction back.
			if ( ustp.Agi > data.ItemizedDeductionPhaseout && catp.Itemized )
				p540.line18 = -catp.ItemizedDeductionWs.line9;
			else
				p540.line18 = 0;


			// Line 19 
			p540.line19 = p540.SumRangeDec( ScheduleP540.L14, ScheduleP540.L18 );
			p540.line20 = Math.Min( p540.line19 * .9m, payer.CaAmtNetOperatingLoss );
			p540.line21 = p540.line19 - p540.line20;
			if ( caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate &&
				p540.line21 > MaxAmtExemptionPhaseout )
				p540.line21 = calcForm540AmtiWs();
			if ( p540.line21 > data.AmtExemptionPhaseout )
				p540.line22 = calcForm540AmtExemptWs();
			else
				p540.line22 = data.AmtExemption;
			p540.line23 = NotLessThanZero( p540.line21 - p540.line22 );
			p540.line24 = p540.line23 * mData.AmtRate;
			p540.line25 = catp.F540.line20;
			p540.line26 = NotLessThanZero( p540.line24 - p540.line25 );
			return p540.line26;
		}

		/// <summary>
		///  AMT Exemption Amount Wks
		/// </summary>
		protected decimal calcForm540AmtExemptWs()
		{
			TaxPackage ca = (TaxPackage) mMasterTp.StateTaxPackage;
			AMTWorksheet amt = ca.AMTWs;
			FilingStatusData data = getFsData();
			if ( amt.Used )
			{
				amt.Clear();
			}
			amt.Used = true;
			amt.line1 = data.AmtExemption;
			amt.line2 = ca.ScheduleP540.line21;
			amt.line3 = data.AmtExemptionPhaseout;
			amt.line4 = NotLessThanZero( amt.line2 - amt.line3 );
			amt.line5 = amt.line4 * .25m;
			amt.line6 = NotLessThanZero( amt.line1 - amt.line5 );
			return amt.line6;
		}

		/// <summary>
		/// AMT adjusted Amount Wks
		/// </summary>
		protected decimal calcForm540AmtiWs()
		{
			TaxPackage ca = (TaxPackage) mMasterTp.StateTaxPackage;
			AMTIWorksheet amtI = ca.AMTIWs;
			FilingStatusData data = getFsData();
			if ( amtI.Used )
			{
				amtI.Clear();
			}
			amtI.Used = true;
			amtI.line1 = ca.ScheduleP540.line21;
			amtI.line2 = MaxAmtExemptionPhaseout;
			amtI.line3 = amtI.line1 - amtI.line2;
			amtI.line4 = amtI.line3 * .25m;
			amtI.line5 = Math.Min( amtI.line4, data.AmtExemption );
			amtI.line6 = amtI.line1 + amtI.line5;
			return amtI.line6;
		}

		protected decimal calcItemizedDeductionWs()
		{
			FilingStatusData data = getFsData();
			west.tax.us.y2008.ScheduleA fedSchA = ustp.ScheduleA;
			ItemizedDeductionWorksheet deduct = catp.ItemizedDeductionWs;
			if ( deduct.Used )
			{
				deduct.Clear();
			}
			deduct.Used = true;

			//connector
			deduct.line1 = catp.ScheduleCA540.line42;
			deduct.line2 =
				fedSchA.line4 + fedSchA.line14 +
				fedSchA.line20 + fedSchA.line28;

			deduct.line3 = deduct.line1 - deduct.line2;

			if ( deduct.line3 <= 0 ) return deduct.line1;

			deduct.line4 = deduct.line3 * .8m;

			deduct.line5 = catp.F540.line13;
			deduct.line6 = data.ItemizedDeductionPhaseout;

			deduct.line7 = deduct.line5 - deduct.line6;

			if ( deduct.line7 <= 0 ) return deduct.line1;

			deduct.line8 = deduct.line7 * .06m;

			deduct.line9 = Math.Min( deduct.line4, deduct.line8 );
			deduct.line10 = deduct.line1 - deduct.line9;

			return deduct.line10;
		}
		#endregion
		#region Witholding
		/// <summary>
		/// MFS uses the Single category. MFJ with fewer than 2 allowances is Married1, otherwise
		/// Married2. Any other status, surviving spouse included, falls back to Single.
		/// </summary>
		protected WitholdingCategory fsToDeductStatus( FilingStatus status, long allowances )
		{
			switch ( status )
			{
				case FilingStatus.Single:
					return WitholdingCategory.Single;
				case FilingStatus.MarriedFilingSeparate:
					return WitholdingCategory.Single;
				case FilingStatus.HeadOfHousehold:
					return WitholdingCategory.HeadOfHousehold;
				case FilingStatus.MarriedFilingJoint:
					if ( allowances < 2 )
						return WitholdingCategory.Married1;
					return WitholdingCategory.Married2;
			}
			return WitholdingCategory.Single;
		}

		/// <summary>
		/// Income is a single period's wages. At or below the low-income exemption, withholding is
		/// 0. Otherwise the standard deduction is subtracted, the table tax is found, and
		/// allowances × ExemptAllow are taken off, floored at zero. Deduction amounts are keyed by
		/// category, but tables are keyed by filing status, with MFS and surviving spouse mapped to
		/// Single.
		/// </summary>
		protected decimal calculateWithholding( FilingStatus fs, decimal income, int allowances )
		{
			if ( income <= 0 ) return 0;

			// Determin which deduction status to use. The schedule is the same for all others.
			WitholdingCategory status = fsToDeductStatus( fs, allowances );

			decimal lowIncExempt = mData.LowIncExempt[status];

			Bracket bracket = null;
			if ( income > lowIncExempt )
			{
				decimal stdDeduct = mData.WhStandardDeduction[status];
				if ( fs == FilingStatus.MarriedFilingSeparate || fs == FilingStatus.SurvivingSpouse )
					fs = FilingStatus.Single;

				income -= stdDeduct;
				decimal regTaxAmount = mData.WithholdingTables[fs].getTax( income, out bracket );
				decimal allowanceAmt = allowances * mData.ExemptAllow;
				return Math.Max( regTaxAmount - allowanceAmt, 0 );
			}
			else
				return 0;
		}
		/// <summary>
		/// Adds allowances one at a time until monthly withholding no longer exceeds the target,
		/// then steps back one so withholding stays above it. For example, with 300/250/190 at
		/// 0/1/2 allowances and a target of 200, the result is 1 allowance withholding 250. The
		/// loop ends once allowances bring withholding to the target or to zero, which needs a
		/// positive ExemptAllow.
		/// </summary>
		public override WithholdingDetails CalculateOptimalWithholding(
			west.Partner p,
			ITaxSettings pSettings,
			decimal targetAnnualIncomeTax,
			west.tax.TaxPackage caTaxPkg )
		{
			WithholdingDetails wh = new WithholdingDetails();

			bool filingAsMarried = pSettings.IsFilingAsMarried;
			wh.WithholdingAllowance = 0;    // start assuming target Withholding of 0
			wh.WithholdingAllowanceCount = 0;
			wh.Withholding = 0;

			decimal annualWages = p.Wages;

			decimal monthlyWages = annualWages / 12;
			decimal monthlyTax = Math.Max( targetAnnualIncomeTax / 12, 0 );

			if ( annualWages > 0 )
			{
				wh.Withholding = calculateWithholding( ((IStateTaxSettings) pSettings).EffectiveStateFilingStatus,
					monthlyWages, wh.WithholdingAllowanceCount );

				while ( wh.Withholding - monthlyTax > 0 )
				{
					wh.WithholdingAllowanceCount += 1;
					wh.Withholding = calculateWithholding( ((IStateTaxSettings) pSettings).EffectiveStateFilingStatus,
						monthlyWages, wh.WithholdingAllowanceCount );
				}
				if ( wh.WithholdingAllowanceCount > 0 )
				{
					wh.WithholdingAllowanceCount -= 1;
					wh.Withholding = calculateWithholding( ((IStateTaxSettings) pSettings).EffectiveStateFilingStatus,
						monthlyWages, wh.WithholdingAllowanceCount );
				}
			}
			else
			{
				wh.Withholding = 0;
			}

			// EstomatedTaxes are calculated AFTER withholdingallowances are calced and used to subtract
			// from the withholding to arive at a lower EstTax
			wh.EstimatedTaxes = ( wh.WithholdingAllowanceCount == 0 ) ?
				Math.Max( monthlyTax - wh.Withholding, 00 ) : 0;
			return wh;
		}

		/// <summary>
		/// Uses the caller's allowance count as given. Estimated tax is the monthly target
		/// shortfall, and only when allowances are zero.
		/// </summary>
		public override WithholdingDetails CalculateWithholding( Partner p, ITaxSettings pSettings, decimal targetAnnualTaxes, int allowances, west.tax.TaxPackage caTaxPkg )
		{
			WithholdingDetails ret = new WithholdingDetails();

			bool filingAsMarried = pSettings.IsFilingAsMarried;
			ret.WithholdingAllowance = 0;    // start assuming target Withholding of 0
			ret.WithholdingAllowanceCount = allowances;

			decimal annualWages = p.Wages;
			decimal monthlyWages = annualWages / 12;

			ret.Withholding = calculateWithholding( ((IStateTaxSettings) pSettings).EffectiveStateFilingStatus, monthlyWages, ret.WithholdingAllowanceCount );

			// EstimatesdTaxes are calculated AFTER withholdingallowances are calced and used to subtract
			// from the withholding to arive at a lower EstTax
			ret.EstimatedTaxes = ( ret.WithholdingAllowanceCount == 0 ) ?
				Math.Max( ( targetAnnualTaxes / 12 ) - ret.Withholding, 0 ) : 0;

			return ret;
		}
		#endregion
	}
}
