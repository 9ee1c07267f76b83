/*
 * Holds the 2013 US federal tax constants in a single lazily created instance. The protected
 * constructor fills every rate, limit and table, and GetInstance builds the object on the first
 * call and returns that same object afterward. Readers get the values through plain get/set
 * properties. Because every caller shares one instance, a set through any property changes what
 * all later callers see. The constructor sets the scalar rates and limits first, then the credit
 * formulas and rate schedules, then one FilingStatusData entry for each of four filing statuses,
 * and last passes the filled status dictionary to SurvivingSpouseFigures.Add.
 */
using System.Collections.Generic;
using west.tax;

namespace west.tax.us.y2013 {
	public class TaxData : ITaxData {
		/// <summary>
		/// Shared by every caller of GetInstance; it stays null until the first call.
		/// </summary>
		protected static TaxData mTaxDataInstance;
		protected Dictionary<int, EarnedIncomeCreditFormula> mEicFormulas = new System.Collections.Generic.Dictionary<int, EarnedIncomeCreditFormula>();
		/// <summary>
		/// Field initializers run before the constructor body, so this one-entry array and the
		/// empty mCccBase below are both replaced by the constructor's two-entry arrays before any
		/// caller can read them.
		/// </summary>
		protected decimal[] mCccRate = new decimal[] { 2M };
		protected decimal mSelfEmpNetMult;
		protected decimal mLowestCapGainsRate;
		protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
		protected decimal mFicaBasis;
		protected decimal mCtcRefundThreshhold;
		protected decimal mEicInvestCap;
		protected decimal[] mCccBase = new decimal[] { };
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
		protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
		protected decimal mCtcCredit;
		protected decimal mUrecap1250GainsRate;
		protected decimal mCtcRefundRate;
		protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new System.Collections.Generic.Dictionary<MaritalStatus, CreditFormula>();
		protected decimal mSelfEmpHeaInsDed;
		protected decimal mMedicareWageRate;

		/// <summary>
		/// Each property reads or writes its field directly with no checks, so a set on the shared
		/// instance is seen by every later reader.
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
		/// Returns the dictionary itself rather than a copy, so a caller that adds or removes a key
		/// changes the shared table.
		/// </summary>
		public Dictionary<int, EarnedIncomeCreditFormula> EicFormulas {
			get { return mEicFormulas; }
			set { mEicFormulas = value; }
		}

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
		/// Protected, so outside code has to go through GetInstance; a derived class can still
		/// build its own instance.
		/// </summary>
		protected TaxData() {
			// As plain arithmetic, 113,700 × 0.062 is 7,049.40, and 113,700 × 0.124 (SelfEmpRate)
			// is 14,098.80.
			mFicaBasis = 113700.0M;
			mFicaRate = 0.062M;
			// SelfEmpRate is twice FicaRate, and MedicareSelfEmpRate is twice MedicareWageRate
			// (0.029 against 0.0145).
			mSelfEmpRate = 0.124M;
			mSelfEmpFloor = 400.0M;
			// 0.9235 is 1 minus 0.0765, which is FicaRate plus MedicareWageRate; applied to 10,000
			// it gives 9,235.
			mSelfEmpNetMult = 0.9235M;
			mSelfEmpHeaInsDed = 1.0M;
			mMedicalDeductionCap = 0.1M;
			mMedicareWageRate = .0145M;
			mMedicareSelfEmpRate = .029M;
			mPersonalExemption = 3900.0M;
			mCtcCredit = 1000.0M;
			mCtcRefundThreshhold = 3000.0M;
			mCtcRefundRate = 0.15M;
			mElderlyBlindStdExemptionUnmarried = 1500.0M;
			mElderlyBlindStdExemptionMarried = 1200.0M;
			mLongTermCapGainsRate = 0.15M;
			mLowestCapGainsRate = 0.0M;
			mUrecap1250GainsRate = 0.25M;
			mEicInvestCap = 3300.0M;
			// Both arrays hold two entries in matching positions; at 0.35 the two bases give 1,050
			// and 2,100.
			mCccBase = new decimal[] { 3000.0M, 6000.0M };
			mCccRate = new decimal[] { 0.35M, 0.35M };
			// Keys are counts of children from 0 to 3, so a count above 3 finds no entry. Add uses
			// the key once; calling it again with the same key throws. Each formula carries income
			// caps for both marital statuses. At 3 children the MaxCredit of 6,044 equals the
			// phase-in rate of 0.45 applied to about 13,430 of earnings.
			mEicFormulas.Add(3, new EarnedIncomeCreditFormula() {
				PhaseInRate = 0.45M,
				PhaseOutRate = .2106M,
				MaxCredit = 6044.0M,
				EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>{ 
					{ MaritalStatus.Unmarried, 46227.0M }, 
					{ MaritalStatus.Married, 51567.0M },
				}
			});
			// For every child count the Married cap is 5,340 above the Unmarried cap, for example
			// 48,378 − 43,038 here. At 2 children MaxCredit 5,372 equals 0.4 × 13,430.
			mEicFormulas.Add(2, new EarnedIncomeCreditFormula() {
				PhaseInRate = 0.4M,
				PhaseOutRate = .2106M,
				MaxCredit = 5372.0M,
				EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>{ 
					{ MaritalStatus.Unmarried, 43038.0M }, 
					{ MaritalStatus.Married, 48378.0M },
				}
			});
			// At 1 child the phase-out rate is 0.1598, lower than the 0.2106 used for 2 and 3
			// children; MaxCredit 3,250 is 0.34 × about 9,559.
			mEicFormulas.Add(1, new EarnedIncomeCreditFormula() {
				PhaseInRate = 0.34M,
				PhaseOutRate = .1598M,
				MaxCredit = 3250.0M,
				EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>{ 
					{ MaritalStatus.Unmarried, 37870.0M }, 
					{ MaritalStatus.Married, 43210.0M },
				}
			});
			// With no children both rates are 0.0765, the same as FicaRate plus MedicareWageRate,
			// and MaxCredit 487 is 0.0765 × about 6,366.
			mEicFormulas.Add(0, new EarnedIncomeCreditFormula() {
				PhaseInRate = .0765M,
				PhaseOutRate = .0765M,
				MaxCredit = 487.0M,
				EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>{ 
					{ MaritalStatus.Unmarried, 14340.0M }, 
					{ MaritalStatus.Married, 19680.0M },
				}
			});
			// Sixteen brackets: after the first at 0, the starting amounts rise by 2,000 from
			// 15,000 to 43,000 while the rate falls by 0.01 per step, from 0.35 down to 0.20.
			mCdcc = new TaxRateSchedule(new Bracket[] {
				new Bracket(0.0M, 0.35M),
				new Bracket(15000.0M, 0.34M),
				new Bracket(17000.0M, 0.33M),
				new Bracket(19000.0M, 0.32M),
				new Bracket(21000.0M, 0.31M),
				new Bracket(23000.0M, 0.3M),
				new Bracket(25000.0M, 0.29M),
				new Bracket(27000.0M, 0.28M),
				new Bracket(29000.0M, 0.27M),
				new Bracket(31000.0M, 0.26M),
				new Bracket(33000.0M, 0.25M),
				new Bracket(35000.0M, 0.24M),
				new Bracket(37000.0M, 0.23M),
				new Bracket(39000.0M, 0.22M),
				new Bracket(41000.0M, 0.21M),
				new Bracket(43000.0M, 0.2M)
			});
			// The indexer assigns, so setting the same status again replaces the earlier table
			// instead of throwing. The first bracket has a 0 rate, so amounts below 183 carry no
			// withholding.
			mWithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(new Bracket[] {
				new Bracket(0.0M, 0.0M),
				new Bracket(183.0M, 0.1M),
				new Bracket(927.0M, 0.15M),
				new Bracket(3204.0M, 0.25M),
				new Bracket(7504.0M, 0.28M),
				new Bracket(15454.0M, 0.33M),
				new Bracket(33379.0M, 0.35M),
				new Bracket(33517.0M, 0.396M),
			});
			// The married table uses the same eight rates as the unmarried one at higher starting
			// amounts, opening with a zero-rate band up to 692.
			mWithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(new Bracket[] {
				new Bracket(0.0M, 0.0M),
				new Bracket(692.0M, 0.1M),
				new Bracket(2179.0M, 0.15M),
				new Bracket(6733.0M, 0.25M),
				new Bracket(12892.0M, 0.28M),
				new Bracket(19279.0M, 0.33M),
				new Bracket(33888.0M, 0.35M),
				new Bracket(38192.0M, 0.396M)
			});
			// In every status, AmtCeiling equals AmtPhaseoutStart plus four times AmtExemption
			// (115,400 + 4 × 51,900 = 323,000), and AmtLine30Reduction is 2% of AmtLine30Cap (0.02
			// × 179,500 = 3,590). ExemptionPhaseout equals ItemDedThresh, and ExemptionCap sits
			// 122,500 above it. Each income schedule has seven brackets, and its third value is 0
			// in the first two, 0.15 up to the 0.35 bracket and 0.2 in the top one.
			FilingStatusData[FilingStatus.Single] = new FilingStatusData() {
				AmtPhaseoutStart = 115400.0M,
				FicaWkshtLine10 = 9000.0M,
				AmtCeiling = 323000.0M,
				AmtExemption = 51900.0M,
				ItemDedThresh = 250000.0M,
				CtcPhaseout = 75000.0M,
				FicaWkshtLine8 = 25000.0M,
				StandardDeduction = 6100.0M,
				CapitalLossCap = 3000.0M,
				ExemptionCap = 372500.0M,
				ExemptionPhaseout = 250000.0M,
				AmtLine30Cap = 179500.0M,
				AmtLine30Reduction = 3590.0M,
				IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
					new Bracket(0.0M, .1M, 0.0M),
					new Bracket(8925.0M, .15M, 0.0M),
					new Bracket(36250.0M, .25M, .15M),
					new Bracket(87850.0M, .28M, .15M),
					new Bracket(183250.0M, .33M, .15M),
					new Bracket(398350.0M, .35M, .15M),
					new Bracket(400000.0M, .396M, .2M),
				}),
				AdditionalMedicareBracket = new Bracket(200000.0M, .009M),
				UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0M, .038M),
			};
			// StandardDeduction of 12,200 is twice the Single 6,100. The 0.35 bracket still starts
			// at 398,350 as for Single, while the top bracket starts at 450,000.
			FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData() {
				AmtPhaseoutStart = 153900.0M,
				FicaWkshtLine10 = 12000.0M,
				AmtCeiling = 477100.0M,
				AmtExemption = 80800.0M,
				ItemDedThresh = 300000.0M,
				CtcPhaseout = 110000.0M,
				FicaWkshtLine8 = 32000.0M,
				StandardDeduction = 12200.0M,
				CapitalLossCap = 3000.0M,
				ExemptionCap = 422500.0M,
				ExemptionPhaseout = 300000.0M,
				AmtLine30Cap = 179500.0M,
				AmtLine30Reduction = 3590.0M,
				IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
					new Bracket(0.0M, .1M, 0.0M),
					new Bracket(17850.0M, .15M, 0.0M),
					new Bracket(72500.0M, .25M, .15M),
					new Bracket(146400.0M, .28M, .15M),
					new Bracket(223050.0M, .33M, .15M),
					new Bracket(398350.0M, .35M, .15M),
					new Bracket(450000.0M, .396M, .2M),
				}),
				AdditionalMedicareBracket = new Bracket(250000.0M, .009M),
				UnearnedIncomeMedicareContributionBracket = new Bracket(250000.0M, .038M),
			};
			// Most MarriedSeparate amounts are half the MarriedJoint ones: 76,950, 89,750, 1,795,
			// 150,000 and 125,000. CapitalLossCap is half of the 3,000 used by the other statuses.
			FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData() {
				AmtPhaseoutStart = 76950.0M,
				FicaWkshtLine10 = 9000.0M,
				AmtCeiling = 238550.0M,
				AmtExemption = 40400.0M,
				ItemDedThresh = 150000.0M,
				CtcPhaseout = 55000.0M,
				FicaWkshtLine8 = 25000.0M,
				StandardDeduction = 6100.0M,
				CapitalLossCap = 1500.0M,
				ExemptionCap = 211250.0M,
				ExemptionPhaseout = 150000.0M,
				AmtLine30Cap = 89750.0M,
				AmtLine30Reduction = 1795.0M,
				IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
					new Bracket(0.0M, .1M, 0.0M),
					new Bracket(8925.0M, .15M, 0.0M),
					new Bracket(36250.0M, .25M, .15M),
					new Bracket(73200.0M, .28M, .15M),
					new Bracket(111525.0M, .33M, .15M),
					new Bracket(199175.0M, .35M, .15M),
					new Bracket(225000.0M, .396M, .2M),
				}),
				AdditionalMedicareBracket = new Bracket(125000.0M, .009M),
				UnearnedIncomeMedicareContributionBracket = new Bracket(125000.0M, .038M),
			};
			// HeadOfHousehold reuses the Single AMT figures (115,400, 323,000 and 51,900) but has
			// its own deduction, thresholds and bracket starts.
			FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData() {
				AmtPhaseoutStart = 115400.0M,
				FicaWkshtLine10 = 9000.0M,
				AmtCeiling = 323000.0M,
				AmtExemption = 51900.0M,
				ItemDedThresh = 275000.0M,
				CtcPhaseout = 75000.0M,
				FicaWkshtLine8 = 25000.0M,
				StandardDeduction = 8950.0M,
				CapitalLossCap = 3000.0M,
				ExemptionCap = 397500.0M,
				ExemptionPhaseout = 275000.0M,
				AmtLine30Cap = 179500.0M,
				AmtLine30Reduction = 3590.0M,
				IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
					new Bracket(0.0M, .1M, 0.0M),
					new Bracket(12750.0M, .15M, 0.0M),
					new Bracket(48600.0M, .25M, .15M),
					new Bracket(125450.0M, .28M, .15M),
					new Bracket(203150.0M, .33M, .15M),
					new Bracket(398350.0M, .35M, .15M),
					new Bracket(425000.0M, .396M, .2M),
				}),
				AdditionalMedicareBracket = new Bracket(200000.0M, .009M),
				UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0M, .038M),
			};
			// Called last, after all four statuses are stored, so it receives the filled
			// dictionary.
			SurvivingSpouseFigures.Add(FilingStatusData);
		}

		/// <summary>
		/// Builds the instance on the first call only. Later calls return that same object,
		/// including any values changed through its setters.
		/// </summary>
		public static TaxData GetInstance() {
			if (mTaxDataInstance == null) {
				mTaxDataInstance = new TaxData();
			}
			return mTaxDataInstance;
		}
	}
}
