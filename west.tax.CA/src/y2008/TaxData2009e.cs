/*
 * Holds one fixed set of tax figures for Jurisdiction.CA behind ITaxData. It has rate schedules
 * keyed by FilingStatus, amounts keyed by WitholdingCategory, one FilingStatusData per
 * FilingStatus, and scalar rates and amounts. Field initializers supply the scalars and the
 * CdccWorksheet schedule, and the protected constructor then fills the dictionaries. C# runs every
 * field initializer before the constructor body, so the dictionaries exist before they are filled,
 * even where a declaration sits lower in the file. Callers get the single shared object from
 * GetInstance, and because every property has a public setter, a change made by one caller is seen
 * by all later callers.
 */
using System.Collections.Generic;
using west.tax.us;

namespace west.tax.state.ca.y2008
{
    /// <summary>
    /// Its constructor is protected, so code outside this class and its subclasses can only obtain
    /// an instance through GetInstance.
    /// </summary>
    public class TaxData2009e : ITaxData
    {
        /// <summary>
        /// Stays null until the first GetInstance call, which stores the created object here; later
        /// calls return it.
        /// </summary>
        protected static TaxData2009e mTaxDataInstance;
        protected decimal mEstDeductionPerAllow = 83.0m;
        /// <summary>
        /// The constructor adds entries only for HeadOfHousehold, MarriedFilingJoint and Single.
        /// The Dictionary indexer throws KeyNotFoundException for MarriedFilingSeparate,
        /// SurvivingSpouse or any other key, so callers that may pass those need TryGetValue or
        /// ContainsKey.
        /// </summary>
        protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();

        /// <summary>
        /// Both dictionaries get exactly four entries in the constructor: Single, Married1,
        /// Married2 and HeadOfHousehold.
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
        protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();

        protected decimal mExemptAllow = 8.25m;
        protected decimal mJchhCredit = 404.0m;
        /// <summary>
        /// Four brackets whose first arguments rise (0, 40000, 70000, 100000) while their decimals
        /// fall (0.5, 0.43, 0.34, 0.0).
        /// </summary>
        protected TaxRateSchedule mCdccWorksheet = new TaxRateSchedule(new Bracket[]
        {
            new Bracket(0, 0.5m),
            new Bracket(40000, 0.43m),
            new Bracket(70000, 0.34m),
            new Bracket(100000, 0.0m)
        });

        /// <summary>
        /// Assigning replaces the whole dictionary on the shared object, so the constructor's
        /// entries are gone unless the new dictionary carries them; the same holds for the other
        /// dictionary setters.
        /// </summary>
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
        /// Same number as the PersonalExemption given below to Single, HeadOfHousehold and
        /// MarriedFilingSeparate, but it is a separate field, so changing one leaves the others as
        /// they are.
        /// </summary>
        protected decimal mDependentExemption = 101;


        /// <summary>
        /// Gets five entries in the constructor, one new FilingStatusData each for SurvivingSpouse,
        /// HeadOfHousehold, MarriedFilingSeparate, MarriedFilingJoint and Single.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();

        /// <summary>
        /// GetInstance calls this only while the shared instance is null. It writes through the
        /// public properties, so it depends on the field initializers having already created the
        /// dictionaries.
        /// </summary>
        protected TaxData2009e()
        {
            // Each withholding table has seven brackets with rising first arguments and the same
            // top entry (83334, 0.103). HeadOfHousehold and MarriedFilingJoint share their first
            // three starts (0, 1196, 2832) and part from the fourth on (3652 vs 4472).
            WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(0, 0.01m),
                new Bracket(1196, 0.02m),
                new Bracket(2832, 0.04m),
                new Bracket(3652, 0.06m),
                new Bracket(4518, 0.08m),
                new Bracket(5338, 0.093m),
                new Bracket(83334, 0.103m)
            });

            WhStandardDeduction[WitholdingCategory.Single] = 308.0m;
            WhStandardDeduction[WitholdingCategory.Married1] = 308.0m;

            WhStandardDeduction[WitholdingCategory.Married2] = 615.0m;
            WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 615.0m;

            // The Married2 and HeadOfHousehold amounts are exactly double the Single and Married1
            // amount: 2 × 1019 = 2038.
            LowIncExempt[WitholdingCategory.Single] = 1019.0m;
            LowIncExempt[WitholdingCategory.Married1] = 1019.0m;

            LowIncExempt[WitholdingCategory.Married2] = 2038.0m;
            LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2038.0m;

            WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(0, 0.01m),
                new Bracket(1196, 0.02m),
                new Bracket(2832, 0.04m),
                new Bracket(4472, 0.06m),
                new Bracket(6204, 0.08m),
                new Bracket(7844, 0.093m),
                new Bracket(83334, 0.103m)
            });

            WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(0, 0.01m),
                new Bracket(598, 0.02m),
                new Bracket(1416, 0.04m),
                new Bracket(2236, 0.06m),
                new Bracket(3102, 0.08m),
                new Bracket(3922, 0.093m),
                new Bracket(83334, 0.103m)
            });

            // Each status gets a new FilingStatusData with its own new TaxRateSchedule, even where
            // two statuses carry the same numbers, so editing one dictionary entry later does not
            // alter another.
            FilingStatusData qualifyingWidow = new FilingStatusData();
            // All five income schedules use the same six rates, 0.01125 up to 0.09425; only the
            // starts differ. For example, the fourth bracket starts at 55251 here, 45128 for
            // HeadOfHousehold and 27626 for Single.
            qualifyingWidow.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(0, 0.01125m),
                new Bracket(14766, 0.02125m),
                new Bracket(35008, 0.04125m),
                new Bracket(55251, 0.06125m),
                new Bracket(76700, 0.08125m),
                new Bracket(96933, 0.09425m)
            });

            // In every status ItemizedDeductionPhaseout and ExemptionPhaseout are given the same
            // number (336170 here), so reading either yields the same value unless one is changed
            // later.
            qualifyingWidow.AmtExemptionPhaseout = 300065m;
            qualifyingWidow.ItemizedDeductionPhaseout = 336170;
            qualifyingWidow.RentersCreditCap = 71968;
            qualifyingWidow.AmtExemption = 80017;
            qualifyingWidow.StandardDeduction = 7605;
            qualifyingWidow.RentersCredit = 120;
            qualifyingWidow.PersonalExemption = 203;
            qualifyingWidow.ExemptionPhaseout = 336170;
            // MarriedFilingJoint below receives the same schedule and the same eight values, held
            // in a separate object.
            FilingStatusData[FilingStatus.SurvivingSpouse] = qualifyingWidow;

            FilingStatusData headHousehold = new FilingStatusData();
            headHousehold.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(0, 0.01125m),
                new Bracket(14775, 0.02125m),
                new Bracket(35009, 0.04125m),
                new Bracket(45128, 0.06125m),
                new Bracket(55852, 0.08125m),
                new Bracket(65972, 0.09425m)
            });

            headHousehold.AmtExemptionPhaseout = 225050;
            headHousehold.ItemizedDeductionPhaseout = 252128;
            headHousehold.RentersCreditCap = 71968;
            headHousehold.AmtExemption = 60014;
            headHousehold.StandardDeduction = 7605;
            headHousehold.RentersCredit = 120;
            // HeadOfHousehold takes the lower PersonalExemption of 101 while sharing
            // StandardDeduction 7605, RentersCredit 120 and RentersCreditCap 71968 with the two
            // joint-type statuses.
            headHousehold.PersonalExemption = 101;
            headHousehold.ExemptionPhaseout = 252128;
            FilingStatusData[FilingStatus.HeadOfHousehold] = headHousehold;

            FilingStatusData married_separate = new FilingStatusData();
            married_separate.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(0, 0.01125m),
                new Bracket(7383, 0.02125m),
                new Bracket(17504, 0.04125m),
                new Bracket(27626, 0.06125m),
                new Bracket(38350, 0.08125m),
                new Bracket(48467, 0.09425m)
            });

            // MarriedFilingSeparate shares Single's schedule and most of its values, but its
            // AmtExemptionPhaseout and AmtExemption (150031, 40007) are lower than Single's
            // (225050, 60014).
            married_separate.AmtExemptionPhaseout = 150031;
            married_separate.ItemizedDeductionPhaseout = 168082;
            married_separate.RentersCreditCap = 35984;
            married_separate.AmtExemption = 40007;
            married_separate.StandardDeduction = 3802;
            married_separate.RentersCredit = 60;
            married_separate.PersonalExemption = 101;
            married_separate.ExemptionPhaseout = 168082;

            FilingStatusData[FilingStatus.MarriedFilingSeparate] = married_separate;

            FilingStatusData married_joint = new FilingStatusData();
            married_joint.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(0, 0.01125m),
                new Bracket(14766, 0.02125m),
                new Bracket(35008, 0.04125m),
                new Bracket(55251, 0.06125m),
                new Bracket(76700, 0.08125m),
                new Bracket(96933, 0.09425m)
            });

            married_joint.AmtExemptionPhaseout = 300065m;
            married_joint.ItemizedDeductionPhaseout = 336170;
            married_joint.RentersCreditCap = 71968;
            married_joint.AmtExemption = 80017;
            married_joint.StandardDeduction = 7605;
            married_joint.RentersCredit = 120;
            married_joint.PersonalExemption = 203;
            married_joint.ExemptionPhaseout = 336170;
            FilingStatusData[FilingStatus.MarriedFilingJoint] = married_joint;


            FilingStatusData single = new FilingStatusData();
            single.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(0, 0.01125m),
                new Bracket(7383, 0.02125m),
                new Bracket(17504, 0.04125m),
                new Bracket(27626, 0.06125m),
                new Bracket(38350, 0.08125m),
                new Bracket(48467, 0.09425m)
            });

            // Single's AmtExemptionPhaseout and AmtExemption match HeadOfHousehold's, while its
            // other six values match MarriedFilingSeparate's.
            single.AmtExemptionPhaseout = 225050;
            single.ItemizedDeductionPhaseout = 168082;
            single.RentersCreditCap = 35984;
            single.AmtExemption = 60014;
            single.StandardDeduction = 3802;
            single.RentersCredit = 60;
            single.PersonalExemption = 101;
            single.ExemptionPhaseout = 168082;
            FilingStatusData[FilingStatus.Single] = single;
        }

        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
        {
            get { return mFilingStatusData; }
            set { mFilingStatusData = value; }
        }

        /// <summary>
        /// Declared after the constructor, yet initialized before its body runs, as are all the
        /// field initializers below.
        /// </summary>
        protected decimal mCasdiCap = 90669;
        protected decimal mCasdiRate = 0.011m;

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

        #region ITaxData Members

        public decimal DependentExemption
        {
            get { return mDependentExemption; }
            set { mDependentExemption = value; }
        }

        //DependentDeduction
        protected decimal mDependentDeduction = 900;

        public decimal DependentDeduction
        {
            get { return mDependentDeduction; }
            set { mDependentDeduction = value; }
        }

        protected decimal mAmtRate = 0.07m;

        public decimal AmtRate
        {
            get { return mAmtRate; }
            set { mAmtRate = value; }
        }

        protected Jurisdiction mState = Jurisdiction.CA;

        public Jurisdiction State
        {
            get { return mState; }
            set { mState = value; }
        }

        #endregion

        /// <summary>
        /// Creates the object on the first call and returns that same object on every later call.
        /// It always builds a TaxData2009e, never a subclass.
        /// </summary>
        public static TaxData2009e GetInstance()
        {
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData2009e();
            }
            return mTaxDataInstance;
        }
    }
}
