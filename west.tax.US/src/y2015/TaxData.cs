/*
 * Holds one set of fixed US tax figures and hands them out through one shared object. The figures
 * are flat payroll rates, credit amounts and limits, earned income credit formulas, a child care
 * rate table, withholding tables and per-filing-status schedules. The constructor fills every
 * value, and GetInstance builds the object on its first call and returns that same object
 * afterwards. The public properties read and write the protected fields directly, so a change made
 * through one caller is seen by every caller holding the instance. The filing-status dictionary is
 * finished last by passing it to SurvivingSpouseFigures.Add once all four statuses are in it.
 */
using System.Collections.Generic;

namespace west.tax.us.y2015
{
	public class TaxData : ITaxData
	{
		/// <summary>
		/// Null until GetInstance first runs. After that it holds the one TaxData that GetInstance
		/// returns.
		/// </summary>
		protected static TaxData mTaxDataInstance;
		protected decimal mSelfEmpNetMult;
		protected decimal mCtcRefundThreshhold;
		protected decimal mEicInvestCap;
		protected decimal mMedicalDeductionCap;
		protected decimal mSelfEmpFloor;
		protected decimal mMedicareSelfEmpRate;
		protected decimal mElderlyBlindStdExemptionUnmarried;
		protected decimal mElderlyBlindStdExemptionMarried;
		protected TaxRateSchedule mCdcc;
		protected decimal mSelfEmpRate;
		protected decimal mFicaBasis;
		protected decimal mPersonalExemption;
		protected decimal mFicaRate;
		protected decimal mCtcCredit;
		protected decimal mUrecap1250GainsRate;
		protected decimal mCtcRefundRate;
		protected decimal mSelfEmpHeaInsDed;
		protected decimal mMedicareWageRate;

		/// <summary>
		/// Each property passes straight through to its protected field with no checks. A setter
		/// can store any value, including null for the dictionary and array properties, and that
		/// value replaces the figure for everyone using the shared instance.
		/// </summary>
		public decimal SelfEmpNetMult { get { return mSelfEmpNetMult; } set { mSelfEmpNetMult = value; } }
		public decimal CtcRefundThreshhold { get { return mCtcRefundThreshhold; } set { mCtcRefundThreshhold = value; } }
		public decimal EicInvestCap { get { return mEicInvestCap; } set { mEicInvestCap = value; } }
		public Dictionary<int, EarnedIncomeCreditFormula> EicFormulas { get { return mEicFormulas; } set { mEicFormulas = value; } }
		public decimal[] CccRate { get { return mCccRate; } set { mCccRate = value; } }
		public decimal MedicalDeductionCap { get { return mMedicalDeductionCap; } set { mMedicalDeductionCap = value; } }
		public decimal SelfEmpFloor { get { return mSelfEmpFloor; } set { mSelfEmpFloor = value; } }
		public Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables { get { return mWithholdingTables; } set { mWithholdingTables = value; } }
		public decimal MedicareSelfEmpRate { get { return mMedicareSelfEmpRate; } set { mMedicareSelfEmpRate = value; } }
		public decimal ElderlyBlindStdExemptionUnmarried { get { return mElderlyBlindStdExemptionUnmarried; } set { mElderlyBlindStdExemptionUnmarried = value; } }
		public decimal ElderlyBlindStdExemptionMarried { get { return mElderlyBlindStdExemptionMarried; } set { mElderlyBlindStdExemptionMarried = value; } }
		public TaxRateSchedule Cdcc { get { return mCdcc; } set { mCdcc = value; } }
		public decimal SelfEmpRate { get { return mSelfEmpRate; } set { mSelfEmpRate = value; } }
		public decimal FicaBasis { get { return mFicaBasis; } set { mFicaBasis = value; } }
		public decimal[] CccBase { get { return mCccBase; } set { mCccBase = value; } }
		public decimal PersonalExemption { get { return mPersonalExemption; } set { mPersonalExemption = value; } }
		public decimal FicaRate { get { return mFicaRate; } set { mFicaRate = value; } }
		public Dictionary<FilingStatus, FilingStatusData> FilingStatusData { get { return mFilingStatusData; } set { mFilingStatusData = value; } }
		public decimal CtcCredit { get { return mCtcCredit; } set { mCtcCredit = value; } }
		public decimal Urecap1250GainsRate { get { return mUrecap1250GainsRate; } set { mUrecap1250GainsRate = value; } }
		public decimal CtcRefundRate { get { return mCtcRefundRate; } set { mCtcRefundRate = value; } }
		public Dictionary<MaritalStatus, CreditFormula> AeicFormulas { get { return mAeicFormulas; } set { mAeicFormulas = value; } }
		public decimal SelfEmpHeaInsDed { get { return mSelfEmpHeaInsDed; } set { mSelfEmpHeaInsDed = value; } }
		public decimal MedicareWageRate { get { return mMedicareWageRate; } set { mMedicareWageRate = value; } }

		/// <summary>
		/// C# runs these field initializers before the constructor body, wherever they sit in the
		/// class, so the dictionaries already exist when the constructor writes to them.
		/// </summary>
		protected Dictionary<int, EarnedIncomeCreditFormula> mEicFormulas = new Dictionary<int, EarnedIncomeCreditFormula>();
		/// <summary>
		/// This one-element array and the empty array below are both replaced in the constructor,
		/// so an instance built there never exposes them.
		/// </summary>
		protected decimal[] mCccRate = new decimal[] { 2M, };
		protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
		protected decimal[] mCccBase = new decimal[] { };
		protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
		protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();

		/// <summary>
		/// Protected, so outside code gets the object through GetInstance. A derived class can run
		/// this constructor and then change the protected fields.
		/// </summary>
		protected TaxData()
		{
			#region Flat rate taxes

			mFicaBasis = 118500.0M;
			mFicaRate = 0.062M;
			// SelfEmpRate 0.124 is twice FicaRate 0.062, and MedicareSelfEmpRate 0.029 is twice
			// MedicareWageRate 0.0145.
			mSelfEmpRate = 0.124M;
			mSelfEmpFloor = 400.00M;
			// 0.9235 is 1 minus half the two self-employment rates: (0.124 + 0.029) / 2 = 0.0765,
			// and 1 - 0.0765 = 0.9235.
			mSelfEmpNetMult = 0.9235M;
			mSelfEmpHeaInsDed = 1.00M;
			mMedicalDeductionCap = 0.10M;
			mMedicareWageRate = 0.0145M;
			mMedicareSelfEmpRate = 0.029M;

			#endregion

			#region Christmas Tree Credits

			mPersonalExemption = 4000.0M;
			mCtcCredit = 1000.00M;
			mCtcRefundThreshhold = 3000.00M;
			mCtcRefundRate = 0.15M;
			// The unmarried amount is 300 above the married one (1550 - 1250).
			mElderlyBlindStdExemptionUnmarried = 1550.0M;
			mElderlyBlindStdExemptionMarried = 1250.0M;
			mUrecap1250GainsRate = 0.25M;
			mEicInvestCap = 3400.0M;

			EarnedIncomeCreditFormula eic;
			Dictionary<MaritalStatus, decimal> ecap;

			// Keys 0 to 3 are set from 3 down. Each entry is a new object with its own cap
			// dictionary, so changing one entry does not change another. Here MaxCredit /
			// PhaseInRate = 6242 / 0.45, about 13,871 of earnings.
			mEicFormulas[3] = eic = new EarnedIncomeCreditFormula
			{
				PhaseInRate = 0.45M,
				PhaseOutRate = 0.2106M,
				MaxCredit = 6242.0M,
				EarnedIncomeCap = ecap = new Dictionary<MaritalStatus, decimal>
				{
					{ MaritalStatus.Unmarried, 47747.0M },
					{ MaritalStatus.Married, 53267.0M },
				},
			};

			// 5548 / 0.40 = 13,870 of earnings before the credit stops growing. For keys 1 to 3,
			// the Married cap is 5,520 above the Unmarried cap (49974 - 44454).
			mEicFormulas[2] = eic = new EarnedIncomeCreditFormula
			{
				PhaseInRate = 0.40M,
				PhaseOutRate = 0.2106M,
				MaxCredit = 5548.0M,
				EarnedIncomeCap = ecap = new Dictionary<MaritalStatus, decimal>
				{
					{ MaritalStatus.Unmarried, 44454.0M },
					{ MaritalStatus.Married, 49974.0M },
				},
			};

			// 3359 / 0.34 is about 9,879 of earnings, lower than for keys 2 and 3.
			mEicFormulas[1] = eic = new EarnedIncomeCreditFormula
			{
				PhaseInRate = 0.34M,
				PhaseOutRate = 0.1598M,
				MaxCredit = 3359.0M,
				EarnedIncomeCap = ecap = new Dictionary<MaritalStatus, decimal>
				{
					{ MaritalStatus.Unmarried, 39131.0M },
					{ MaritalStatus.Married, 44651.0M },
				},
			};

			// With no children the phase-in and phase-out rates are equal. MaxCredit 503 / 0.0765
			// is about 6,575 of earnings before the credit stops growing.
			mEicFormulas[0] = eic = new EarnedIncomeCreditFormula
			{
				PhaseInRate = 0.0765M,
				PhaseOutRate = 0.0765M,
				MaxCredit = 503.0M,
				EarnedIncomeCap = ecap = new Dictionary<MaritalStatus, decimal>
				{
					{ MaritalStatus.Unmarried, 14820.0M },
					{ MaritalStatus.Married, 20330.0M },
				},
			};

			// Kept at the same length as mCccRate below, two entries each, so position i of one
			// lines up with position i of the other.
			mCccBase = new decimal[]
			{
				3000.00M,
				6000.00M,
			};

			mCccRate = new decimal[]
			{
				0.35M,
				0.35M,
			};

			#endregion

			#region Child care tax tables

			// Sixteen brackets: 0.35 from 0, then 0.34 at 15,000, with the rate dropping 0.01 for
			// each further 2,000 until 0.20 at 43,000. That is (43000 - 15000) / 2000 = 14 steps
			// below 0.34.
			mCdcc = new TaxRateSchedule(
				new Bracket(0.00M, 0.35M),
				new Bracket(15000.00M, 0.34M),
				new Bracket(17000.00M, 0.33M),
				new Bracket(19000.00M, 0.32M),
				new Bracket(21000.00M, 0.31M),
				new Bracket(23000.00M, 0.30M),
				new Bracket(25000.00M, 0.29M),
				new Bracket(27000.00M, 0.28M),
				new Bracket(29000.00M, 0.27M),
				new Bracket(31000.00M, 0.26M),
				new Bracket(33000.00M, 0.25M),
				new Bracket(35000.00M, 0.24M),
				new Bracket(37000.00M, 0.23M),
				new Bracket(39000.00M, 0.22M),
				new Bracket(41000.00M, 0.21M),
				new Bracket(43000.00M, 0.20M)
			);

			#endregion

			#region Withholding tables

			// Dictionary.Add throws if the key is already present. The dictionary is new for each
			// instance, so each status is added once here. Both tables have eight brackets and
			// start at rate 0.00 from 0.
			mWithholdingTables.Add (MaritalStatus.Unmarried, new TaxRateSchedule (
				new Bracket (0.0M, 0.00M),
				new Bracket (192.0M, 0.10M),
				new Bracket (960.0M, 0.15M),
				new Bracket (3313.0M, 0.25M),
				new Bracket (7754.0M, 0.28M),
				new Bracket (15967.0M, 0.33M),
				new Bracket (34483.0M, 0.35M),
				new Bracket (34625.0M, 0.396M)
			));

			mWithholdingTables.Add (MaritalStatus.Married, new TaxRateSchedule (
				new Bracket (0.0M, 0.00M),
				new Bracket (717.0M, 0.10M),
				new Bracket (2254.0M, 0.15M),
				new Bracket (6958.0M, 0.25M),
				new Bracket (13317.0M, 0.28M),
				new Bracket (19921.0M, 0.33M),
				new Bracket (35008.0M, 0.35M),
				new Bracket (39454.0M, 0.396M)
			));
			#endregion
			#region Filing status data

			// This goes through the FilingStatusData property, so it writes to mFilingStatusData.
			// The four statuses are set here; SurvivingSpouse is added at the end from the joint
			// figures.
			FilingStatusData[FilingStatus.Single] = new FilingStatusData
			{
				AmtPhaseoutStart = 119200.0M,
				FicaWkshtLine10 = 9000.0M,
				AmtCeiling = 333600.0M,
				AmtExemption = 53600.0M,
				ItemDedThresh = 258250.0M,
				CtcPhaseout = 75000.0M,
				FicaWkshtLine8 = 25000.0M,
				StandardDeduction = 6300.0M,
				CapitalLossCap = 3000.0M,
				ExemptionCap = 380750.0M,
				ExemptionPhaseout = 258250.0M,
				AmtLine30Cap = 185400.0M,
				AmtLine30Reduction = 3708.0M,
				IncomeTaxSchedule = new TaxRateSchedule(
					new Bracket(0.0M, 0.10M),
					new Bracket(9225.0M, 0.15M),
					new Bracket(37450.0M, 0.25M),
					new Bracket(90750.0M, 0.28M),
					new Bracket(189300.0M, 0.33M),
					new Bracket(411500.0M, 0.35M),
					new Bracket(413200.0M, 0.396M)
				),
				AdditionalMedicareBracket = new Bracket(200000.0M, 0.009M),
				UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0M, 0.038M),
			};

			// The indexer assigns rather than adds, so a repeated key would overwrite the earlier
			// entry. In every status ExemptionPhaseout equals ItemDedThresh. Here ExemptionCap
			// minus ExemptionPhaseout is 122,500 (432400 - 309900), as for Single and head of
			// household. The first two joint thresholds are double the single ones: 18450 = 2 x
			// 9225 and 74900 = 2 x 37450.
			FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData
			{
				AmtPhaseoutStart = 158900.0M,
				FicaWkshtLine10 = 12000.0M,
				AmtCeiling = 492500.0M,
				AmtExemption = 83400.0M,
				ItemDedThresh = 309900.0M,
				CtcPhaseout = 110000.0M,
				FicaWkshtLine8 = 32000.0M,
				StandardDeduction = 12600.0M,
				CapitalLossCap = 3000.0M,
				ExemptionCap = 432400.0M,
				ExemptionPhaseout = 309900.0M,
				AmtLine30Cap = 185400.0M,
				AmtLine30Reduction = 3708.0M,
				IncomeTaxSchedule = new TaxRateSchedule(
					new Bracket(0.0M, 0.10M),
					new Bracket(18450.0M, 0.15M),
					new Bracket(74900.0M, 0.25M),
					new Bracket(151200.0M, 0.28M),
					new Bracket(230450.0M, 0.33M),
					new Bracket(411500.0M, 0.35M),
					new Bracket(464850.0M, 0.396M)
				),
				AdditionalMedicareBracket = new Bracket(250000.0M, 0.009M),
				UnearnedIncomeMedicareContributionBracket = new Bracket(250000.0M, 0.038M),
			};

			// Most separate-filer figures are half the joint ones: 79450, 246250, 41700, 154950,
			// 1500, 92700 and 1854 halve 158900, 492500, 83400, 309900, 3000, 185400 and 3708. The
			// Medicare brackets start at 125000 = 250000 / 2, and ExemptionCap minus
			// ExemptionPhaseout is 61,250, half of 122,500.
			FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData
			{
				AmtPhaseoutStart = 79450.0M,
				FicaWkshtLine10 = 9000.0M,
				AmtCeiling = 246250.0M,
				AmtExemption = 41700.0M,
				ItemDedThresh = 154950.0M,
				CtcPhaseout = 55000.0M,
				FicaWkshtLine8 = 25000.0M,
				StandardDeduction = 6300.0M,
				CapitalLossCap = 1500.0M,
				ExemptionCap = 216200.0M,
				ExemptionPhaseout = 154950.0M,
				AmtLine30Cap = 92700.0M,
				AmtLine30Reduction = 1854.0M,
				IncomeTaxSchedule = new TaxRateSchedule(
					new Bracket(0.0M, 0.10M),
					new Bracket(9225.0M, 0.15M),
					new Bracket(37450.0M, 0.25M),
					new Bracket(75600.0M, 0.28M),
					new Bracket(115225.0M, 0.33M),
					new Bracket(205750.0M, 0.35M),
					new Bracket(232425.0M, 0.396M)
				),
				AdditionalMedicareBracket = new Bracket(125000.0M, 0.009M),
				UnearnedIncomeMedicareContributionBracket = new Bracket(125000.0M, 0.038M),
			};

			// Shares its AMT figures, CtcPhaseout, FICA worksheet figures, capital loss cap and
			// Medicare brackets with Single. Its deduction, thresholds and income schedule are its
			// own, though the 0.35 bracket starts at 411,500 as for Single and joint filers.
			FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData
			{
				AmtPhaseoutStart = 119200.0M,
				FicaWkshtLine10 = 9000.0M,
				AmtCeiling = 333600.0M,
				AmtExemption = 53600.0M,
				ItemDedThresh = 284050.0M,
				CtcPhaseout = 75000.0M,
				FicaWkshtLine8 = 25000.0M,
				StandardDeduction = 9250.0M,
				CapitalLossCap = 3000.0M,
				ExemptionCap = 406550.0M,
				ExemptionPhaseout = 284050.0M,
				AmtLine30Cap = 185400.0M,
				AmtLine30Reduction = 3708.0M,
				IncomeTaxSchedule = new TaxRateSchedule(
					new Bracket(0.0M, 0.10M),
					new Bracket(13150.0M, 0.15M),
					new Bracket(50200.0M, 0.25M),
					new Bracket(129600.0M, 0.28M),
					new Bracket(209850.0M, 0.33M),
					new Bracket(411500.0M, 0.35M),
					new Bracket(439000.0M, 0.396M)
				),
				AdditionalMedicareBracket = new Bracket(200000.0M, 0.009M),
				UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0M, 0.038M),
			};
			#endregion

			// Stays after all four assignments because it is handed the dictionary they fill.
			// Moving it earlier would pass a dictionary that is still missing entries.
			SurvivingSpouseFigures.Add(FilingStatusData);
		}

		/// <summary>
		/// The first call runs the constructor, which fills every table. Each later call returns
		/// that same object, so values changed through its setters persist for all later callers.
		/// </summary>
		public static TaxData GetInstance()
		{
			// A null field means no call has built the object yet. Nothing in this class sets it
			// back to null, so once built, the object is kept.
			if (mTaxDataInstance == null)
			{
				mTaxDataInstance = new TaxData();
			}
			return mTaxDataInstance;
		}

	}

}
