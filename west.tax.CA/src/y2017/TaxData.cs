/*
 * Holds fixed tax amounts and rate tables, plus a ten-line worksheet form. FilingStatusData groups
 * the amounts and the income tax schedule for one filing status. TaxData keeps one cached instance
 * that GetInstance creates on first use. Its constructor fills every scalar, schedule and
 * dictionary, so callers only read values through that instance. Form540ItemDeducWs keeps its
 * lines in a FormLine array indexed by the L1–L10 constants, and its typed line properties read
 * and write that same array. ChildCount supplies the int keys of TaxData.EitcFormulas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using west.tax;
using west.tax.us;
namespace west.tax.state.ca.y2017
{
	/// <summary>
	/// Plain holder of per-status amounts with no logic of its own. TaxData builds one per filing
	/// status, and SurvivingSpouse shares the MarriedFilingJoint object rather than getting its
	/// own.
	/// </summary>
	public class FilingStatusData
	{
		protected decimal mExemptionPhaseout;
		public decimal ExemptionPhaseout
		{
			get { return mExemptionPhaseout; }
			set { mExemptionPhaseout = value ;}
		}
		/// <summary>
		/// Built from Bracket entries whose first arguments rise from 0. Single and
		/// MarriedFilingSeparate hold separate schedule objects with identical brackets.
		/// </summary>
		protected TaxRateSchedule mIncomeTaxSchedule;
		public TaxRateSchedule IncomeTaxSchedule
		{
			get { return mIncomeTaxSchedule; }
			set { mIncomeTaxSchedule = value ;}
		}
		protected decimal mAmtExemption;
		public decimal AmtExemption
		{
			get { return mAmtExemption; }
			set { mAmtExemption = value ;}
		}
		protected decimal mRentersCredit;
		public decimal RentersCredit
		{
			get { return mRentersCredit; }
			set { mRentersCredit = value ;}
		}
		protected decimal mAmtExemptionPhaseout;
		public decimal AmtExemptionPhaseout
		{
			get { return mAmtExemptionPhaseout; }
			set { mAmtExemptionPhaseout = value ;}
		}
		protected decimal mStandardDeduction;
		public decimal StandardDeduction
		{
			get { return mStandardDeduction; }
			set { mStandardDeduction = value ;}
		}
		protected decimal mRentersCreditCap;
		public decimal RentersCreditCap
		{
			get { return mRentersCreditCap; }
			set { mRentersCreditCap = value ;}
		}
		protected decimal mItemizedDeductionPhaseout;
		public decimal ItemizedDeductionPhaseout
		{
			get { return mItemizedDeductionPhaseout; }
			set { mItemizedDeductionPhaseout = value ;}
		}
		protected decimal mPersonalExemption;
		public decimal PersonalExemption
		{
			get { return mPersonalExemption; }
			set { mPersonalExemption = value ;}
		}
	}
	/// <summary>
	/// The constructor is protected, so outside code gets the shared instance through GetInstance.
	/// Every property has a public setter, so an assignment through that instance changes the
	/// values all later callers read.
	/// </summary>
	public class TaxData : ITaxData
	{
		/// <summary>
		/// Null until the first GetInstance call, then returned by every later call.
		/// </summary>
		protected static TaxData mTaxDataInstance;
		protected decimal mJchhCredit;
		public decimal JchhCredit
		{
			get { return mJchhCredit; }
			set { mJchhCredit = value ;}
		}
		/// <summary>
		/// The constructor fills Single, MarriedFilingSeparate, MarriedFilingJoint, HeadOfHousehold
		/// and SurvivingSpouse. Reading any other FilingStatus through the indexer throws
		/// KeyNotFoundException.
		/// </summary>
		protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
		public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
		{
			get { return mFilingStatusData; }
			set { mFilingStatusData = value ;}
		}
		protected decimal mExemptAllow;
		public decimal ExemptAllow
		{
			get { return mExemptAllow; }
			set { mExemptAllow = value ;}
		}
		/// <summary>
		/// Filled for Single, Married1, HeadOfHousehold and Married2 only, like LowIncExempt.
		/// </summary>
		protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
		public Dictionary<WitholdingCategory, decimal> WhStandardDeduction
		{
			get { return mWhStandardDeduction; }
			set { mWhStandardDeduction = value ;}
		}
		protected decimal mEstDeductionPerAllow;
		public decimal EstDeductionPerAllow
		{
			get { return mEstDeductionPerAllow; }
			set { mEstDeductionPerAllow = value ;}
		}
		protected decimal mEitcInvestmentCap;
		public decimal EitcInvestmentCap
		{
			get { return mEitcInvestmentCap; }
			set { mEitcInvestmentCap = value ;}
		}
		/// <summary>
		/// The constructor replaces this empty initializer dictionary. Its keys are ChildCount
		/// values cast to int, so lookups must cast the same way.
		/// </summary>
		protected Dictionary<int, CreditFormula> mEitcFormulas = new Dictionary<int, CreditFormula>();
		public Dictionary<int, CreditFormula> EitcFormulas
		{
			get { return mEitcFormulas; }
			set { mEitcFormulas = value ;}
		}
		protected decimal mCasdiCap;
		public decimal CasdiCap
		{
			get { return mCasdiCap; }
			set { mCasdiCap = value ;}
		}
		/// <summary>
		/// Defaults to CA, and the constructor does not change it.
		/// </summary>
		protected Jurisdiction mState = Jurisdiction.CA;
		public Jurisdiction State
		{
			get { return mState; }
			set { mState = value ;}
		}
		protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();
		public Dictionary<WitholdingCategory, decimal> LowIncExempt
		{
			get { return mLowIncExempt; }
			set { mLowIncExempt = value ;}
		}
		protected decimal mDependentDeduction;
		public decimal DependentDeduction
		{
			get { return mDependentDeduction; }
			set { mDependentDeduction = value ;}
		}
		protected decimal mCasdiRate;
		public decimal CasdiRate
		{
			get { return mCasdiRate; }
			set { mCasdiRate = value ;}
		}
		protected decimal mDependentExemption;
		public decimal DependentExemption
		{
			get { return mDependentExemption; }
			set { mDependentExemption = value ;}
		}
		protected TaxRateSchedule mCdccWorksheet;
		public TaxRateSchedule CdccWorksheet
		{
			get { return mCdccWorksheet; }
			set { mCdccWorksheet = value ;}
		}
		/// <summary>
		/// Only Single, HeadOfHousehold and MarriedFilingJoint get tables. Indexing with
		/// MarriedFilingSeparate or SurvivingSpouse throws KeyNotFoundException unless a caller
		/// adds them.
		/// </summary>
		protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();
		public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables
		{
			get { return mWithholdingTables; }
			set { mWithholdingTables = value ;}
		}
		protected decimal mAmtRate;
		public decimal AmtRate
		{
			get { return mAmtRate; }
			set { mAmtRate = value ;}
		}
		/// <summary>
		/// Fills the scalars first, then the schedules and dictionaries. The SurvivingSpouse entry
		/// must come after MarriedFilingJoint because it reads that entry. Rates are stored as
		/// fractions, for example .009 and .07.
		/// </summary>
		protected TaxData () 
		{
			mEstDeductionPerAllow = 83.0m;
			mExemptAllow = 10.18m;
			mJchhCredit = 451.0m;
			mDependentExemption = 353.0m;
			mCasdiCap = 106742.0m;
			mCasdiRate = .009m;
			mDependentDeduction = 1050.0m;
			mAmtRate = .07m;
			mEitcInvestmentCap = 3561.0m;
			// The first Bracket arguments rise 0, 40000, 70000, 100000, while the second fall .5,
			// .43, .34, 0.
			mCdccWorksheet = new TaxRateSchedule(
			new Bracket (0.0m, .5m), 
			new Bracket (40000.0m, .43m), 
			new Bracket (70000.0m, .34m), 
			new Bracket (100000.0m, .0m));
			// Every formula has AdjustmentRate .85 and BracketSize 50, PhaseInRate equal to
			// PhaseOutRate, and IncomeBase equal to StartPhaseOut. Two and Three share the same
			// income values and differ only in rate, .4 against .45.
			mEitcFormulas = new Dictionary<int, CreditFormula>
			{
				{ (int)ChildCount.Three, new CreditFormula() {PhaseInRate =  0.45m,  PhaseOutRate =  0.45m, IncomeBase =  7258.7331m,  StartPhaseOut =  7258.7331m,  AdjustmentRate =  .85m, BracketSize =  50m } },
				{ (int)ChildCount.Two, new CreditFormula() {PhaseInRate =  0.4m,  PhaseOutRate =  0.4m, IncomeBase =  7258.7331m,  StartPhaseOut =  7258.7331m,  AdjustmentRate =  .85m, BracketSize =  50m } },
				{ (int)ChildCount.One, new CreditFormula() {PhaseInRate =  0.34m,  PhaseOutRate =  0.34m, IncomeBase =  5170.6044m,  StartPhaseOut =  5170.6044m,  AdjustmentRate =  .85m, BracketSize =  50m } },
				{ (int)ChildCount.Zero, new CreditFormula() {PhaseInRate =  0.0765m,  PhaseOutRate =  0.0765m, IncomeBase =  3443.3109m,  StartPhaseOut =  3443.3109m,  AdjustmentRate =  .85m, BracketSize =  50m } }
			};
			// Single and Married1 share 344 and 1141. HeadOfHousehold and Married2 share 688,
			// twice 344, and 2281.
			WhStandardDeduction[WitholdingCategory.Single] = 344.0m;
			LowIncExempt[WitholdingCategory.Single] = 1141.0m;
			WhStandardDeduction[WitholdingCategory.Married1] = 344.0m;
			LowIncExempt[WitholdingCategory.Married1] = 1141.0m;
			WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 688.0m;
			LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2281.0m;
			WhStandardDeduction[WitholdingCategory.Married2] = 688.0m;
			LowIncExempt[WitholdingCategory.Married2] = 2281.0m;
			// Both this table and the HeadOfHousehold table end with .1463 from 83334.
			WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(
			new Bracket (0.0m, .011m), 
			new Bracket (668.0m, .022m), 
			new Bracket (1584.0m, .044m), 
			new Bracket (2500.0m, .066m), 
			new Bracket (3470.0m, .088m), 
			new Bracket (4384.0m, .1023m), 
			new Bracket (22396.0m, .1133m), 
			new Bracket (26874.0m, .1243m), 
			new Bracket (44792.0m, .1353m), 
			new Bracket (83334.0m, .1463m));
			WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(
			new Bracket (0.0m, .011m), 
			new Bracket (1336.0m, .022m), 
			new Bracket (3166.0m, .044m), 
			new Bracket (4082.0m, .066m), 
			new Bracket (5052.0m, .088m), 
			new Bracket (5968.0m, .1023m), 
			new Bracket (30458.0m, .1133m), 
			new Bracket (36550.0m, .1243m), 
			new Bracket (60916.0m, .1353m), 
			new Bracket (83334.0m, .1463m));
			// The married-joint table has ten brackets, with .1353 from 83334 and .1463 from
			// 89584, while the other two tables end at .1463 from 83334.
			WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(
			new Bracket (0.0m, .011m), 
			new Bracket (1336.0m, .022m), 
			new Bracket (3168.0m, .044m), 
			new Bracket (5000.0m, .066m), 
			new Bracket (6940.0m, .088m), 
			new Bracket (8768.0m, .1023m), 
			new Bracket (44792.0m, .1133m), 
			new Bracket (53748.0m, .1243m), 
			new Bracket (83334.0m, .1353m), 
			new Bracket (89584.0m, .1463m));
			// Single and MarriedFilingSeparate differ only in the two Amt amounts: 68846 and
			// 258168 against 45895 and 172110.
			FilingStatusData[FilingStatus.Single] = new FilingStatusData
			{
				AmtExemptionPhaseout = 258168.0m
				, AmtExemption = 68846.0m
				, ItemizedDeductionPhaseout = 187203.0m
				, RentersCreditCap = 40078.0m
				, RentersCredit = 60.0m
				, StandardDeduction = 4236.0m
				, PersonalExemption = 114.0m
				, ExemptionPhaseout = 187203.0m
				, IncomeTaxSchedule = new TaxRateSchedule(new Bracket (0.0m, .01m), new Bracket (8223.0m, .02m), new Bracket (19495.0m, .04m), new Bracket (30769.0m, .06m), new Bracket (42711.0m, .08m), new Bracket (53980.0m, .093m), new Bracket (275738.0m, .103m), new Bracket (330884.0m, .113m), new Bracket (551473.0m, .123m))
			};
			FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData
			{
				AmtExemptionPhaseout = 172110.0m
				, AmtExemption = 45895.0m
				, ItemizedDeductionPhaseout = 187203.0m
				, RentersCreditCap = 40078.0m
				, RentersCredit = 60.0m
				, StandardDeduction = 4236.0m
				, PersonalExemption = 114.0m
				, ExemptionPhaseout = 187203.0m
				, IncomeTaxSchedule = new TaxRateSchedule(new Bracket (0.0m, .01m), new Bracket (8223.0m, .02m), new Bracket (19495.0m, .04m), new Bracket (30769.0m, .06m), new Bracket (42711.0m, .08m), new Bracket (53980.0m, .093m), new Bracket (275738.0m, .103m), new Bracket (330884.0m, .113m), new Bracket (551473.0m, .123m))
			};
			// Most joint amounts are twice the Single ones: 8472 = 2 × 4236, 228 = 2 × 114, 120 =
			// 2 × 60 and 80156 = 2 × 40078. The first bracket threshold also doubles, 16446 = 2 ×
			// 8223.
			FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData
			{
				AmtExemptionPhaseout = 344225.0m
				, AmtExemption = 91793.0m
				, ItemizedDeductionPhaseout = 374411.0m
				, RentersCreditCap = 80156.0m
				, RentersCredit = 120.0m
				, StandardDeduction = 8472.0m
				, PersonalExemption = 228.0m
				, ExemptionPhaseout = 374411.0m
				, IncomeTaxSchedule = new TaxRateSchedule(new Bracket (0.0m, .01m), new Bracket (16446.0m, .02m), new Bracket (38990.0m, .04m), new Bracket (61538.0m, .06m), new Bracket (85422.0m, .08m), new Bracket (107960.0m, .093m), new Bracket (551476.0m, .103m), new Bracket (661784.0m, .113m), new Bracket (1102946.0m, .123m))
			};
			// Mixes values from other statuses. It takes the Amt amounts and PersonalExemption 114
			// from Single, and the standard deduction and renters amounts from the joint entry. It
			// also has its own phaseouts and bracket thresholds.
			FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData
			{
				AmtExemptionPhaseout = 258168.0m
				, AmtExemption = 68846.0m
				, ItemizedDeductionPhaseout = 280808.0m
				, RentersCreditCap = 80156.0m
				, RentersCredit = 120.0m
				, StandardDeduction = 8472.0m
				, PersonalExemption = 114.0m
				, ExemptionPhaseout = 280808.0m
				, IncomeTaxSchedule = new TaxRateSchedule(new Bracket (0.0m, .01m), new Bracket (16457.0m, .02m), new Bracket (38991.0m, .04m), new Bracket (50264.0m, .06m), new Bracket (62206.0m, .08m), new Bracket (73477.0m, .093m), new Bracket (375002.0m, .103m), new Bracket (450003.0m, .113m), new Bracket (750003.0m, .123m))
			};
			// Stores a reference, not a copy, so changing either entry's properties changes both.
			FilingStatusData[FilingStatus.SurvivingSpouse] = FilingStatusData[FilingStatus.MarriedFilingJoint];			
		}
		/// <summary>
		/// Builds the instance on the first call and returns that same object on each later call.
		/// </summary>
		public static TaxData GetInstance()
		{
			if (mTaxDataInstance == null)
			{
				mTaxDataInstance = new TaxData();
			}
			return mTaxDataInstance;
		}
	}
	/// <summary>
	/// Marked serializable, so instance data such as mLines can go through runtime serialization
	/// along with CTaxForm's own state.
	/// </summary>
	[Serializable]
	public class Form540ItemDeducWs : CTaxForm
	{
		/// <summary>
		/// Passed to the base constructor and returned by Id.
		/// </summary>
		public static readonly string FormId = "Form540ItemDeducWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Itemized Deductions Worksheet";
		public static readonly string FormNumber = "540";
		public static readonly string FormDescr = "";
		public static readonly string FormParent = "";
		public static readonly string CollationOrder = "33";
		/// <summary>
		/// Zero-based slots in mLines. L1 is 0, so line1 reads mLines[0], which the constructor
		/// labels "1".
		/// </summary>
		public static readonly ushort L1 = 0;
		public static readonly ushort L2 = 1;
		public static readonly ushort L3 = 2;
		public static readonly ushort L4 = 3;
		public static readonly ushort L5 = 4;
		public static readonly ushort L6 = 5;
		public static readonly ushort L7 = 6;
		public static readonly ushort L8 = 7;
		public static readonly ushort L9 = 8;
		public static readonly ushort L10 = 9;
		/// <summary>
		/// Equals the number of Descr entries and FormLine objects, and L10 + 1.
		/// </summary>
		public const int LineCount = 10;
		/// <summary>
		/// Entry i describes line i + 1 and is reused as the FormLine description. Worked per these
		/// texts: line1 30000 and line2 5000 give line3 25000 and line4 20000. Line5 250000 minus
		/// line6 187203 gives line7 62797, and line8 is 3767.82. Line9 takes the smaller, 3767.82,
		/// so line10 is 26232.18. This class stores the lines but computes none of them.
		/// </summary>
		public static string [] Descr = {
			"Amount from Schedule CA (540), line 42",
			"Add the amounts on federal Schedule A (Form 1040 or 1040-SR), line 4, line 9, and line 15 plus any gambling losses included on line 16",
			"Subtract line 2 from line 1. If zero, STOP. Enter the amount from line 1 on Schedula CA (540), line 43.",
			"Multiply line 3 by 80% (.80)",
			"Amount from Form 540, line 13",
			"Enter the amount shown above for your filing status",
			"Subtract line 6 from line 5...",
			"Multiply line 7 by 6% (.06)",
			"Compare line 4 and line 8. Enter the smaller amount here",
			"Total itemized deductions. Subtract line 9 from line 1. Enter here and on Schedule CA (540), line 43"};
		/// <summary>
		/// A field initializer, so each form instance gets its own array of lines, each labelled
		/// "1" to "10" and starting at 0m.
		/// </summary>
		private FormLine[] mLines = {
				new FormLine( "1", Descr[0], 0m),
				new FormLine( "2", Descr[1], 0m),
				new FormLine( "3", Descr[2], 0m),
				new FormLine( "4", Descr[3], 0m),
				new FormLine( "5", Descr[4], 0m),
				new FormLine( "6", Descr[5], 0m),
				new FormLine( "7", Descr[6], 0m),
				new FormLine( "8", Descr[7], 0m),
				new FormLine( "9", Descr[8], 0m),
				new FormLine( "10", Descr[9], 0m)
		};
		/// <summary>
		/// Returns the live array, so changes made through Lines and through the line properties
		/// affect the same FormLine objects.
		/// </summary>
		public override FormLine[] Lines { get{return mLines;} }
		public override string Name { get{return FormName;} }
		public override string Type { get{return FormType;} }
		public override string Id { get{return FormId;} }
		public string Parent { get{return FormParent;} }
		public string Description { get{return FormDescr;} }
		public string Number { get{return FormNumber;} }
		public string Order { get{return CollationOrder;} }
		/// <summary>
		/// The getter casts the FormLine Value to decimal. The setter writes back into the same
		/// slot, so Lines reflects it at once. The other line properties follow the same pattern
		/// with their own index.
		/// </summary>
		public  decimal line1
		{
			get { return (decimal) mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}
		public  decimal line2
		{
			get { return (decimal) mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}
		public  decimal line3
		{
			get { return (decimal) mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}
		public  decimal line4
		{
			get { return (decimal) mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}
		public  decimal line5
		{
			get { return (decimal) mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}
		public  decimal line6
		{
			get { return (decimal) mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}
		public  decimal line7
		{
			get { return (decimal) mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}
		public  decimal line8
		{
			get { return (decimal) mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}
		public  decimal line9
		{
			get { return (decimal) mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}
		public  decimal line10
		{
			get { return (decimal) mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}
        /// <summary>
        /// Passes FormId and a year value cast to short to CTaxForm.
        /// </summary>
        public Form540ItemDeducWs() : base(FormId, (short) 2017) { }

    }
    /// <summary>
    /// Number of qualifying children used as the key of the earned income credit formulas.
    /// </summary>
    public enum ChildCount
    {
        /// <summary>
        /// Takes the default numbering from 0 for Zero to 3 for Three, and these ints key
        /// EitcFormulas.
        /// </summary>
        Zero,
        One,
        Two,
        Three
    }
}
