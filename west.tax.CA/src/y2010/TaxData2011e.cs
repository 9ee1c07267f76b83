/*
 * Holds one fixed set of tax figures for the CA jurisdiction and hands out a single shared copy.
 * The protected constructor writes every figure: scalar rates and amounts, per-WitholdingCategory
 * deductions and thresholds, withholding rate schedules per filing status, and one
 * FilingStatusData record per filing status. Callers reach the object through GetInstance, which
 * builds it on the first call and returns that same object afterward. Every property has a public
 * setter, so a value one caller changes is what every later caller reads.
 */
using System.Collections.Generic;
using west.tax.state.ca.y2011;
using west.tax.us;

namespace west.tax.state.ca.y2010
{
    /// <summary>
    /// Plain data holder with no calculation methods, only properties over protected fields; the
    /// protected constructor keeps outside code from creating copies except through GetInstance or
    /// a subclass.
    /// </summary>
    public class TaxData2011e : ITaxData
    {
        /// <summary>
        /// Null until the first GetInstance call, then holds the shared object for as long as
        /// nothing reassigns this static field.
        /// </summary>
        protected static TaxData2011e mTaxDataInstance;
        /// <summary>
        /// The scalar fields stay zero until the constructor sets them, and every property reads or
        /// writes its field with no checks, so zero or negative values are accepted as given.
        /// </summary>
        protected decimal mJchhCredit;
        protected decimal mExemptAllow;
        protected decimal mEstDeductionPerAllow;
        protected decimal mCasdiCap;
        protected decimal mDependentDeduction;
        protected decimal mCasdiRate;
        protected decimal mDependentExemption;
        protected TaxRateSchedule mCdccWorksheet;
        protected decimal mAmtRate;
        
        public decimal JchhCredit
        {
            get { return mJchhCredit; }
            set { mJchhCredit = value; }
        }
        /// <summary>
        /// Keyed by filing status. The constructor fills Single, MarriedFilingJoint, MarriedFilingSeparate, HeadOfHousehold and SurvivingSpouse.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();

        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
        {
            get { return mFilingStatusData; }
            // Assigning through a dictionary setter replaces the whole map, so every entry the
            // constructor wrote is gone, not merged with the new one.
            set { mFilingStatusData = value; }
        }

        public decimal ExemptAllow
        {
            get { return mExemptAllow; }
            set { mExemptAllow = value; }
        }
        /// <summary>
        /// Dictionaries are created in field initializers, which run before the constructor body,
        /// so the constructor can write entries into them straight away.
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();

        public Dictionary<WitholdingCategory, decimal> WhStandardDeduction
        {
            get { return mWhStandardDeduction; }
            set { mWhStandardDeduction = value; }
        }

        public decimal EstDeductionPerAllow {
            get { return mEstDeductionPerAllow; }
            set { mEstDeductionPerAllow = value; }
        }

        public decimal CasdiCap
        {
            get { return mCasdiCap; }
            set { mCasdiCap = value; }
        }
        /// <summary>
        /// Starts as CA through this initializer; the constructor never changes it.
        /// </summary>
        protected Jurisdiction mState = Jurisdiction.CA;

        public Jurisdiction State
        {
            get { return mState; }
            set { mState = value; }
        }
        protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();

        public Dictionary<WitholdingCategory, decimal> LowIncExempt
        {
            get { return mLowIncExempt; }
            set { mLowIncExempt = value; }
        }

        public decimal DependentDeduction
        {
            get { return mDependentDeduction; }
            set { mDependentDeduction = value; }
        }

        public decimal CasdiRate
        {
            get { return mCasdiRate; }
            set { mCasdiRate = value; }
        }

        public decimal DependentExemption
        {
            get { return mDependentExemption; }
            set { mDependentExemption = value; }
        }

        public TaxRateSchedule CdccWorksheet
        {
            get { return mCdccWorksheet; }
            set { mCdccWorksheet = value; }
        }

        protected Dictionary<west.tax.us.FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<west.tax.us.FilingStatus, TaxRateSchedule>();

        public Dictionary<west.tax.us.FilingStatus, TaxRateSchedule> WithholdingTables
        {
            get { return mWithholdingTables; }
            set { mWithholdingTables = value; }
        }

        public decimal AmtRate
        {
            get { return mAmtRate; }
            set { mAmtRate = value; }
        }

        /// <summary>
        /// The only order that matters is between writes to the same dictionary key, where the
        /// later write wins; the other statements do not depend on each other.
        /// </summary>
        protected TaxData2011e()
        {
            this.mEstDeductionPerAllow = 83.0M;
            this.mExemptAllow = 9.08M;
            this.mJchhCredit = 393.51M;
            this.mDependentExemption = 297.0M;
            this.mCasdiCap = 93316.0M;
            this.mCasdiRate = 0.012M;
            this.mDependentDeduction = 950.0M;
            this.mAmtRate = 0.07M;

            // Unlike every other schedule here, the rates fall as the start amount rises: 0.5 from
            // 0, 0.43 from 40000, 0.34 from 70000 and 0 from 100000. How an amount maps onto these
            // brackets is up to TaxRateSchedule.
            this.mCdccWorksheet = new TaxRateSchedule(new Bracket(0.0M, 0.5M), new Bracket(40000.0M, 0.43M), new Bracket(70000.0M, 0.34M), new Bracket(100000.0M, 0.0M));
            // The entry under the enum's zero value repeats the Single figure. Indexer assignment
            // overwrites, so if Single is itself the zero value this just writes the same key twice.
            this.WhStandardDeduction[0] = 305.727M;
            this.WhStandardDeduction[WitholdingCategory.Married1]    = 305.727M;
            // Married2 and HeadOfHousehold share 612.00, close to double the Married1 figure but
            // not exactly: 305.727 × 2 = 611.454.
            this.WhStandardDeduction[WitholdingCategory.Married2]    = 612.00M;
            this.WhStandardDeduction[WitholdingCategory.HeadOfHousehold]   = 612.00M;
            // Same pattern as the standard deduction above: the zero-valued key carries the Single
            // amount.
            this.LowIncExempt[0] = 1015.0M;
            this.LowIncExempt[WitholdingCategory.Married1]    = 1015.0M;
            // Unlike the standard deduction above, these are exactly double the first two entries:
            // 1015 × 2 = 2030.
            this.LowIncExempt[WitholdingCategory.Married2]    = 2030.0M;
            this.LowIncExempt[WitholdingCategory.HeadOfHousehold]    = 2030.0M;

            // Withholding tables are filled for Single, MarriedFilingJoint and HeadOfHousehold only. Each list runs from 0 upward,
            // and all three top brackets start at 84084.006 with a rate of 0.103.
            this.WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(new Bracket(0.0M, 0.01M), new Bracket(593.292M, 0.02M), new Bracket(1406.546M, 0.04M), new Bracket(2221.818M, 0.06M), new Bracket(3083.504M, 0.08M), new Bracket(3896.758M, 0.093M), new Bracket(84084.006M, 0.103M));
            // Every bracket start here except the top one is exactly double the Single table
            // (593.292 × 2 = 1186.584, 3896.758 × 2 = 7793.516), while the top start stays at
            // 84084.006.
            this.WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(new Bracket(0.0M, 0.01M), new Bracket(1186.584M, 0.02M), new Bracket(2813.092M, 0.04M), new Bracket(4443.636M, 0.06M), new Bracket(6167.008M, 0.08M), new Bracket(7793.516M, 0.093M), new Bracket(84084.006M, 0.103M));
            // These starts follow neither the Single nor the joint table; the second start is
            // 1188.602, not the joint 1186.584.
            this.WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(new Bracket(0.0M, 0.010M), new Bracket(1188.602M, 0.02M), new Bracket(2815.11M, 0.04M), new Bracket(3628.364M, 0.06M), new Bracket(4492.068M, 0.08M), new Bracket(5305.322M, 0.093M), new Bracket(84084.006M, 0.103M));

            FilingStatusData filingData;

            // filingData gets a new FilingStatusData before each status. Reusing one object
            // without new would leave every status pointing at the same record, holding whatever
            // figures were written last.
            filingData = new FilingStatusData();
            filingData.AmtExemptionPhaseout = 225682.021M;
            filingData.AmtExemption = 60182.814M;
            filingData.ItemizedDeductionPhaseout = 163645.674M;
            filingData.RentersCreditCap = 35034.498M;
            filingData.RentersCredit = 60.0M;
            filingData.StandardDeduction = 3670.0M;
            filingData.PersonalExemption = 99.891M;
            filingData.ExemptionPhaseout = 163645.674M;
            // This schedule has six brackets topping out at 0.093, whereas the withholding tables
            // add a seventh bracket at 0.103.
            filingData.IncomeTaxSchedule = new TaxRateSchedule(
                new Bracket(0.0M, 0.01M)
                , new Bracket(7188.116M, 0.02M)
                , new Bracket(17042.01M, 0.04M)
                , new Bracket(26896.913M, 0.06M)
                , new Bracket(37338.045M, 0.08M)
                , new Bracket(47186.894M, 0.093M)
                );
            this.FilingStatusData[FilingStatus.Single] = filingData;

            filingData = new FilingStatusData();
            // Bracket starts, StandardDeduction, PersonalExemption, RentersCredit and
            // RentersCreditCap are exactly double Single (7188.116 × 2 = 14376.232, 99.891 × 2 =
            // 199.782). The phaseouts and AmtExemption are not doubled: 163645.674 × 2 =
            // 327291.348, not 327295.384.
            filingData.AmtExemptionPhaseout = 300908.016M;
            filingData.AmtExemption = 80241.734M;
            filingData.ItemizedDeductionPhaseout = 327295.384M;
            filingData.RentersCreditCap = 70068.996M;
            filingData.RentersCredit = 120.0M;
            filingData.StandardDeduction = 7340.0M;
            filingData.PersonalExemption = 199.782M;
            filingData.ExemptionPhaseout = 327295.384M;
            filingData.IncomeTaxSchedule = new TaxRateSchedule(
                new Bracket(0.0M, 0.01M)
                , new Bracket(14376.232M, 0.02M)
                , new Bracket(34084.02M, 0.04M)
                , new Bracket(53793.826M, 0.06M)
                , new Bracket(74676.090M, 0.08M)
                , new Bracket(94373.788M, 0.093M)
                );
            // The SurvivingSpouse entry below copies every figure in this record, so the two only
            // stay equal if both are edited together.
            this.FilingStatusData[FilingStatus.MarriedFilingJoint] = filingData;

            // Uses the same tax schedule, exemption and deduction as Single. Only the AMT exemption
            // (40119.858) and its phaseout differ.
            filingData = new FilingStatusData();
            filingData.AmtExemptionPhaseout = 150452.999M;
            filingData.AmtExemption = 40119.858M;
            filingData.ItemizedDeductionPhaseout = 163645.674M;
            filingData.RentersCreditCap = 35034.498M;
            filingData.RentersCredit = 60.0M;
            filingData.StandardDeduction = 3670.0M;
            filingData.PersonalExemption = 99.891M;
            filingData.ExemptionPhaseout = 163645.674M;
            filingData.IncomeTaxSchedule = new TaxRateSchedule(
                new Bracket(0.0M, 0.01M)
                , new Bracket(7188.116M, 0.02M)
                , new Bracket(17042.010M, 0.04M)
                , new Bracket(26896.913M, 0.06M)
                , new Bracket(37338.045M, 0.08M)
                , new Bracket(47186.894M, 0.093M)
                );
            this.FilingStatusData[FilingStatus.MarriedFilingSeparate] = filingData;
            // This record mixes sources. StandardDeduction and the renters figures match the joint
            // record, while PersonalExemption, AmtExemption and AmtExemptionPhaseout match Single.
            filingData = new FilingStatusData();
            filingData.AmtExemptionPhaseout = 225682.021M;
            filingData.AmtExemption = 60182.814M;
            // Both phaseouts here, 245472.547, are this status's own and match neither Single nor
            // joint.
            filingData.ItemizedDeductionPhaseout = 245472.547M;
            filingData.RentersCreditCap = 70068.996M;
            filingData.RentersCredit = 120.0M;
            filingData.StandardDeduction = 7340.0M;
            filingData.PersonalExemption = 99.891M;
            filingData.ExemptionPhaseout = 245472.547M;
            // Only the 34084.020 start is shared with the joint schedule; the other starts are
            // this status's own.
            filingData.IncomeTaxSchedule = new TaxRateSchedule(
                new Bracket(0.0M, 0.01M)
                , new Bracket(14385.313M, 0.02M)
                , new Bracket(34084.020M, 0.04M)
                , new Bracket(43936.905M, 0.06M)
                , new Bracket(54378.037M, 0.08M)
                , new Bracket(64229.913M, 0.093M)
                );
            this.FilingStatusData[FilingStatus.HeadOfHousehold] = filingData;

            // Every figure here matches the MarriedFilingJoint entry above, so a change to one usually needs the
            // same change to the other.
            filingData = new FilingStatusData();
            filingData.AmtExemptionPhaseout = 300908.016M;
            filingData.AmtExemption = 80241.734M;
            filingData.ItemizedDeductionPhaseout = 327295.384M;
            filingData.RentersCreditCap = 70068.996M;
            filingData.RentersCredit = 120.0M;
            filingData.StandardDeduction = 7340.0M;
            filingData.PersonalExemption = 199.782M;
            filingData.ExemptionPhaseout = 327295.384M;
            filingData.IncomeTaxSchedule = new TaxRateSchedule(
                new Bracket(0.0M, 0.01M)
                , new Bracket(14376.232M, 0.02M)
                , new Bracket(34084.020M, 0.04M)
                , new Bracket(53793.826M, 0.06M)
                , new Bracket(74676.090M, 0.08M)
                , new Bracket(94373.788M, 0.093M)
                );
            this.FilingStatusData[FilingStatus.SurvivingSpouse] = filingData;
        }

        #region ITaxData Members

        /// <summary>
        /// Returns the shared object and builds it on the first call only. The constructor's
        /// figures are therefore written once, not on every call.
        /// </summary>
        public static TaxData2011e GetInstance()
        {
            // Null is the only trigger for a rebuild. If mTaxDataInstance is set back to null, the
            // next call constructs a fresh object with the constructor's figures and drops any
            // changes made through the setters.
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData2011e();
            }

            return mTaxDataInstance;
        }

        #endregion
    }
}
