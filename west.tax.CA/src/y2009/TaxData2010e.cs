/*
 * Holds one fixed set of California figures for 2010 estimated-tax work, built once by the
 * protected constructor and handed out through GetInstance. The constructor fills scalar rates and
 * amounts, two dictionaries keyed by withholding category, withholding tables for three filing
 * statuses and a FilingStatusData entry for five statuses. Every property has a public setter, so
 * a change made through any holder of the shared instance is seen by all others, including the
 * calculator that stores it in its static constructor.
 */
using System;
using System.Collections.Generic;
using west.tax.us;

namespace west.tax.state.ca.y2009
{
    public class TaxData2010e : ITaxData
    {
        /// <summary>
        /// Set by the first GetInstance call and reused after that; protected so subclasses can
        /// reach it.
        /// </summary>
        protected static TaxData2010e mTaxDataInstance;

        /// <summary>
        /// The constructor adds entries for Single, MarriedFilingJoint, MarriedFilingSeparate,
        /// HeadOfHousehold and SurvivingSpouse, each a separate object.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
        {
            get { return mFilingStatusData; }
            set { mFilingStatusData = value; }
        }
        
        public decimal ExemptAllow
        {
            get { return mExemptAllow; }
            set { mExemptAllow = value; }
        }
        public decimal EstDeductionPerAllow
        {
            get { return mEstDeductionPerAllow; }
            set { mEstDeductionPerAllow = value; }
        }
        protected decimal mJchhCredit;
        public decimal JchhCredit
        {
            get { return mJchhCredit; }
            set { mJchhCredit = value; }
        }

        /// <summary>
        /// Filled for Single, Married1, Married2 and HeadOfHousehold, as is LowIncExempt; reading
        /// any other category through the indexer throws KeyNotFoundException.
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
        public Dictionary<WitholdingCategory, decimal> WhStandardDeduction
        {
            get { return mWhStandardDeduction; }
            set { mWhStandardDeduction = value; }
        }
        protected decimal mExemptAllow;
        public decimal CasdiCap
        {
            get { return mCasdiCap; }
            set { mCasdiCap = value; }
        }
        protected decimal mEstDeductionPerAllow;
        /// <summary>
        /// Defaults to CA, but the setter can change it on the shared instance.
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
        protected decimal mCasdiCap;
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
        protected TaxRateSchedule mCdccWorksheet;
        public TaxRateSchedule CdccWorksheet
        {
            get { return mCdccWorksheet; }
            set { mCdccWorksheet = value; }
        }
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
        /// Protected, so outside code goes through GetInstance while derived classes can still call
        /// it; every amount below is a plain literal with no computation.
        /// </summary>
        protected TaxData2010e()
        {
            mEstDeductionPerAllow = 83.0m;
            mExemptAllow = 8.98m;
            mJchhCredit = 394.353m;
            // 108 matches the single PersonalExemption set further down.
            mDependentExemption = 108.0m;
            mCasdiCap = 93316.0m;
            mCasdiRate = .011m;
            mDependentDeduction = 950.0m;
            mAmtRate = 0.0725m;

            // Four brackets whose second values fall from 0.50 through 0.43 and 0.34 as the first
            // values rise through 40000 and 70000, ending with 0.00 at the 100000 entry.
            mCdccWorksheet = new TaxRateSchedule( 
                new Bracket(0.00m,     0.50m),
                new Bracket(40000.00m, 0.43m),
                new Bracket(70000.00m, 0.34m),
                new Bracket(100000.00m,0.00m));
                
            // Worksheets:   
            WhStandardDeduction[WitholdingCategory.Married1] = 303.00m;
            // Single and Married1 share one amount, and the joint categories use double it:
            // 606 is 2 × 303.
            WhStandardDeduction[WitholdingCategory.Single] = 303.00m;
            WhStandardDeduction[WitholdingCategory.Married2] = 606.00m;
            WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 606.00m;
           
            // As with the standard deduction, Single and Married1 share one amount, 928, while
            // Married2 and HeadOfHousehold share 1855, one less than 2 × 928 = 1856.
            LowIncExempt[WitholdingCategory.Married1] = 928.00m;
            LowIncExempt[WitholdingCategory.Single] = 928.00m;
            LowIncExempt[WitholdingCategory.Married2] = 1855.00m;
            LowIncExempt[WitholdingCategory.HeadOfHousehold] = 1855.00m;

            // Filing Status' - Tax brackets
            WithholdingTables[FilingStatus.Single] =
               new TaxRateSchedule(
                    new Bracket(0.00m, 0.01375m),
                    new Bracket(588.00m, 0.02475m),
                    new Bracket(1394.00m, 0.04675m),
                    new Bracket(2202.00m, 0.06875m),
                    new Bracket(3056.00m, 0.09075m),
                    new Bracket(3862.00m, 0.10505m),
                    new Bracket(83334.00m, 0.11605m));
            // Head-of-household bounds are about twice the single bounds, for example 1176 = 2 ×
            // 588, while the rates match. There is no table for MarriedFilingSeparate or
            // SurvivingSpouse, so a lookup by those keys in this dictionary throws
            // KeyNotFoundException.
            WithholdingTables[FilingStatus.MarriedFilingJoint] =
              new TaxRateSchedule(
                    new Bracket(0.00m, 0.01375m),
                    new Bracket(1176.00m, 0.02475m),
                    new Bracket(2788.00m, 0.04675m),
                    new Bracket(4404.00m, 0.06875m),
                    new Bracket(6112.00m, 0.09075m),
                    new Bracket(7724.00m, 0.10505m),
                    new Bracket(83334.00m, 0.11605m));
            // All three withholding tables use the same seven rates, 0.01375 to 0.11605, and the
            // same top bound 83334. Joint bounds double the single ones exactly (3862 × 2 = 7724),
            // but head-of-household bounds only track the joint ones for two steps (1178, 2790)
            // and then fall below them, 3596 against 4404.
            WithholdingTables[FilingStatus.HeadOfHousehold] =
              new TaxRateSchedule(
                    new Bracket(0.00m, 0.01375m),
                    new Bracket(1178.00m, 0.02475m),
                    new Bracket(2790.00m, 0.04675m),
                    new Bracket(3596.00m, 0.06875m),
                    new Bracket(4452.00m, 0.09075m),
                    new Bracket(5258.00m, 0.10505m),
                    new Bracket(83334.00m, 0.11605m));

            // Assigning a new object to sd before each status keeps the values of each entry
            // apart.
            FilingStatusData sd = new FilingStatusData();
            
            sd.AmtExemptionPhaseout = 221674.00m;
            sd.AmtExemption = 59114.00m;
            // In every status ItemizedDeductionPhaseout equals ExemptionPhaseout.
            sd.ItemizedDeductionPhaseout= 163793.041m;
            sd.RentersCreditCap = 35065.828m;
            sd.RentersCredit = 60.00m;
            sd.StandardDeduction = 3637.00m;
            sd.PersonalExemption = 108.00m;
            sd.ExemptionPhaseout = 163793.041m;
            // Six brackets with second values rising from 0.0125 to 0.0955; MarriedFilingSeparate
            // repeats this schedule.
            sd.IncomeTaxSchedule = new TaxRateSchedule(
                new Bracket(00000.00m, 0.0125m),
                new Bracket(07194.00m, 0.0225m),
                new Bracket(17057.00m, 0.0425m),
                new Bracket(26921.00m, 0.0625m),
                new Bracket(37372.00m, 0.0825m),
                new Bracket(47230.00m, 0.0955m));

                FilingStatusData[FilingStatus.Single] =
                sd;

            // Joint amounts are mostly twice the single ones: StandardDeduction 7274 = 2 × 3637,
            // PersonalExemption 216 = 2 × 108, RentersCreditCap 70131.656 = 2 × 35065.828; the AMT
            // and phaseout figures are not exact doubles.
            sd = new FilingStatusData();

            sd.AmtExemptionPhaseout = 295564.00m;
            sd.AmtExemption = 78817.00m;
            sd.ItemizedDeductionPhaseout= 327591.177m;
            sd.RentersCreditCap = 70131.656m;
            sd.RentersCredit = 120.00m;
            sd.StandardDeduction = 7274.00m;
            sd.PersonalExemption = 216.00m;
            sd.ExemptionPhaseout = 327591.177m;
            // Bounds double the single schedule (7194 × 2 = 14388) up to the last, where 94459 is
            // one below 2 × 47230 = 94460.
            sd.IncomeTaxSchedule = new TaxRateSchedule(
                new Bracket(00000.00m, 0.0125m),
                new Bracket(14388.00m, 0.0225m),
                new Bracket(34114.00m, 0.0425m),
                new Bracket(53842.00m, 0.0625m),
                new Bracket(74744.00m, 0.0825m),
                new Bracket(94459.00m, 0.0955m)); 
               FilingStatusData[FilingStatus.MarriedFilingJoint] =
                sd;

            // Married filing separately repeats the single values and schedule, except that
            // AmtExemptionPhaseout and AmtExemption are 147781 and 39407 instead of 221674 and
            // 59114.
            sd = new FilingStatusData();
            sd.AmtExemptionPhaseout = 147781.00m;
            sd.AmtExemption = 39407.00m;
            sd.ItemizedDeductionPhaseout= 163793.041m;
            sd.RentersCreditCap = 35065.828m;
            sd.RentersCredit = 60.00m;
            sd.StandardDeduction = 3637.00m;
            sd.PersonalExemption = 108.00m;
            sd.ExemptionPhaseout = 163793.041m;
            sd.IncomeTaxSchedule = new TaxRateSchedule(
                new Bracket(00000.00m, 0.0125m),
                new Bracket(07194.00m, 0.0225m),
                new Bracket(17057.00m, 0.0425m),
                new Bracket(26921.00m, 0.0625m),
                new Bracket(37372.00m, 0.0825m),
                new Bracket(47230.00m, 0.0955m)); 
               FilingStatusData[FilingStatus.MarriedFilingSeparate] =
                  sd;

            // Head of household mixes the others: its AMT figures and PersonalExemption of 108
            // match single, its RentersCredit, RentersCreditCap and StandardDeduction of 7274
            // match joint, and its phaseouts of 245694.147 are its own.
            sd = new FilingStatusData();
            sd.AmtExemptionPhaseout = 221674.00m;
            sd.AmtExemption = 59114.00m;
            sd.ItemizedDeductionPhaseout= 245694.147m;
            sd.RentersCreditCap = 70131.656m;
            sd.RentersCredit = 120.00m;
            sd.StandardDeduction = 7274.00m;
            sd.PersonalExemption = 108.00m;
            sd.ExemptionPhaseout = 245694.147m;
            // Bounds start near the joint schedule (14398, 34115) but then run below it, with a
            // last bound of 64288 against 94459 for joint.
            sd.IncomeTaxSchedule = new TaxRateSchedule(
                new Bracket(00000.00m, 0.0125m),
                new Bracket(14398.00m, 0.0225m),
                new Bracket(34115.00m, 0.0425m),
                new Bracket(43977.00m, 0.0625m),
                new Bracket(54427.00m, 0.0825m),
                new Bracket(64288.00m, 0.0955m)); 
               FilingStatusData[FilingStatus.HeadOfHousehold] =
                  sd;

            // Surviving spouse copies every joint value and the joint schedule.
            sd = new FilingStatusData();
            sd.AmtExemptionPhaseout = 295564.00m;
            sd.AmtExemption = 78817.00m; 
            sd.ItemizedDeductionPhaseout= 327591.177m;
            sd.RentersCreditCap = 70131.656m;
            sd.RentersCredit = 120.00m;
            sd.StandardDeduction = 7274.00m;
            sd.PersonalExemption = 216.00m;
            sd.ExemptionPhaseout = 327591.177m;
            sd.IncomeTaxSchedule = new TaxRateSchedule(
                new Bracket(00000.00m, 0.0125m),
                new Bracket(14388.00m, 0.0225m),
                new Bracket(34114.00m, 0.0425m),
                new Bracket(53842.00m, 0.0625m),
                new Bracket(74744.00m, 0.0825m),
                new Bracket(94459.00m, 0.0955m)); 
               FilingStatusData[FilingStatus.SurvivingSpouse] =
                   sd;
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same object on later calls, so
        /// every caller shares one set of values and can change it.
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
