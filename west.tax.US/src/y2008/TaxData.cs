/*
 * Holds the 2008 federal figures in one shared, lazily created object. Simple rates and amounts
 * come from field initializers. The protected constructor puts the withholding tables, credit
 * formulas and per-filing-status data into dictionaries. Field initializers run before the
 * constructor body, so each dictionary already exists when the constructor fills it. GetInstance
 * builds the object on its first call and hands that same object to every later caller. Every
 * property has a public setter, and the dictionaries and arrays are returned by reference, so a
 * change made through one caller is seen by all of them.
 */
namespace west.tax.us.y2008
{
	/// <summary>
	/// US tax law variable amounts for 2008
	/// </summary>
	public class TaxData : ITaxData
	{
		#region Constructors

		/// <summary>
		/// Being protected, it can run from a derived class but not from outside code, which
		/// reaches the figures through GetInstance. Assigning through a dictionary indexer replaces
		/// an existing key instead of throwing, so setting the same key again later is allowed.
		/// </summary>
		protected TaxData()
		{
			// Each Bracket pairs a lower income bound with the rate applied above it, so bounds
			// must rise in order; the zero-rate first bracket leaves pay below 667 untaxed.
			WithholdingTables[MaritalStatus.Married] = new west.tax.TaxRateSchedule(
				new west.tax.Bracket(0m, 0.0m),
				new west.tax.Bracket(667m, 0.1m),
				new west.tax.Bracket(2000m, 0.15m),
				new west.tax.Bracket(6050m, 0.25m),
				new west.tax.Bracket(11558m, 0.28m),
				new west.tax.Bracket(17233m, 0.33m),
				new west.tax.Bracket(30433m, 0.35m));
			// The unmarried table uses the same rates with lower bounds; pay of 500, for example,
			// is above 221 and below 890, so it falls in the 10% bracket.
			WithholdingTables[MaritalStatus.Unmarried] = new west.tax.TaxRateSchedule(
				new west.tax.Bracket(0m, 0.0m),
				new west.tax.Bracket(221m, 0.1m),
				new west.tax.Bracket(890m, 0.15m),
				new west.tax.Bracket(2777m, 0.25m),
				new west.tax.Bracket(6529m, 0.28m),
				new west.tax.Bracket(13521m, 0.33m),
				new west.tax.Bracket(29117m, 0.35m));
			// Married and single share phase-in and phase-out rates and differ only in where
			// phase-out starts, 1562 versus 1312.
			AeicFormulas[MaritalStatus.Married] = new CreditFormula()
			{
				PhaseInRate = 0.204m,
				IncomeBase = 715.0m,
				PhaseOutRate = 0.09588m,
				StartPhaseOut = 1562.0m
			};
			AeicFormulas[MaritalStatus.Unmarried] = new CreditFormula()
			{
				PhaseInRate = 0.204m,
				IncomeBase = 715.0m,
				PhaseOutRate = 0.09588m,
				StartPhaseOut = 1312.0m
			};
			// The maximum credit follows from the formula, for example 0.34 × 8580 = 2917 for one
			// child.
			EicFormulas[EicFormulaType.OneKid] = new CreditFormula()
			{
				PhaseInRate = 0.34m,
				IncomeBase = 8580.0m,
				PhaseOutRate = 0.1598m,
				StartPhaseOut = 15740.0m
			};
			// Two children reach 0.4 × 12060 = 4824 before phase-out begins at 15740.
			EicFormulas[EicFormulaType.TwoKids] = new CreditFormula()
			{
				PhaseInRate = 0.4m,
				IncomeBase = 12060.0m,
				PhaseOutRate = 0.2106m,
				StartPhaseOut = 15740.0m
			};
			// The phase-in and phase-out rates are equal here, so the credit of 0.0765 × 5720 ≈
			// 437.58 drops back to zero at the same slope it rose.
			EicFormulas[EicFormulaType.NoKids] = new CreditFormula()
			{
				PhaseInRate = 0.0765m,
				IncomeBase = 5720.0m,
				PhaseOutRate = 0.0765m,
				StartPhaseOut = 7160.0m
			};

			// There is no separate rate for three or more children in 2008; the two-child formula
			// applies.
			EicFormulas[EicFormulaType.ThreeOrMoreKids] = new CreditFormula()
			{
				PhaseInRate = 0.4m,
				IncomeBase = 12060.0m,
				PhaseOutRate = 0.2106m,
				StartPhaseOut = 15740.0m
			};
			// The top bound of 357700 matches single and joint. AmtCeiling − AmtPhaseoutStart
			// equals four times AmtExemption here and in the other three statuses: 297300 − 112500
			// = 184800 = 4 × 46200. ExemptionCap − ExemptionPhaseout is 122500 here, in joint and
			// in single.
			FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData()
			{
				IncomeTaxSchedule = new west.tax.TaxRateSchedule(
					new west.tax.Bracket(0.0m, 0.1m),
					new west.tax.Bracket(11450.0m, 0.15m),
					new west.tax.Bracket(43650.0m, 0.25m),
					new west.tax.Bracket(112650.0m, 0.28m),
					new west.tax.Bracket(182400.0m, 0.33m),
					new west.tax.Bracket(357700.0m, 0.35m)),
				AmtCeiling = 297300.0m,
				AmtExemption = 46200.0m,
				AmtPhaseoutStart = 112500.0m,
				CapitalLossCap = 3000.0m,
				CtcPhaseout = 75000.0m,
				ExemptionCap = 322450.0m,
				ExemptionPhaseout = 199950.0m,
				FicaWkshtLine8 = 25000.0m,
				FicaWkshtLine10 = 9000.0m,
				ItemDedThresh = 159950.0m,
				StandardDeduction = 8000.0m
			};
			// Bounds up to 32550 match single, and the top bound 178850 is half of the 357700 used
			// elsewhere. CapitalLossCap 1500 and ItemDedThresh 79975 are half the single figures.
			// The exemption gap 181225 − 119975 = 61250 is half of 122500. The AMT check gives
			// 214900 − 75000 = 139900 = 4 × 34975.
			FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData()
			{
				IncomeTaxSchedule = new west.tax.TaxRateSchedule(
					new west.tax.Bracket(0.0m, 0.1m),
					new west.tax.Bracket(8025.0m, 0.15m),
					new west.tax.Bracket(32550.0m, 0.25m),
					new west.tax.Bracket(65725.0m, 0.28m),
					new west.tax.Bracket(100150.0m, 0.33m),
					new west.tax.Bracket(178850.0m, 0.35m)),
				AmtCeiling = 214900.0m,
				AmtExemption = 34975.0m,
				AmtPhaseoutStart = 75000.0m,
				CapitalLossCap = 1500.0m,
				CtcPhaseout = 55000.0m,
				ExemptionCap = 181225.0m,
				ExemptionPhaseout = 119975.0m,
				FicaWkshtLine8 = 25000.0m,
				FicaWkshtLine10 = 9000.0m,
				ItemDedThresh = 79975.0m,
				StandardDeduction = 5450.0m
			};
			// The first two bounds are double the single ones (16050 = 2 × 8025, 65100 = 2 ×
			// 32550), as is the standard deduction (10900 = 2 × 5450). ItemDedThresh stays at the
			// single 159950. The AMT check gives 429800 − 150000 = 279800 = 4 × 69950.
			FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData()
			{
				IncomeTaxSchedule = new west.tax.TaxRateSchedule(
					new west.tax.Bracket(0.0m, 0.1m),
					new west.tax.Bracket(16050.0m, 0.15m),
					new west.tax.Bracket(65100.0m, 0.25m),
					new west.tax.Bracket(131450.0m, 0.28m),
					new west.tax.Bracket(200300.0m, 0.33m),
					new west.tax.Bracket(357700.0m, 0.35m)),
				AmtCeiling = 429800.0m,
				AmtExemption = 69950.0m,
				AmtPhaseoutStart = 150000.0m,
				CapitalLossCap = 3000.0m,
				CtcPhaseout = 110000.0m,
				ExemptionCap = 362450.0m,
				ExemptionPhaseout = 239950.0m,
				FicaWkshtLine8 = 32000.0m,
				FicaWkshtLine10 = 12000.0m,
				ItemDedThresh = 159950.0m,
				StandardDeduction = 10900.0m
			};
			// Shares the AMT figures, CtcPhaseout, both FicaWksht lines and ItemDedThresh with
			// head of household. It differs in every bracket bound but the top one, in
			// ExemptionCap and ExemptionPhaseout, and in StandardDeduction.
			FilingStatusData[FilingStatus.Single] = new FilingStatusData() { 
				IncomeTaxSchedule = new west.tax.TaxRateSchedule(
					new west.tax.Bracket(0.0m, 0.1m),
					new west.tax.Bracket(8025.0m, 0.15m),
					new west.tax.Bracket(32550.0m, 0.25m),
					new west.tax.Bracket(78850.0m, 0.28m),
					new west.tax.Bracket(164550.0m, 0.33m),
					new west.tax.Bracket(357700.0m, 0.35m)),
				AmtCeiling = 297300.0m,
				AmtExemption = 46200.0m,
				AmtPhaseoutStart = 112500.0m,
				CapitalLossCap = 3000.0m,
				CtcPhaseout = 75000.0m,
				ExemptionCap = 282450.0m,
				ExemptionPhaseout = 159950.0m,
				FicaWkshtLine8 = 25000.0m,
				FicaWkshtLine10 = 9000.0m,
				ItemDedThresh = 159950.0m,
				StandardDeduction = 5450.0m
			};
			// Runs last, after all four filing statuses are in the dictionary, so it is handed the
			// filled dictionary rather than an empty or partial one.
			SurvivingSpouseFigures.Add(FilingStatusData);
		}
		#endregion

		#region Singleton methodology

		/// <summary>
		/// Null until GetInstance first runs; being protected, a derived class can also assign it.
		/// </summary>
		protected static TaxData mTaxDataInstance;

		/// <summary>
		/// Returns the stored object if there is one; otherwise it builds a TaxData with the
		/// constructor above, stores it and returns it, so later calls get that same object and any
		/// values changed on it.
		/// </summary>
		public static TaxData GetInstance()
		{
			if (mTaxDataInstance == null)
			{
				mTaxDataInstance = new TaxData();
			}
			return mTaxDataInstance;
		}
		#endregion

		public System.Collections.Generic.Dictionary<MaritalStatus, west.tax.TaxRateSchedule> WithholdingTables
		{
			get { return mWithholdingTables; }
			set { mWithholdingTables = value; }
		}
		/// <summary>
		/// Starts empty and gets its Married and Unmarried tables in the constructor; reading a key
		/// that was never added throws KeyNotFoundException through the indexer.
		/// </summary>
		protected System.Collections.Generic.Dictionary<MaritalStatus, west.tax.TaxRateSchedule> mWithholdingTables = new System.Collections.Generic.Dictionary<MaritalStatus, west.tax.TaxRateSchedule>();

		public decimal WhAllowance
		{
			get { return mWhAllowance; }
			set { mWhAllowance = value; }
		}
		/// <summary>
		/// 291.67 equals the 3500 PersonalExemption divided by 12, rounded to cents.
		/// </summary>
		protected decimal mWhAllowance = 291.67m;

		public west.tax.TaxRateSchedule Cdcc
		{
			get { return mCdcc; }
			set { mCdcc = value; }
		}
		/// <summary>
		/// Sixteen brackets. The rate drops by one point for each 2000 of income from 15000 up to
		/// 43000, so 15 steps take it from 35% to 20%. Unlike the income tax tables, rates here go
		/// down as the bounds go up.
		/// </summary>
		protected west.tax.TaxRateSchedule mCdcc = new west.tax.TaxRateSchedule(
				new west.tax.Bracket(0m, .35m),
				new west.tax.Bracket(15000m, .34m),
				new west.tax.Bracket(17000m, .33m),
				new west.tax.Bracket(19000m, .32m),
				new west.tax.Bracket(21000m, .31m),
				new west.tax.Bracket(23000m, .3m),
				new west.tax.Bracket(25000m, .29m),
				new west.tax.Bracket(27000m, .28m),
				new west.tax.Bracket(29000m, .27m),
				new west.tax.Bracket(31000m, .26m),
				new west.tax.Bracket(33000m, .25m),
				new west.tax.Bracket(35000m, .24m),
				new west.tax.Bracket(37000m, .23m),
				new west.tax.Bracket(39000m, .22m),
				new west.tax.Bracket(41000m, .21m),
				new west.tax.Bracket(43000m, .2m));


		public System.Collections.Generic.Dictionary<MaritalStatus, west.tax.CreditFormula> AeicFormulas
		{
			get { return mAeicFormulas; }
			set { mAeicFormulas = value; }
		}
		/// <summary>
		/// Starts empty; the constructor adds the Married and Unmarried formulas.
		/// </summary>
		protected System.Collections.Generic.Dictionary<MaritalStatus, west.tax.CreditFormula> mAeicFormulas = new System.Collections.Generic.Dictionary<MaritalStatus, west.tax.CreditFormula>();

		public decimal CtcCredit
		{
			get { return mCtcCredit; }
			set { mCtcCredit = value; }
		}
		protected decimal mCtcCredit = 1000.0m;

		public decimal CtcRefundThreshhold
		{
			get { return mCtcRefundThreshhold; }
			set { mCtcRefundThreshhold = value; }
		}
		protected decimal mCtcRefundThreshhold = 8500.0m;

		public decimal CtcRefundRate
		{
			get { return mCtcRefundRate; }
			set { mCtcRefundRate = value; }
		}
		/// <summary>
		/// Not part of ITaxData, so it can be read only through a TaxData reference. The same holds
		/// for LowestCapGainsRate, LongTermCapGainsRate, Urecap1250GainsRate and CccRate.
		/// </summary>
		protected decimal mCtcRefundRate = 0.15m;

		public decimal PersonalExemption
		{
			get { return mPersonalExemption; }
			set { mPersonalExemption = value; }
		}
		protected decimal mPersonalExemption = 3500.0m;

		public decimal FicaRate
		{
			get { return mFicaRate; }
			set { mFicaRate = value; }
		}
		/// <summary>
		/// SelfEmpRate below is twice this rate: 0.124 = 2 × 0.062.
		/// </summary>
		protected decimal mFicaRate = 0.062m;

		public decimal FicaBasis
		{
			get { return mFicaBasis; }
			set { mFicaBasis = value; }
		}
		/// <summary>
		/// At this basis the rate gives 102000 × 0.062 = 6324.
		/// </summary>
		protected decimal mFicaBasis = 102000.0m;

		public decimal MedicareWageRate
		{
			get { return mMedicareWageRate; }
			set { mMedicareWageRate = value; }
		}
		/// <summary>
		/// MedicareSelfEmpRate below is twice this rate: 0.029 = 2 × 0.0145.
		/// </summary>
		protected decimal mMedicareWageRate = 0.0145m;

		public decimal SelfEmpFloor
		{
			get { return mSelfEmpFloor; }
			set { mSelfEmpFloor = value; }
		}
		protected decimal mSelfEmpFloor = 400.0m;

		public decimal SelfEmpHeaInsDed
		{
			get { return mSelfEmpHeaInsDed; }
			set { mSelfEmpHeaInsDed = value; }
		}
		protected decimal mSelfEmpHeaInsDed = 1.0m;

		public decimal SelfEmpRate
		{
			get { return mSelfEmpRate; }
			set { mSelfEmpRate = value; }
		}
		protected decimal mSelfEmpRate = 0.124m;

		public decimal SelfEmpNetMult
		{
			get { return mSelfEmpNetMult; }
			set { mSelfEmpNetMult = value; }
		}
		/// <summary>
		/// 0.9235 is 1 − 0.0765, and 0.0765 is FicaRate plus MedicareWageRate (0.062 + 0.0145).
		/// Used as a multiplier, 10000 becomes 9235.
		/// </summary>
		protected decimal mSelfEmpNetMult = 0.9235m;

		public decimal MedicareSelfEmpRate
		{
			get { return mMedicareSelfEmpRate; }
			set { mMedicareSelfEmpRate = value; }
		}
		protected decimal mMedicareSelfEmpRate = 0.029m;

		public decimal ElderlyBlindStdExemptionMarried
		{
			get { return mElderlyBlindStdExemptionMarried; }
			set { mElderlyBlindStdExemptionMarried = value; }
		}
		protected decimal mElderlyBlindStdExemptionMarried = 1050.0m;

		public decimal ElderlyBlindStdExemptionUnmarried
		{
			get { return mElderlyBlindStdExemptionUnmarried; }
			set { mElderlyBlindStdExemptionUnmarried = value; }
		}
		protected decimal mElderlyBlindStdExemptionUnmarried = 1350.0m;

		public decimal EicInvestCap
		{
			get { return mEicInvestCap; }
			set { mEicInvestCap = value; }
		}
		protected decimal mEicInvestCap = 2950.0m;

		public System.Collections.Generic.Dictionary<EicFormulaType,CreditFormula> EicFormulas
		{
			get { return mEicFormulas; }
			set { mEicFormulas = value; }
		}
		/// <summary>
		/// Starts empty; the constructor adds NoKids, OneKid, TwoKids and ThreeOrMoreKids.
		/// </summary>
		protected System.Collections.Generic.Dictionary<EicFormulaType, CreditFormula> mEicFormulas = new System.Collections.Generic.Dictionary<EicFormulaType, CreditFormula>();

		public System.Collections.Generic.Dictionary<FilingStatus, FilingStatusData> FilingStatusData
		{
			get { return mFilingStatusData; }
			set { mFilingStatusData = value; }
		}
		/// <summary>
		/// Starts empty; the constructor adds head of household, married filing separately, married
		/// filing jointly and single, in that order.
		/// </summary>
		protected System.Collections.Generic.Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new System.Collections.Generic.Dictionary<FilingStatus, FilingStatusData>();

		public decimal LowestCapGainsRate
		{
			get { return mLowestCapGainsRate; }
			set { mLowestCapGainsRate = value; }
		}
		protected decimal mLowestCapGainsRate = 0.0m;

		public decimal ShortTermCapGainsRate
		{
			get { return mShortTermCapGainsRate; }
			set { mShortTermCapGainsRate = value; }
		}
		protected decimal mShortTermCapGainsRate = 0.15m;

		public decimal LongTermCapGainsRate
		{
			get { return mLongTermCapGainsRate; }
			set { mLongTermCapGainsRate = value; }
		}
		protected decimal mLongTermCapGainsRate = 0.05m;

		public decimal Urecap1250GainsRate
		{
			get { return mUrecap1250GainsRate; }
			set { mUrecap1250GainsRate = value; }
		}
		protected decimal mUrecap1250GainsRate = 0.25m;

		public decimal[] CccRate
		{
			get { return mCccRate; }
			set { mCccRate = value; }
		}
		/// <summary>
		/// Paired by position with CccBase: 0.35 × 3000 = 1050 and 0.35 × 6000 = 2100. Both entries
		/// equal the 35% first rate of the Cdcc schedule.
		/// </summary>
		protected decimal[] mCccRate = new decimal[] { 0.35m, 0.35m };

		public decimal[] CccBase
		{
			get { return mCccBase; }
			set { mCccBase = value; }
		}
		protected decimal[] mCccBase = new decimal[] { 3000.0m, 6000.0m };


	}
}
