using System;
using System.Collections.Generic;

using FilingStatus = west.tax.us.FilingStatus;

namespace west.tax.us.y2007
{
	/// <summary>
	/// A simple container class that wraps year-specific constant options
	/// in a per-filing-status-specific form.
	/// </summary>
	public class FilingStatusData
	{
		protected decimal mAmtPhaseoutStart;
		protected decimal mFicaWkshtLine10;
		protected TaxRateSchedule mIncomeTaxSchedule;
		protected decimal mAmtExemption;
		protected decimal mCtcPhaseout;
		protected decimal mItemDedThresh;
		protected decimal mCapitalLossCap;
		protected decimal mFicaWkshtLine8;
		protected decimal mStandardDeduction;
		protected decimal mExemptionCap;
		protected decimal mAmtCeiling;
		protected decimal mExemptionPhaseout;

		/// <summary>
		/// Income at which the initial ("lower") rate of AMT applies
		/// </summary>
		public decimal AmtPhaseoutStart
		{
			get
			{
				return mAmtPhaseoutStart;
			}
			set
			{
				mAmtPhaseoutStart = value;
			}
		}

		/// <summary>
		/// FICA worksheet, line 10: medicare maximum
		/// </summary>
		public decimal FicaWkshtLine10
		{
			get
			{
				return mFicaWkshtLine10;
			}
			set
			{
				mFicaWkshtLine10 = value;
			}
		}

		/// <summary>
		/// Ordinary brackets and rates for income tax liability
		/// </summary>
		public TaxRateSchedule IncomeTaxSchedule
		{
			get
			{
				return mIncomeTaxSchedule;
			}
			set
			{
				mIncomeTaxSchedule = value;
			}
		}

		/// <summary>
		/// AMT exemption
		/// </summary>
		public decimal AmtExemption
		{
			get
			{
				return mAmtExemption;
			}
			set
			{
				mAmtExemption = value;
			}
		}

		/// <summary>
		/// Income at which CTCs being to phase out
		/// </summary>
		public decimal CtcPhaseout
		{
			get
			{
				return mCtcPhaseout;
			}
			set
			{
				mCtcPhaseout = value;
			}
		}

		/// <summary>
		/// Income threshold for itemized deduction phaseout
		/// worksheet
		/// </summary>
		public decimal ItemDedThresh
		{
			get
			{
				return mItemDedThresh;
			}
			set
			{
				mItemDedThresh = value;
			}
		}

		/// <summary>
		/// Short-term capital losses cap; when exceeding this cap, carryover is classified as
		/// long-term
		/// </summary>
		public decimal CapitalLossCap
		{
			get
			{
				return mCapitalLossCap;
			}
			set
			{
				mCapitalLossCap = value;
			}
		}

		/// <summary>
		/// FICA worksheet, line 8: social security max.
		/// </summary>
		public decimal FicaWkshtLine8
		{
			get
			{
				return mFicaWkshtLine8;
			}
			set
			{
				mFicaWkshtLine8 = value;
			}
		}

		/// <summary>
		/// Standard deduction
		/// </summary>
		public decimal StandardDeduction
		{
			get
			{
				return mStandardDeduction;
			}
			set
			{
				mStandardDeduction = value;
			}
		}

		/// <summary>
		/// Income threshold for phaseout of personal exemptions
		/// </summary>
		public decimal ExemptionCap
		{
			get
			{
				return mExemptionCap;
			}
			set
			{
				mExemptionCap = value;
			}
		}

		/// <summary>
		/// Income ceiling above which the AMT starts to be ignored
		/// </summary>
		public decimal AmtCeiling
		{
			get
			{
				return mAmtCeiling;
			}
			set
			{
				mAmtCeiling = value;
			}
		}

		/// <summary>
		/// Starting point for phase-out of personal exemptions
		/// </summary>
		public decimal ExemptionPhaseout
		{
			get
			{
				return mExemptionPhaseout;
			}
			set
			{
				mExemptionPhaseout = value;
			}
		}
	}

	/// <summary>
	/// TaxData for 2007
	/// </summary>
	public class TaxData : ITaxData
	{

		/// <summary>
		/// Lazily created singleton. GetInstance has no lock, so concurrent first calls may each
		/// build their own copy.
		/// </summary>
		protected static TaxData mTaxDataInstance = null;

		protected decimal mMedicareWageRate = .0145M;
		protected decimal mFicaBasis = new decimal(97500);
		/// <summary>
		/// The rate falls by 0.01 for each 2000 of income, from 0.35 at 0 down to 0.20 at 43000 and
		/// above. For example, income of 18000 sits in the 17000 bracket and gets 0.33. Brackets
		/// must stay in ascending order of threshold.
		/// </summary>
		protected TaxRateSchedule mCdcc = new TaxRateSchedule(
			new Bracket[] {
				new Bracket(0, 0.35M),
				new Bracket(15000, 0.34M),
				new Bracket(17000, 0.33M),
				new Bracket(19000, 0.32M),
				new Bracket(21000, 0.31M),
				new Bracket(23000, 0.30M),
				new Bracket(25000, 0.29M),
				new Bracket(27000, 0.28M),
				new Bracket(29000, 0.27M),
				new Bracket(31000, 0.26M),
				new Bracket(33000, 0.25M),
				new Bracket(35000, 0.24M),
				new Bracket(37000, 0.23M),
				new Bracket(39000, 0.22M),
				new Bracket(41000, 0.21M),
				new Bracket(43000, 0.20M)
		});
		/// <summary>
		/// Filled by the constructor with the HOH, MFS, MFJ and SINGLE keys, and SurvivingSpouse
		/// from the joint figures (SurvivingSpouseFigures).
		/// </summary>
		protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData =
			new Dictionary<FilingStatus, FilingStatusData>();
		protected decimal mElderlyBlindStdExemptionUnmarried = new decimal(1300);
		protected decimal mFicaRate = .062M;
		protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();
		/// <summary>
		/// This is indexed in parallel with mCccRate. Index 0 is the base for one qualifying
		/// person, and index 1 is the base for two or more. Both arrays must keep the same length.
		/// </summary>
		protected decimal[] mCccBase = new decimal[] { 3000, 6000 }; 
		protected decimal mCtcCredit = new decimal(1000);
		protected decimal mUrecap1250GainsRate = new decimal(.25);
		protected decimal mShortTermCapGainsRate = new decimal(.15);
		protected decimal mCtcRefundRate = new decimal(.15);
		protected decimal mMedicareSelfEmpRate = .029M;
		protected Dictionary<EicFormulaType, CreditFormula> mEicFormulas =
			new Dictionary<EicFormulaType, CreditFormula>();
		/// <summary>
		/// Self-employment-related information (as separate tax)
		/// </summary>
		protected decimal mSelfEmpRate = .124M;
		/// <summary>
		/// The rate for each entry of mCccBase. For example, 0.35 * 3000 = 1050 at most for one
		/// person.
		/// </summary>
		protected decimal[] mCccRate = new decimal[] { .35M, .35M };
		protected decimal mSelfEmpHeaInsDed = 1M;
		/// <summary>
		/// Maximum dollar value of investment income in whose existence
		/// the child may still qualify for the EIC (unearned income in EIC parlance)
		/// </summary>
		protected decimal mEicInvestCap = 2900M;
		protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables =
			new Dictionary<MaritalStatus, TaxRateSchedule>();
		/// <summary>
		/// The value of allowances to be used on the W-4
		/// computation; since this valus is the same for all marital
		/// statuses, it'll be stored separately.
		/// </summary>
		protected decimal mWhAllowance = 283.33M;
		protected decimal mLowestCapGainsRate = new decimal(.05);
		protected decimal mElderlyBlindStdExemptionMarried = new decimal(1050);
		protected decimal mCtcRefundThreshhold = new decimal(11750);
		protected decimal mPersonalExemption = new decimal(3400);
		protected decimal mSelfEmpFloor = new decimal(400);
		protected decimal mLongTermCapGainsRate = new decimal(.05);
		/// <summary>
		/// Net self-employment earnings are multiplied by this factor before SE tax. For example,
		/// 50000 * 0.9235 = 46175.
		/// </summary>
		protected decimal mSelfEmpNetMult = .9235M;

		/// <summary>
		/// 1310(b)(1)(A)
		/// </summary>
		public decimal MedicareWageRate
		{
			get
			{
				return mMedicareWageRate;
			}
			set
			{
				mMedicareWageRate = value;
			}
		}

		/// <summary>
		/// item #21
		/// </summary>
		public decimal FicaBasis
		{
			get
			{
				return mFicaBasis;
			}
			set
			{
				mFicaBasis = value;
			}
		}

		public TaxRateSchedule Cdcc
		{
			get
			{
				return mCdcc;
			}
			set
			{
				mCdcc = value;
			}
		}

		/// <summary>
		/// 63(f)(3)
		/// </summary>
		public decimal ElderlyBlindStdExemptionUnmarried
		{
			get
			{
				return mElderlyBlindStdExemptionUnmarried;
			}
			set
			{
				mElderlyBlindStdExemptionUnmarried = value;
			}
		}

		/// <summary>
		/// item #21
		/// </summary>
		public decimal FicaRate
		{
			get
			{
				return mFicaRate;
			}
			set
			{
				mFicaRate = value;
			}
		}

		/// <summary>
		/// 21(a)(2)
		/// </summary>
		public decimal[] CccBase
		{
			get
			{
				return mCccBase;
			}
			set
			{
				mCccBase = value;
			}
		}

		/// <summary>
		/// technical details
		/// </summary>
		public decimal Urecap1250GainsRate
		{
			get
			{
				return mUrecap1250GainsRate;
			}
			set
			{
				mUrecap1250GainsRate = value;
			}
		}

		/// <summary>
		///  tax rate for capital gains
		/// </summary>
		public decimal ShortTermCapGainsRate
		{
			get
			{
				return mShortTermCapGainsRate;
			}
			set
			{
				mShortTermCapGainsRate = value;
			}
		}

		public decimal CtcRefundRate
		{
			get
			{
				return mCtcRefundRate;
			}
			set
			{
				mCtcRefundRate = value;
			}
		}

		/// <summary>
		/// 1401
		/// </summary>
		public decimal MedicareSelfEmpRate
		{
			get
			{
				return mMedicareSelfEmpRate;
			}
			set
			{
				mMedicareSelfEmpRate = value;
			}
		}

		/// <summary>
		/// Year-specific information about each filing status
		/// (income tax schedule, starting point for AMT, etc)
		/// </summary>
		public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
		{
			get
			{
				return mFilingStatusData;
			}
			set
			{
				mFilingStatusData = value;
			}
		}

		/// <summary>
		/// 32: section, by marital status var
		/// </summary>
		public Dictionary<MaritalStatus, CreditFormula> AeicFormulas
		{
			get
			{
				return mAeicFormulas;
			}
			set
			{
				mAeicFormulas = value;
			}
		}

		public decimal CtcCredit
		{
			get
			{
				return mCtcCredit;
			}
			set
			{
				mCtcCredit = value;
			}
		}

		public Dictionary<EicFormulaType, CreditFormula> EicFormulas
		{
			get
			{
				return mEicFormulas;
			}
			set
			{
				mEicFormulas = value;
			}
		}

		/// <summary>
		/// SE tax rate
		/// </summary>
		public decimal SelfEmpRate
		{
			get
			{
				return mSelfEmpRate;
			}
			set
			{
				mSelfEmpRate = value;
			}
		}

		/// <summary>
		/// 21(a)(2)(A)
		/// </summary>
		public decimal[] CccRate
		{
			get
			{
				return mCccRate;
			}
			set
			{
				mCccRate = value;
			}
		}

		public decimal SelfEmpHeaInsDed
		{
			get
			{
				return mSelfEmpHeaInsDed;
			}
			set
			{
				mSelfEmpHeaInsDed = value;
			}
		}

		/// <summary>
		/// EIC eligibility
		/// </summary>
		public decimal EicInvestCap
		{
			get
			{
				return mEicInvestCap;
			}
			set
			{
				mEicInvestCap = value;
			}
		}

		/// <summary>
		/// Withholding tables (to fill in values on W-4's)
		/// </summary>
		public Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables
		{
			get
			{
				return mWithholdingTables;
			}
			set
			{
				mWithholdingTables = value;
			}
		}

		/// <summary>
		/// The value of allowances to be used on the W-4
		/// computation
		/// </summary>
		public decimal WhAllowance
		{
			get
			{
				return mWhAllowance;
			}
			set
			{
				mWhAllowance = value;
			}
		}

		/// <summary>
		/// Lowest capital gains rate under given brackets
		/// </summary>
		public decimal LowestCapGainsRate
		{
			get
			{
				return mLowestCapGainsRate;
			}
			set
			{
				mLowestCapGainsRate = value;
			}
		}

		/// <summary>
		/// 63(f)(2)
		/// </summary>
		public decimal ElderlyBlindStdExemptionMarried
		{
			get
			{
				return mElderlyBlindStdExemptionMarried;
			}
			set
			{
				mElderlyBlindStdExemptionMarried = value;
			}
		}

		/// <summary>
		/// Below this income, taxpayer is eligible for CTC refund
		/// </summary>
		public decimal CtcRefundThreshhold
		{
			get
			{
				return mCtcRefundThreshhold;
			}
			set
			{
				mCtcRefundThreshhold = value;
			}
		}

		/// <summary>
		/// 151
		/// </summary>
		public decimal PersonalExemption
		{
			get
			{
				return mPersonalExemption;
			}
			set
			{
				mPersonalExemption = value;
			}
		}

		/// <summary>
		/// 1401(c)(2)
		/// </summary>
		public decimal SelfEmpFloor
		{
			get
			{
				return mSelfEmpFloor;
			}
			set
			{
				mSelfEmpFloor = value;
			}
		}

		/// <summary>
		/// 1(h)(1)(c) and (d)
		/// </summary>
		public decimal LongTermCapGainsRate
		{
			get
			{
				return mLongTermCapGainsRate;
			}
			set
			{
				mLongTermCapGainsRate = value;
			}
		}

		/// <summary>
		/// 1401(a)(b); item #P1
		/// </summary>
		public decimal SelfEmpNetMult
		{
			get
			{
				return mSelfEmpNetMult;
			}
			set
			{
				mSelfEmpNetMult = value;
			}
		}

		/// <summary>
		/// Protected so that callers go through GetInstance. All per-status tables and credit
		/// formulas are built here.
		/// </summary>
		protected TaxData()
		{
			// HOH shares the AMT phase-out start, AMT exemption and AMT ceiling with SINGLE. Its
			// brackets and standard deduction are its own.
			FilingStatusData hohData = new FilingStatusData();
			hohData.AmtPhaseoutStart = 112500;
			hohData.FicaWkshtLine10 = 9000;
			hohData.IncomeTaxSchedule = new TaxRateSchedule(
				new Bracket[] {
					new Bracket(0, 0.10M),
					new Bracket(11200, 0.15M),
					new Bracket(42650, 0.25M),
					new Bracket(110100, 0.28M),
					new Bracket(178350, 0.33M),
					new Bracket(349700, 0.35M)
				});
			hohData.AmtExemption = 44350;
			hohData.CtcPhaseout = 75000;
			hohData.ItemDedThresh = 156400;
			hohData.CapitalLossCap = 3000;
			hohData.FicaWkshtLine8 = 25000;
			hohData.StandardDeduction = 7850;
			hohData.ExemptionCap = 318000;
			hohData.AmtCeiling = 289900;
			hohData.ExemptionPhaseout = 195500;
			// The casts are redundant because the values are already FilingStatusData. Assigning
			// through the indexer replaces any existing entry for the key rather than throwing.
			FilingStatusData[FilingStatus.HeadOfHousehold] = (FilingStatusData)hohData;

			// MFS figures are roughly half of MFJ. Examples are the AMT exemption (33125 vs
			// 66250), the capital loss cap (1500 vs 3000) and the item deduction threshold (78200
			// vs 156400).
			FilingStatusData mfsData = new FilingStatusData();
			mfsData.AmtPhaseoutStart = 75000;
			mfsData.FicaWkshtLine10 = 9000;
			mfsData.IncomeTaxSchedule = new TaxRateSchedule(
				new Bracket[] {
					new Bracket(0, 0.10M),
					new Bracket(7825, 0.15M),
					new Bracket(31850, 0.25M),
					new Bracket(64250, 0.28M),
					new Bracket(97925, 0.33M),
					new Bracket(174850, 0.35M)
				});
			mfsData.AmtExemption = 33125;
			mfsData.CtcPhaseout = 55000;
			mfsData.ItemDedThresh = 78200;
			mfsData.CapitalLossCap = 1500;
			mfsData.FicaWkshtLine8 = 25000;
			mfsData.StandardDeduction = 5350;
			mfsData.ExemptionCap = 178550;
			mfsData.AmtCeiling = 207500;
			mfsData.ExemptionPhaseout = 117300;
			FilingStatusData[FilingStatus.MarriedFilingSeparate] = (FilingStatusData)mfsData;

			FilingStatusData mfjData = new FilingStatusData();
			mfjData.AmtPhaseoutStart = 150000;
			mfjData.FicaWkshtLine10 = 12000;
			mfjData.IncomeTaxSchedule = new TaxRateSchedule(
				new Bracket[] {
					new Bracket(0, 0.10M),
					new Bracket(15650, 0.15M),
					new Bracket(63700, 0.25M),
					new Bracket(128500, 0.28M),
					new Bracket(195850, 0.33M),
					new Bracket(349700, 0.35M)
				});
			mfjData.AmtExemption = 66250;
			mfjData.CtcPhaseout = 110000;
			mfjData.ItemDedThresh = 156400;
			mfjData.CapitalLossCap = 3000;
			mfjData.FicaWkshtLine8 = 32000;
			mfjData.StandardDeduction = 10700;
			mfjData.ExemptionCap = 357100;
			mfjData.AmtCeiling = 415000;
			mfjData.ExemptionPhaseout = 234600;
			FilingStatusData[FilingStatus.MarriedFilingJoint] = (FilingStatusData)mfjData;

			FilingStatusData singleData = new FilingStatusData();
			singleData.AmtPhaseoutStart = 112500;
			singleData.FicaWkshtLine10 = 9000;
			singleData.IncomeTaxSchedule = new TaxRateSchedule(
				new Bracket[] {
					new Bracket(0, 0.10M),
					new Bracket(7825, 0.15M),
					new Bracket(31850, 0.25M),
					new Bracket(77100, 0.28M),
					new Bracket(160850, 0.33M),
					new Bracket(349700, 0.35M)
				});
			singleData.AmtExemption = 44350;
			singleData.CtcPhaseout = 75000;
			singleData.ItemDedThresh = 156400;
			singleData.CapitalLossCap = 3000;
			singleData.FicaWkshtLine8 = 25000;
			singleData.StandardDeduction = 5350;
			singleData.ExemptionCap = 278900;
			singleData.AmtCeiling = 289900;
			singleData.ExemptionPhaseout = 156400;
			FilingStatusData[FilingStatus.Single] = (FilingStatusData)singleData;

			// Married and single differ only in StartPhaseOut (1449 vs 1282).
			CreditFormula aeicMuFormula = new CreditFormula();
			aeicMuFormula.PhaseInRate = 0.204M;
			aeicMuFormula.PhaseOutRate = 0.09588M;
			aeicMuFormula.IncomeBase = 699;
			aeicMuFormula.StartPhaseOut = 1449;
			AeicFormulas[MaritalStatus.Married] = aeicMuFormula;
			CreditFormula aeicSiFormula = new CreditFormula();
			aeicSiFormula.PhaseInRate = 0.204M;
			aeicSiFormula.PhaseOutRate = 0.09588M;
			aeicSiFormula.IncomeBase = 699;
			aeicSiFormula.StartPhaseOut = 1282;
			AeicFormulas[MaritalStatus.Unmarried] = aeicSiFormula;

			// With one child, the phase-in tops out at 8390 * 0.34005, which is about 2853. The
			// credit then falls by 0.1598 per dollar above 15390.
			CreditFormula oneKidFormula = new CreditFormula();
			oneKidFormula.PhaseInRate = 0.34005M;
			oneKidFormula.PhaseOutRate = 0.15980M;
			oneKidFormula.IncomeBase = 8390;
			oneKidFormula.StartPhaseOut = 15390;
			EicFormulas[EicFormulaType.OneKid] = oneKidFormula;

			// With two or more children, the maximum is 11790 * 0.40 = 4716.
			CreditFormula moreKidFormula = new CreditFormula();
			moreKidFormula.PhaseInRate = 0.40M;
			moreKidFormula.PhaseOutRate = 0.21060M;
			moreKidFormula.IncomeBase = 11790;
			moreKidFormula.StartPhaseOut = 15390;
			EicFormulas[EicFormulaType.TwoOrMoreKids] = moreKidFormula;

			// With no children, the maximum is 5590 * 0.07657, which is about 428. The phase-out
			// starts at 7000.
			CreditFormula noKidFormula = new CreditFormula();
			noKidFormula.PhaseInRate = 0.07657M;
			noKidFormula.PhaseOutRate = 0.07650M;
			noKidFormula.IncomeBase = 5590;
			noKidFormula.StartPhaseOut = 7000;
			EicFormulas[EicFormulaType.NoKids] = noKidFormula;

			// The zero-rate first bracket means per-period wages below 667 withhold nothing. Rates
			// above that mirror the income tax rates.
			WithholdingTables[MaritalStatus.Married] =
				new TaxRateSchedule(
					new Bracket[] {
						new Bracket(0, 0),
						new Bracket(667, 0.10M),
						new Bracket(1946, 0.15M),
						new Bracket(5892, 0.25M),
						new Bracket(11150, 0.28M),
						new Bracket(16929, 0.33M),
						new Bracket(29750, 0.35M),
					}
				);

			// The single table starts withholding at 221, so it starts far lower than the married
			// table does.
			WithholdingTables[MaritalStatus.Unmarried] =
				new TaxRateSchedule(
					new Bracket[] {
						new Bracket(0, 0),
						new Bracket(221, 0.10M),
						new Bracket(843, 0.15M),
						new Bracket(2793, 0.25M),
						new Bracket(6423, 0.28M),
						new Bracket(13567, 0.33M),
						new Bracket(29304, 0.35M),
					}
				);
			SurvivingSpouseFigures.Add(FilingStatusData);
		}

		/// <summary>
		/// Retrieves the 2007 tax data
		/// </summary>
		/// <returns>Specified-year tax data</returns>
		public static TaxData GetInstance()
		{
			// Not thread-safe. Two threads can both see null and each construct an instance, and
			// the last assignment wins.
			if (mTaxDataInstance == null)
			{
				mTaxDataInstance = new TaxData();
			}

			return mTaxDataInstance;
		}
	}
}
