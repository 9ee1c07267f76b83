/*
 * Holds one fixed set of US tax parameters behind ITaxData: payroll and self-employment rates,
 * exemption and credit amounts, earned-income credit formulas, withholding tables, and a record
 * for each of four filing statuses. The protected constructor assigns the constant values.
 * GetInstance builds the object on its first call and returns that same object to every later
 * caller. Every property has a public setter, and the collection properties hand out the live
 * dictionaries and arrays, so a change made through any of them is seen by every holder of the
 * instance.
 */
using System;
using System.Collections.Generic;

namespace west.tax.us.y2012
{
	/// <summary>
	/// Stores parameter values only; it performs no tax arithmetic itself.
	/// </summary>
	public class TaxData2014e : ITaxData
	{
		/// <summary>
		/// Shared cache for GetInstance; it stays null until the first call.
		/// </summary>
		static protected TaxData2014e mTaxDataInstance;
		
		protected decimal mSelfEmpNetMult;
		protected decimal mLowestCapGainsRate;
		protected decimal mFicaBasis;
		protected decimal mCtcRefundThreshhold;
		protected decimal mEicInvestCap;
		/// <summary>
		/// Keyed by the integers 0 through 3 once the constructor has run; no other key is added
		/// here.
		/// </summary>
		protected Dictionary<int, EarnedIncomeCreditFormula> mEicFormulas = new Dictionary<int,EarnedIncomeCreditFormula>();
		protected decimal mWhAllowance;
		/// <summary>
		/// This one-element initial array is replaced by the constructor before any caller can read
		/// it.
		/// </summary>
		protected decimal[] mCccRate = new decimal[]{2};
		protected decimal mMedicalDeductionCap;
		protected decimal mSelfEmpFloor;
		/// <summary>
		/// Keyed by MaritalStatus; the constructor adds entries only for Unmarried and Married.
		/// </summary>
		protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
		protected decimal mMedicareSelfEmpRate;
		protected decimal mElderlyBlindStdExemptionUnmarried;
		protected decimal mElderlyBlindStdExemptionMarried;
		protected TaxRateSchedule mCdcc;
		protected decimal mSelfEmpRate;
		protected decimal mLongTermCapGainsRate;
		/// <summary>
		/// Starts empty and is replaced by the constructor with a two-element array that lines up
		/// index by index with mCccRate.
		/// </summary>
		protected decimal[] mCccBase = new decimal[0];
		protected decimal mPersonalExemption;
		protected decimal mFicaRate;
		/// <summary>
		/// One FilingStatusData per filing status. The constructor adds four and then hands the
		/// whole dictionary to SurvivingSpouseFigures.Add.
		/// </summary>
		protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
		protected decimal mCtcCredit;
		protected decimal mUrecap1250GainsRate;
		protected decimal mCtcRefundRate;
		protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus,CreditFormula>();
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
		/// The getter returns the dictionary itself, not a copy, so a caller that adds or replaces
		/// a formula changes it for every user of the shared instance.
		/// </summary>
		public Dictionary<int, EarnedIncomeCreditFormula> EicFormulas
		{
			get { return mEicFormulas; }
			set { mEicFormulas = value; }
		}

		public decimal WhAllowance
		{
			get { return mWhAllowance; }
			set { mWhAllowance = value; }
		}

		/// <summary>
		/// Index i of this array pairs with index i of CccBase; replacing one array without the
		/// other can break that pairing.
		/// </summary>
		public decimal[] CccRate
		{
			get { return mCccRate; }
			set { mCccRate = value; }
		}

		public decimal MedicalDeductionCap
		{
			get { return mMedicalDeductionCap; }
			set { mMedicalDeductionCap = value; }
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
		/// Protected, so outside code reaches the data through GetInstance or a subclass. Scalars
		/// are filled first, then the credit tables, then the withholding tables, and last the
		/// filing-status records, which must be complete before SurvivingSpouseFigures.Add runs.
		/// </summary>
		protected TaxData2014e()
		{
			// Written as double literals and cast to decimal; each one converts to the decimal
			// shown, so 0.062 is stored as 0.062m.
			mFicaBasis = (decimal)114900.0;
			mFicaRate = (decimal)0.062;
			mSelfEmpRate = (decimal)0.124;
			mSelfEmpFloor = (decimal)400.0;
			mSelfEmpNetMult = (decimal)0.9235;
			mSelfEmpHeaInsDed = (decimal)1.0;
			mMedicalDeductionCap = (decimal)0.1;
			mMedicareWageRate = (decimal)0.0145;
			mMedicareSelfEmpRate = (decimal)0.029;
			mPersonalExemption = (decimal)3900.0;
			mCtcCredit = (decimal)1000.0;
			mCtcRefundThreshhold = (decimal)3000.0;
			mCtcRefundRate = (decimal)0.1500;
			mElderlyBlindStdExemptionUnmarried= (decimal)1500.0;
			mElderlyBlindStdExemptionMarried= (decimal)1200.0;
			mLongTermCapGainsRate = (decimal)0.15;
			mLowestCapGainsRate = (decimal)0.0;
			mUrecap1250GainsRate = (decimal)0.25;
			mEicInvestCap = (decimal)3330.0;

			// Both arrays have two elements with the same rate at each index, so element 0 gives
			// 3000 × .35 = 1050 and element 1 gives 6000 × .35 = 2100.
			mCccBase = new decimal[]{3000, 6000};
			mCccRate = new decimal[]{.35m,.35m};			
			// Each formula sets a phase-in rate, a phase-out rate, a maximum credit, and an
			// earned-income cap per MaritalStatus. In all four formulas the Married cap is higher
			// than the Unmarried one, for example 52113 against 46716 for key 3.
			mEicFormulas[3] = new EarnedIncomeCreditFormula() { PhaseInRate = .45m, PhaseOutRate = .2106m, MaxCredit = 6108, EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>() { { MaritalStatus.Unmarried, 46716 }, { MaritalStatus.Married, 52113 } } };
			mEicFormulas[2] = new EarnedIncomeCreditFormula() { PhaseInRate = .40m, PhaseOutRate = .2106m, MaxCredit = 5429, EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>() { { MaritalStatus.Unmarried, 43494 }, { MaritalStatus.Married, 48890 } } };
			mEicFormulas[1] = new EarnedIncomeCreditFormula() { PhaseInRate = .34m, PhaseOutRate = .1598m, MaxCredit = 3284, EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>() { { MaritalStatus.Unmarried, 38271 }, { MaritalStatus.Married, 43668 } } };
			mEicFormulas[0] = new EarnedIncomeCreditFormula() { PhaseInRate = .0765m, PhaseOutRate = .0765m, MaxCredit = 492, EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>() { { MaritalStatus.Unmarried, 14492 }, { MaritalStatus.Married, 19888 } } };
	
			// The thresholds rise in steps of 2000 from 15000 to 43000, and each step lowers the
			// rate by .01. The rate therefore goes from .35 at the first threshold to .20 at
			// 43000, sixteen brackets in all.
			mCdcc = new TaxRateSchedule(
				new Bracket(0, .35m),
				new Bracket(15000,.34m),
				new Bracket(17000,.33m),
				new Bracket(19000,.32m),
				new Bracket(21000,.31m),
				new Bracket(23000,.30m),
				new Bracket(25000,.29m),
				new Bracket(27000,.28m),
				new Bracket(29000,.27m),
				new Bracket(31000,.26m),
				new Bracket(33000,.25m),
				new Bracket(35000,.24m),
				new Bracket(37000,.23m),
				new Bracket(39000,.22m),
				new Bracket(41000,.21m),
				new Bracket(43000,.20m)
			);

			// Standalone amount kept alongside the withholding tables; the tables below do not
			// refer to it.
			mWhAllowance = (decimal)300.0;
			
			
			// Brackets are listed in ascending threshold order, starting with a zero rate at 0.
			// Any new bracket has to be inserted where it keeps that order.
			mWithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(
							new Bracket(0, .000m), 
							new Bracket(185, .10m), 
							new Bracket(937, .15m), 
							new Bracket(3238, .25m), 
							new Bracket(7583, .28m), 
							new Bracket(15618, .33m), 
							new Bracket(33732, .35m), 
							new Bracket(33872, .396m));

			mWithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(
							new Bracket(0, .000m), 
							new Bracket(699, .10m), 
							new Bracket(2202, .15m), 
							new Bracket(6804, .25m), 
							new Bracket(13029, .28m), 
							new Bracket(19483, .33m), 
							new Bracket(34247, .35m), 
							new Bracket(38596, .396m));
			
			// The Single and HeadOfHousehold records share AmtPhaseoutStart, AmtCeiling and
			// AmtExemption. In each of the four records ItemDedThresh equals ExemptionPhaseout, so
			// changing one without the other breaks that match.
			mFilingStatusData[FilingStatus.Single] = new FilingStatusData()
				{ 
					AmtPhaseoutStart = (decimal)116620.0,
					FicaWkshtLine10 = (decimal)9000.0,
					AmtCeiling = (decimal)326400.0,
					AmtExemption = (decimal)52445.0,

							ItemDedThresh = (decimal)252600.0,
					CtcPhaseout = (decimal)75000.0,
					FicaWkshtLine8 =(decimal)25000.0,
					StandardDeduction =(decimal)6160.0,
					CapitalLossCap = (decimal)3000.0,
					ExemptionCap = (decimal)375100.0,
					ExemptionPhaseout = (decimal)252600.0,
					IncomeTaxSchedule = new TaxRateSchedule(
						new Bracket(0.0m, .10m, 0.0m),
						new Bracket(9000.0m, .15m, 0.0m),
						new Bracket(36625.0m, .25m, .15m),
						new Bracket(88775.0m, .28m, .15m),
						new Bracket(185175.0m, .33m, .15m),
						new Bracket(402550.0m, .35m, .15m),
						new Bracket(404225.0m, .396m, .20m)
					),
					AdditionalMedicareBracket = new Bracket(200000.0m, .009m),
					UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0m, .038m)
				};	
			// The income brackets take a third argument that is 0 for the two lowest brackets, .15
			// for the middle ones and .20 for the top one. The same pattern holds in all four
			// records.
			mFilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData()
				{ 
					AmtPhaseoutStart = (decimal)155525.0,
					FicaWkshtLine10 = (decimal)12000.0,
					AmtCeiling = (decimal)482145.0,
					AmtExemption = (decimal)81655.0,

							ItemDedThresh = (decimal)303150.0,
					CtcPhaseout = (decimal)110000.0,
					FicaWkshtLine8 =(decimal)32000.0,
					StandardDeduction =(decimal)12325.0,
					CapitalLossCap = (decimal)3000.0,
					ExemptionCap = (decimal)425650.0,
					ExemptionPhaseout = (decimal)303150.0,
					IncomeTaxSchedule = new TaxRateSchedule(
						new Bracket(0.0m, .10m, 0.0m),
						new Bracket(18025.0m, .15m, 0.0m),
						new Bracket(73250.0m, .25m, .15m),
						new Bracket(147950.0m, .28m, .15m),
						new Bracket(225400.0m, .33m, .15m),
						new Bracket(402550.0m, .35m, .15m),
						new Bracket(454750.0m, .396m, .20m)
					),
					AdditionalMedicareBracket = new Bracket(250000.0m, .009m),
					UnearnedIncomeMedicareContributionBracket = new Bracket(250000.0m, .038m)
				};	

			// This is the only record with a CapitalLossCap of 1500; the other three use 3000. Its
			// Medicare brackets start at 125000.
			mFilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData()
				{ 
					AmtPhaseoutStart = (decimal)77760.0,
					FicaWkshtLine10 = (decimal)9000.0,
					AmtCeiling = (decimal)241060.0,
					AmtExemption = (decimal)40825.0,

							ItemDedThresh = (decimal)151550.0,
					CtcPhaseout = (decimal)55000.0,
					FicaWkshtLine8 =(decimal)25000.0,
					StandardDeduction =(decimal)6160.0,
					CapitalLossCap = (decimal)1500.0,
					ExemptionCap = (decimal)212800.0,
					ExemptionPhaseout = (decimal)151550.0,
					IncomeTaxSchedule = new TaxRateSchedule(
						new Bracket(0.0m, .10m, 0.0m),
						new Bracket(9000.0m, .15m, 0.0m),
						new Bracket(36625.0m, .25m, .15m),
						new Bracket(73975.0m, .28m, .15m),
						new Bracket(112700.0m, .33m, .15m),
						new Bracket(201275.0m, .35m, .15m),
						new Bracket(227375.0m, .396m, .20m)
					),
					AdditionalMedicareBracket = new Bracket(125000.0m, .009m),
					UnearnedIncomeMedicareContributionBracket = new Bracket(125000.0m, .038m)
				};	
			// The StandardDeduction of 9040 lies between the Single value of 6160 and the
			// MarriedFilingJoint value of 12325.
			mFilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData()
				{ 
					AmtPhaseoutStart = (decimal)116620.0,
					FicaWkshtLine10 = (decimal)9000.0,
					AmtCeiling = (decimal)326400.0,
					AmtExemption = (decimal)52445.0,

							ItemDedThresh = (decimal)277900.0,
					CtcPhaseout = (decimal)75000.0,
					FicaWkshtLine8 =(decimal)25000.0,
					StandardDeduction =(decimal)9040.0,
					CapitalLossCap = (decimal)3000.0,
					ExemptionCap = (decimal)400400.0,
					ExemptionPhaseout = (decimal)277900.0,
					IncomeTaxSchedule = new TaxRateSchedule(
						new Bracket(0.0m, .10m, 0.0m),
						new Bracket(12875.0m, .15m, 0.0m),
						new Bracket(49100.0m, .25m, .15m),
						new Bracket(126775.0m, .28m, .15m),
						new Bracket(205300.0m, .33m, .15m),
						new Bracket(402550.0m, .35m, .15m),
						new Bracket(429500.0m, .396m, .20m)
					),
					AdditionalMedicareBracket = new Bracket(200000.0m, .009m),
					UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0m, .038m)
				};	

			// Runs last, after all four filing-status records have been added to the dictionary.
			SurvivingSpouseFigures.Add(mFilingStatusData);
		}

		/// <summary>
		/// Lazy shared accessor: it creates the instance once and returns that same object on every
		/// later call.
		/// </summary>
		static public TaxData2014e GetInstance()
		{
			// The null test is what makes later calls skip the constructor and reuse the first
			// object.
			if (mTaxDataInstance == null)
				mTaxDataInstance = new TaxData2014e();
			
			return mTaxDataInstance;
		}
	}
}
