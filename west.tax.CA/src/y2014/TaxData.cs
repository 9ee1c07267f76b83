
/*
 * Holds a fixed set of tax amounts, rate schedules and per-status figures tagged with
 * Jurisdiction.CA, built once and shared through GetInstance. The first GetInstance call runs the
 * protected constructor. The constructor writes scalar amounts straight into fields and fills the
 * dictionaries through their properties. Later calls return that same object. Every property is a
 * plain get/set over a protected field with no checks, and the dictionary getters return the live
 * collections. A caller that edits an entry or assigns a property therefore changes the figures
 * every other caller sees.
 */
using System.Collections.Generic;

using west.tax;
using west.tax.us;

namespace west.tax.state.ca.y2014
{
    /// <summary>
    /// Has no logic beyond construction and the shared-instance accessor. Derived classes can reach
    /// every protected field and the constructor.
    /// </summary>
    public class TaxData : ITaxData
    {
        /// <summary>
        /// Stays null until the first GetInstance call, then holds the object that call built.
        /// Because it is protected, a derived class could also assign it.
        /// </summary>
        protected static TaxData mTaxDataInstance;

        /// <summary>
        /// The constructor sets this to 425. The setter stores any value without a range check,
        /// negatives included.
        /// </summary>
        protected decimal mJchhCredit;
        public decimal JchhCredit
        {
            get
            {
                return mJchhCredit;
            }

            set
            {
                mJchhCredit = value;
            }
        }
        
        /// <summary>
        /// Keys are filing statuses. The constructor fills Single, MarriedFilingSeparate, MarriedFilingJoint, HeadOfHousehold and SurvivingSpouse.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        /// <summary>
        /// Lookups with any status other than the five the constructor fills throw
        /// KeyNotFoundException. The setter replaces the whole dictionary, dropping those five
        /// entries unless the new one has them.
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

        protected decimal mExemptAllow;
        public decimal ExemptAllow
        {
            get
            {
                return mExemptAllow;
            }

            set
            {
                mExemptAllow = value;
            }
        }

        /// <summary>
        /// The setter swaps the whole dictionary. A replacement needs its own Single, Married1,
        /// Married2 and HeadOfHousehold entries, or later lookups with those categories throw
        /// KeyNotFoundException.
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
        public Dictionary<WitholdingCategory, decimal> WhStandardDeduction
        {
            get
            {
                return mWhStandardDeduction;
            }

            set
            {
                mWhStandardDeduction = value;
            }
        }

        protected decimal mEstDeductionPerAllow;
        public decimal EstDeductionPerAllow
        {
            get
            {
                return mEstDeductionPerAllow;
            }

            set
            {
                mEstDeductionPerAllow = value;
            }
        }

        protected decimal mCasdiCap;
        public decimal CasdiCap
		{
			get
			{
				return mCasdiCap;
			}

			set
			{
				mCasdiCap = value;
			}
		}
        
        /// <summary>
        /// Unlike the other scalar fields, this gets its value from its initializer, not from the
        /// constructor body. Only the setter changes it afterward.
        /// </summary>
        protected Jurisdiction mState = Jurisdiction.CA;
        public Jurisdiction State
        {
            get
            {
                return mState;
            }

            set
            {
                mState = value;
            }
        }

        /// <summary>
        /// The constructor gives this the same four category keys as WhStandardDeduction. The two
        /// dictionaries only drift apart if a caller edits or replaces one of them alone.
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();
        public Dictionary<WitholdingCategory, decimal> LowIncExempt
        {
            get
            {
                return mLowIncExempt;
            }

            set
            {
                mLowIncExempt = value;
            }
        }


        protected decimal mDependentDeduction;
        public decimal DependentDeduction
        {
            get
            {
                return mDependentDeduction;
            }

            set
            {
                mDependentDeduction = value;
            }
        }


        protected decimal mCasdiRate;
        public decimal CasdiRate
		{
			get
			{
				return mCasdiRate;
			}

			set
			{
				mCasdiRate = value;
			}
		}

        protected decimal mDependentExemption;
        public decimal DependentExemption
		{
			get
			{
				return mDependentExemption;
			}

			set
			{
				mDependentExemption = value;
			}
		}

        /// <summary>
        /// The constructor builds this as a four-bracket TaxRateSchedule. It is null only if a
        /// caller assigns null.
        /// </summary>
        protected TaxRateSchedule mCdccWorksheet;
        public TaxRateSchedule CdccWorksheet
        {
            get
            {
                return mCdccWorksheet;
            }
            set
            {
                mCdccWorksheet = value;
            }
        }

        /// <summary>
        /// Keyed by FilingStatus, unlike the two WitholdingCategory dictionaries. Only three
        /// statuses get a table in the constructor.
        /// </summary>
        protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();
        public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables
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

        protected decimal mAmtRate;
        public decimal AmtRate
        {
            get
            {
                return mAmtRate;
            }
            set
            {
                mAmtRate = value;
            }
        }

        /// <summary>
        /// Runs after the field initializers, so mState and the four dictionaries already exist
        /// when the body indexes them. Indexer assignment adds or overwrites: a repeated key
        /// replaces its value, whereas Add would throw.
        /// </summary>
        protected TaxData()
        {
            // Decimal literals with the M suffix hold these base-10 values exactly. Figures such
            // as 9.72 or 0.07 carry no binary rounding error into later decimal arithmetic.
            mEstDeductionPerAllow = 83.0M; 
            mExemptAllow = 9.72M; 
            mJchhCredit = 425.0M; 
            mDependentExemption = 333.0M; 
            mCasdiCap = 101636.0M; 
            mCasdiRate = 0.01M; 
            mDependentDeduction = 1000.0M; 
            mAmtRate = 0.07M; 
            
            // The first values rise through 0, 40000, 70000 and 100000, while the paired second
            // values fall through 0.5, 0.43, 0.34 and 0. From 100000 upward the paired figure is
            // zero.
            mCdccWorksheet = new TaxRateSchedule(new Bracket[]{
new Bracket(0.0M, 0.5M),
new Bracket(40000.0M, 0.43M),
new Bracket(70000.0M, 0.34M),
new Bracket(100000.0M, 0.0M)});

            // Both single-type categories (Single, Married1) share one pair of figures, and both married
            // categories (Married2, HeadOfHousehold) share another. The married amounts are about double the single
            // ones, for example 2166 against 1083. Other categories have no entry, so indexing
            // with them throws KeyNotFoundException.
            WhStandardDeduction[WitholdingCategory.Single] = 326.0M;
            // Each category gets its WhStandardDeduction and LowIncExempt entries written side by
            // side, so both dictionaries end with the same four keys.
            LowIncExempt[WitholdingCategory.Single] = 1083.0M;
            WhStandardDeduction[WitholdingCategory.Married1] = 326.0M;
            LowIncExempt[WitholdingCategory.Married1] = 1083.0M;
            WhStandardDeduction[WitholdingCategory.Married2] = 651.0M;
            LowIncExempt[WitholdingCategory.Married2] = 2166.0M;
            WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 651.0M;
            LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2166.0M;
            
            // Withholding tables exist only for Single, HeadOfHousehold and MarriedFilingJoint. A lookup with MarriedFilingSeparate or SurvivingSpouse throws
            // KeyNotFoundException.
            WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(new Bracket[]{
new Bracket(0.0M, 0.011M),
new Bracket(632.0M, 0.022M),
new Bracket(1498.0M, 0.044M),
new Bracket(2364.0M, 0.066M),
new Bracket(3282.0M, 0.088M),
new Bracket(4148.0M, 0.1023M),
new Bracket(21188.0M, 0.1133M),
new Bracket(25426.0M, 0.1243M),
new Bracket(42376.0M, 0.1353M),
new Bracket(83334.0M, 0.1463M)});

            // The top bracket starts at 83334 here as it does for Single, not at a doubled amount. The
            // lower bounds up to 5646 also differ from the MarriedFilingJoint table.
            WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(new Bracket[]{
new Bracket(0.0M, 0.011M),
new Bracket(1264.0M, 0.022M),
new Bracket(2996.0M, 0.044M),
new Bracket(3862.0M, 0.066M),
new Bracket(4780.0M, 0.088M),
new Bracket(5646.0M, 0.1023M),
new Bracket(28816.0M, 0.1133M),
new Bracket(34578.0M, 0.1243M),
new Bracket(57630.0M, 0.1353M),
new Bracket(83334.0M, 0.1463M)});

            // All three withholding tables use the same ten rates in the same order; only their
            // bounds differ. Here the first eight bounds are exactly twice the Single ones: 632
            // becomes 1264 and 21188 becomes 42376. The last two are 83334 and 84750 rather than
            // 84752 and 166668.
            WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(new Bracket[]{
new Bracket(0.0M, 0.011M),
new Bracket(1264.0M, 0.022M),
new Bracket(2996.0M, 0.044M),
new Bracket(4728.0M, 0.066M),
new Bracket(6564.0M, 0.088M),
new Bracket(8296.0M, 0.1023M),
new Bracket(42376.0M, 0.1133M),
new Bracket(50852.0M, 0.1243M),
new Bracket(83334.0M, 0.1353M),
new Bracket(84750.0M, 0.1463M)});

            // Each figure set is keyed by filing status. Single and MarriedFilingSeparate use the same tax brackets but
            // differ in the AMT exemption and its phase-out.
            FilingStatusData[FilingStatus.Single] = new FilingStatusData()
            {
                AmtExemptionPhaseout = 243288.0M,
                AmtExemption = 64878.0M,
                ItemizedDeductionPhaseout = 176413.0M,
                RentersCreditCap = 37768.0M,
                RentersCredit = 60.0M, 
                StandardDeduction = 3992.0M,
                PersonalExemption = 108.0M, 
                ExemptionPhaseout = 176413.0M,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]{
                    new Bracket(0.0M, 0.01M),
                    new Bracket(7749.0M, 0.02M),
                    new Bracket(18371.0M, 0.04M),
                    new Bracket(28995.0M, 0.06M),
                    new Bracket(40250.0M, 0.08M),
                    new Bracket(50869.0M, 0.093M),
                    new Bracket(259844.0M, 0.103M),
                    new Bracket(311812.0M, 0.113M),
                    new Bracket(519687.0M, 0.123M)})
            };
            // Builds its own IncomeTaxSchedule with the same bounds and rates as Single instead of
            // reusing Single's object. A change to one of those schedules therefore leaves the
            // other untouched, unlike the shared SurvivingSpouse entry.
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData()
            {
                AmtExemptionPhaseout = 162191.0M,
                AmtExemption = 43250.0M,
                ItemizedDeductionPhaseout = 176413.0M,
                RentersCreditCap = 37768.0M,
                RentersCredit = 60.0M,
                StandardDeduction = 3992.0M,
                PersonalExemption = 108.0M,
                ExemptionPhaseout = 176413.0M,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]{
                    new Bracket(0.0M, 0.01M),
                    new Bracket(7749.0M, 0.02M),
                    new Bracket(18371.0M, 0.04M),
                    new Bracket(28995.0M, 0.06M),
                    new Bracket(40250.0M, 0.08M),
                    new Bracket(50869.0M, 0.093M),
                    new Bracket(259844.0M, 0.103M),
                    new Bracket(311812.0M, 0.113M),
                    new Bracket(519687.0M, 0.123M)})
            };
            // Most MarriedFilingJoint bounds are about twice the single ones, for example 15498 against 7749. The
            // lowest bound is exactly double, while 519688 is one more than twice 259844.
            FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData()
            {
                AmtExemptionPhaseout = 324384.0M,
                AmtExemption = 86502.0M,
                ItemizedDeductionPhaseout = 352830.0M,
                RentersCreditCap = 75536.0M,
                RentersCredit = 120.0M,
                StandardDeduction = 7984.0M,
                PersonalExemption = 216.0M,
                ExemptionPhaseout = 352830.0M,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]{
                    new Bracket(0.0M, 0.01M),
                    new Bracket(15498.0M, 0.02M),
                    new Bracket(36742.0M, 0.04M),
                    new Bracket(57990.0M, 0.06M),
                    new Bracket(80500.0M, 0.08M),
                    new Bracket(101738.0M, 0.093M),
                    new Bracket(519688.0M, 0.103M),
                    new Bracket(623624.0M, 0.113M),
                    new Bracket(1039374.0M, 0.123M)})
            };
            // Unlike the other statuses, HeadOfHousehold brackets and phase-outs sit between the single and
            // joint amounts. The HeadOfHousehold PersonalExemption of 108 matches single, not joint.
            FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData()
            {
                AmtExemptionPhaseout = 243288.0M,
                AmtExemption = 64878.0M,
                ItemizedDeductionPhaseout = 264623.0M,
                RentersCreditCap = 75536.0M,
                RentersCredit = 120.0M,
                StandardDeduction = 7984.0M,
                PersonalExemption = 108.0M,
                ExemptionPhaseout = 264623.0M,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]{
                    new Bracket(0.0M, 0.01M),
                    new Bracket(15508.0M, 0.02M),
                    new Bracket(36743.0M, 0.04M),
                    new Bracket(47366.0M, 0.06M),
                    new Bracket(58621.0M, 0.08M),
                    new Bracket(69242.0M, 0.093M),
                    new Bracket(353387.0M, 0.103M),
                    new Bracket(424065.0M, 0.113M),
                    new Bracket(706774.0M, 0.123M)})
            };
            // Qualifying surviving spouse shares the married-joint object by reference, not a
            // copy. Any later change to the SurvivingSpouse entry's fields also changes the MarriedFilingJoint figures, and
            // the reverse.
            FilingStatusData[FilingStatus.SurvivingSpouse] = FilingStatusData[FilingStatus.MarriedFilingJoint];
            
        }

        /// <summary>
        /// Builds the object on the first call only, and every later call returns the same
        /// reference. Values assigned through any setter stay in place for all later callers.
        /// </summary>
        public static TaxData GetInstance()
        {
            // Null means no instance has been built yet, or a derived class has cleared the field.
            // In that case the next line builds a fresh one with the constructor's figures.
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData();
            }

            return mTaxDataInstance;
        }
    }
}
