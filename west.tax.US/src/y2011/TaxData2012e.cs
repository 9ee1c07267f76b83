/*
 * Holds one year's fixed tax parameters in a single shared object that is created on first use:
 * rates, thresholds, credit formulas, withholding tables and per-filing-status data. GetInstance
 * builds that object through the protected constructor, which fills the instance fields and
 * dictionaries; later calls return the same object. Callers read values through the public
 * properties. The setters, and the dictionaries and arrays the getters hand back, write straight
 * into the shared object, so a change made by one caller is seen by every later caller. After the
 * four filing-status entries are filled, the dictionary is passed to SurvivingSpouseFigures.Add.
 */
namespace west.tax.us.y2011
{
	#region Using Directives

    using System.Collections.Generic;
    using System;
    using west.util;
    using LitJson;

    #endregion

	/// <summary>
	/// Implements ITaxData purely as a store of values; no tax arithmetic is done in this class,
	/// only assignment and retrieval.
	/// </summary>
	public class TaxData2012e : ITaxData
	{
		#region constructors/destructor

		/// <summary>
		/// The static constructor is empty; the shared instance is created only inside GetInstance,
		/// not here.
		/// </summary>
		static TaxData2012e()
		{
		}

		/// <summary>
		/// Protected so that outside code goes through GetInstance and receives the shared object.
		/// The field initializers (the empty dictionaries and the placeholder arrays) run before
		/// this body, so the dictionary indexers below have objects to write into.
		/// </summary>
		protected TaxData2012e()
		{
			this.mFicaBasis = 110100m;
			this.mFicaRate = 0.042m;
			this.mSelfEmpRate = 0.104m;
			this.mSelfEmpFloor = 400m;
			this.mSelfEmpNetMult = 0.9235m;
			// The int literal converts implicitly to the Decimal field, giving 1m.
			this.mSelfEmpHeaInsDed = 1;
			this.mMedicareWageRate = 0.0145m;
			// MedicareSelfEmpRate is exactly twice MedicareWageRate: 0.0145 × 2 = 0.029.
			this.mMedicareSelfEmpRate = 0.029m;
			this.mPersonalExemption = 3800;
			this.mCtcCredit = 1000;
			this.mCtcRefundThreshhold = 3000;
			this.mCtcRefundRate = 0.15m;
			this.mElderlyBlindStdExemptionUnmarried = 1450;
			this.mElderlyBlindStdExemptionMarried = 1150;
			this.mLongTermCapGainsRate = 0.15m;
			this.mLowestCapGainsRate = 0.0m;
			this.mUrecap1250GainsRate = 0.25m;
			this.mEicInvestCap = 3200m;
			// CccBase and CccRate are built as parallel two-element arrays. These assignments
			// replace the field-initializer values ({} and {2.0m}), so those initial arrays are
			// never seen through the properties.
			this.mCccBase = new[] 
							{
								3000m, 6000m
							};
			this.mCccRate = new[] 
							{
								0.35m, 0.35m
							};

			// Each CreditFormula is a plain bag of four values. How the phase-in and phase-out are
			// applied is left to the code that reads these entries.
			CreditFormula formOneKid = new CreditFormula();
			formOneKid.PhaseInRate = 0.340m;
			formOneKid.IncomeBase = 9320.0m;
			formOneKid.PhaseOutRate = 0.1598m;
			formOneKid.StartPhaseOut = 17090.0m;
			this.EicFormulas[EicFormulaType.OneKid] = formOneKid;

			// TwoKids and ThreeOrMoreKids share IncomeBase 13090, PhaseOutRate 0.2106 and
			// StartPhaseOut 17090; they differ only in PhaseInRate (0.40 against 0.45).
			CreditFormula formTwoKids = new CreditFormula();
			formTwoKids.PhaseInRate = 0.400m;
			formTwoKids.IncomeBase = 13090.0m;
			formTwoKids.PhaseOutRate = 0.2106m;
			formTwoKids.StartPhaseOut = 17090.0m;
			this.EicFormulas[EicFormulaType.TwoKids] = formTwoKids;

			CreditFormula formThreeOrMoreKids = new CreditFormula();
			formThreeOrMoreKids.PhaseInRate = 0.45m;
			formThreeOrMoreKids.IncomeBase = 13090.0m;
			formThreeOrMoreKids.PhaseOutRate = 0.2106m;
			formThreeOrMoreKids.StartPhaseOut = 17090.0m;
			this.EicFormulas[EicFormulaType.ThreeOrMoreKids] = 
				formThreeOrMoreKids;

			// In the NoKids formula PhaseInRate and PhaseOutRate are the same value, 0.0765.
			CreditFormula formNoKids = new CreditFormula();
			formNoKids.PhaseInRate = 0.0765m;
			formNoKids.IncomeBase = 6210.0m;
			formNoKids.PhaseOutRate = 0.0765m;
			formNoKids.StartPhaseOut = 7770.0m;
			this.EicFormulas[EicFormulaType.NoKids] = formNoKids;

			// Both AeicFormulas entries are stored with every value set to zero, for Unmarried and
			// for Married alike.
			CreditFormula formSingle = new CreditFormula();
			formSingle.PhaseInRate = 0.0m;
			formSingle.IncomeBase = 0.0m;
			formSingle.PhaseOutRate = 0.0m;
			formSingle.StartPhaseOut = 0.0m;
			this.AeicFormulas[MaritalStatus.Unmarried] = formSingle;

			CreditFormula formMarried = new CreditFormula();
			formMarried.PhaseInRate = 0.0m;
			formMarried.IncomeBase = 0.0m;
			formMarried.PhaseOutRate = 0.0m;
			formMarried.StartPhaseOut = 0.0m;
			this.AeicFormulas[MaritalStatus.Married] = formMarried;

			// The first Bracket argument rises in 2000 steps from 15000 to 43000 after the 0
			// entry, 16 brackets in all. The rate falls by 0.01 at each step, from 0.35 down to
			// 0.20.
			this.mCdcc = new TaxRateSchedule(
				new[]
				{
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
			// The int literal converts implicitly to the Decimal field, giving 317m.
			this.mWhAllowance = 317;

			// Withholding tables are keyed by MaritalStatus, not FilingStatus, and only the
			// Unmarried and Married keys are stored.
			this.mWithholdingTables[MaritalStatus.Unmarried] =
				new TaxRateSchedule(
					new[]
					{
						new Bracket(0.0m, 0.0m),
						new Bracket(179, 0.1m),
						new Bracket(904.0m, .15m),
						new Bracket(3125, 0.25m), 
						new Bracket(7317, 0.28m), 
						new Bracket(15067, 0.33m), 
						new Bracket(32542, 0.35m)
					});
			this.mWithholdingTables[MaritalStatus.Married] =
				new TaxRateSchedule(
				new[]
					{
						new Bracket(0.0m, 0.0m), 
						new Bracket(675, 0.1m),
						new Bracket(2125, 0.15m), 
						new Bracket(6567, 0.25m), 
						new Bracket(12567, 0.28m), 
						new Bracket(18796, 0.33m), 
						new Bracket(33038, 0.35m)
					});
			
			// The Single and HeadOfHousehold entries carry the same AMT, CTC, FICA-worksheet and
			// capital-loss values. They differ in StandardDeduction (5950 against 8700) and in
			// their bracket thresholds.
			FilingStatusData fs0 = new FilingStatusData();
			fs0.AmtPhaseoutStart = 112500;
			fs0.FicaWkshtLine10 = 9000;
			fs0.AmtCeiling = 312114;
			fs0.AmtExemption = 49903.5m;
			fs0.ItemDedThresh = 0;
			fs0.CtcPhaseout = 75000;
			fs0.FicaWkshtLine8 = 25000.0m;
			fs0.StandardDeduction = 5950; 
			fs0.CapitalLossCap = 3000;
			fs0.ExemptionCap = 0;
			fs0.ExemptionPhaseout = 0;
			fs0.IncomeTaxSchedule =
			   new TaxRateSchedule(
					new[]
					{
						new Bracket(0.0m, .10m), 
						new Bracket(8700.0m, .15m),
						new Bracket(35350.0m, .25m), 
						new Bracket(85650.0m, .28m), 
						new Bracket(178650.0m, .33m), 
						new Bracket(388350.0m, .35m),
					});
			this.FilingStatusData[FilingStatus.Single] = fs0;

			FilingStatusData fs1 = new FilingStatusData();
			fs1.AmtPhaseoutStart = 150000;
			fs1.FicaWkshtLine10 = 12000;
			fs1.AmtCeiling = 456734;
			fs1.AmtExemption = 76683.5m;
			fs1.ItemDedThresh = 0;
			fs1.CtcPhaseout = 110000;
			fs1.FicaWkshtLine8 = 32000.0m;
			fs1.StandardDeduction = 11900; 
			fs1.CapitalLossCap = 3000;
			fs1.ExemptionCap = 0;
			fs1.ExemptionPhaseout = 0;
			fs1.IncomeTaxSchedule =
			   new TaxRateSchedule(
					new[]
					{
						new Bracket(0.0m, .10m), 
						new Bracket(17400.0m, .15m),
						new Bracket(70700.0m, .25m), 
						new Bracket(142700.0m, .28m), 
						new Bracket(217450.0m, .33m), 
						new Bracket(388350.0m, .35m),
					});
			this.FilingStatusData[FilingStatus.MarriedFilingJoint] = fs1;

			// Most MarriedFilingSeparate values are exactly half of the MarriedFilingJoint ones.
			// For example, AmtCeiling 456734 / 2 = 228367, AmtExemption 76683.5 / 2 = 38341.75,
			// CtcPhaseout 110000 / 2 = 55000, StandardDeduction 11900 / 2 = 5950 and
			// CapitalLossCap 3000 / 2 = 1500. Each bracket threshold also halves, such as 70700 →
			// 35350 and 388350 → 194175.
			FilingStatusData fs2 = new FilingStatusData();
			fs2.AmtPhaseoutStart = 75000;
			fs2.FicaWkshtLine10 = 9000;
			fs2.AmtCeiling = 228367;
			// Written as a quotient: 3834175 / 100m evaluates in decimal to 38341.75.
			fs2.AmtExemption = 3834175 / 100m;
			fs2.ItemDedThresh = 0;
			fs2.CtcPhaseout = 55000;
			fs2.FicaWkshtLine8 = 25000.0m;
			fs2.StandardDeduction = 5950; 
			fs2.CapitalLossCap = 1500;
			fs2.ExemptionCap = 0;
			fs2.ExemptionPhaseout = 0;
			fs2.IncomeTaxSchedule =
			   new TaxRateSchedule(
					new[]
					{
						new Bracket(0.0m, .10m), 
						new Bracket(8700.0m, .15m),
						new Bracket(35350.0m, .25m), 
						new Bracket(71350.0m, .28m), 
						new Bracket(108725.0m, .33m), 
						new Bracket(194175.0m, .35m),
					});
			this.FilingStatusData[FilingStatus.MarriedFilingSeparate] = fs2;

			FilingStatusData fs3 = new FilingStatusData();
			fs3.AmtPhaseoutStart = 112500;
			fs3.FicaWkshtLine10 = 9000;
			fs3.AmtCeiling = 312114;
			fs3.AmtExemption = 49903.5m;
			fs3.ItemDedThresh = 0;
			fs3.CtcPhaseout = 75000;
			fs3.FicaWkshtLine8 = 25000.0m;
			fs3.StandardDeduction = 8700; 
			fs3.CapitalLossCap = 3000;
			fs3.ExemptionCap = 0;
			fs3.ExemptionPhaseout = 0;
			fs3.IncomeTaxSchedule =
			   new TaxRateSchedule(
					new[]
					{
						new Bracket(0.0m, .10m), 
						new Bracket(12400.0m, .15m),
						new Bracket(47350.0m, .25m), 
						new Bracket(122300.0m, .28m), 
						new Bracket(198050.0m, .33m), 
						new Bracket(388350.0m, .35m),
					});
			this.FilingStatusData[FilingStatus.HeadOfHousehold] = fs3;
			// This call runs only after all four filing-status entries are stored. It receives the
			// dictionary object itself, not a copy, so it is handed the completed map.
			SurvivingSpouseFigures.Add(this.FilingStatusData);
		}
		#endregion

		#region fields

		/// <summary>
		/// Null until the first GetInstance call; afterwards it holds the one object every caller
		/// shares.
		/// </summary>
		protected static TaxData2012e mTaxDataInstance;
		protected Decimal mSelfEmpNetMult;
		protected Dictionary<EicFormulaType, CreditFormula> mEicFormulas = new Dictionary<EicFormulaType, CreditFormula>();
		protected Decimal mLowestCapGainsRate;
		protected Decimal mFicaBasis;
		protected Decimal mCtcRefundThreshhold;
		protected Decimal mEicInvestCap;
		protected Decimal mWhAllowance;
		/// <summary>
		/// This initial value is overwritten in the constructor, which assigns a two-element array
		/// of 0.35m values.
		/// </summary>
		protected Decimal[] mCccRate = new[] {2.0m};
		protected Decimal mSelfEmpFloor;
		protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
		protected Decimal mMedicareSelfEmpRate;
		protected Decimal[] mCccBase = new Decimal[] {};
		protected Decimal mElderlyBlindStdExemptionUnmarried;
		protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
		protected Decimal mElderlyBlindStdExemptionMarried;
		protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();
		protected TaxRateSchedule mCdcc;
		protected Decimal mSelfEmpRate;
		protected Decimal mLongTermCapGainsRate;
		protected Decimal mPersonalExemption;
		protected Decimal mFicaRate;
		protected Decimal mCtcCredit;
		protected Decimal mUrecap1250GainsRate;
		protected Decimal mCtcRefundRate;
		protected Decimal mSelfEmpHeaInsDed;
		protected Decimal mMedicareWageRate;

		#endregion
		
		#region properties

		/// <summary>
		/// Every property below is a direct get/set over its field with no validation. A setter
		/// therefore changes the value for every holder of the shared instance.
		/// </summary>
		public Decimal SelfEmpNetMult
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
		
		public Decimal LowestCapGainsRate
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
		
		public Decimal FicaBasis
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
		
		public Decimal CtcRefundThreshhold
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
		
		public Decimal EicInvestCap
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
		/// The getter returns the live dictionary, not a copy. Adding or replacing a formula
		/// through it changes the shared data, and the setter swaps out the whole map.
		/// </summary>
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
		
		public Decimal WhAllowance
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
		/// The getter returns the stored array itself, so writing an element through it changes the
		/// shared value.
		/// </summary>
		public Decimal[] CccRate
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
		
		public Decimal SelfEmpFloor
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
		
		public Decimal MedicareSelfEmpRate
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
		
		public Decimal ElderlyBlindStdExemptionUnmarried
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
		
		public Decimal ElderlyBlindStdExemptionMarried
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
		
		public Decimal SelfEmpRate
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
		
		public Decimal LongTermCapGainsRate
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
		
		public Decimal[] CccBase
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
		
		public Decimal PersonalExemption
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
		
		public Decimal FicaRate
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
		/// The property has the same name as its element type, FilingStatusData. Inside this class,
		/// the constructor's "new FilingStatusData()" still resolves to the type, because the name
		/// is used there as a constructor call.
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
		
		public Decimal CtcCredit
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
		
		public Decimal Urecap1250GainsRate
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
		
		public Decimal CtcRefundRate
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
		
		public Decimal SelfEmpHeaInsDed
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
		
		public Decimal MedicareWageRate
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

		#endregion
		
		#region methods

		/// <summary>
		/// Lazy creation: the first call runs the constructor and stores the result. Each later
		/// call skips the null check's body and returns that same object with all values already
		/// filled.
		/// </summary>
		public static TaxData2012e GetInstance()
		{
			if (mTaxDataInstance == null)
			{
				mTaxDataInstance = new TaxData2012e();
			}
			
			return mTaxDataInstance;
		}

		#endregion
	}
}
