/*
 * Holds one fixed set of tax parameters as a single shared instance that is created on first use:
 * rates, caps, credit formulas, bracket schedules and per-filing-status figures. GetInstance
 * builds the object through the protected constructor. The constructor sets the scalar fields and
 * then fills the dictionaries and arrays that the field initializers have already created. Every
 * value is exposed through a plain get/set property pair, so a change made on the shared instance
 * is seen by every later caller. The constructor ends by handing the completed filing-status
 * dictionary to SurvivingSpouseFigures.Add.
 */
using System;
using west.tax;
using west.tax.us.y2010;

namespace west.tax.us.y2010
{
	public class TaxData2011e : ITaxData
	{
		
		#region Constructor
		
		/// <summary>
		/// Protected, so code outside this class or a subclass can only obtain the object through
		/// GetInstance.
		/// </summary>
		protected TaxData2011e()
		{
			mFicaBasis = 106800m;
			mFicaRate = 0.0420m;
			mSelfEmpRate = 0.104m;
			mSelfEmpFloor = 400m;
			mSelfEmpNetMult = 0.9235m;
			mSelfEmpHeaInsDed = 1.0m;
			mMedicareWageRate = 0.0145m;
			mMedicareSelfEmpRate = 0.029m;
			

			mPersonalExemption = 3700.00m;
			mCtcCredit = 1000.00m;
			mCtcRefundThreshhold = 3000.00m;
			mCtcRefundRate = 0.15m;

			mElderlyBlindStdExemptionUnmarried = 1450.00m;
			mElderlyBlindStdExemptionMarried = 1150.00m;


			mLongTermCapGainsRate = 0.15m;
			mLowestCapGainsRate = 0.00m;
			mUrecap1250GainsRate = 0.25m;
			
			
			
			mEicInvestCap = 3150.00m;

			// CccBase and CccRate are parallel two-element arrays, and both rates are equal. They
			// replace the one-element and zero-element arrays set by the field initializers.
			mCccBase = new decimal[] {3000.00m, 6000.00m};
			mCccRate = new decimal[]{0.35m, 0.35m};


			#region EIC Formula Setup

			// Indexer assignment adds a key or overwrites it, so each formula type holds exactly
			// one entry. Assigning the same key twice would silently keep only the last value.
			EicFormulas[EicFormulaType.OneKid] = new CreditFormula
			{
				PhaseInRate = 0.34m, //34%
				IncomeBase = 9100.00m,
				PhaseOutRate = 0.1598m,
				StartPhaseOut = 16690.00m,
			};
			EicFormulas[EicFormulaType.TwoKids] = new CreditFormula
			{
				PhaseInRate = 0.40m, //40%
				IncomeBase = 12780.00m,
				PhaseOutRate = 0.2106m,
				StartPhaseOut = 16690.00m,
			};
			// Differs from TwoKids only in PhaseInRate. The income base, phase-out rate and
			// phase-out start are identical.
			EicFormulas[EicFormulaType.ThreeOrMoreKids] = new CreditFormula
			{
				PhaseInRate = 0.45m, //45%
				IncomeBase = 12780.00m,
				PhaseOutRate = 0.2106m,
				StartPhaseOut = 16690.00m,
			};
			// Unlike the formulas for filers with children, this formula uses the same value for
			// its phase-in and phase-out rates.
			EicFormulas[EicFormulaType.NoKids] = new CreditFormula
			{
				PhaseInRate = 0.0765m,
				IncomeBase = 6070.00m,
				PhaseOutRate = 0.0765m,
				StartPhaseOut = 7590.00m
			};
			#endregion

			#region AEIC Setup
			// Both marital statuses receive formulas with every field zero. A lookup by either
			// status therefore finds an entry, but that entry carries no amounts.
			AeicFormulas[MaritalStatus.Unmarried] = new CreditFormula
			{
				PhaseInRate = 0.00m,
				IncomeBase = 0.00m,
				PhaseOutRate = 0.00m,
				StartPhaseOut = 0.00m
			};
			AeicFormulas[MaritalStatus.Married] = new CreditFormula
			{
				PhaseInRate = 0.00m,
				IncomeBase = 0.00m,
				PhaseOutRate = 0.00m,
				StartPhaseOut = 0.00m
			};
			#endregion


			// Sixteen brackets, each a lower bound and a rate, listed in ascending bound order.
			// The rate is 0.35 from zero; from 15000 it falls by 0.01 per 2000 step, so 15000
			// gives 0.34 and 43000 gives 0.20.
			mCdcc = new TaxRateSchedule(
				new Bracket(0.00m, 0.35m),
				new Bracket(15000.00m, 0.34m),
				new Bracket(17000.00m, 0.33m),
				new Bracket(19000.00m, 0.32m),
				new Bracket(21000.00m, 0.31m),
				new Bracket(23000.00m, 0.30m),
				new Bracket(25000.00m, 0.29m),
				new Bracket(27000.00m, 0.28m),
				new Bracket(29000.00m, 0.27m),
				new Bracket(31000.00m, 0.26m),
				new Bracket(33000.00m, 0.25m),
				new Bracket(35000.00m, 0.24m),
				new Bracket(37000.00m, 0.23m),
				new Bracket(39000.00m, 0.22m),
				new Bracket(41000.00m, 0.21m),
				new Bracket(43000.00m, 0.20m)
				);

			#region Withoholding
			mWhAllowance = 3080m;

			// Each table has seven brackets with ascending bounds, and the first bracket of each
			// applies a rate of zero.
			mWithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(
				new Bracket(0.00m, 0.00m),
				new Bracket(175.00m, 0.10m),
				new Bracket(883.00m, 0.15m),
				new Bracket(3050.00m, 0.25m),
				new Bracket(7142.00m, 0.28m),
				new Bracket(14708.00m, 0.33m),
				new Bracket(31771.00m, 0.35m)
				);
			
			mWithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(
				new Bracket(0.00m, 0.00m),
				new Bracket(658.00m, 0.10m),
				new Bracket(2075.00m, 0.15m),
				new Bracket(6408.00m, 0.25m),
				new Bracket(12271.00m, 0.28m),
				new Bracket(18350.00m, 0.33m),
				new Bracket(32254.00m, 0.35m)
				);


			#endregion


			// Reused for every status, but each assignment below creates a new object, so the four
			// dictionary entries are distinct instances.
			FilingStatusData filingStatus;



			// ExemptionPhaseout, ItemDedThresh and ExemptionCap are zero for all four statuses set
			// in this constructor.
			filingStatus = new FilingStatusData()  ///Single/////////////////////////////////////////
			{
				IncomeTaxSchedule = new TaxRateSchedule(
				   new Bracket(0.00m, 0.1m),
				   new Bracket(8500.00m, 0.15m),
				   new Bracket(34500.00m, 0.25m),
				   new Bracket(83600.00m, 0.28m),
				   new Bracket(174400.00m, 0.33m),
				   new Bracket(379150.00m, 0.35m)
				),
				StandardDeduction = 5800.00m,
				ExemptionPhaseout = 0.00m,
				AmtPhaseoutStart = 112500.00m,
				ItemDedThresh = 0.00m,
				FicaWkshtLine8 = 25000.00m,
				ExemptionCap = 0,
				FicaWkshtLine10 = 9000.00m,
				AmtExemption = 48450.00m,
				AmtCeiling = 306300.00m,
				CapitalLossCap = 3000,
				CtcPhaseout = 75000.00m
				};

			
			this.FilingStatusData[FilingStatus.Single] = filingStatus;

			
			// The standard deduction and the two lowest bracket bounds are twice the Single
			// figures: 5800 × 2 = 11600, 8500 × 2 = 17000 and 34500 × 2 = 69000.
			filingStatus = new FilingStatusData()  ///MFJ/////////////////////////////////////////
			{
				IncomeTaxSchedule = new TaxRateSchedule(
				   new Bracket(0.00m, 0.1m),
				   new Bracket(17000.00m, 0.15m),
				   new Bracket(69000.00m, 0.25m),
				   new Bracket(139350.00m, 0.28m),
				   new Bracket(212300.00m, 0.33m),
				   new Bracket(379150.00m, 0.35m)
				),
				StandardDeduction = 11600.00m,
				ExemptionPhaseout = 0.00m,
				AmtPhaseoutStart = 150000.00m,
				ItemDedThresh = 0.00m,
				FicaWkshtLine8 = 32000.00m,
				ExemptionCap = 0,
				FicaWkshtLine10 = 12000.00m,
				AmtExemption = 74450.00m,
				AmtCeiling = 447800.00m,
				CapitalLossCap = 3000,
				CtcPhaseout = 110000.00m
			};



			this.FilingStatusData[FilingStatus.MarriedFilingJoint] = filingStatus;

			
			// Every bracket bound is half the joint schedule's bound, for example 212300 / 2 =
			// 106150. The AMT phase-out start, exemption and ceiling, the capital loss cap and the
			// child-credit phase-out are also half the joint values. Because of this halving, the
			// two lowest bounds coincide with Single's.
			filingStatus = new FilingStatusData()  ///MFS/////////////////////////////////////////
			{
				IncomeTaxSchedule = new TaxRateSchedule(
				   new Bracket(0.00m, 0.10m),
				   new Bracket(8500.00m, 0.15m),
				   new Bracket(34500.00m, 0.25m),
				   new Bracket(69675.00m, 0.28m),
				   new Bracket(106150.00m, 0.33m),
				   new Bracket(189575.00m, 0.35m)
				),
				StandardDeduction = 5800.00m,
				ExemptionPhaseout = 0.00m,
				AmtPhaseoutStart = 75000.00m,
				ItemDedThresh = 0.00m,
				FicaWkshtLine8 = 25000.00m,
				ExemptionCap = 0,
				FicaWkshtLine10 = 9000.00m,
				AmtExemption = 37225.00m,
				AmtCeiling = 223900.00m,
				CapitalLossCap = 1500,
				CtcPhaseout = 55000.00m
			};


			this.FilingStatusData[FilingStatus.MarriedFilingSeparate] = filingStatus;
			
			// Shares the AMT figures, FICA worksheet amounts, capital loss cap and child-credit
			// phase-out with Single. Its top bracket bound, 379150, matches both Single and joint.
			filingStatus = new FilingStatusData()  //HOH///////////////////////////////////////////////
			{
				IncomeTaxSchedule = new TaxRateSchedule(
				   new Bracket(0.00m, 0.1m),
				   new Bracket(12150.00m, 0.15m),
				   new Bracket(46250.00m, 0.25m),
				   new Bracket(119400.00m, 0.28m),
				   new Bracket(193350.00m, 0.33m),
				   new Bracket(379150.00m, 0.35m)
				),
				StandardDeduction = 8500.00m,
				ExemptionPhaseout = 0.00m,
				AmtPhaseoutStart = 112500.00m,
				ItemDedThresh = 0.00m,
				FicaWkshtLine8 = 25000.00m,
				ExemptionCap = 0m,
				FicaWkshtLine10 = 9000.00m,
				AmtExemption = 48450.00m,
				AmtCeiling = 306300.00m,
				CapitalLossCap = 3000,
				CtcPhaseout = 75000.00m
			};

			this.FilingStatusData[FilingStatus.HeadOfHousehold] = filingStatus;
			
			// Runs only after all four statuses are stored, so the call receives the complete
			// dictionary. This constructor adds no surviving-spouse key itself.
			SurvivingSpouseFigures.Add(this.FilingStatusData);
		}
		
		#endregion
		

		#region Instance Functions
		/// <summary>
		/// The first call runs the full constructor. Every later call returns the same object
		/// without rebuilding it, so values changed through the setters persist across calls.
		/// </summary>
		public static TaxData2011e GetInstance()
		{
			
			

			if (mTaxDataInstance == null)
			{
				mTaxDataInstance = new TaxData2011e();
			}
			
			
			return mTaxDataInstance;
		}
		
		#endregion

		#region Variables

		/// <summary>
		/// Static, so one instance is shared by every caller. It stays null until GetInstance first
		/// runs.
		/// </summary>
		protected static TaxData2011e mTaxDataInstance;


		protected decimal mSelfEmpNetMult;

		protected decimal mLowestCapGainsRate;
		protected decimal mFicaBasis;
		protected decimal mCtcRefundThreshhold;
		protected decimal mEicInvestCap;
		protected decimal mWhAllowance;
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

		#endregion

		#region Properties
		/// <summary>
		/// Each property below is a plain get/set over its matching m-field. There is no
		/// validation, so a setter accepts any decimal, including a negative or zero rate.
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
		/// The setter replaces the whole dictionary. After that, the formulas filled by the
		/// constructor are no longer reachable through this property.
		/// </summary>
		public System.Collections.Generic.Dictionary<EicFormulaType, CreditFormula> EicFormulas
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
		/// The getter returns the array itself, so a caller writing to an element changes the
		/// shared data for everyone.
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
		/// Keyed only by marital status, so the two tables serve all filing statuses.
		/// </summary>
		public System.Collections.Generic.Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables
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
		/// The property shares its name with the FilingStatusData type. In the constructor, "new
		/// FilingStatusData()" resolves to the type, while "this.FilingStatusData" resolves to this
		/// dictionary.
		/// </summary>
		public System.Collections.Generic.Dictionary<FilingStatus, FilingStatusData> FilingStatusData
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

		public System.Collections.Generic.Dictionary<MaritalStatus, CreditFormula> AeicFormulas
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
		#endregion

		/// <summary>
		/// Instance field initializers run before the constructor body. That order is why the
		/// constructor can index these dictionaries without creating them first.
		/// </summary>
		protected System.Collections.Generic.Dictionary<EicFormulaType, CreditFormula> mEicFormulas = new System.Collections.Generic.Dictionary<EicFormulaType, CreditFormula>();
		/// <summary>
		/// Initial values only; the constructor always replaces both arrays with two-element ones.
		/// </summary>
		protected decimal[] mCccRate = new decimal[] { 2m };
		protected System.Collections.Generic.Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new System.Collections.Generic.Dictionary<MaritalStatus, TaxRateSchedule>();
		protected decimal[] mCccBase = new decimal[0];
		
		protected System.Collections.Generic.Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new System.Collections.Generic.Dictionary<FilingStatus, FilingStatusData>();
		/// <summary>
		/// Filled in the constructor with an entry for each marital status, every field zero.
		/// </summary>
		protected System.Collections.Generic.Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new System.Collections.Generic.Dictionary<MaritalStatus, CreditFormula>();
	}
}
