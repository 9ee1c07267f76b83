/*
 * Supplies one shared set of federal tax figures through ITaxData: GetInstance builds the object
 * on its first call and returns that same object afterwards. The protected constructor sets every
 * decimal field. It also fills earned income credit formulas keyed 0 to 3, a sixteen-step Cdcc
 * schedule, withholding schedules for both marital statuses and a FilingStatusData entry for each
 * of four filing statuses. Every property simply reads or writes its protected field, so a setter
 * changes the figures every holder of the shared instance sees. The constructor's last step passes
 * the finished filing status dictionary to SurvivingSpouseFigures.Add.
 */
using System.Collections.Generic;
using west.tax;

namespace west.tax.us.y2013 {
	public class TaxData2015e : ITaxData {
		/// <summary>
		/// Stays null until the first GetInstance call and then holds the only instance that call
		/// path ever returns.
		/// </summary>
		protected static TaxData2015e mTaxDataInstance;
		protected decimal mSelfEmpNetMult;
		protected decimal mLowestCapGainsRate;
		protected decimal mFicaBasis;
		protected decimal mCtcRefundThreshhold;
		protected decimal mEicInvestCap;
		protected decimal mMedicalDeductionCap;
		protected decimal mSelfEmpFloor;
		protected decimal mMedicareSelfEmpRate;
		protected decimal mElderlyBlindStdExemptionUnmarried;
		protected decimal mElderlyBlindStdExemptionMarried;
		protected TaxRateSchedule mCdcc;
		protected decimal mSelfEmpRate;
		protected decimal mLongTermCapGainsRate;
		protected decimal mPersonalExemption;
		protected decimal mFicaRate;
		protected decimal mCtcCredit;
		protected decimal mUrecap1250GainsRate;
		protected decimal mCtcRefundRate;
		protected decimal mSelfEmpHeaInsDed;
		protected decimal mMedicareWageRate;

		/// <summary>
		/// Setters here and below write straight into the shared instance, so a change made by one
		/// caller is visible to every later GetInstance caller.
		/// </summary>
		public decimal SelfEmpNetMult {
			get { return mSelfEmpNetMult; }
			set { mSelfEmpNetMult = value; }
		}

		public decimal LowestCapGainsRate {
			get { return mLowestCapGainsRate; }
			set { mLowestCapGainsRate = value; }
		}

		public decimal FicaBasis {
			get { return mFicaBasis; }
			set { mFicaBasis = value; }
		}

		public decimal CtcRefundThreshhold {
			get { return mCtcRefundThreshhold; }
			set { mCtcRefundThreshhold = value; }
		}

		public decimal EicInvestCap {
			get { return mEicInvestCap; }
			set { mEicInvestCap = value; }
		}

		/// <summary>
		/// Assigning this replaces the whole dictionary, discarding the entries for keys 0 to 3
		/// that the constructor stored.
		/// </summary>
		public Dictionary<int, EarnedIncomeCreditFormula> EicFormulas {
			get { return mEicFormulas; }
			set { mEicFormulas = value; }
		}

		/// <summary>
		/// Arrays are reference types, so a caller who changes an element of the returned array
		/// changes the stored rates in place.
		/// </summary>
		public decimal[] CccRate {
			get { return mCccRate; }
			set { mCccRate = value; }
		}

		public decimal MedicalDeductionCap {
			get { return mMedicalDeductionCap; }
			set { mMedicalDeductionCap = value; }
		}

		public decimal SelfEmpFloor {
			get { return mSelfEmpFloor; }
			set { mSelfEmpFloor = value; }
		}

		public Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables {
			get { return mWithholdingTables; }
			set { mWithholdingTables = value; }
		}

		public decimal MedicareSelfEmpRate {
			get { return mMedicareSelfEmpRate; }
			set { mMedicareSelfEmpRate = value; }
		}

		public decimal ElderlyBlindStdExemptionUnmarried {
			get { return mElderlyBlindStdExemptionUnmarried; }
			set { mElderlyBlindStdExemptionUnmarried = value; }
		}

		public decimal ElderlyBlindStdExemptionMarried {
			get { return mElderlyBlindStdExemptionMarried; }
			set { mElderlyBlindStdExemptionMarried = value; }
		}

		public TaxRateSchedule Cdcc {
			get { return mCdcc; }
			set { mCdcc = value; }
		}

		public decimal SelfEmpRate {
			get { return mSelfEmpRate; }
			set { mSelfEmpRate = value; }
		}

		public decimal LongTermCapGainsRate {
			get { return mLongTermCapGainsRate; }
			set { mLongTermCapGainsRate = value; }
		}

		public decimal[] CccBase {
			get { return mCccBase; }
			set { mCccBase = value; }
		}

		public decimal PersonalExemption {
			get { return mPersonalExemption; }
			set { mPersonalExemption = value; }
		}

		public decimal FicaRate {
			get { return mFicaRate; }
			set { mFicaRate = value; }
		}

		public Dictionary<FilingStatus, FilingStatusData> FilingStatusData {
			get { return mFilingStatusData; }
			set { mFilingStatusData = value; }
		}

		public decimal CtcCredit {
			get { return mCtcCredit; }
			set { mCtcCredit = value; }
		}

		public decimal Urecap1250GainsRate {
			get { return mUrecap1250GainsRate; }
			set { mUrecap1250GainsRate = value; }
		}

		public decimal CtcRefundRate {
			get { return mCtcRefundRate; }
			set { mCtcRefundRate = value; }
		}

		public Dictionary<MaritalStatus, CreditFormula> AeicFormulas {
			get { return mAeicFormulas; }
			set { mAeicFormulas = value; }
		}

		public decimal SelfEmpHeaInsDed {
			get { return mSelfEmpHeaInsDed; }
			set { mSelfEmpHeaInsDed = value; }
		}

		public decimal MedicareWageRate {
			get { return mMedicareWageRate; }
			set { mMedicareWageRate = value; }
		}

		/// <summary>
		/// Field initializers run before the constructor body, so these collections already exist
		/// when the constructor writes entries into them.
		/// </summary>
		protected Dictionary<int, EarnedIncomeCreditFormula> mEicFormulas = new Dictionary<int, EarnedIncomeCreditFormula>();
		/// <summary>
		/// The constructor always replaces this single-element array and the empty base array
		/// below.
		/// </summary>
		protected decimal[] mCccRate = new decimal[] {2m};
		protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
		protected decimal[] mCccBase = new decimal[0];
		protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
		protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();
		protected TaxData2015e() {
			// With FicaRate this gives 117750 × 0.062 = 7300.50.
			mFicaBasis = 117750.0m;
			mFicaRate = 0.062m;
			// Twice FicaRate (2 × 0.062); the self-employed Medicare rate below is likewise twice
			// the wage rate (2 × 0.0145 = 0.029).
			mSelfEmpRate = 0.124m;
			mSelfEmpFloor = 400.0m;
			// Equals 1 − (0.062 + 0.0145): the two wage rates add to 0.0765, and 1 − 0.0765 =
			// 0.9235.
			mSelfEmpNetMult = 0.9235m;
			mSelfEmpHeaInsDed = 1.0m;
			mMedicalDeductionCap = 0.1m;
			mMedicareWageRate = 0.0145m;
			mMedicareSelfEmpRate = 0.029m;
			mPersonalExemption = 3950.0m;
			mCtcCredit = 1000.0m;
			mCtcRefundThreshhold = 3000.0m;
			mCtcRefundRate = 0.15m;
			mElderlyBlindStdExemptionUnmarried = 1550.0m;
			mElderlyBlindStdExemptionMarried = 1200.0m;
			mLongTermCapGainsRate = 0.15m;
			mLowestCapGainsRate = 0.0m;
			mUrecap1250GainsRate = 0.25m;
			mEicInvestCap = 3370.0m;
			// Both arrays get two entries, and 3000 × 0.35 = 1050 and 6000 × 0.35 = 2100 when they
			// are multiplied at the same index.
			CccBase = new decimal[] {3000.0m, 6000.0m};
			CccRate = new decimal[] {0.35m, 0.35m};
			// Higher keys get larger maximum credits (499, 3327, 5497, 6185). In each entry the
			// Married cap exceeds the Unmarried cap by 5466 or 5467, for example 52782 − 47315 =
			// 5467.
			EicFormulas[3] = new EarnedIncomeCreditFormula {
				PhaseInRate = 0.45m,
				PhaseOutRate = 0.2106m,
				MaxCredit = 6185.0m,
				EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> {
					{MaritalStatus.Unmarried , 47315.0m},
					{MaritalStatus.Married , 52782.0m}
				}
			};
			EicFormulas[2] = new EarnedIncomeCreditFormula {
				PhaseInRate = 0.4m,
				PhaseOutRate = 0.2106m,
				MaxCredit = 5497.0m,
				EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> {
					{MaritalStatus.Unmarried , 44052.0m},
					{MaritalStatus.Married , 49519.0m}
				}
			};
			EicFormulas[1] = new EarnedIncomeCreditFormula {
				PhaseInRate = 0.34m,
				PhaseOutRate = 0.1598m,
				MaxCredit = 3327.0m,
				EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> {
					{MaritalStatus.Unmarried , 38772.0m},
					{MaritalStatus.Married , 44238.0m}
				}
			};
			// Both rates equal 0.0765, the sum of FicaRate and MedicareWageRate.
			EicFormulas[0] = new EarnedIncomeCreditFormula {
				PhaseInRate = 0.0765m,
				PhaseOutRate = 0.0765m,
				MaxCredit = 499.0m,
				EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> {
					{MaritalStatus.Unmarried , 14689.0m},
					{MaritalStatus.Married , 20155.0m}
				}
			};
			// Starts at 0.35 and drops 0.01 every 2000 from 15000 upward. After fourteen steps it
			// reaches 0.34 − 0.14 = 0.20 at 43000; thresholds must stay in ascending order.
			Cdcc = new TaxRateSchedule ( new Bracket[] {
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
			});
			// The first bracket carries a zero rate, so amounts below 189 here, or below 709 in
			// the married table, meet only that zero rate.
			WithholdingTables [MaritalStatus.Unmarried] = new TaxRateSchedule ( new Bracket[] {
				new Bracket(0.0m, 0.0m),
				new Bracket(189.0m, 0.1m),
				new Bracket(950.0m, 0.15m),
				new Bracket(3285.0m, 0.25m),
				new Bracket(7685.0m, 0.28m),
				new Bracket(15823.0m, 0.33m),
				new Bracket(34176.0m, 0.35m),
				new Bracket(34314.0m, 0.396m)
			});
			WithholdingTables [MaritalStatus.Married] = new TaxRateSchedule ( new Bracket[] {
				new Bracket(0.0m, 0.0m),
				new Bracket(709.0m, 0.1m),
				new Bracket(2232.0m, 0.15m),
				new Bracket(6900.0m, 0.25m),
				new Bracket(13197.0m, 0.28m),
				new Bracket(19741.0m, 0.33m),
				new Bracket(34696.0m, 0.35m),
				new Bracket(39101.0m, 0.396m)
			});
			// ExemptionPhaseout equals ItemDedThresh in each entry. AmtExemption is a quarter of
			// AmtCeiling − AmtPhaseoutStart, for example (330710 − 118090) × 0.25 = 53155.
			// AmtLine30Reduction is 2% of AmtLine30Cap (183700 × 0.02 = 3674). Keep these in step
			// when editing.
			FilingStatusData [FilingStatus.Single] = new FilingStatusData {
				AmtPhaseoutStart = 118090.0m,
				FicaWkshtLine10 = 9000.0m,
				AmtCeiling = 330710.0m,
				AmtExemption = 53155.0m,
				ItemDedThresh = 255900.0m,
				CtcPhaseout = 75000.0m,
				FicaWkshtLine8 = 25000.0m,
				StandardDeduction = 6240.0m,
				CapitalLossCap = 3000.0m,
				ExemptionCap = 378400.0m,
				ExemptionPhaseout = 255900.0m,
				AmtLine30Cap = 183700.0m,
				AmtLine30Reduction = 3674.0m,
				IncomeTaxSchedule = new TaxRateSchedule ( new Bracket[] {
					new Bracket(0.0m, 0.1m, 0.0m),
					new Bracket(9125.0m, 0.15m, 0.0m),
					new Bracket(37125.0m, 0.25m, 0.15m),
					new Bracket(89950.0m, 0.28m, 0.15m),
					new Bracket(187600.0m, 0.33m, 0.15m),
					new Bracket(407825.0m, 0.35m, 0.15m),
					new Bracket(409500.0m, 0.396m, 0.2m)
				}),
				AdditionalMedicareBracket = new Bracket(200000.0m, 0.009m),
				UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0m, 0.038m)
			};
			// StandardDeduction is twice the single figure (2 × 6240 = 12480). ExemptionCap −
			// ExemptionPhaseout is 122500 here, as for single and head of household, against 61250
			// in the separate-filing entry.
			FilingStatusData [FilingStatus.MarriedFilingJoint] = new FilingStatusData {
				AmtPhaseoutStart = 157555.0m,
				FicaWkshtLine10 = 12000.0m,
				AmtCeiling = 488175.0m,
				AmtExemption = 82655.0m,
				ItemDedThresh = 307100.0m,
				CtcPhaseout = 110000.0m,
				FicaWkshtLine8 = 32000.0m,
				StandardDeduction = 12480.0m,
				CapitalLossCap = 3000.0m,
				ExemptionCap = 429600.0m,
				ExemptionPhaseout = 307100.0m,
				AmtLine30Cap = 183700.0m,
				AmtLine30Reduction = 3674.0m,
				IncomeTaxSchedule = new TaxRateSchedule ( new Bracket[] {
					new Bracket(0.0m, 0.1m, 0.0m),
					new Bracket(18250.0m, 0.15m, 0.0m),
					new Bracket(74275.0m, 0.25m, 0.15m),
					new Bracket(149850.0m, 0.28m, 0.15m),
					new Bracket(228375.0m, 0.33m, 0.15m),
					new Bracket(407825.0m, 0.35m, 0.15m),
					new Bracket(460675.0m, 0.396m, 0.2m)
				}),
				AdditionalMedicareBracket = new Bracket(250000.0m, 0.009m),
				UnearnedIncomeMedicareContributionBracket = new Bracket(250000.0m, 0.038m)
			};
			// This entry uses half the unmarried figures in several places: CapitalLossCap is
			// 1500, AmtLine30Cap is 91850 and AmtLine30Reduction is 1837.
			FilingStatusData [FilingStatus.MarriedFilingSeparate] = new FilingStatusData {
				AmtPhaseoutStart = 78775.0m,
				FicaWkshtLine10 = 9000.0m,
				AmtCeiling = 244075.0m,
				AmtExemption = 41325.0m,
				ItemDedThresh = 153550.0m,
				CtcPhaseout = 55000.0m,
				FicaWkshtLine8 = 25000.0m,
				StandardDeduction = 6240.0m,
				CapitalLossCap = 1500.0m,
				ExemptionCap = 214800.0m,
				ExemptionPhaseout = 153550.0m,
				AmtLine30Cap = 91850.0m,
				AmtLine30Reduction = 1837.0m,
				IncomeTaxSchedule = new TaxRateSchedule ( new Bracket[] {
					new Bracket(0.0m, 0.1m, 0.0m),
					new Bracket(9125.0m, 0.15m, 0.0m),
					new Bracket(37125.0m, 0.25m, 0.15m),
					new Bracket(74925.0m, 0.28m, 0.15m),
					new Bracket(114175.0m, 0.33m, 0.15m),
					new Bracket(203900.0m, 0.35m, 0.15m),
					new Bracket(230325.0m, 0.396m, 0.2m)
				}),
				AdditionalMedicareBracket = new Bracket(125000.0m, 0.009m),
				UnearnedIncomeMedicareContributionBracket = new Bracket(125000.0m, 0.038m)
			};
			// Uses the same AMT, child credit phaseout, FICA worksheet and Medicare figures as the
			// single entry. It differs in its standard deduction, its deduction and exemption
			// thresholds, and its bracket boundaries.
			FilingStatusData [FilingStatus.HeadOfHousehold] = new FilingStatusData {
				AmtPhaseoutStart = 118090.0m,
				FicaWkshtLine10 = 9000.0m,
				AmtCeiling = 330710.0m,
				AmtExemption = 53155.0m,
				ItemDedThresh = 281500.0m,
				CtcPhaseout = 75000.0m,
				FicaWkshtLine8 = 25000.0m,
				StandardDeduction = 9160.0m,
				CapitalLossCap = 3000.0m,
				ExemptionCap = 404000.0m,
				ExemptionPhaseout = 281500.0m,
				AmtLine30Cap = 183700.0m,
				AmtLine30Reduction = 3674.0m,
				IncomeTaxSchedule = new TaxRateSchedule ( new Bracket[] {
					new Bracket(0.0m, 0.1m, 0.0m),
					new Bracket(13025.0m, 0.15m, 0.0m),
					new Bracket(49725.0m, 0.25m, 0.15m),
					new Bracket(128400.0m, 0.28m, 0.15m),
					new Bracket(207975.0m, 0.33m, 0.15m),
					new Bracket(407825.0m, 0.35m, 0.15m),
					new Bracket(435100.0m, 0.396m, 0.2m)
				}),
				AdditionalMedicareBracket = new Bracket(200000.0m, 0.009m),
				UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0m, 0.038m)
			};
			// Runs only after all four filing statuses are stored, so moving it earlier would hand
			// the call an incomplete dictionary.
			SurvivingSpouseFigures.Add(FilingStatusData);
		}
		/// <summary>
		/// The constructor is protected, so outside derived types this is the only way to get the
		/// figures; the first call pays the full construction cost.
		/// </summary>
		public static TaxData2015e GetInstance() {
			if (mTaxDataInstance == null) {
				mTaxDataInstance = new TaxData2015e();
			}
			return mTaxDataInstance;
		}
	}
}
