/*
 * Holds one fixed set of figures for Jurisdiction.CA in a single lazily built object: rates, caps,
 * credits, withholding deductions, bracket schedules and per-filing-status data. The protected
 * constructor fills every field and dictionary, and GetInstance builds the object on its first
 * call and returns that same object afterwards. Every property has a public setter and the
 * dictionaries are handed out by reference, so a change made through any caller is seen by every
 * later caller of GetInstance.
 */
using System.Collections.Generic;
using west.tax;
using west.tax.us;

namespace west.tax.state.ca.y2014
{
    /// <summary>
    /// Implements ITaxData purely as a store of values; nothing in it calculates a tax.
    /// </summary>
    public class TaxData2016e : ITaxData
    {
        /// <summary>
        /// Cached singleton: null until the first GetInstance call, then kept unless reassigned. It
        /// is protected, so a subclass can read or replace it.
        /// </summary>
        protected static TaxData2016e mTaxDataInstance;
        protected decimal mJchhCredit;
        public decimal JchhCredit
        {
            get { return mJchhCredit; }
            set { mJchhCredit = value; }
        }

        /// <summary>
        /// Keys are set for Single, MarriedFilingSeparate, MarriedFilingJoint, HeadOfHousehold and
        /// SurvivingSpouse.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        /// <summary>
        /// Assigning this property swaps the whole dictionary, so the shared SurvivingSpouse entry
        /// built by the constructor is gone unless the new dictionary adds it again.
        /// </summary>
        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
        {
            get { return mFilingStatusData; }
            set { mFilingStatusData = value; }
        }

        protected decimal mExemptAllow;
        public decimal ExemptAllow
        {
            get { return mExemptAllow; }
            set { mExemptAllow = value; }
        }

        /// <summary>
        /// Keyed by WitholdingCategory, and the constructor fills only Single, Married1, Married2
        /// and HeadOfHousehold, so reading any other category through the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
        public Dictionary<WitholdingCategory, decimal> WhStandardDeduction
        {
            get { return mWhStandardDeduction; }
            set { mWhStandardDeduction = value; }
        }

        protected decimal mEstDeductionPerAllow;
        public decimal EstDeductionPerAllow
        {
            get { return mEstDeductionPerAllow; }
            set { mEstDeductionPerAllow = value; }
        }



        protected decimal mCasdiCap;
        public decimal CasdiCap
        {
            get { return mCasdiCap; }
            set { mCasdiCap = value; }
        }

        protected Jurisdiction mState = Jurisdiction.CA;
        public Jurisdiction State
        {
            get { return mState; }
            set { mState = value; }
        }


        /// <summary>
        /// Filled for the same four categories as WhStandardDeduction, with the same doubling
        /// between the first pair and the second.
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();
        public Dictionary<WitholdingCategory, decimal> LowIncExempt
        {
            get { return mLowIncExempt; }
            set { mLowIncExempt = value; }
        }

        protected decimal mDependentDeduction;
        public decimal DependentDeduction
        {
            get { return mDependentDeduction; }
            set { mDependentDeduction = value; }
        }

        protected decimal mCasdiRate;
        public decimal CasdiRate
        {
            get { return mCasdiRate; }
            set { mCasdiRate = value; }
        }

        protected decimal mDependentExemption;
        public decimal DependentExemption
        {
            get { return mDependentExemption; }
            set { mDependentExemption = value; }
        }

        /// <summary>
        /// A four-step TaxRateSchedule whose values fall as the thresholds rise: .5 from 0, .43
        /// from 40000, .34 from 70000 and 0 from 100000.
        /// </summary>
        protected TaxRateSchedule mCdccWorksheet;
        public TaxRateSchedule CdccWorksheet
        {
            get { return mCdccWorksheet; }
            set { mCdccWorksheet = value; }
        }

        /// <summary>
        /// These withholding schedules are separate from the income tax schedules in
        /// FilingStatusData: each has ten steps running from .011 to .1463, while the income
        /// schedules have nine steps running from .01 to .123.
        /// </summary>
        protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();
        public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables
        {
            get { return mWithholdingTables; }
            set { mWithholdingTables = value; }
        }

        protected decimal mAmtRate;
        public decimal AmtRate
        {
            get { return mAmtRate; }
            set { mAmtRate = value; }
        }

        /// <summary>
        /// Protected, so outside code has to go through GetInstance. The field initializers create
        /// the dictionaries before this body runs, which is why the indexer assignments below can
        /// add entries straight away.
        /// </summary>
        protected TaxData2016e()
        {
            // Scalar figures. As a worked product, CasdiCap times CasdiRate is 106674 × .009 =
            // 960.066.
            mEstDeductionPerAllow = 85.0m;
            mExemptAllow = 10.12m;
            mJchhCredit = 440.0m;
            mDependentExemption = 344m;
            mCasdiCap = 106674m;
            mCasdiRate = .009m;
            mDependentDeduction = 1073.0m;
            mAmtRate = .07m;

            // fsd is reassigned for each filing status. Each dictionary entry keeps its own
            // object, except the SurvivingSpouse entry.
            FilingStatusData fsd = null;

            // The thresholds rise from 0 to 100000 in steps of 40000, 30000 and 30000.
            mCdccWorksheet = new TaxRateSchedule(
                new Bracket(0m, .5m),
                new Bracket(40000.0m, .43m),
                new Bracket(70000.0m, .34m),
                new Bracket(100000.0m, 0m)
            );


            // Single and Married1 get the same pair of values, 340 and 1130.
            WhStandardDeduction[WitholdingCategory.Single] = 340.0m;
            LowIncExempt[WitholdingCategory.Single] = 1130.0m;

            WhStandardDeduction[WitholdingCategory.Married1] = 340.0m;
            LowIncExempt[WitholdingCategory.Married1] = 1130.0m;

            // Married2 and HeadOfHousehold get twice the Single and Married1 amounts: 680
            // against 340, and 2260 against 1130.
            WhStandardDeduction[WitholdingCategory.Married2] = 680.0m;
            LowIncExempt[WitholdingCategory.Married2] = 2260.0m;


            // HeadOfHousehold repeats the Married2 pair rather than having figures of its own.
            WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 680.0m;
            LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2260.0m;

            // Thresholds here mix decimal literals such as 6600m with int literals such as 24690,
            // and both forms carry the same whole value. The second threshold for Single, 6600, is
            // half of the 13200 used by HeadOfHousehold and MarriedFilingJoint.
            WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(
                new Bracket(0m, .011m),
                new Bracket(6600m, .022m),
                new Bracket(15640m, .044m),
                new Bracket(24690, .066m),
                new Bracket(34280, .088m),
                new Bracket(43330, .1023m),
                new Bracket(221300, .1133m),
                new Bracket(265560, .1243m),
                new Bracket(442610, .1353m),
                new Bracket(851670, .1463m)
            );
            // WithholdingTables has entries only for Single, HeadOfHousehold and
            // MarriedFilingJoint, so looking up any other status throws KeyNotFoundException.
            WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(
                new Bracket(0m, .011m),
                new Bracket(13200m, .022m),
                new Bracket(31290m, .044m),
                new Bracket(40350m, .066m),
                new Bracket(49930m, .088m),
                new Bracket(58970m, .1023m),
                new Bracket(300960m, .1133m),
                new Bracket(361150m, .1243m),
                new Bracket(601940m, .1353m),
                new Bracket(851670m, .1463m)
            );
            // This table has ten brackets reaching .1463, like Single and HeadOfHousehold.
            WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(
                new Bracket(0m, .011m),
                new Bracket(13200m, .022m),
                new Bracket(31270m, .044m),
                new Bracket(49380m, .066m),
                new Bracket(68560m, .088m),
                new Bracket(86670m, .1023m),
                new Bracket(442610m, .1133m),
                new Bracket(531110m, .1243m),
                new Bracket(851670m, .1353m),
                new Bracket(885220m, .1463m)
            );

            // Single data. Its income tax schedule has nine steps, from .01 at 0 to .123 at
            // 538000, and ItemizedDeductionPhaseout and ExemptionPhaseout share the value 182638.
            fsd = new FilingStatusData()
            {
                AmtExemptionPhaseout = 251873m,
                AmtExemption = 67167m,
                ItemizedDeductionPhaseout = 182638m,
                RentersCreditCap = 39101m,
                RentersCredit = 60.0m,
                StandardDeduction = 4133m,
                PersonalExemption = 111.0m,
                ExemptionPhaseout = 182638m,
                IncomeTaxSchedule = new TaxRateSchedule(
                    new Bracket(0m, .01m),
                    new Bracket(8000.0m, .02m),
                    new Bracket(19000.0m, .04m),
                    new Bracket(30000.0m, .06m),
                    new Bracket(41650.0m, .08m),
                    new Bracket(52650.0m, .093m),
                    new Bracket(269000.0m, .103m),
                    new Bracket(322800.0m, .113m),
                    new Bracket(538000.0m, .123m)
                )
            };
            // Each status gets a newly built object, so reassigning fsd afterwards leaves this
            // entry untouched.
            FilingStatusData[FilingStatus.Single] = fsd;

            // This is identical to Single except for the AMT figures: AmtExemption 44776
            // and AmtExemptionPhaseout 167914.
            fsd = new FilingStatusData()
            {
                AmtExemptionPhaseout = 167914m,
                AmtExemption = 44776m,
                ItemizedDeductionPhaseout = 182638m,
                RentersCreditCap = 39101m,
                RentersCredit = 60.0m,
                StandardDeduction = 4133m,
                PersonalExemption = 111.0m,
                ExemptionPhaseout = 182638m,
                IncomeTaxSchedule = new TaxRateSchedule(
                    new Bracket(0m, .01m),
                    new Bracket(8000.0m, .02m),
                    new Bracket(19000.0m, .04m),
                    new Bracket(30000.0m, .06m),
                    new Bracket(41650.0m, .08m),
                    new Bracket(52650.0m, .093m),
                    new Bracket(269000.0m, .103m),
                    new Bracket(322800.0m, .113m),
                    new Bracket(538000.0m, .123m)
                )
            };
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = fsd;

            // MarriedFilingJoint data. Some figures here are exactly twice the Single ones, for
            // example StandardDeduction 8266 = 2 × 4133 and RentersCredit 120 = 2 × 60.
            fsd = new FilingStatusData()
            {
                AmtExemptionPhaseout = 335830,
                AmtExemption = 89555.0m,
                ItemizedDeductionPhaseout = 365280,
                RentersCreditCap = 78201.0m,
                RentersCredit = 120.0m,
                StandardDeduction = 8266.0m,
                PersonalExemption = 223.0m,
                ExemptionPhaseout = 365280m,
                IncomeTaxSchedule = new TaxRateSchedule(
                    new Bracket(0m, .01m),
                    new Bracket(16025.0m, .02m),
                    new Bracket(38025.0m, .04m),
                    new Bracket(60025.0m, .06m),
                    new Bracket(83325.0m, .08m),
                    new Bracket(105325.0m, .093m),
                    new Bracket(538025.0m, .103m),
                    new Bracket(645625.0m, .113m),
                    new Bracket(1076025.0m, .123m)
                )
            };
            FilingStatusData[FilingStatus.MarriedFilingJoint] = fsd;

            // HeadOfHousehold mixes its sources. AmtExemption 67167, AmtExemptionPhaseout 251873
            // and PersonalExemption 111 match Single, while RentersCredit 120, RentersCreditCap
            // 78201 and StandardDeduction 8266 match MarriedFilingJoint. Its schedule and its
            // phaseouts of 273960 are its own.
            fsd = new FilingStatusData()
            {
                AmtExemptionPhaseout = 251873m,
                AmtExemption = 67167m,
                ItemizedDeductionPhaseout = 273960m,
                RentersCreditCap = 78201.0m,
                RentersCredit = 120.0m,
                StandardDeduction = 8266.0m,
                PersonalExemption = 111.0m,
                ExemptionPhaseout = 273960m,
                IncomeTaxSchedule = new TaxRateSchedule(
                    new Bracket(0m, .01m),
                    new Bracket(16050.0m, .02m),
                    new Bracket(38025.0m, .04m),
                    new Bracket(49025.0m, .06m),
                    new Bracket(60675.0m, .08m),
                    new Bracket(71675.0m, .093m),
                    new Bracket(365850.0m, .103m),
                    new Bracket(439025.0m, .113m),
                    new Bracket(731700.0m, .123m)
                )
            };
            FilingStatusData[FilingStatus.HeadOfHousehold] = fsd;

            // SurvivingSpouse shares the same FilingStatusData object as MarriedFilingJoint, not a copy, so changing
            // a field on either entry changes both.
            FilingStatusData[FilingStatus.SurvivingSpouse] = FilingStatusData[FilingStatus.MarriedFilingJoint];
        }

        /// <summary>
        /// Returns the shared instance and builds it only on the first call.
        /// TaxCalculator2016Estimated.Data reaches these figures through this method.
        /// </summary>
        public static TaxData2016e GetInstance()
        {
            // The constructor runs only while nothing is cached, so every call after the first
            // gets the object built then.
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData2016e();
            }

            return mTaxDataInstance;
        }
    }
}
