/*
 * Holds one set of California tax-year figures as a lazily created shared object: GetInstance
 * builds a TaxData2012e on its first call and returns that same object afterwards. The protected
 * constructor fills scalar rates and amounts, per-category withholding deductions and exemptions,
 * three withholding rate schedules, and a FilingStatusData record with its own rate schedule for
 * each of five filing statuses. Every value sits behind a public getter and setter, and the
 * dictionaries are handed out by reference, so a change made through any caller is seen by all
 * later callers of GetInstance. Each rate schedule is a list of Bracket threshold and rate pairs
 * in ascending threshold order.
 */
using System.Collections.Generic;
using west.tax.us;
using west.tax;

namespace west.tax.state.ca.y2011
{
    public class TaxData2012e: ITaxData
    {
        /// <summary>
        /// The single shared instance; it stays null until GetInstance first runs and nothing here
        /// resets it.
        /// </summary>
        protected static TaxData2012e mTaxDataInstance;

        /// <summary>
        /// Protected, so outside code reaches the data through GetInstance while subclasses can
        /// still call it. The dictionary fields are created by their initializers before this body
        /// runs, which is why the indexer assignments below find non-null dictionaries.
        /// </summary>
        protected TaxData2012e()
        {
            // The m suffix makes these decimal literals, so rates such as 0.01m and 0.07m are
            // stored exactly with no binary rounding.
            mEstDeductionPerAllow = 83.0m;
            mExemptAllow = 9.0m;
            mJchhCredit = 412.0m;
            mDependentExemption = 324.0m;
            mCasdiCap = 95585.0m;
            mCasdiRate = 0.01m;
            mDependentDeduction = 950.0m;
            mAmtRate = 0.07m;
            //worksheet for calculating my CDCC
           
                mCdccWorksheet = new TaxRateSchedule(
                    new Bracket(0.0m, 0.5m),
                    new Bracket(40000.0m, 0.43m),
                    new Bracket(70000.0m, 0.34m),
                    new Bracket(100000.0m, 0.0m));

            // Assigning through the dictionary indexer adds the key or replaces an existing value,
            // so repeating a key here overwrites rather than throws. Married2 and HeadOfHousehold
            // get twice the Single and Married1 amounts: 628 = 2 × 314, and below 2088 = 2 × 1044.
            WhStandardDeduction[WitholdingCategory.Single] = 314.0m;
            WhStandardDeduction[WitholdingCategory.Married1] = 314.0m;
            WhStandardDeduction[WitholdingCategory.Married2] = 628.0m;
            WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 628.0m;
            LowIncExempt[WitholdingCategory.Single]=1044.0m;
            LowIncExempt[WitholdingCategory.Married1] =1044.0m;
            LowIncExempt[WitholdingCategory.Married2] = 2088.0m;
            LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2088.0m;
            // Only Single, MarriedFilingJoint and HeadOfHousehold get a withholding schedule;
            // reading MarriedFilingSeparate or SurvivingSpouse through the WithholdingTables
            // indexer throws KeyNotFoundException, so those statuses have to be handled before
            // such a lookup.
            WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(
                new Bracket(0.0m, 0.011m),
                new Bracket(6100.0m, 0.022m),
                new Bracket(14460.0m, 0.044m),
                new Bracket(22820.0m, 0.066m),
                new Bracket(31680.0m, 0.088m),
                new Bracket(40020.0m, 0.1023m),
                new Bracket(833340.0m, 0.1133m));
            // Every joint threshold except the top one is twice the Single threshold (6100 × 2 =
            // 12200, 40020 × 2 = 80040), while 833340 is shared by all three tables.
            WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(
              new Bracket(0.0m, 0.011m),
              new Bracket(12200.0m, 0.022m),
              new Bracket(28920.0m, 0.044m),
              new Bracket(45640.0m, 0.066m),
              new Bracket(63360.0m, 0.088m),
              new Bracket(80040.0m, 0.1023m),
              new Bracket(833340.0m, 0.1133m));  
            // Head of household starts like the joint table (12200, 28920) and then uses smaller
            // gaps, so its 0.066 bracket begins at 37260 instead of 45640.
            WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(
             new Bracket(0.0m, 0.011m),
             new Bracket(12200.0m, 0.022m),
             new Bracket(28920.0m, 0.044m),
             new Bracket(37260.0m, 0.066m),
             new Bracket(46120.0m, 0.088m),
             new Bracket(54480.0m, 0.1023m),
             new Bracket(833340.0m, 0.1133m));  

            //initialize tax year 2012 specific data here
            FilingStatusData single = new FilingStatusData();
            // Several Single values are exactly half of the joint and surviving-spouse ones: 3871
            // × 2 = 7742 standard deduction, 105 × 2 = 210 personal exemption, 60 × 2 = 120
            // renters credit and 36622 × 2 = 73244 renters credit cap.
            single.AmtExemptionPhaseout =  235910.0m;
            single.AmtExemption =  62910.0m;
            single.ItemizedDeductionPhaseout =  171062.0m;
            single.RentersCreditCap =  36622.0m;
            single.RentersCredit =  60.0m;
            single.StandardDeduction =  3871.0m;
            single.PersonalExemption =  105.0m;
            single.ExemptionPhaseout =  171062.0m;
            // Thresholds carry three decimal places and are kept exact as decimals; each joint
            // threshold below is twice the matching one here, for example 7513.532 × 2 = 15027.064
            // and 49325.783 × 2 = 98651.566.
            single.IncomeTaxSchedule = new TaxRateSchedule(
            new Bracket(0.0m,0.01m),
            new Bracket(7513.532m,0.02m),
            new Bracket(17814.342m,0.04m),
            new Bracket(28116.179m,0.06m),
            new Bracket(39030.108m,0.08m),
            new Bracket(49325.783m,0.093m));
            FilingStatusData[FilingStatus.Single] = single;

            
            FilingStatusData joint = new FilingStatusData();
            // Whole-number literals convert implicitly and exactly from int to decimal, so 314545
            // here is the same value as 314545.0m.
            joint.AmtExemptionPhaseout =314545;
            joint.AmtExemption =83878;
            joint.ItemizedDeductionPhaseout =342129;
            joint.RentersCreditCap =73244;
            joint.RentersCredit =120;
            joint.StandardDeduction =7742;
            joint.PersonalExemption =210;
            joint.ExemptionPhaseout =342129;
            joint.IncomeTaxSchedule =

            new TaxRateSchedule(
                new Bracket(0.0m, 0.01m),
                new Bracket(15027.064m, 0.02m),
                new Bracket(35628.684m, 0.04m),
                new Bracket(56232.358m, 0.06m),
                new Bracket(78060.216m, 0.08m),
                new Bracket(98651.566m, 0.093m));
            FilingStatusData[FilingStatus.MarriedFilingJoint] = joint;
            
            // MarriedFilingSeparate repeats Single's deduction, exemption, renters credit and
            // bracket figures, but its AmtExemption (41939) and AmtExemptionPhaseout (157272)
            // differ from Single's 62910 and 235910. Its schedule is a separate TaxRateSchedule
            // object, not a shared reference to Single's.
            FilingStatusData marrsep = new FilingStatusData();
            marrsep.AmtExemptionPhaseout =  157272;
            marrsep.AmtExemption =  41939;
            marrsep.ItemizedDeductionPhaseout =  171062;
            marrsep.RentersCreditCap =  36622;
            marrsep.RentersCredit =  60;
            marrsep.StandardDeduction =  3871;
            marrsep.PersonalExemption =  105;
            marrsep.ExemptionPhaseout =  171062;
            marrsep.IncomeTaxSchedule =
            new TaxRateSchedule(
                new Bracket(0.0m, 0.01m),
                new Bracket(7513.532m, 0.02m),
                new Bracket(17814.342m, 0.04m),
                new Bracket(28116.179m, 0.06m),
                new Bracket(39030.108m, 0.08m),
                new Bracket(49325.783m, 0.093m));
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = marrsep;

            // HeadOfHousehold mixes figures: its standard deduction and renters credit values
            // match joint, its personal exemption and AmtExemption values match Single, and its
            // phaseouts of 256598 match neither.
            FilingStatusData headYear = new FilingStatusData();
            headYear.AmtExemptionPhaseout =  235910;
            headYear.AmtExemption =  62910;
            headYear.ItemizedDeductionPhaseout =  256598;
            headYear.RentersCreditCap =  73244;
            headYear.RentersCredit =  120;
            headYear.StandardDeduction =  7742;
            headYear.PersonalExemption =  105;
            headYear.ExemptionPhaseout =  256598;
            // Only the first threshold differs from the joint schedule's opening pair (15037.334
            // against 15027.064); from 45928.467 on the gaps are narrower than joint.
            headYear.IncomeTaxSchedule =
            

            new TaxRateSchedule(
                new Bracket(0.0m, 0.01m),
                new Bracket(15037.334m, 0.02m),
                new Bracket(35628.684m, 0.04m),
                new Bracket(45928.467m, 0.06m),
                new Bracket(56842.396m, 0.08m),
                new Bracket(67141.152m, 0.093m));
            FilingStatusData[FilingStatus.HeadOfHousehold] = headYear;

            // SurvivingSpouse repeats every joint figure, including identical bracket thresholds,
            // in its own FilingStatusData and TaxRateSchedule objects.
            FilingStatusData widow = new FilingStatusData();
            widow.AmtExemptionPhaseout =  314545;
            widow.AmtExemption =  83878;
            widow.ItemizedDeductionPhaseout =  342129;
            widow.RentersCreditCap =  73244;
            widow.RentersCredit =  120;
            widow.StandardDeduction =  7742;
            widow.PersonalExemption =  210;
            widow.ExemptionPhaseout =  342129;
            widow.IncomeTaxSchedule =

            new TaxRateSchedule(
                new Bracket(0.0m, 0.01m),
                new Bracket(15027.064m, 0.02m),
                new Bracket(35628.684m, 0.04m),
                new Bracket(56232.358m, 0.06m),
                new Bracket(78060.216m, 0.08m),
                new Bracket(98651.566m, 0.093m));
            FilingStatusData[FilingStatus.SurvivingSpouse] = widow;


        }


        /// <summary>
        /// The first call runs the constructor and stores the result in mTaxDataInstance; later
        /// calls skip the constructor and return the stored object, so every caller shares one copy
        /// and a setter call through any of them affects all.
        /// </summary>
        public static TaxData2012e GetInstance()
        {
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData2012e();
            }
            return mTaxDataInstance;
        }

        protected decimal mJchhCredit;
        public decimal JchhCredit
        {
            get { return mJchhCredit; }
            set { mJchhCredit = value; }
        }

        /// <summary>
        /// Data for our filing statuses.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        /// <summary>
        /// The getter returns the live dictionary, so callers that add or replace entries change
        /// the shared instance, and the setter swaps in a whole new dictionary for everyone.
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
        /// <summary>
        /// Set by its field initializer rather than in the constructor, so State is CA for every
        /// instance without any constructor step.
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
        /// Built from four brackets whose rates fall as thresholds rise (0.5, 0.43, 0.34) and end
        /// at 0.0 from 100000 upward.
        /// </summary>
        protected TaxRateSchedule mCdccWorksheet;
        public TaxRateSchedule CdccWorksheet
        {
            get { return mCdccWorksheet; }
            set { mCdccWorksheet = value; }
        }
        /// <summary>
        /// Created by its initializer, so it is non-null unless the setter assigns null.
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
    }
}
