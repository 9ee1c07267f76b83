/*
 * Builds one shared set of fixed US tax figures: payroll and self-employment rates, exemption and
 * credit amounts, earned income credit formulas by number of children, withholding schedules by
 * marital status, and a FilingStatusData record for each filing status. The protected TaxData
 * constructor sets every value in one pass. GetInstance creates the object lazily and hands the
 * same object to every caller. All properties have public setters, and arrays and dictionaries are
 * returned by reference, so a change made through one caller is seen by every other caller of
 * GetInstance.
 */
using System;
using System.Collections.Generic;
using west.tax;

namespace west.tax.us.y2011
{
	/// <summary>
	/// Groups the figures that differ by filing status. The TaxData constructor creates four of
	/// these and stores them under their FilingStatus keys. The class only holds values and does no
	/// checking, so any decimal, including a negative one, is accepted.
	/// </summary>
	public class FilingStatusData
	{
		protected decimal	mCapitalLossCap; 

		protected decimal	mExemptionPhaseout;
			
		protected decimal	mFicaWkshtLine8;
		
		protected decimal	mItemDedThresh;
	
		protected TaxRateSchedule mIncomeTaxSchedule;

		protected decimal	mAmtExemption;
    	
		protected decimal	mAmtPhaseoutStart;
    	
		protected decimal	mStandardDeduction;
    	
		protected decimal	mFicaWkshtLine10;
    	
		protected decimal	mAmtCeiling;
    	
		protected decimal	mExemptionCap;
		
		protected decimal	mCtcPhaseout;
		
		protected Bracket	mAdditionalMedicareBracket;
		
		protected Bracket	mUnearnedIncomeMedicareContributionBracket;
		
		public decimal CapitalLossCap
		{
			get { return mCapitalLossCap; }
			set { mCapitalLossCap = value; }
		}
		
		public decimal ExemptionPhaseout
		{
			get { return mExemptionPhaseout; }
			set { mExemptionPhaseout = value; }
		}
			
		public decimal FicaWkshtLine8
		{
			get { return mFicaWkshtLine8; }
			set { mFicaWkshtLine8 = value; }
		}
		
		public decimal ItemDedThresh
		{
			get { return mItemDedThresh; }
			set { mItemDedThresh = value; }
		}
	
		public TaxRateSchedule IncomeTaxSchedule
		{
			get { return mIncomeTaxSchedule; }
			set { mIncomeTaxSchedule = value; }
		}

		public decimal AmtExemption
		{
			get { return mAmtExemption; }
			set { mAmtExemption = value; }
		}
    	
		public decimal AmtPhaseoutStart
		{
			get { return mAmtPhaseoutStart; }
			set { mAmtPhaseoutStart = value; }
		}
    	
		public decimal StandardDeduction
		{
			get { return mStandardDeduction; }
			set { mStandardDeduction = value; }
		}
    	
		public decimal FicaWkshtLine10
		{
			get { return mFicaWkshtLine10; }
			set { mFicaWkshtLine10 = value; }
		}
    	
		public decimal AmtCeiling
		{
			get { return mAmtCeiling; }
			set { mAmtCeiling = value; }
		}
    	
		public decimal ExemptionCap
		{
			get { return mExemptionCap; }
			set { mExemptionCap = value; }
		}
		
		public decimal CtcPhaseout
		{
			get { return mCtcPhaseout; }
			set { mCtcPhaseout = value; }
		}
		
		public Bracket AdditionalMedicareBracket
		{
			get { return mAdditionalMedicareBracket; }
			set { mAdditionalMedicareBracket = value; }
		}
		
		public Bracket UnearnedIncomeMedicareContributionBracket
		{
			get { return mUnearnedIncomeMedicareContributionBracket; }
			set { mUnearnedIncomeMedicareContributionBracket = value; }
		}
	};

	/// <summary>
	/// Implements ITaxData with values fixed at construction. The constructor is protected, so
	/// outside code gets the object through GetInstance. A subclass can still run this constructor
	/// for its own instances.
	/// </summary>
	public class TaxData : ITaxData
	{
		/// <summary>
		/// Holds the cached shared instance; it stays null until the first call to GetInstance.
		/// </summary>
		protected static TaxData mTaxDataInstance;
		
		protected decimal mSelfEmpNetMult;
    	
		protected decimal mLowestCapGainsRate;
    	
		protected decimal mFicaBasis;
    	
		protected decimal mCtcRefundThreshhold;
    	
		protected decimal mEicInvestCap;

		/// <summary>
		/// Keyed by the number of qualifying children. The constructor stores exactly four keys:
		/// NoKids, OneKid, TwoKids and ThreeOrMoreKids.
		/// </summary>
		protected Dictionary<EicFormulaType, CreditFormula> mEicFormulas = new Dictionary<EicFormulaType, CreditFormula>();
    	
		protected decimal mWhAllowance;
    	
		/// <summary>
		/// Replaced in the constructor by a two-entry array, the same length as the array set for
		/// mCccBase.
		/// </summary>
		protected decimal[] mCccRate = new decimal[]{2};
    	
		protected decimal mSelfEmpFloor;
		
		/// <summary>
		/// Keyed by MaritalStatus, with Unmarried and Married set in the constructor. Reading any
		/// other key through the Dictionary indexer throws KeyNotFoundException.
		/// </summary>
		protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
		
		protected decimal mMedicareSelfEmpRate;
		
		protected decimal mElderlyBlindStdExemptionUnmarried;
		
		protected decimal mElderlyBlindStdExemptionMarried;
		
		/// <summary>
		/// Replaced in the constructor by a two-entry array.
		/// </summary>
		protected decimal[] mCccBase = new decimal[]{};
		
		protected TaxRateSchedule mCdcc;
		
		protected decimal mSelfEmpRate;
		
		protected decimal mLongTermCapGainsRate;
		
		protected decimal mPersonalExemption;
		
		protected decimal mFicaRate;
		
		/// <summary>
		/// Holds entries for Single, Married, MarriedFilingSeparately and HeadOfHousehold, and
		/// SurvivingSpouse from the joint figures.
		/// </summary>
		protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
		
		protected decimal mCtcCredit;
		
		protected decimal mUrecap1250GainsRate;
		
		protected decimal mCtcRefundRate;
		
		/// <summary>
		/// Both entries the constructor stores here have every field set to zero.
		/// </summary>
		protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();
		
		protected decimal mSelfEmpHeaInsDed;
		
		protected decimal mMedicareWageRate;
		
		public decimal SelfEmpNetMult
		{
			get { return mSelfEmpNetMult; }
			set { mSelfEmpNetMult = value; }
		}
    	
		public decimal LowestCapGainsRate
		{
			get { return mLowestCapGainsRate; }
			set { mLowestCapGainsRate = value; }
		}
    	
		public decimal FicaBasis
		{
			get { return mFicaBasis; }
			set { mFicaBasis = value; }
		}
    	
		public decimal CtcRefundThreshhold
		{
			get { return mCtcRefundThreshhold; }
			set { mCtcRefundThreshhold = value; }
		}
    	
		public decimal EicInvestCap
		{
			get { return mEicInvestCap; }
			set { mEicInvestCap = value; }
		}

		/// <summary>
		/// Returns the live dictionary, so entries added or changed through it alter the shared
		/// instance. Assigning a new dictionary replaces it for every caller.
		/// </summary>
		public Dictionary<EicFormulaType, CreditFormula> EicFormulas
		{
			get { return mEicFormulas; }
			set { mEicFormulas = value; }
		}
    	
		public decimal WhAllowance
		{
			get { return mWhAllowance; }
			set { mWhAllowance = value; }
		}
    	
		public decimal[] CccRate
		{
			get { return mCccRate; }
			set { mCccRate = value; }
		}
    	
		public decimal SelfEmpFloor
		{
			get { return mSelfEmpFloor; }
			set { mSelfEmpFloor = value; }
		}
		
		public Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables
		{
			get { return mWithholdingTables; }
			set { mWithholdingTables = value; }
		}
		
		public decimal MedicareSelfEmpRate
		{
			get { return mMedicareSelfEmpRate; }
			set { mMedicareSelfEmpRate = value; }
		}
		
		public decimal ElderlyBlindStdExemptionUnmarried
		{
			get { return mElderlyBlindStdExemptionUnmarried; }
			set { mElderlyBlindStdExemptionUnmarried = value; }
		}
		
		public decimal ElderlyBlindStdExemptionMarried
		{
			get { return mElderlyBlindStdExemptionMarried; }
			set { mElderlyBlindStdExemptionMarried = value; }
		}
		
		public TaxRateSchedule Cdcc
		{
			get { return mCdcc; }
			set { mCdcc = value; }
		}
		
		public decimal SelfEmpRate
		{
			get { return mSelfEmpRate; }
			set { mSelfEmpRate = value; }
		}
		
		public decimal LongTermCapGainsRate
		{
			get { return mLongTermCapGainsRate; }
			set { mLongTermCapGainsRate = value; }
		}
		
		public decimal[] CccBase
		{
			get { return mCccBase; }
			set { mCccBase = value; }
		}
		
		public decimal PersonalExemption
		{
			get { return mPersonalExemption; }
			set { mPersonalExemption = value; }
		}
		
		public decimal FicaRate
		{
			get { return mFicaRate; }
			set { mFicaRate = value; }
		}
		
		public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
		{
			get { return mFilingStatusData; }
			set { mFilingStatusData = value; }
		}
		
		public decimal CtcCredit
		{
			get { return mCtcCredit; }
			set { mCtcCredit = value; }
		}
		
		public decimal Urecap1250GainsRate
		{
			get { return mUrecap1250GainsRate; }
			set { mUrecap1250GainsRate = value; }
		}
		
		public decimal CtcRefundRate
		{
			get { return mCtcRefundRate; }
			set { mCtcRefundRate = value; }
		}
		
		public Dictionary<MaritalStatus, CreditFormula> AeicFormulas
		{
			get { return mAeicFormulas; }
			set { mAeicFormulas = value; }
		}
		
		public decimal SelfEmpHeaInsDed
		{
			get { return mSelfEmpHeaInsDed; }
			set { mSelfEmpHeaInsDed = value; }
		}
		
		public decimal MedicareWageRate
		{
			get { return mMedicareWageRate; }
			set { mMedicareWageRate = value; }
		}
		
    	/// <summary>
    	/// Runs once per instance and fills every field. Scalars come first, then the credit
    	/// formulas and schedules, then the four filing-status records.
    	/// </summary>
    	protected TaxData()
		{
			mFicaBasis = 106800.0m;
    		
			mFicaRate = 0.042m;
    		
			mSelfEmpRate = 0.104m;
    		
			mSelfEmpFloor = 400.0m;
    		
			mSelfEmpNetMult = 0.9235m;

			mSelfEmpHeaInsDed = 1.0m;
    		
			mMedicareWageRate = 0.0145m;
			
    		mMedicareSelfEmpRate = 0.029m; 
    		
			mPersonalExemption = 3700.0m;
    		
			mCtcCredit = 1000.0m;
    		
			mCtcRefundThreshhold = 3000.0m;
    		
			mCtcRefundRate = 0.15m;

			mElderlyBlindStdExemptionUnmarried = 1450.0m;
    		
			mElderlyBlindStdExemptionMarried = 1150.0m;
    		
			mLongTermCapGainsRate = 0.15m;
    		
			mLowestCapGainsRate = 0.0m;
    		
			mUrecap1250GainsRate = 0.25m;
    		
			mEicInvestCap = 3150.0m;

			// This array and mCccRate each hold two entries; both rate entries are 0.35.
			mCccBase = new decimal[]{ 3000.0m, 6000.0m };

			mCccRate = new decimal[]{ 0.35m, 0.35m };

    		// The three formulas with children all use StartPhaseOut 16690. OneKid has its own
    		// phase-in rate, income base and phase-out rate.
    		CreditFormula creditFormulaChild1 = new CreditFormula();
			creditFormulaChild1.PhaseInRate = 0.34m;
			creditFormulaChild1.IncomeBase = 9100.0m;
			creditFormulaChild1.PhaseOutRate = 0.1598m;
			creditFormulaChild1.StartPhaseOut = 16690.0m;
			EicFormulas[EicFormulaType.OneKid] = creditFormulaChild1;

			CreditFormula creditFormulaChild2 = new CreditFormula();
			creditFormulaChild2.PhaseInRate = 0.40m;
			creditFormulaChild2.IncomeBase = 12780.0m;
			creditFormulaChild2.PhaseOutRate = 0.2106m;
			creditFormulaChild2.StartPhaseOut = 16690.0m;
			EicFormulas[EicFormulaType.TwoKids] = creditFormulaChild2;

			// Copies the TwoKids IncomeBase, PhaseOutRate and StartPhaseOut; it differs only in
			// PhaseInRate, 0.45 against 0.40.
			CreditFormula creditFormulaChild3 = new CreditFormula();
			creditFormulaChild3.PhaseInRate = 0.45m;
			creditFormulaChild3.IncomeBase = 12780.0m;
			creditFormulaChild3.PhaseOutRate = 0.2106m;
			creditFormulaChild3.StartPhaseOut = 16690.0m;
			EicFormulas[EicFormulaType.ThreeOrMoreKids] = creditFormulaChild3;

			CreditFormula creditFormulaChild0 = new CreditFormula();

			// For NoKids the phase-in and phase-out rates are equal at 0.0765. The phase-out
			// start, 7590, lies 1520 above the income base of 6070.
			creditFormulaChild0.PhaseInRate = 0.0765m;
			creditFormulaChild0.IncomeBase = 6070.0m;
			creditFormulaChild0.PhaseOutRate = 0.0765m;
			creditFormulaChild0.StartPhaseOut = 7590.0m;
			EicFormulas[EicFormulaType.NoKids] = creditFormulaChild0;

			// Both AEIC formulas, Unmarried and Married, set all four fields to zero.
			CreditFormula aeicFormulaSingle = new CreditFormula();
			aeicFormulaSingle.PhaseInRate = 0.0m;
			aeicFormulaSingle.IncomeBase = 0.0m;
			aeicFormulaSingle.PhaseOutRate = 0.0m;
			aeicFormulaSingle.StartPhaseOut = 0.0m;
			AeicFormulas[MaritalStatus.Unmarried] = aeicFormulaSingle;

			CreditFormula aeicFormulaMarried = new CreditFormula();
			aeicFormulaMarried.PhaseInRate = 0.0m;
			aeicFormulaMarried.IncomeBase = 0.0m;
			aeicFormulaMarried.PhaseOutRate = 0.0m;
			aeicFormulaMarried.StartPhaseOut = 0.0m;
			AeicFormulas[MaritalStatus.Married] = aeicFormulaMarried;
			
			// Sixteen brackets in ascending threshold order. The rate is 0.35 from zero; from
			// 15000 it drops by 0.01 for each further 2000 step. It reaches 0.20 at 43000, since
			// 15000 + 14 × 2000 = 43000 and 0.34 − 0.14 = 0.20.
			mCdcc = new TaxRateSchedule(new Bracket[]{
													 	new Bracket(0.0m, 0.35m),
													 	new Bracket(15000.0m, 0.34m),
													 	new Bracket(17000.0m, 0.33m),
													 	new Bracket(19000.0m, 0.32m),
													 	new Bracket(21000.0m, 0.31m),
													 	new Bracket(23000.0m, 0.30m),
													 	new Bracket(25000.0m, 0.29m),
													 	new Bracket(27000.0m, 0.28m),
													 	new Bracket(29000.0m, 0.27m),
													 	new Bracket(31000.0m, 0.26m),
													 	new Bracket(33000.0m, 0.25m),
													 	new Bracket(35000.0m, 0.24m),
													 	new Bracket(37000.0m, 0.23m),
													 	new Bracket(39000.0m, 0.22m),
													 	new Bracket(41000.0m, 0.21m),
													 	new Bracket(43000.0m, 0.20m)
													 });

			mWhAllowance = 308.0m;

			// Each withholding schedule starts with a zero-rate bracket at 0, followed by six
			// brackets rising from 0.10 to 0.35. Thresholds are listed in ascending order.
			mWithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(
				new Bracket[]
				{
					new Bracket(0.0m, 0.00m),
					new Bracket(175.0m, 0.10m),
					new Bracket(883.0m, 0.15m),
					new Bracket(3050.0m, 0.25m),
					new Bracket(7142.0m, 0.28m),
					new Bracket(14708.0m, 0.33m),
					new Bracket(31771.0m, 0.35m)
				});

			mWithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(
				new Bracket[]
				{
					new Bracket(0.0m, 0.00m),
					new Bracket(658.0m, 0.10m),
					new Bracket(2075.0m, 0.15m),
					new Bracket(6408.0m, 0.25m),
					new Bracket(12271.0m, 0.28m),
					new Bracket(18350.0m, 0.33m),
					new Bracket(32254.0m, 0.35m)
				});

			// All four filing-status records leave ItemDedThresh, ExemptionCap and
			// ExemptionPhaseout at zero. None of them assigns the two Bracket properties.
			FilingStatusData sData = new FilingStatusData();

			sData.AmtPhaseoutStart = 112500.0m;
			sData.FicaWkshtLine10 = 9000.0m;
			sData.AmtCeiling = 306300.0m;
			sData.AmtExemption = 48450.0m;
			sData.ItemDedThresh = 0.0m;
			sData.CtcPhaseout = 75000.0m;
			sData.FicaWkshtLine8 = 25000.0m;
			sData.StandardDeduction = 5800.0m;
			sData.CapitalLossCap = 3000.0m;
			sData.ExemptionCap = 0.0m;
			sData.ExemptionPhaseout = 0.0m;

			// Six brackets rising from 0.10 to 0.35. The top threshold, 379150, is the same for
			// the Single, joint and HeadOfHousehold schedules.
			sData.IncomeTaxSchedule = new TaxRateSchedule(
				new Bracket[] {
					new Bracket(0.0m, 0.10m),
					new Bracket(8500.0m, 0.15m),
					new Bracket(34500.0m, 0.25m),
					new Bracket(83600.0m, 0.28m),
					new Bracket(174400.0m, 0.33m),
					new Bracket(379150.0m, 0.35m) });

			FilingStatusData[FilingStatus.Single] = sData;

			// Most joint figures here are exactly twice the separate ones. For example,
			// AmtExemption 74450 = 2 × 37225 and AmtCeiling 447800 = 2 × 223900.
			FilingStatusData mData = new FilingStatusData();

			mData.AmtPhaseoutStart = 150000.0m;
			mData.FicaWkshtLine10 = 12000.0m;
			mData.AmtCeiling = 447800.0m;
			mData.AmtExemption = 74450.0m;
			mData.ItemDedThresh = 0.0m;
			mData.CtcPhaseout = 110000.0m;
			mData.FicaWkshtLine8 = 32000.0m;
			mData.StandardDeduction = 11600.0m;
			mData.CapitalLossCap = 3000.0m;
			mData.ExemptionCap = 0.0m;
			mData.ExemptionPhaseout = 0.0m;

			// The lower two thresholds are double Single's (2 × 8500 = 17000 and 2 × 34500 =
			// 69000). The higher thresholds do not follow that ratio.
			mData.IncomeTaxSchedule = new TaxRateSchedule(
				new Bracket[] {
					new Bracket(0.0m, 0.10m),
					new Bracket(17000.0m, 0.15m),
					new Bracket(69000.0m, 0.25m),
					new Bracket(139350.0m, 0.28m),
					new Bracket(212300.0m, 0.33m),
					new Bracket(379150.0m, 0.35m) });

			FilingStatusData[FilingStatus.MarriedFilingJoint] = mData;

			// Most amounts are half the joint figures: AmtPhaseoutStart 150000 / 2 = 75000,
			// AmtCeiling 447800 / 2 = 223900 and AmtExemption 74450 / 2 = 37225. CapitalLossCap,
			// 1500, is half the 3000 used by the other three statuses.
			FilingStatusData mSepData = new FilingStatusData();

			mSepData.AmtPhaseoutStart = 75000.0m;
			mSepData.FicaWkshtLine10 = 9000.0m;
			mSepData.AmtCeiling = 223900.0m;
			mSepData.AmtExemption = 37225.0m;
			mSepData.ItemDedThresh = 0.0m;
			mSepData.CtcPhaseout = 55000.0m;
			mSepData.FicaWkshtLine8 = 25000.0m;
			mSepData.StandardDeduction = 5800.0m;
			mSepData.CapitalLossCap = 1500.0m;
			mSepData.ExemptionCap = 0.0m;
			mSepData.ExemptionPhaseout = 0.0m;

			// The lower two thresholds match Single. The upper three are half the joint
			// thresholds: 139350 / 2 = 69675, 212300 / 2 = 106150 and 379150 / 2 = 189575.
			mSepData.IncomeTaxSchedule = new TaxRateSchedule(
				new Bracket[] {
					new Bracket(0.0m, 0.10m),
					new Bracket(8500.0m, 0.15m),
					new Bracket(34500.0m, 0.25m),
					new Bracket(69675.0m, 0.28m),
					new Bracket(106150.0m, 0.33m),
					new Bracket(189575.0m, 0.35m) });

			FilingStatusData[FilingStatus.MarriedFilingSeparate] = mSepData;

			// Matches Single in every scalar except StandardDeduction, which is 8500 against 5800.
			// Only the rate schedule thresholds also differ.
			FilingStatusData hoData = new FilingStatusData();

			hoData.AmtPhaseoutStart = 112500.0m;
			hoData.FicaWkshtLine10 = 9000.0m;
			hoData.AmtCeiling = 306300.0m;
			hoData.AmtExemption = 48450.0m;
			hoData.ItemDedThresh = 0.0m;
			hoData.CtcPhaseout = 75000.0m;
			hoData.FicaWkshtLine8 = 25000.0m;
			hoData.StandardDeduction = 8500.0m;
			hoData.CapitalLossCap = 3000.0m;
			hoData.ExemptionCap = 0.0m;
			hoData.ExemptionPhaseout = 0.0m;

			hoData.IncomeTaxSchedule = new TaxRateSchedule(
				new Bracket[] {
					new Bracket(0.0m, 0.10m),
					new Bracket(12150.0m, 0.15m),
					new Bracket(46250.0m, 0.25m),
					new Bracket(119400.0m, 0.28m),
					new Bracket(193350.0m, 0.33m),
					new Bracket(379150.0m, 0.35m) });

			FilingStatusData[FilingStatus.HeadOfHousehold] = hoData;
			// Runs last, after all four filing-status entries are in the dictionary that is passed
			// here.
			SurvivingSpouseFigures.Add(FilingStatusData);
		}
		
		/// <summary>
		/// Creates the instance on the first call and stores it in mTaxDataInstance. Every later
		/// call returns that same object.
		/// </summary>
		public static TaxData GetInstance()
		{
			if (mTaxDataInstance == null)
			{
				mTaxDataInstance = new TaxData();
			}
			return mTaxDataInstance;
		}
	};
}
