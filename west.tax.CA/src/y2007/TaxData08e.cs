using System.Collections.Generic;
using west.tax;
using west.tax.us;

namespace west.tax.state.ca.y2007
{ // west.tax.state.ca.y2007 namespace
	[TaxCalculator(Jurisdiction.CA, 2008, BaseYear = 2007, Estimated = true)]
	public class TaxCalculator2008Estimated : TaxCalculator<TaxData08e>
	{ // class TaxCalculator2008Estimated
		#region Static Constructor
		static TaxCalculator2008Estimated()
		{ // static constructor
			// Every instance of this calculator reads the same TaxData08e, set once when the type
			// is first used, so editing a field through the properties changes the figures for
			// every calculator that shares it.
			mData = TaxData08e.GetInstance();
		} // static constructor
		#endregion
		
		#region Constructors
		public TaxCalculator2008Estimated( MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child,support.IChildSettings> childSettings )
			: base( tp, payer, settings, childSettings, 2008 )
		{ // constructor
			// initData runs after the base constructor, so the base has already stored the year
			// and taxpayer before the data is loaded.
			initData();
		} // constructor
		/// <summary>
		/// This overload lets a caller run the 2008 figures against another year; the attribute
		/// still registers the class for 2008 only.
		/// </summary>
		public TaxCalculator2008Estimated( MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child,support.IChildSettings> childSettings, int year )
			: base( tp, payer, settings, childSettings, year )
		{ // constructor
			initData();
		} // constructor
		#endregion
	} // class TaxCalculator2008Estimated

	/// <summary>
	/// Figures for an estimated 2008 year built from a 2007 base; all members are public read/write
	/// so a caller can adjust an estimate in place.
	/// </summary>
	public class TaxData08e : ITaxData
	{ // class ITaxData08e
		#region Static Variables
		protected static TaxData08e mTaxDataInstance;
		#endregion
		
		#region Member Variables
		// From page 13 of California Chapter 151
		protected decimal mJchhCredit = 385;
		/// <summary>
		/// Each bracket gives a lower income bound and the percentage that applies from it upward,
		/// so 50000 falls in the 0.43 band and anything from 100000 gets 0.
		/// </summary>
		protected TaxRateSchedule mCdccWorksheet = new TaxRateSchedule(
			new Bracket( 0, 0.5m ),
			new Bracket( 40000, 0.43m ),
			new Bracket( 70000, 0.34m ),
			new Bracket( 100000, 0.0m )
			);  // CDCC Worksheet from page 13 of California Chapter 151
		
		// From page 14 of California Chapter 151
		protected decimal mDependentExemption = 303;
		protected Dictionary<FilingStatus,FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus,FilingStatusData>();
		/// <summary>
		/// With the cap below, the most withheld is 86698 * 0.008 = 693.58, which matches MaxSdi;
		/// change the rate or the cap and MaxSdi must change with them.
		/// </summary>
		protected decimal mCasdiRate = 0.008m;
		protected decimal mDependentDeduction = 900;
		
		// From page 20 of California Chapter 151
		protected decimal mCasdiCap = 86698;
		
		// From page 21 of California Chapter 151
		protected decimal mAmtRate = 0.07m;
		
		
		// From page 23 of California Chapter 230
		protected Dictionary<FilingStatus,TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus,TaxRateSchedule>();
		/// <summary>
		/// Twelve months at this figure comes to 999.96, close to 1000 a year for each allowance.
		/// </summary>
		protected decimal mEstDeductionPerAllow = 83.33m;
		
		// From page 24 of California Chapter 230
		protected Dictionary<WitholdingCategory,decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory,decimal>();
		protected Dictionary<WitholdingCategory,decimal> mLowIncExempt = new Dictionary<WitholdingCategory,decimal>();
		
		// From page25 of California Chapter 230
		protected decimal mExemptAllow = 7.81m;
		/// <summary>
		/// Equals CasdiRate times CasdiCap, so this is kept by hand and is not worked out from
		/// them.
		/// </summary>
		protected decimal mMaxSdi = 693.58m;
		protected Jurisdiction mState = Jurisdiction.CA;
		#endregion
		
		#region Properties
		public decimal JchhCredit
		{ // JchhCredit
			get { return mJchhCredit; }
			set { mJchhCredit = value; }
		} // JchhCredit
		public	TaxRateSchedule	CdccWorksheet
		{ // CdccWorksheet
			get { return mCdccWorksheet; }
			set { mCdccWorksheet = value; }
		} // CdccWorksheet
		public	decimal	DependentExemption
		{ // DependentExemption
			get { return mDependentExemption; }
			set { mDependentExemption = value; }
		} // DependentExemption
		public	Dictionary<FilingStatus,FilingStatusData>	FilingStatusData
		{ // FilingStatusData
			get { return mFilingStatusData; }
			set { mFilingStatusData = value; }
		} // FilingStatusData
		public	decimal	CasdiRate
		{ // CasdiRate
			get { return mCasdiRate; }
			set { mCasdiRate = value; }
		} // CasdiRate
		public	decimal	DependentDeduction
		{ // DependentDeduction
			get { return mDependentDeduction; }
			set { mDependentDeduction = value; }
		} // DependentDeduction
		public	decimal	CasdiCap
		{ // CasdiCap
			get { return mCasdiCap; }
			set { mCasdiCap = value; }
		} // CasdiCap
		public	decimal	AmtRate
		{ // AmtRate
			get { return mAmtRate; }
			set { mAmtRate = value; }
		} // AmtRate
		public	Dictionary<FilingStatus,TaxRateSchedule>	WithholdingTables
		{ // WithholdingTables
			get { return mWithholdingTables; }
			set { mWithholdingTables = value; }
		} // WithholdingTables
		public	decimal	EstDeductionPerAllow
		{ // EstDeductionPerAllow
			get { return mEstDeductionPerAllow; }
			set { mEstDeductionPerAllow = value; }
		} // EstDeductionPerAllow
		public	Dictionary<WitholdingCategory,decimal>	WhStandardDeduction
		{ // WhStandardDeduction
			get { return mWhStandardDeduction; }
			set { mWhStandardDeduction = value; }
		} // WhStandardDeduction
		public	Dictionary<WitholdingCategory,decimal>	LowIncExempt
		{ // LowIncExempt
			get { return mLowIncExempt; }
			set { mLowIncExempt = value; }
		} // LowIncExempt
		public	decimal	ExemptAllow
		{ // ExemptAllow
			get { return mExemptAllow; }
			set { mExemptAllow = value; }
		} // ExemptAllow
		public	decimal	MaxSdi
		{ // MaxSdi
			get { return mMaxSdi; }
			set { mMaxSdi = value; }
		} // MaxSdi
		public	Jurisdiction	State
		{ // State
			get { return mState; }
			set { mState = value; }
		} // State
		#endregion
		
		#region Constructor
		/// <summary>
		/// Protected so that callers go through GetInstance and share one instance, while a
		/// subclass can still build its own.
		/// </summary>
		protected TaxData08e()
		{ // constructor
			FilingStatusData f;
			
			f = new FilingStatusData();
			// Bracket bounds must rise in order; each rate applies only to the income between its
			// bound and the next one.
			f.IncomeTaxSchedule = new TaxRateSchedule(
				new Bracket(0, 0.01m ),
				new Bracket(14072, 0.02m ),
				new Bracket(33341, 0.04m ),
				new Bracket(42980, 0.06m ),
				new Bracket(53192, 0.08m ),
				new Bracket(62830, 0.093m ) );
			f.RentersCreditCap = 68540;
			f.AmtExemption = 57156;
			f.AmtExemptionPhaseout = 214333;
			f.ItemizedDeductionPhaseout = 240123;
			f.RentersCredit = 120;
			f.StandardDeduction = 7243;
			f.PersonalExemption = 97;
			f.ExemptionPhaseout = 240123;
			// Each filing status gets its own FilingStatusData, and keys that are set again
			// replace the earlier entry instead of throwing.
			FilingStatusData[FilingStatus.HeadOfHousehold] = f;
			
			f = new FilingStatusData();
			f.IncomeTaxSchedule = new TaxRateSchedule(
				new Bracket(0, 0.01m ),
				new Bracket(7032, 0.02m ),
				new Bracket(16671, 0.04m ),
				new Bracket(26310, 0.06m ),
				new Bracket(36524, 0.08m ),
				new Bracket(46158, 0.093m ) );
			f.RentersCreditCap = 34270;
			f.AmtExemption = 38102;
			f.AmtExemptionPhaseout = 142887;
			f.ItemizedDeductionPhaseout = 160078;
			f.RentersCredit = 60;
			f.StandardDeduction = 3621;
			f.PersonalExemption = 97;
			f.ExemptionPhaseout = 160078;
			// The MarriedFilingSeparate schedule has the same bounds as Single, which are about half the joint
			// ones, for example 7032 against 14072.
			FilingStatusData[FilingStatus.MarriedFilingSeparate] = f;
			
			f = new FilingStatusData();
			f.IncomeTaxSchedule = new TaxRateSchedule(
				new Bracket(0, 0.01m ),
				new Bracket(14064, 0.02m ),
				new Bracket(33341, 0.04m ),
				new Bracket(52621, 0.06m ),
				new Bracket(73048, 0.08m ),
				new Bracket(92317, 0.093m ) );
			f.RentersCreditCap = 68540;
			f.AmtExemption = 76207;
			f.AmtExemptionPhaseout = 285776;
			f.ItemizedDeductionPhaseout = 320162;
			f.RentersCredit = 120;
			f.StandardDeduction = 7243;
			// The MarriedFilingJoint status gets twice the Single exemption, 194 against 97, and its own
			// wider brackets.
			f.PersonalExemption = 194;
			f.ExemptionPhaseout = 320162;
			FilingStatusData[FilingStatus.MarriedFilingJoint] = f;
			
			f = new FilingStatusData();
			f.IncomeTaxSchedule = new TaxRateSchedule(
				new Bracket(0, 0.01m ),
				new Bracket(7032, 0.02m ),
				new Bracket(16671, 0.04m ),
				new Bracket(26310, 0.06m ),
				new Bracket(36524, 0.08m ),
				new Bracket(46158, 0.093m ) );
			f.RentersCreditCap = 34270;
			f.AmtExemption = 57156;
			f.AmtExemptionPhaseout = 214333;
			// Single uses the MarriedFilingSeparate phaseouts for deductions and exemptions but the joint AMT
			// exemption, 57156.
			f.ItemizedDeductionPhaseout = 160078;
			f.RentersCredit = 60;
			f.StandardDeduction = 3621;
			f.PersonalExemption = 97;
			f.ExemptionPhaseout = 160078;
			FilingStatusData[FilingStatus.Single] = f;
			// A qualifying widow(er) uses the joint figures.
			FilingStatusData[FilingStatus.SurvivingSpouse] = FilingStatusData[FilingStatus.MarriedFilingJoint];
			
			// Withholding bounds are per pay period, so they are far below the annual brackets;
			// MarriedFilingSeparate has no table of its own here, so a lookup on that key throws
			// KeyNotFoundException.
			WithholdingTables[FilingStatus.HeadOfHousehold] =
				new TaxRateSchedule(
					new Bracket(0, 0.01m ),
					new Bracket(1138, 0.02m ),
					new Bracket(2698, 0.04m ),
					new Bracket(3478, 0.06m ),
					new Bracket(4304, 0.08m ),
					new Bracket(5084, 0.093m ),
					new Bracket(83334, 0.103m )
					);
			
			// The 2plus categories are exactly double the base ones, both here and in
			// LowIncExempt.
			WhStandardDeduction[WitholdingCategory.Married1] = 293;
			WhStandardDeduction[WitholdingCategory.Married2] = 586;
			WhStandardDeduction[WitholdingCategory.Single] = 293;
			WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 586;
			
			LowIncExempt[WitholdingCategory.Married1] = 969;
			LowIncExempt[WitholdingCategory.Married2] = 1938;
			LowIncExempt[WitholdingCategory.Single] = 969;
			LowIncExempt[WitholdingCategory.HeadOfHousehold] = 1938;
			
			
			WithholdingTables[FilingStatus.MarriedFilingJoint] =
				new TaxRateSchedule(
					new Bracket(0, 0.01m ),
					new Bracket(1136, 0.02m ),
					new Bracket(2696, 0.04m ),
					new Bracket(4256, 0.06m ),
					new Bracket(5912, 0.08m ),
					new Bracket(7468, 0.093m ),
					new Bracket(83334, 0.103m )
					);
			
			WithholdingTables[FilingStatus.Single] =
				new TaxRateSchedule(
					new Bracket(0, 0.01m ),
					new Bracket(568, 0.02m ),
					new Bracket(1348, 0.04m ),
					new Bracket(2128, 0.06m ),
					new Bracket(2956, 0.08m ),
					new Bracket(3734, 0.093m ),
					new Bracket(83334, 0.103m )
					);
		} // constructor
		#endregion
		
		#region Instance Methods
		/// <summary>
		/// Builds on first call and hands back the same object after that; nothing guards the null
		/// check, so two threads that call it at once can each build their own copy.
		/// </summary>
		public static TaxData08e GetInstance()
		{ // GetInstance
			if( mTaxDataInstance == null )
				mTaxDataInstance = new TaxData08e();
			return mTaxDataInstance;
		} // GetInstance
		#endregion
	} // class ITaxData08e
} // west.tax.state.ca.y2007 namespace
