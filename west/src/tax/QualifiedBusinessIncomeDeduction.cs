using System;
using System.ComponentModel;

namespace west.tax
{
	/// <summary>
	/// Inputs and worksheet steps for the qualified business income deduction. The setters store
	/// values without raising PropertyChanged, so callers call raisePropertyChanged after changing
	/// inputs.
	/// </summary>
	[Serializable]
	[DMSerialization]
	public class QualifiedBusinessIncomeDeduction : INotifyPropertyChanged {
		private bool mIsMarried;
		private string mBusinessName = String.Empty;
		private bool mIsServiceBusiness = true; // 2024 update - assume true, so you can't flip flop the info display
		private decimal mQbiREIT;
		private decimal mTaxableIncome;
		private decimal mQualifiedBusinessIncome;
		private decimal mNetCapitalGain;
		private decimal mUnadjustedTaxBasisInProperty;
		private decimal mBusinessWages;
		private decimal mQcd;

		[DMSerialization]
		public Guid ID { get; set; }
		[DMSerialization]
		public decimal SingleCap { get; set; }
		[DMSerialization]
		public string BusinessName {
			get { return mBusinessName; }
			set { mBusinessName = value; }
		}
		[DMSerialization]
		public bool IsServiceBusiness {
			get { return mIsServiceBusiness; }
			set {
				if (mIsServiceBusiness != value) { mIsServiceBusiness = value; }
			}
		}
		[DMSerialization]
		public bool IsMarried {
			get { return mIsMarried; }
			set {
				if (mIsMarried != value) { mIsMarried = value; }
			}
		}
		[DMSerialization]
		public decimal TaxableIncome {
			get { return mTaxableIncome; }
			set {
				if (mTaxableIncome != Math.Max(0, value)) { mTaxableIncome = value; }
			}
		}
		[DMSerialization]
		public decimal QualifiedBusinessIncome {
			get { return mQualifiedBusinessIncome; }
			set {
				if (mQualifiedBusinessIncome != value) { mQualifiedBusinessIncome = value; }
			}
		}
		[DMSerialization]
		public decimal BusinessWages {
			get { return mBusinessWages; }
			set {
				if (mBusinessWages != value) { mBusinessWages = value; }
			}
		}
		[DMSerialization]
		public decimal NetCapitalGain {
			get { return mNetCapitalGain; }
			set {
				if (mNetCapitalGain != value) { mNetCapitalGain = value; }
			}
		}
		[DMSerialization]
		public decimal UnadjustedTaxBasisInProperty {
			get { return mUnadjustedTaxBasisInProperty; }
			set {
				if (mUnadjustedTaxBasisInProperty != value) { mUnadjustedTaxBasisInProperty = value; }
			}
		}
		[DMSerialization]
		public decimal QbiREIT {
			get { return mQbiREIT; }
			set {
				if (mQbiREIT != value) { mQbiREIT = value; }
			}
		}
		[DMSerialization]
		public decimal QualifiedCooperativeDividends {
			get { return mQcd; }
			set {
				if (mQcd != value) { mQcd = value; }
			}
		}

		public QualifiedBusinessIncomeDeduction() {
			// Default phase-in range for a single filer. Married filers use twice this.
			SingleCap = new decimal (50000);
			ID = Guid.NewGuid();
		}

		// Definitions and formulas

		public static decimal QBIDThresh;
		/// <summary>
		/// QBIDThresh is static, so one assignment sets the threshold for every instance. It is
		/// zero until something assigns it.
		/// </summary>
		public decimal Cap {
			get { return (IsMarried) ? MarriedCap : SingleCap; }
		}
		public decimal MarriedCap {get { return SingleCap * 2M;  }}
		public decimal MarriedThreshold {get { return QBIDThresh *2M; }}
		/// <summary>
		/// The married threshold and cap are both twice the single values. For example, a single
		/// threshold of 100000 becomes 200000, and a cap of 50000 becomes 100000.
		/// </summary>
		public decimal Threshold {get { return (IsMarried) ? MarriedThreshold : QBIDThresh; }}

		public decimal AllocableQualifiedBusinessIncome { get { return AllocablePercentage * QualifiedBusinessIncome; } }
		public decimal AllocableWages { get { return AllocablePercentage * BusinessWages; } }
		public decimal AllocableNetCapitalGain { get { return AllocablePercentage * NetCapitalGain; } }
		public decimal AllocableUnadjustedTaxBasisInProperty { get { return AllocablePercentage * UnadjustedTaxBasisInProperty; } }
		public decimal IncomeExcessOverThreshold  { get { return Math.Max (0M, TaxableIncome - Threshold); }}
		/// <summary>
		/// This can be negative. Reduction is only subtracted in the branch where 20% of QBI
		/// exceeds the wage limit, where it is positive.
		/// </summary>
		public decimal ExcessQbiOverWages { get { return TwentyPercentQbi - GreatorOfWages; }}

		/// <summary>
		/// TY2023 -  Service Vs. Non-Service Business
		/// 1.Service Business – typically no more than capital/skills/reputation if employees or equipment, then not a service business
		/// 2.Trade/Business – other than a service business, if income does not exceed threshold, determined using last year’s taxable income
		/// if not, complex calculation per page 11 of Instructions.
		/// a.		QBI * SSTB%
		/// b.		REIT dividend income * SSTB%
		/// (i.	Don’t include REIT dividends held in tax-deferred account, i.e. IRA)
		/// c.		PTP qualified income * SSTB%
		/// d.		Don’t include REIT dividends from mutual funds
		/// 3.Form 8995-A is used
		/// </summary>
		public decimal AllocablePercentage { 
			get {
				// Non-service businesses keep all of their amounts. For a service business the
				// share falls linearly across the phase-in range. With Threshold 100000, Cap 50000
				// and TaxableIncome 120000, the share is 1 - 20000/50000 = 0.6, and it reaches
				// zero at 150000 and above. Cap must be non-zero, because decimal division by zero
				// throws.
				return (IsServiceBusiness == false) ? 1M : 1 - (Math.Min(Cap, IncomeExcessOverThreshold)/Cap);
			}
		}
		public decimal ReductionRatio {
			// The same fraction of the phase-in range, capped at 1. For example, 20000 over a
			// 50000 cap gives 0.4.
			get { return Math.Min(IncomeExcessOverThreshold/Cap, 1);}
		}
		public decimal TwentyPercentQbi {
			//Mid-Section of WKSHT (Amount Allocated based on above Allocable %)
			get { return new decimal(.20) * AllocableQualifiedBusinessIncome; }
		}
		public decimal CombinedQualifiedBusinessIncome {
			get {
				// a.	Taxable income is not greater than the Threshold Amount
				// 1.	If yes --> Total QBI Deduction = 20% of combined Qualified Business Income
				if (TaxableIncome < Threshold)
				{ return TwentyPercentQbi; }
				//b.	Taxable income is greater than, but not in excess of, the Threshold Amount plus Phase-In Amount
				// 1.	If yes --> Total QBI Deduction = 20% of combined Qualified Business Income less Reduction Amount
				if (TaxableIncome >= Threshold && TaxableIncome < Threshold + Cap)
				{ return (TwentyPercentQbi > GreatorOfWages)
						? TwentyPercentQbi - Reduction
						: TwentyPercentQbi; }
				//c.	Taxable income is greater than the Threshold Amount plus the Phase-In Amount
				//Total QBI Deduction 	= 	LESSER OF:
				//A.	20% of combined Qualified Business Income OR
				//B.	Less than one-half of W-2 wages from the business, or if greater than one-sum of 25% of W-2 wages and 2.5% of Unadjusted Tax Basis ofAny property
				return (IsServiceBusiness == false) ? Math.Min(TwentyPercentQbi, GreatorOfWages): 0.00M;
			}
		}
		public decimal TwentyPercentOfTaxableIncomeOverNcgQcd {get {
				return new decimal(.20) * TaxableIncomeLessNcgQcd;}
		}
		public decimal FiftyPercentWages { get { return new decimal(.5) * AllocableWages; }}
		public decimal TwentyFivePercentWages {get { return new decimal(.25) * AllocableWages; }}
		public decimal TwentyFivePercentWagesPlusTaxBsis {
			get { return TwentyFivePercentWages + new decimal(.025) * AllocableUnadjustedTaxBasisInProperty;}
		}
		public decimal TwentyPercentQcd {get { return new decimal(.20) * QualifiedCooperativeDividends; }}
		public decimal MinQCDlessCapGain {get { return Math.Min(TwentyPercentQcd, TaxableIncomeLessNcg); }}
		/// <summary>
		/// The wage limit is the greater of 50% of allocable wages and 25% of wages plus 2.5% of
		/// allocable unadjusted basis. Wages of 100000 and basis of 400000 give max(50000, 25000 +
		/// 10000) = 50000.
		/// </summary>
		public decimal GreatorOfWages {get { return Math.Max(FiftyPercentWages, TwentyFivePercentWagesPlusTaxBsis); }}
		
		public decimal LessorOfQbiAndTiLessNcgQcd {get {
				return Math.Min(CombinedQualifiedBusinessIncome, TwentyPercentOfTaxableIncomeOverNcgQcd);}
		}
		public decimal TaxableIncomeLessNcg { get { return TaxableIncome - AllocableNetCapitalGain; }} //Taxable Income Less Net Capital Gains
		public decimal TaxableIncomeLessNcgQcd { get { return TaxableIncomeLessNcg - QualifiedCooperativeDividends; }} //Taxable Income Less Net Capital Gains and Qualified Cooperative Dividends

		public decimal TotalQbi {get { 
				// Floored at zero, so a negative combined amount never yields a negative
				// deduction.
				var decimal_return = Math.Max(0, LessorOfQbiAndTiLessNcgQcd + MinQCDlessCapGain);
				return decimal_return;
		} }

		public decimal TaxableIncomeLessTotalQbi { get { return TaxableIncome - TotalQbi; }}
		//EX: if 20 percent of the net QBI is greater than 50 percent of the wages, 20 percent deduction is limited BY 50 percent of the W-2 wages
		public decimal Reduction { get { return ExcessQbiOverWages * ReductionRatio; }}
		public event PropertyChangedEventHandler PropertyChanged;
		public void raisePropertyChanged() {
			// An empty property name tells listeners that all properties may have changed.
			if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));}
		/// <summary>
		/// A shallow copy. It keeps the same ID and the same PropertyChanged subscribers, because
		/// the event's delegate field is copied as well.
		/// </summary>
		public QualifiedBusinessIncomeDeduction Clone() {return (this.MemberwiseClone() as QualifiedBusinessIncomeDeduction);}
	}
	//End Class
}
