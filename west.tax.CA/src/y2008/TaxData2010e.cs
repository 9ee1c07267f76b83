/*
 * Supplies a fixed set of Jurisdiction.CA tax figures through ITaxData and shares one lazily
 * created instance through GetInstance. It is laid out like TaxData2009e but carries its own
 * numbers. Scalar rates, caps and the CdccWorksheet schedule come from field initializers declared
 * together at the top. The protected constructor then fills the withholding tables, the two
 * WitholdingCategory dictionaries and one FilingStatusData per FilingStatus. Callers read
 * everything through properties, and since each property has a public setter on a shared object,
 * any replacement is visible to all later callers.
 */
using System.Collections.Generic;
using west.tax.us;

namespace west.tax.state.ca.y2008
{
    /// <summary>
    /// Has its own static instance field, so its GetInstance and TaxData2009e.GetInstance hand out
    /// two independent objects, and edits to one do not reach the other.
    /// </summary>
    public class TaxData2010e : ITaxData
    {
        /// <summary>
        /// Null until the first GetInstance call, then holds the object that GetInstance returns
        /// from then on.
        /// </summary>
        protected static TaxData2010e mTaxDataInstance;
        protected decimal mEstDeductionPerAllow = 83.0m;
        /// <summary>
        /// The constructor keys this only by HeadOfHousehold, MarriedFilingJoint and Single;
        /// indexing it with MarriedFilingSeparate or SurvivingSpouse throws KeyNotFoundException.
        /// </summary>
        protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();
        protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
        protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();

        /// <summary>
        /// Gets five entries in the constructor, SurvivingSpouse through Single; any other
        /// FilingStatus makes the indexer throw KeyNotFoundException.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        protected decimal mCasdiCap = 93389;
        /// <summary>
        /// These setters, like every setter here, store any value given, including zero or a
        /// negative, with no range check.
        /// </summary>
        protected decimal mCasdiRate = 0.008m;

        protected decimal mExemptAllow = 8.5m;
        protected decimal mJchhCredit = 416.0m;
        /// <summary>
        /// Four brackets with starts 0, 40000, 70000 and 100000 and falling decimals 0.5, 0.43,
        /// 0.34 and 0.0.
        /// </summary>
        protected TaxRateSchedule mCdccWorksheet = new TaxRateSchedule(new Bracket[]
        {
            new Bracket(0, 0.5m),
            new Bracket(40000, 0.43m),
            new Bracket(70000, 0.34m),
            new Bracket(100000, 0.0m)
        });


        //DependentDeduction
        protected decimal mDependentDeduction = 900;

        protected decimal mAmtRate = 0.07m;

        protected Jurisdiction mState = Jurisdiction.CA;


        /// <summary>
        /// Matches the PersonalExemption set below for Single, HeadOfHousehold and
        /// MarriedFilingSeparate, but is stored apart, so changing one does not change the others.
        /// </summary>
        protected decimal mDependentExemption = 105;

        public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables
        {
            get { return mWithholdingTables; }
            set { mWithholdingTables = value; }
        }

        public decimal EstDeductionPerAllow
        {
            get { return mEstDeductionPerAllow; }
            set { mEstDeductionPerAllow = value; }
        }

        public Dictionary<WitholdingCategory, decimal> WhStandardDeduction
        {
            get { return mWhStandardDeduction; }
            set { mWhStandardDeduction = value; }
        }

        public Dictionary<WitholdingCategory, decimal> LowIncExempt
        {
            get { return mLowIncExempt; }
            set { mLowIncExempt = value; }
        }

        public decimal ExemptAllow
        {
            get { return mExemptAllow; }
            set { mExemptAllow = value; }
        }

        public decimal JchhCredit
        {
            get { return mJchhCredit; }
            set { mJchhCredit = value; }
        }

        public TaxRateSchedule CdccWorksheet
        {
            get { return mCdccWorksheet; }
            set { mCdccWorksheet = value; }
        }



        /// <summary>
        /// Runs only while the shared instance is null. It fills dictionaries through the
        /// properties, relying on the field initializers above having already created them.
        /// </summary>
        protected TaxData2010e()
        {
            // Seven brackets per withholding table, starts rising, with the same top entry (85834,
            // 0.103) in all three. HeadOfHousehold and MarriedFilingJoint agree on their first
            // three starts (0, 1231, 2916) and differ from the fourth (3761 vs 4606).
            WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(0, 0.01m),
                new Bracket(1231, 0.02m),
                new Bracket(2916, 0.04m),
                new Bracket(3761, 0.06m),
                new Bracket(4653, 0.08m),
                new Bracket(5498, 0.093m),
                new Bracket(85834, 0.103m)
            });

            WhStandardDeduction[WitholdingCategory.Single] = 317.24m;
            WhStandardDeduction[WitholdingCategory.Married1] = 317.24m;

            WhStandardDeduction[WitholdingCategory.Married2] = 633.45m;
            WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 633.45m;

            // The Married2 and HeadOfHousehold amounts are exactly double the Single and Married1
            // amount: 2 × 1049.57 = 2099.14.
            LowIncExempt[WitholdingCategory.Single] = 1049.57m;
            LowIncExempt[WitholdingCategory.Married1] = 1049.57m;

            LowIncExempt[WitholdingCategory.Married2] = 2099.14m;
            LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2099.14m;

            WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(0, 0.01m),
                new Bracket(1231, 0.02m),
                new Bracket(2916, 0.04m),
                new Bracket(4606, 0.06m),
                new Bracket(6390, 0.08m),
                new Bracket(8079, 0.093m),
                new Bracket(85834, 0.103m)
            });

            WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(0, 0.01m),
                new Bracket(615, 0.02m),
                new Bracket(1458, 0.04m),
                new Bracket(2303, 0.06m),
                new Bracket(3195, 0.08m),
                new Bracket(4039, 0.093m),
                new Bracket(85834, 0.103m)
            });

            // Every status gets a new FilingStatusData and a new TaxRateSchedule, even where the
            // numbers repeat, so a later edit to one entry leaves the others unchanged.
            FilingStatusData qualifyingWidow = new FilingStatusData();
            // The six rates, 0.01125 through 0.09425, are the same in all five schedules; only the
            // starts differ. For example, the third bracket starts at 36058 here, 36059 for
            // HeadOfHousehold and 18029 for Single.
            qualifyingWidow.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(0, 0.01125m),
                new Bracket(15209, 0.02125m),
                new Bracket(36058, 0.04125m),
                new Bracket(56909, 0.06125m),
                new Bracket(79001, 0.08125m),
                new Bracket(99841, 0.09425m)
            });

            qualifyingWidow.AmtExemptionPhaseout = 300065m;
            // ItemizedDeductionPhaseout and ExemptionPhaseout get the same number in every status
            // (346255 here), so either property reads the same until one is reassigned.
            qualifyingWidow.ItemizedDeductionPhaseout = 346255;
            qualifyingWidow.RentersCreditCap = 74127;
            qualifyingWidow.AmtExemption = 80017;
            qualifyingWidow.StandardDeduction = 7833;
            qualifyingWidow.RentersCredit = 120;
            qualifyingWidow.PersonalExemption = 210;
            qualifyingWidow.ExemptionPhaseout = 346255;
            // MarriedFilingJoint below is built with the same schedule and the same eight values,
            // in a separate object.
            FilingStatusData[FilingStatus.SurvivingSpouse] = qualifyingWidow;

            FilingStatusData headHousehold = new FilingStatusData();
            headHousehold.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(0, 0.01125m),
                new Bracket(15219, 0.02125m),
                new Bracket(36059, 0.04125m),
                new Bracket(46482, 0.06125m),
                new Bracket(57527, 0.08125m),
                new Bracket(67951, 0.09425m)
            });

            headHousehold.AmtExemptionPhaseout = 225050;
            headHousehold.ItemizedDeductionPhaseout = 259692;
            headHousehold.RentersCreditCap = 74127;
            headHousehold.AmtExemption = 60014;
            headHousehold.StandardDeduction = 7833;
            headHousehold.RentersCredit = 120;
            // HeadOfHousehold uses the lower PersonalExemption of 105 but shares StandardDeduction
            // 7833, RentersCredit 120 and RentersCreditCap 74127 with the joint-type statuses.
            headHousehold.PersonalExemption = 105;
            headHousehold.ExemptionPhaseout = 259692;
            FilingStatusData[FilingStatus.HeadOfHousehold] = headHousehold;

            FilingStatusData married_separate = new FilingStatusData();
            married_separate.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(0, 0.01125m),
                new Bracket(7605, 0.02125m),
                new Bracket(18029, 0.04125m),
                new Bracket(28454, 0.06125m),
                new Bracket(39500, 0.08125m),
                new Bracket(49921, 0.09425m)
            });

            // MarriedFilingSeparate shares Single's schedule and most values, but its
            // AmtExemptionPhaseout and AmtExemption (150031, 40007) sit below Single's (225050,
            // 60014).
            married_separate.AmtExemptionPhaseout = 150031;
            married_separate.ItemizedDeductionPhaseout = 173125;
            married_separate.RentersCreditCap = 37063;
            married_separate.AmtExemption = 40007;
            married_separate.StandardDeduction = 3916;
            married_separate.RentersCredit = 60;
            married_separate.PersonalExemption = 105;
            married_separate.ExemptionPhaseout = 173125;

            FilingStatusData[FilingStatus.MarriedFilingSeparate] = married_separate;

            FilingStatusData married_joint = new FilingStatusData();
            married_joint.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(0, 0.01125m),
                new Bracket(15209, 0.02125m),
                new Bracket(36058, 0.04125m),
                new Bracket(56909, 0.06125m),
                new Bracket(79001, 0.08125m),
                new Bracket(99841, 0.09425m)
            });

            married_joint.AmtExemptionPhaseout = 300065m;
            married_joint.ItemizedDeductionPhaseout = 346255;
            married_joint.RentersCreditCap = 74127;
            married_joint.AmtExemption = 80017;
            married_joint.StandardDeduction = 7833;
            married_joint.RentersCredit = 120;
            married_joint.PersonalExemption = 210;
            married_joint.ExemptionPhaseout = 346255;
            FilingStatusData[FilingStatus.MarriedFilingJoint] = married_joint;


            FilingStatusData single = new FilingStatusData();
            single.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(0, 0.01125m),
                new Bracket(7605, 0.02125m),
                new Bracket(18029, 0.04125m),
                new Bracket(28454, 0.06125m),
                new Bracket(39500, 0.08125m),
                new Bracket(49921, 0.09425m)
            });

            // These two AMT values match HeadOfHousehold's, while Single's remaining six values
            // match MarriedFilingSeparate's.
            single.AmtExemptionPhaseout = 225050;
            single.ItemizedDeductionPhaseout = 173125;
            single.RentersCreditCap = 37063;
            single.AmtExemption = 60014;
            single.StandardDeduction = 3916;
            single.RentersCredit = 60;
            single.PersonalExemption = 105;
            single.ExemptionPhaseout = 173125;
            FilingStatusData[FilingStatus.Single] = single;
        }

        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
        {
            get { return mFilingStatusData; }
            set { mFilingStatusData = value; }
        }

        public decimal CasdiCap
        {
            get { return mCasdiCap; }
            set { mCasdiCap = value; }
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

        public decimal DependentDeduction
        {
            get { return mDependentDeduction; }
            set { mDependentDeduction = value; }
        }

        public decimal AmtRate
        {
            get { return mAmtRate; }
            set { mAmtRate = value; }
        }

        public Jurisdiction State
        {
            get { return mState; }
            set { mState = value; }
        }

        /// <summary>
        /// Builds the object on the first call and returns it on every later call; it always
        /// creates a TaxData2010e, never a subclass.
        /// </summary>
        public static TaxData2010e GetInstance()
        {
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData2010e();
            }
            return mTaxDataInstance;
        }

    }
}
