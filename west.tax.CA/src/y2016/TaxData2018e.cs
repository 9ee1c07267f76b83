/*
 * Holds a fixed set of California tax figures behind the ITaxData interface: income schedules and
 * amounts for each filing status, withholding rate tables, withholding deductions and exemptions,
 * credit formulas, and scalar rates and caps. The protected constructor fills every field with
 * literal values, and GetInstance hands out one lazily created shared object. Every property is a
 * plain get/set over a protected field, so a setter call by any caller changes the figures that
 * every later caller of GetInstance sees. Lookups go through dictionaries keyed by FilingStatus,
 * WitholdingCategory or an integer, and only the keys the constructor adds are present.
 */
using System.Collections.Generic;
using west.tax.us;

namespace west.tax.state.ca.y2016 {
	public class TaxData2018e : ITaxData {

		/// <summary>
		/// Null until the first GetInstance call, and after that it holds the one instance returned
		/// to all callers.
		/// </summary>
		protected static TaxData2018e mTaxDataInstance;

		public decimal JchhCredit {
			get { return mJchhCredit; }
			set { mJchhCredit = value; }
		}

		/// <summary>
		/// Dictionary setters replace the whole map rather than merging into it, so entries added
		/// by the constructor are lost unless the new map carries them again.
		/// </summary>
		public Dictionary<FilingStatus, FilingStatusData> FilingStatusData {
			get { return mFilingStatusData; }
			set { mFilingStatusData = value; }
		}

		public decimal ExemptAllow {
			get { return mExemptAllow; }
			set { mExemptAllow = value; }
		}

		public Dictionary<WitholdingCategory, decimal> WhStandardDeduction {
			get { return mWhStandardDeduction; }
			set { mWhStandardDeduction = value; }
		}

		public decimal EstDeductionPerAllow {
			get { return mEstDeductionPerAllow; }
			set { mEstDeductionPerAllow = value; }
		}

		public decimal EitcInvestmentCap {
			get { return mEitcInvestmentCap; }
			set { mEitcInvestmentCap = value; }
		}

		public Dictionary<int, CreditFormula> EitcFormulas {
			get { return mEitcFormulas; }
			set { mEitcFormulas = value; }
		}

		public decimal CasdiCap {
			get { return mCasdiCap; }
			set { mCasdiCap = value; }
		}

		public Jurisdiction State {
			get { return mState; }
			set { mState = value; }
		}

		public Dictionary<WitholdingCategory, decimal> LowIncExempt {
			get { return mLowIncExempt; }
			set { mLowIncExempt = value; }
		}

		public decimal DependentDeduction {
			get { return mDependentDeduction; }
			set { mDependentDeduction = value; }
		}

		public decimal CasdiRate {
			get { return mCasdiRate; }
			set { mCasdiRate = value; }
		}

		public decimal DependentExemption {
			get { return mDependentExemption; }
			set { mDependentExemption = value; }
		}

		public TaxRateSchedule CdccWorksheet {
			get { return mCdccWorksheet; }
			set { mCdccWorksheet = value; }
		}

		public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables {
			get { return mWithholdingTables; }
			set { mWithholdingTables = value; }
		}

		public decimal AmtRate {
			get { return mAmtRate; }
			set { mAmtRate = value; }
		}

		/// <summary>
		/// These field initializers run before the constructor body, which is why the constructor
		/// can write into WhStandardDeduction, LowIncExempt, WithholdingTables and FilingStatusData
		/// through their getters without first creating the maps.
		/// </summary>
		protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();

		protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();

		/// <summary>
		/// The constructor assigns a new dictionary to this field, so the empty map made here is
		/// replaced before any caller can see it.
		/// </summary>
		protected Dictionary<int, CreditFormula> mEitcFormulas = new Dictionary<int, CreditFormula>();
		protected decimal mJchhCredit;
		/// <summary>
		/// This defaults to Jurisdiction.CA. The property setter can replace it on the shared
		/// instance.
		/// </summary>
		protected Jurisdiction mState = Jurisdiction.CA;
		protected decimal mExemptAllow;
		protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();
		protected decimal mEstDeductionPerAllow;
		protected decimal mEitcInvestmentCap;
		protected decimal mCasdiCap;
		protected decimal mDependentDeduction;
		protected decimal mCasdiRate;
		protected decimal mDependentExemption;
		protected TaxRateSchedule mCdccWorksheet;
		protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();
		protected decimal mAmtRate;

		/// <summary>
		/// Protected, so code outside this class and its subclasses cannot build a separate copy
		/// and has to go through GetInstance.
		/// </summary>
		protected TaxData2018e() {

			mEstDeductionPerAllow = 85.0M;
			mExemptAllow = 10.44M;
			mJchhCredit = 462.0M;
			mDependentExemption = 362.0M;
			mCasdiCap = 113686.0M;
			mCasdiRate = 0.009M;
			mDependentDeduction = 1103.0M;
			mAmtRate = 0.07M;
			mEitcInvestmentCap = 3647.0M;

			// Four brackets whose rates fall as the thresholds rise: 0.5 from 0, 0.43 from 40000,
			// 0.34 from 70000 and 0 from 100000. TaxRateSchedule decides how a rate is applied to
			// an amount.
			mCdccWorksheet = new TaxRateSchedule(new Bracket(0.0M, 0.5M), new Bracket(40000.0M, 0.43M), new Bracket(70000.0M, 0.34M), new Bracket(100000.0M, 0.0M));

			// Only the integer keys 0 through 3 are added. In every formula PhaseInRate equals
			// PhaseOutRate and IncomeBase equals StartPhaseOut, and all four formulas share
			// AdjustmentRate 0.85 and BracketSize 50. Keys 2 and 3 differ only in their rates.
			mEitcFormulas = new Dictionary<int, CreditFormula> {
				{
					3,
					new CreditFormula {
						PhaseInRate = 0.45M,
						PhaseOutRate = 0.45M,
						IncomeBase = 7440.92730081M,
						StartPhaseOut = 7440.92730081M,
						AdjustmentRate = 0.85M,
						BracketSize = 50M,
					}
				},

				{
					2,
					new CreditFormula {
						PhaseInRate = 0.4M,
						PhaseOutRate = 0.4M,
						IncomeBase = 7440.92730081M,
						StartPhaseOut = 7440.92730081M,
						AdjustmentRate = 0.85M,
						BracketSize = 50M,
					}
				},

				{
					1,
					new CreditFormula {
						PhaseInRate = 0.34M,
						PhaseOutRate = 0.34M,
						IncomeBase = 5300.38657044M,
						StartPhaseOut = 5300.38657044M,
						AdjustmentRate = 0.85M,
						BracketSize = 50M,
					}
				},

				{
					0,
					new CreditFormula {
						PhaseInRate = 0.0765M,
						PhaseOutRate = 0.0765M,
						IncomeBase = 3529.73800359M,
						StartPhaseOut = 3529.73800359M,
						AdjustmentRate = 0.85M,
						BracketSize = 50M,
					}
				},

			};

			// Single and Married1 get the same pair of values, 353 and 1170, while Married2 and
			// HeadOfHousehold share 705 and 2338.
			WhStandardDeduction[WitholdingCategory.Single] = 353.0M;
			LowIncExempt[WitholdingCategory.Single] = 1170.0M;

			WhStandardDeduction[WitholdingCategory.Married1] = 353.0M;
			LowIncExempt[WitholdingCategory.Married1] = 1170.0M;

			WhStandardDeduction[WitholdingCategory.Married2] = 705.0M;
			LowIncExempt[WitholdingCategory.Married2] = 2338.0M;

			WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 705.0M;
			LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2338.0M;

			// Each withholding table starts at 0 with rate 0.011. Single and HeadOfHousehold use
			// the same ten rates and share the top threshold of 85426, but their lower thresholds
			// differ.
			this.WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(new Bracket(0.0M, 0.011M), new Bracket(685.0M, 0.022M), new Bracket(1624.0M, 0.044M), new Bracket(2563.0M, 0.066M), new Bracket(3557.0M, 0.088M), new Bracket(4494.0M, 0.1023M), new Bracket(22958.0M, 0.1133M), new Bracket(27549.0M, 0.1243M), new Bracket(45916.0M, 0.1353M), new Bracket(85426.0M, 0.1463M));
			this.WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(new Bracket(0.0M, 0.011M), new Bracket(1370.0M, 0.022M), new Bracket(3245.0M, 0.044M), new Bracket(4184.0M, 0.066M), new Bracket(5179.0M, 0.088M), new Bracket(6118.0M, 0.1023M), new Bracket(31222.0M, 0.1133M), new Bracket(37467.0M, 0.1243M), new Bracket(62445.0M, 0.1353M), new Bracket(85426.0M, 0.1463M));
			// The MARRIED table has ten brackets and reaches 0.1463, like SINGLE and
			// HEAD_OF_HOUSEHOLD. No withholding table is added for
			// MARRIED_SEPARATE or QUALIFYING_WIDOW_W_CHILD.
			this.WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(new Bracket(0.0M, 0.011M), new Bracket(1370.0M, 0.022M), new Bracket(3248.0M, 0.044M), new Bracket(5126.0M, 0.066M), new Bracket(7114.0M, 0.088M), new Bracket(8988.0M, 0.1023M), new Bracket(45916.0M, 0.1133M), new Bracket(55097.0M, 0.1243M), new Bracket(85426.0M, 0.1353M), new Bracket(91832.0M, 0.1463M));

			this.FilingStatusData[FilingStatus.Single] = new FilingStatusData {
				AmtExemptionPhaseout = 264416.0M,
				AmtExemption = 70512.0M,
				ItemizedDeductionPhaseout = 191734.0M,
				RentersCreditCap = 41047.0M,
				RentersCredit = 60.0M,
				StandardDeduction = 4339.0M,
				PersonalExemption = 117.0M,
				ExemptionPhaseout = 191734.0M,
				IncomeTaxSchedule = new TaxRateSchedule(new Bracket(0.0M, 0.01M), new Bracket(8400.0M, 0.02M), new Bracket(19950.0M, 0.04M), new Bracket(31475.0M, 0.06M), new Bracket(43700.0M, 0.08M), new Bracket(55275.0M, 0.093M), new Bracket(282375.0M, 0.103M), new Bracket(338850.0M, 0.113M), new Bracket(564800.0M, 0.123M)),
			};

			// Every MarriedFilingSeparate value matches Single, including the income schedule,
			// except the AMT pair: an exemption of 47006 against 70512, and a phaseout of 176275
			// against 264416.
			this.FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData {
				AmtExemptionPhaseout = 176275.0M,
				AmtExemption = 47006.0M,
				ItemizedDeductionPhaseout = 191734.0M,
				RentersCreditCap = 41047.0M,
				RentersCredit = 60.0M,
				StandardDeduction = 4339.0M,
				PersonalExemption = 117.0M,
				ExemptionPhaseout = 191734.0M,
				IncomeTaxSchedule = new TaxRateSchedule(new Bracket(0.0M, 0.01M), new Bracket(8400.0M, 0.02M), new Bracket(19950.0M, 0.04M), new Bracket(31475.0M, 0.06M), new Bracket(43700.0M, 0.08M), new Bracket(55275.0M, 0.093M), new Bracket(282375.0M, 0.103M), new Bracket(338850.0M, 0.113M), new Bracket(564800.0M, 0.123M)),
			};

			// The joint schedule keeps the nine Single rates, 0.01 through 0.123, but its
			// thresholds are higher: the second bracket starts at 16825 where Single's starts at
			// 8400.
			this.FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData {
				AmtExemptionPhaseout = 352555.0M,
				AmtExemption = 94015.0M,
				ItemizedDeductionPhaseout = 383472.0M,
				RentersCreditCap = 82096.0M,
				RentersCredit = 120.0M,
				StandardDeduction = 8677.0M,
				PersonalExemption = 234.0M,
				ExemptionPhaseout = 383472.0M,
				IncomeTaxSchedule = new TaxRateSchedule(new Bracket(0.0M, 0.01M), new Bracket(16825.0M, 0.02M), new Bracket(39925.0M, 0.04M), new Bracket(63000.0M, 0.06M), new Bracket(87450.0M, 0.08M), new Bracket(110550.0M, 0.093M), new Bracket(564800.0M, 0.103M), new Bracket(677750.0M, 0.113M), new Bracket(1129625.0M, 0.123M)),
			};

			// HeadOfHousehold takes its AMT exemption, its AMT phaseout and its personal exemption
			// of 117 from the Single figures. Its standard deduction and renters credit figures
			// match MarriedFilingJoint. Its own values are the 287604 phaseouts and its income
			// schedule.
			this.FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData {
				AmtExemptionPhaseout = 264416.0M,
				AmtExemption = 70512.0M,
				ItemizedDeductionPhaseout = 287604.0M,
				RentersCreditCap = 82096.0M,
				RentersCredit = 120.0M,
				StandardDeduction = 8677.0M,
				PersonalExemption = 117.0M,
				ExemptionPhaseout = 287604.0M,
				IncomeTaxSchedule = new TaxRateSchedule(new Bracket(0.0M, 0.01M), new Bracket(16825.0M, 0.02M), new Bracket(39925.0M, 0.04M), new Bracket(51450.0M, 0.06M), new Bracket(63700.0M, 0.08M), new Bracket(75225.0M, 0.093M), new Bracket(384050.0M, 0.103M), new Bracket(460875.0M, 0.113M), new Bracket(768125.0M, 0.123M)),
			};

			// SurvivingSpouse gets the MarriedFilingJoint entry instead of figures of its own.
			// This line has to follow the MarriedFilingJoint assignment, because reading a missing
			// key through the Dictionary indexer throws KeyNotFoundException.
			this.FilingStatusData[FilingStatus.SurvivingSpouse] = this.FilingStatusData[FilingStatus.MarriedFilingJoint];
		}

		/// <summary>
		/// The first call runs the constructor and stores the result. Every later call returns that
		/// same stored object, including any changes made through its setters.
		/// </summary>
		public static TaxData2018e GetInstance() {
			if(mTaxDataInstance == null) {
				mTaxDataInstance = new TaxData2018e();
			}

			return mTaxDataInstance;
		}
	}
}
