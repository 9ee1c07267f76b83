/*
 * Builds one shared object holding a large set of fixed decimal rates, limits and bracket
 * schedules, some of them keyed by an int, by marital status or by filing status. A protected
 * constructor fills every field and collection in one pass. Code outside the class and its
 * subclasses gets the object through GetInstance, which creates it on the first call and returns
 * that same object afterwards. Every value sits in a protected backing field behind a read-write
 * property, and the collection properties hand out the live dictionaries and arrays, so a change
 * made through any caller is seen by every other caller.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using west.tax;

namespace west.tax.us.y2023
{

	public class TaxData2025e : ITaxData
	{

		/// <summary>
		/// Cache used by GetInstance: null until the first call, then the one object every later
		/// call returns. Being static, it is shared by all code that uses this class.
		/// </summary>
		protected static TaxData2025e mTaxDataInstance = null;

		/// <summary>
		/// As built, only keys 0 through 3 are stored; reading any other key through the Dictionary
		/// indexer throws KeyNotFoundException.
		/// </summary>
		protected Dictionary<int, EarnedIncomeCreditFormula> mEicFormulas = new Dictionary<int, EarnedIncomeCreditFormula>();

		protected decimal mSelfEmpNetMult;

		protected decimal mSelfEmpHeaInsDed;

		protected decimal mMFSMax15RateCapitalGains;

		protected decimal mCtcRefundThreshhold;

		protected decimal mEicInvestCap;

		/// <summary>
		/// Each property reads and writes its backing field directly with no range checks, so any
		/// decimal, negative or zero included, is accepted and kept.
		/// </summary>
		public decimal SelfEmpNetMult { get => mSelfEmpNetMult; set => mSelfEmpNetMult = value; }
		public decimal SelfEmpHeaInsDed { get => mSelfEmpHeaInsDed; set => mSelfEmpHeaInsDed = value; }
		public decimal MFSMax15RateCapitalGains { get => mMFSMax15RateCapitalGains; set => mMFSMax15RateCapitalGains = value; }
		public decimal CtcRefundThreshhold { get => mCtcRefundThreshhold; set => mCtcRefundThreshhold = value; }
		public decimal EicInvestCap { get => mEicInvestCap; set => mEicInvestCap = value; }
		/// <summary>
		/// The getter returns the dictionary itself rather than a copy, so adding or replacing
		/// entries through it changes the shared instance's data.
		/// </summary>
		public Dictionary<int, EarnedIncomeCreditFormula> EicFormulas { get => mEicFormulas; set => mEicFormulas = value; }

		protected decimal mQbiThresholdMFS;

		public decimal QbiThresholdMFS { get => mQbiThresholdMFS; set => mQbiThresholdMFS = value; }

		/// <summary>
		/// Starts as an empty array and CccRate starts as a one-element array; the constructor
		/// replaces both with two-element arrays, base 3000 and 6000 alongside rates 0.35 and 0.35.
		/// </summary>
		protected decimal[] mCccBase = new decimal[0];

		protected decimal[] mCccRate = new decimal[] { 2m };

		public decimal[] CccBase { get => mCccBase; set => mCccBase = value; }
		public decimal[] CccRate { get => mCccRate; set => mCccRate = value; }

		protected decimal mMedicalDeductionCap;

		protected decimal mSelfEmpFloor;

		protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();

		protected decimal mMedicareSelfEmpRate;

		protected decimal mStuLoanIntDedMFJ;

		protected decimal mHOHMax15RateCapitalGains;

		protected decimal mElderlyBlindStdExemptionUnmarried;

		protected decimal mSingleMax15RateCapitalGains;

		protected decimal mEducatorExpenseMaxMFJ;

		protected decimal mElderlyBlindStdExemptionMarried;

		protected decimal mSingleMax0RateCapitalGains;

		protected TaxRateSchedule mCdcc;

		protected decimal mSelfEmpRate;

		protected decimal mEducatorExpenseMax;

		protected decimal mFicaBasis;

		protected decimal mStuLoanIntDedSingle;

		public decimal MedicalDeductionCap { get => mMedicalDeductionCap; set => mMedicalDeductionCap = value; }
		public decimal SelfEmpFloor { get => mSelfEmpFloor; set => mSelfEmpFloor = value; }
		public Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables { get => mWithholdingTables; set => mWithholdingTables = value; }
		public decimal MedicareSelfEmpRate { get => mMedicareSelfEmpRate; set => mMedicareSelfEmpRate = value; }
		public decimal StuLoanIntDedMFJ { get => mStuLoanIntDedMFJ; set => mStuLoanIntDedMFJ = value; }
		public decimal HOHMax15RateCapitalGains { get => mHOHMax15RateCapitalGains; set => mHOHMax15RateCapitalGains = value; }
		public decimal ElderlyBlindStdExemptionUnmarried { get => mElderlyBlindStdExemptionUnmarried; set => mElderlyBlindStdExemptionUnmarried = value; }
		public decimal SingleMax15RateCapitalGains { get => mSingleMax15RateCapitalGains; set => mSingleMax15RateCapitalGains = value; }
		public decimal EducatorExpenseMaxMFJ { get => mEducatorExpenseMaxMFJ; set => mEducatorExpenseMaxMFJ = value; }
		public decimal ElderlyBlindStdExemptionMarried { get => mElderlyBlindStdExemptionMarried; set => mElderlyBlindStdExemptionMarried = value; }
		public decimal SingleMax0RateCapitalGains { get => mSingleMax0RateCapitalGains; set => mSingleMax0RateCapitalGains = value; }
		public TaxRateSchedule Cdcc { get => mCdcc; set => mCdcc = value; }
		public decimal SelfEmpRate { get => mSelfEmpRate; set => mSelfEmpRate = value; }
		public decimal EducatorExpenseMax { get => mEducatorExpenseMax; set => mEducatorExpenseMax = value; }
		public decimal FicaBasis { get => mFicaBasis; set => mFicaBasis = value; }
		public decimal StuLoanIntDedSingle { get => mStuLoanIntDedSingle; set => mStuLoanIntDedSingle = value; }


		protected decimal mMFJMax15RateCapitalGains;

		protected decimal mPersonalExemption;

		protected decimal mFicaRate;

		protected decimal mMFJMax0RateCapitalGains;

		/// <summary>
		/// Filled by the constructor with four keys: Single, MarriedFilingJoint,
		/// MarriedFilingSeparate and HeadOfHousehold.
		/// </summary>
		protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();

		protected decimal mCtcCredit;


		protected decimal mUrecap1250GainsRate;

		protected decimal mRefundableCTC;

		protected decimal mCtcRefundRate;

		protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();


		protected decimal mWithholdingAllowance;

		protected decimal mHOHMax0RateCapitalGains;

		protected decimal mMedicareWageRate;

		protected decimal mMFSMax0RateCapitalGains;

		public decimal MFJMax15RateCapitalGains { get => mMFJMax15RateCapitalGains; set => mMFJMax15RateCapitalGains = value; }
		public decimal PersonalExemption { get => mPersonalExemption; set => mPersonalExemption = value; }
		public decimal FicaRate { get => mFicaRate; set => mFicaRate = value; }
		public decimal MFJMax0RateCapitalGains { get => mMFJMax0RateCapitalGains; set => mMFJMax0RateCapitalGains = value; }
		/// <summary>
		/// Assigning a new dictionary here drops every entry the constructor stored unless the new
		/// dictionary holds them too.
		/// </summary>
		public Dictionary<FilingStatus, FilingStatusData> FilingStatusData { get => mFilingStatusData; set => mFilingStatusData = value; }
		public decimal CtcCredit { get => mCtcCredit; set => mCtcCredit = value; }
		public decimal Urecap1250GainsRate { get => mUrecap1250GainsRate; set => mUrecap1250GainsRate = value; }
		public decimal RefundableCTC { get => mRefundableCTC; set => mRefundableCTC = value; }
		public decimal CtcRefundRate { get => mCtcRefundRate; set => mCtcRefundRate = value; }
		public Dictionary<MaritalStatus, CreditFormula> AeicFormulas { get => mAeicFormulas; set => mAeicFormulas = value; }
		public decimal WithholdingAllowance { get => mWithholdingAllowance; set => mWithholdingAllowance = value; }
		public decimal HOHMax0RateCapitalGains { get => mHOHMax0RateCapitalGains; set => mHOHMax0RateCapitalGains = value; }
		public decimal MedicareWageRate { get => mMedicareWageRate; set => mMedicareWageRate = value; }
		public decimal MFSMax0RateCapitalGains { get => mMFSMax0RateCapitalGains; set => mMFSMax0RateCapitalGains = value; }

		protected TaxData2025e()
		{
		        mFicaBasis = 175950.0m;
		        mFicaRate = 0.062m;
		        // This rate is exactly twice FicaRate (2 × 0.062 = 0.124), just as
		        // MedicareSelfEmpRate below is twice MedicareWageRate (2 × 0.0145 = 0.029).
		        mSelfEmpRate = 0.124m;
		        mSelfEmpFloor = 400.0m;
		        // 0.9235 equals 1 minus half the two self-employment rates combined: (0.124 +
		        // 0.029) / 2 = 0.0765, and 1 − 0.0765 = 0.9235.
		        mSelfEmpNetMult = 0.9235m;
		        mSelfEmpHeaInsDed = 1.0m;
		        mMedicalDeductionCap = 0.075m;
		        mMedicareWageRate = 0.0145m;
		        mMedicareSelfEmpRate = 0.029m;
		        mPersonalExemption = 4050.0m;
		        mCtcCredit = 2000.0m;
		        mCtcRefundThreshhold = 2500.0m;
		        mCtcRefundRate = 0.15m;
		        mElderlyBlindStdExemptionUnmarried = 2050.0m;
		        mElderlyBlindStdExemptionMarried = 1600.0m;
		        mUrecap1250GainsRate = 0.25m;
		        mEicInvestCap = 12105.0m;
		        mCccBase = new decimal[]{3000.0m, 6000.0m};
		        mCccRate = new decimal[]{0.35m, 0.35m};
		        mStuLoanIntDedSingle = 85000.0m;
		        mStuLoanIntDedMFJ = 175000.0m;
		        mEducatorExpenseMax = 300.0m;
		        mEducatorExpenseMaxMFJ = 600.0m;
		        mRefundableCTC = 1700.0m;
		        mQbiThresholdMFS = 200350.0m;
		        // The MFJ zero-rate figure is exactly twice the Single one (2 × 49083 = 98166) and
		        // the MFS zero-rate figure equals the Single one; the 15-rate figures don't follow
		        // that pattern, since MFS 304622 is not half of MFJ 609296.
		        mMFJMax0RateCapitalGains = 98166.0m;
		        mMFJMax15RateCapitalGains = 609296.0m;
		        mHOHMax0RateCapitalGains = 65757.0m;
		        mHOHMax15RateCapitalGains = 575478.0m;
		        mSingleMax0RateCapitalGains = 49083.0m;
		        mSingleMax15RateCapitalGains = 541608.0m;
		        mMFSMax0RateCapitalGains = 49083.0m;
		        mMFSMax15RateCapitalGains = 304622.0m;
		        mWithholdingAllowance = 4812.6714362m;
		        // In every formula the Married EarnedIncomeCap is higher than the Unmarried one by
		        // 7222 or 7223; for key 3 that is 69743 − 62520 = 7223. Keys 2 and 3 share
		        // PhaseOutRate 0.2106.
		        EicFormulas[3] = new EarnedIncomeCreditFormula{
		        	PhaseInRate = 0.45m,
		        	PhaseOutRate = 0.2106m,
		        	MaxCredit = 8173.0m,
		        	EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>{{MaritalStatus.Unmarried, 62520.0m}, {MaritalStatus.Married, 69743.0m}}
		        };
		        EicFormulas[2] = new EarnedIncomeCreditFormula{
		        	PhaseInRate = 0.4m,
		        	PhaseOutRate = 0.2106m,
		        	MaxCredit = 7265.0m,
		        	EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>{{MaritalStatus.Unmarried, 58209.0m}, {MaritalStatus.Married, 65431.0m}}
		        };
		        EicFormulas[1] = new EarnedIncomeCreditFormula{
		        	PhaseInRate = 0.34m,
		        	PhaseOutRate = 0.1598m,
		        	MaxCredit = 4397.0m,
		        	EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>{{MaritalStatus.Unmarried, 51232.0m}, {MaritalStatus.Married, 58455.0m}}
		        };
		        // Key 0 uses one rate, 0.0765, for both PhaseInRate and PhaseOutRate, unlike keys
		        // 1 to 3, whose phase-in rates are all higher than their phase-out rates.
		        EicFormulas[0] = new EarnedIncomeCreditFormula{
		        	PhaseInRate = 0.0765m,
		        	PhaseOutRate = 0.0765m,
		        	MaxCredit = 660.0m,
		        	EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>{{MaritalStatus.Unmarried, 19405.0m}, {MaritalStatus.Married, 26627.0m}}
		        };
		        // Sixteen brackets in ascending order of the first argument: 0.35 from 0, then the
		        // rate drops by 0.01 each time the first argument rises by 2000, from 0.34 at
		        // 15000 down to 0.2 at 43000.
		        mCdcc = new TaxRateSchedule(
		        	new Bracket(0.0m, 0.35m),
		        	new Bracket(15000.0m, 0.34m),
		        	new Bracket(17000.0m, 0.33m),
		        	new Bracket(19000.0m, 0.32m),
		        	new Bracket(21000.0m, 0.31m),
		        	new Bracket(23000.0m, 0.3m),
		        	new Bracket(25000.0m, 0.29m),
		        	new Bracket(27000.0m, 0.28m),
		        	new Bracket(29000.0m, 0.27m),
		        	new Bracket(31000.0m, 0.26m),
		        	new Bracket(33000.0m, 0.25m),
		        	new Bracket(35000.0m, 0.24m),
		        	new Bracket(37000.0m, 0.23m),
		        	new Bracket(39000.0m, 0.22m),
		        	new Bracket(41000.0m, 0.21m),
		        	new Bracket(43000.0m, 0.2m)
		     	);
		     	// Only Unmarried and Married are stored here. Both schedules open with a 0 rate
		     	// from 0 and then run through 0.1, 0.12, 0.22, 0.24, 0.32, 0.35 and 0.37; they
		     	// differ only in the starting amounts.
		     	WithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(
		        	new Bracket(0, 0.0m),
		        	new Bracket(522.00m, 0.1m),
		        	new Bracket(1531.00m, 0.12m),
		        	new Bracket(4623.00m, 0.22m),
		        	new Bracket(9265.00m, 0.24m),
		        	new Bracket(17218.00m, 0.32m),
		        	new Bracket(29330.00m, 0.35m),
		        	new Bracket(53523.00m, 0.37m)
		        );
		        WithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(
		        	new Bracket(0, 0.0m),
		        	new Bracket(1428.00m, 0.1m),
		        	new Bracket(3436.00m, 0.12m),
		        	new Bracket(9620.00m, 0.22m),
		        	new Bracket(18906.00m, 0.24m),
		        	new Bracket(34809.00m, 0.32m),
		        	new Bracket(43816.00m, 0.35m),
		        	new Bracket(65018.00m, 0.37m)
		        );
		        // Each FilingStatusData entry combines scalar limits with an IncomeTaxSchedule and
		        // two single Bracket values. Here AmtLine30Reduction is 2% of AmtLine30Cap: 242750
		        // × 0.02 = 4855.
		        FilingStatusData[FilingStatus.Single] = new FilingStatusData{
		            	AmtPhaseoutStart = 636015.0m,
		            	FicaWkshtLine10 = 9000.0m,
		            	AmtCeiling = 993815.0m,
		            	AmtExemption = 89450.0m,
		            	ItemDedThresh = 11523030900.0m,
		            	CtcPhaseout = 200000.0m,
		            	FicaWkshtLine8 = 25000.0m,
		            	StandardDeduction = 15235.0m,
		            	CapitalLossCap = 3000.0m,
		            	ExemptionCap = 463750.0m,
		            	ExemptionPhaseout = 341250.0m,
		            	AmtLine30Cap = 242750.0m,
		            	AmtLine30Reduction = 4855.0m,
		            	IncomeTaxSchedule = new TaxRateSchedule(
							new Bracket(0, 0.10m),
							new Bracket(12100.0m, 0.12m),
							new Bracket(49200.0m, 0.22m),
							new Bracket(104900.0m, 0.24m),
							new Bracket(200350.0m, 0.32m),
							new Bracket(254375.0m, 0.35m),
							new Bracket(636000.0m, 0.37m)
 						),
 						AdditionalMedicareBracket = new Bracket(200000.0m, 0.009m),
 						UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0m, 0.038m)
		            };
		        // Only some MFJ figures are exact doubles of Single's: bracket starts 24200 = 2 ×
		        // 12100 and 400700 = 2 × 200350, CtcPhaseout 400000 = 2 × 200000 and
		        // AmtPhaseoutStart 1272030 = 2 × 636015; the 0.22, 0.24 and 0.35 starts are not.
		        FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData{
		            	AmtPhaseoutStart = 1272030.0m,
		            	FicaWkshtLine10 = 12000.0m,
		            	AmtCeiling = 1828550.0m,
		            	AmtExemption = 139130.0m,
		            	ItemDedThresh = 11523030900.0m,
		            	CtcPhaseout = 400000.0m,
		            	FicaWkshtLine8 = 32000.0m,
		            	StandardDeduction = 30475.0m,
		            	CapitalLossCap = 3000.0m,
		            	ExemptionCap = 532000.0m,
		            	ExemptionPhaseout = 409500.0m,
		            	AmtLine30Cap = 242750.0m,
		            	AmtLine30Reduction = 4855.0m,
		            	IncomeTaxSchedule = new TaxRateSchedule(
							new Bracket(0, 0.10m),
							new Bracket(24200.0m, 0.12m),
							new Bracket(98425.0m, 0.22m),
							new Bracket(209825.0m, 0.24m),
							new Bracket(400700.0m, 0.32m),
							new Bracket(508775.0m, 0.35m),
							new Bracket(763175.0m, 0.37m)
 						),
 						AdditionalMedicareBracket = new Bracket(250000.0m, 0.009m),
 						UnearnedIncomeMedicareContributionBracket = new Bracket(250000.0m, 0.038m)
		            };
		        // MFS matches Single in its bracket starts up to the 0.35 bracket and has its own
		        // 0.37 start. AmtExemption 69565, CapitalLossCap 1500 and the Medicare thresholds
		        // of 125000 are half the MFJ figures, and AmtLine30Reduction keeps the 2% ratio:
		        // 121350 × 0.02 = 2427.
		        FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData{
		            	AmtPhaseoutStart = 636015.0m,
		            	FicaWkshtLine10 = 9000.0m,
		            	AmtCeiling = 914275.0m,
		            	AmtExemption = 69565.0m,
		            	ItemDedThresh = 11523030900.0m,
		            	CtcPhaseout = 200000.0m,
		            	FicaWkshtLine8 = 25000.0m,
		            	StandardDeduction = 15235.0m,
		            	CapitalLossCap = 1500.0m,
		            	ExemptionCap = 265850.0m,
		            	ExemptionPhaseout = 204600.0m,
		            	AmtLine30Cap = 121350.0m,
		            	AmtLine30Reduction = 2427.0m,
		            	IncomeTaxSchedule = new TaxRateSchedule(
							new Bracket(0, 0.10m),
							new Bracket(12100.0m, 0.12m),
							new Bracket(49200.0m, 0.22m),
							new Bracket(104900.0m, 0.24m),
							new Bracket(200350.0m, 0.32m),
							new Bracket(254375.0m, 0.35m),
							new Bracket(381575.0m, 0.37m)
 						),
 						AdditionalMedicareBracket = new Bracket(125000.0m, 0.009m),
 						UnearnedIncomeMedicareContributionBracket = new Bracket(125000.0m, 0.038m)
		            };
		        // HOH shares Single's AMT figures, CtcPhaseout and Medicare brackets but has its
		        // own StandardDeduction, exemption limits and bracket starts; its 0.32 start,
		        // 200350, is the same as Single's and MFS's and equals QbiThresholdMFS above.
		        FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData{
		            	AmtPhaseoutStart = 636015.0m,
		            	FicaWkshtLine10 = 9000.0m,
		            	AmtCeiling = 993815.0m,
		            	AmtExemption = 89450.0m,
		            	ItemDedThresh = 11523030900.0m,
		            	CtcPhaseout = 200000.0m,
		            	FicaWkshtLine8 = 25000.0m,
		            	StandardDeduction = 22855.0m,
		            	CapitalLossCap = 3000.0m,
		            	ExemptionCap = 497900.0m,
		            	ExemptionPhaseout = 375400.0m,
		            	AmtLine30Cap = 242750.0m,
		            	AmtLine30Reduction = 4855.0m,
		            	IncomeTaxSchedule = new TaxRateSchedule(
							new Bracket(0, 0.10m),
							new Bracket(17250.0m, 0.12m),
							new Bracket(65850.0m, 0.22m),
							new Bracket(104875.0m, 0.24m),
							new Bracket(200350.0m, 0.32m),
							new Bracket(254350.0m, 0.35m),
							new Bracket(636000.0m, 0.37m)
 						),
 						AdditionalMedicareBracket = new Bracket(200000.0m, 0.009m),
 						UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0m, 0.038m)
		            };
		        // Runs last, after all four filing-status entries are stored, so the dictionary it
		        // receives already holds them.
		        SurvivingSpouseFigures.Add(FilingStatusData);
		}


		/// <summary>
		/// Builds the object on the first call and returns the cached one on every later call.
		/// Nothing here resets mTaxDataInstance, so values changed through the public setters stay
		/// in place for all later callers.
		/// </summary>
		public static TaxData2025e GetInstance()
		{
			if (mTaxDataInstance == null)
			{
				// The constructor runs to completion, filling every table, before the reference is
				// stored in the cache.
				mTaxDataInstance = new TaxData2025e();
			}

			return mTaxDataInstance;
		}
	}
}
