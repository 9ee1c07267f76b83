/*
 * Holds one set of California tax figures, built once and handed out as a shared object.
 * GetInstance creates the object on its first call, and the protected constructor fills in the
 * figures: flat amounts and rates, per-category withholding deductions and exemptions, withholding
 * bracket tables, and one FilingStatusData record per filing status. Each record holds an income
 * tax schedule plus AMT, phaseout, renter's credit, deduction and exemption amounts. The
 * properties return the stored dictionaries and objects themselves, so a change made through them
 * is seen by every caller holding the instance.
 */
using System.Collections.Generic;
using west.tax;
using west.tax.us;

namespace west.tax.state.ca.y2012
{
    public class TaxData2014e : ITaxData
    {

        /// <summary>
        /// Shared by all callers through GetInstance; it stays null until the first call and
        /// afterwards always points at the same object.
        /// </summary>
        protected static TaxData2014e mTaxDataInstance = null;

        protected decimal mJchhCredit;
        protected decimal mExemptAllow;
        protected decimal mEstDeductionPerAllow;
        /// <summary>
        /// Keyed by filing status; the constructor adds five keys, and SurvivingSpouse points to
        /// the same object as MarriedFilingJoint. Indexing a key that was never added throws
        /// KeyNotFoundException.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        protected decimal mCasdiCap;
        protected decimal mDependentDeduction;
        protected decimal mCasdiRate;
        /// <summary>
        /// Defaults to CA through this initializer; the constructor leaves it alone, though the
        /// setter can change it.
        /// </summary>
        protected Jurisdiction mState = Jurisdiction.CA;
        protected decimal mDependentExemption;

        /// <summary>
        /// Filled for four withholding categories in the constructor. This initializer must create
        /// the dictionary first, since the constructor writes into it through the property.
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
        protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();
        protected TaxRateSchedule mCdccWorksheet;
        /// <summary>
        /// Only Single, HeadOfHousehold and MarriedFilingJoint get a table, so lookups for any
        /// other status find no entry.
        /// </summary>
        protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();

        protected decimal mAmtRate;



        public decimal JchhCredit
        {
            get { return mJchhCredit; }
            set { mJchhCredit = value; }
        }

        /// <summary>
        /// The setter replaces the whole dictionary on the shared instance, so every later reader
        /// of the singleton sees the new one.
        /// </summary>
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

        public Dictionary<WitholdingCategory, decimal> WhStandardDeduction
        {
            get { return mWhStandardDeduction; }
            set { mWhStandardDeduction = value; }
        }


        // End of year estimated amount deducted per exemption
        public decimal EstDeductionPerAllow
        {
            get { return mEstDeductionPerAllow; }
            set { mEstDeductionPerAllow = value; }
        }

        public decimal CasdiCap
        {
            get { return mCasdiCap; }
            set { mCasdiCap = value; }
        }

        public Jurisdiction State
        {
            get { return mState; }
            set { mState = value; }
        }

        public Dictionary<WitholdingCategory, decimal> LowIncExempt
        {
            get { return mLowIncExempt; }
            set { mLowIncExempt = value; }
        }

        //CA 540 Line 34, dependant exemption allowance
        public decimal DependentDeduction
        {
            get { return mDependentDeduction; }
            set { mDependentDeduction = value; }
        }

        // California state disability insurance rate.
        public decimal CasdiRate
        {
            get { return mCasdiRate; }
            set { mCasdiRate = value; }
        }

        // CA 540 Line 7, dependant exemption allowance
        public decimal DependentExemption
        {
            get { return mDependentExemption; }
            set { mDependentExemption = value; }
        }

        // California worksheet - Computation of child and dependent care expenses credit (Form 3506)
        public TaxRateSchedule CdccWorksheet
        {
            get { return mCdccWorksheet; }
            set { mCdccWorksheet = value; }
        }

        public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables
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
        /// Creates the instance on the first call and returns that same object on every later call,
        /// so the constructor's values are built only once.
        /// </summary>
        public static TaxData2014e GetInstance()
        {
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData2014e();
            }
            return mTaxDataInstance;
        }

        /// <summary>
        /// Protected so outside code obtains the object through GetInstance. Field initializers run
        /// before this body, so the dictionaries it fills already exist and mState is already CA.
        /// </summary>
        protected TaxData2014e ()
        {	
            mEstDeductionPerAllow = 83.00m;
            mExemptAllow = 9.53m;
            mJchhCredit = 424.0m;
            mDependentExemption = 333.00m;
            mCasdiCap = 102797.00m;
            // Rates are stored as fractions: 1.00m / 100.0m gives 0.01, and 7.00m / 100.0m below
            // gives 0.07.
            mCasdiRate = 1.00m / 100.0m;
            mDependentDeduction = 985.00m;
            mAmtRate = 7.00m / 100.0m;
            // Unlike the other schedules, this one writes the second value of each bracket
            // directly as a fraction. The values fall from 0.50 to 0.00 as the first value rises
            // from 0 to 100000.
            mCdccWorksheet = new TaxRateSchedule (
                new Bracket (0m, 0.50m),
                new Bracket (40000m, 0.43m),
                new Bracket (70000m, 0.34m),
                new Bracket (100000m, 0.00m)
                );



            // Personal credit is gone.
            WhStandardDeduction[WitholdingCategory.Single] = 326.00m;
            // Married1 matches Single at 326.00, while HeadOfHousehold and Married2 carry twice
            // that, 652.00.
            WhStandardDeduction[WitholdingCategory.Married1] = 326.00m;
            WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 652.00m;
            WhStandardDeduction[WitholdingCategory.Married2] = 652.00m;

            // Follows the same pattern as the deduction above: 1084.00 for Single and Married1,
            // doubled to 2168.00 for the other two categories.
            LowIncExempt[WitholdingCategory.Single] = 1084.00m;
            LowIncExempt[WitholdingCategory.Married1] = 1084.00m;
            LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2168.00m;
            LowIncExempt[WitholdingCategory.Married2] = 2168.00m;
            // Each Bracket pairs a first value with a rate written as a percent over 100, so 1.1m
            // / 100.0m is 0.011. The first values rise bracket by bracket, and this table and the
            // HeadOfHousehold one hold ten brackets each.
            WithholdingTables[FilingStatus.Single] = new TaxRateSchedule (
                new Bracket (0m, 1.1m / 100.0m),
                new Bracket (634.00m, 2.2m / 100.0m),
                new Bracket (1502.00m, 4.4m / 100.0m),
                new Bracket (2368.00m, 6.6m / 100.0m),
                new Bracket (3289.00m, 8.8m / 100.0m),
                new Bracket (4155.00m, 10.23m / 100.0m),
                new Bracket (21230.00m, 11.33m / 100.0m),
                new Bracket (25475.00m, 12.43m / 100.0m),
                new Bracket (42458.00m, 13.53m / 100.0m),
                new Bracket (84917.00m, 14.63m / 100.0m)
                );

            WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule (
                new Bracket (0m, 1.1m / 100.0m),
                new Bracket (1268.00m, 2.2m / 100.0m),
                new Bracket (3002.00m, 4.4m / 100.0m),
                new Bracket (3870.00m, 6.6m / 100.0m),
                new Bracket (4789.00m, 8.8m / 100.0m),
                new Bracket (5657.00m, 10.23m / 100.0m),
                new Bracket (28872.00m, 11.33m / 100.0m),
                new Bracket (34646.00m, 12.43m / 100.0m),
                new Bracket (57743.00m, 13.53m / 100.0m),
                new Bracket (84917.00m, 14.63m / 100.0m)
                );

            // Holds nine brackets rather than ten; its top bracket starts at 84917.00, as in the
            // other two tables.
            WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule (
                new Bracket (0m, 1.1m / 100.0m),
                new Bracket (1268.00m, 2.2m / 100.0m),
                new Bracket (3004.00m, 4.4m / 100.0m),
                new Bracket (4736.00m, 6.6m / 100.0m),
                new Bracket (6579.00m, 8.8m / 100.0m),
                new Bracket (8311.00m, 10.23m / 100.0m),
                new Bracket (42460.00m, 11.33m / 100.0m),
                new Bracket (50950.00m, 12.43m / 100.0m),
                new Bracket (84917.00m, 14.63m / 100.0m)
                );

            // Each status entry is added before its members are set, because reading
            // FilingStatusData[status] for a key not yet added would throw KeyNotFoundException.
            FilingStatusData[FilingStatus.Single] = new FilingStatusData();
            // Income schedules use the same percent-over-100 form, with nine brackets each running
            // from 1.0 to 12.3 percent.
            FilingStatusData[FilingStatus.Single].IncomeTaxSchedule = new TaxRateSchedule (
                new Bracket (0m, 1.0m / 100.0m),
                new Bracket (7700.00m, 2.0m / 100.0m),
                new Bracket (18300.00m, 4.0m / 100.0m),
                new Bracket (28900.00m, 6.0m / 100.0m),
                new Bracket (40125.00m, 8.0m / 100.0m),
                new Bracket (50725.00m, 9.3m / 100.0m),
                new Bracket (259325.00m, 10.3m / 100.0m),
                new Bracket (311200.00m, 11.3m / 100.0m),
                new Bracket (518650.00m, 12.3m / 100.0m)
                );
            FilingStatusData[FilingStatus.Single].AmtExemptionPhaseout = 242812.00m;
            FilingStatusData[FilingStatus.Single].AmtExemption = 64751.00m;
            // Within each status, ItemizedDeductionPhaseout and ExemptionPhaseout use the same
            // figure, here 176068.00.
            FilingStatusData[FilingStatus.Single].ItemizedDeductionPhaseout = 176068.00m;
            FilingStatusData[FilingStatus.Single].RentersCreditCap = 37694.00m;
            FilingStatusData[FilingStatus.Single].RentersCredit = 60.00m;
            FilingStatusData[FilingStatus.Single].StandardDeduction = 3914.00m;
            FilingStatusData[FilingStatus.Single].PersonalExemption = 108.00m;
            FilingStatusData[FilingStatus.Single].ExemptionPhaseout = 176068.00m;

            // Standard deduction, personal exemption, renter's credit and its cap here are exactly
            // double the Single amounts; for example, 3914.00 times 2 is 7828.00.
            FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData();
            FilingStatusData[FilingStatus.MarriedFilingJoint].IncomeTaxSchedule = new TaxRateSchedule (
                new Bracket (0m, 1.0m / 100.0m),
                new Bracket (15450.00m, 2.0m/ 100.0m),
                new Bracket (36650.00m, 4.0m/ 100.0m),
                new Bracket (57850.00m, 6.0m/ 100.0m),
                new Bracket (80300.00m, 8.0m/ 100.0m),
                new Bracket (101500.00m, 9.3m/ 100.0m),
                new Bracket (518650.00m, 10.3m/ 100.0m),
                new Bracket (622400.00m, 11.3m/ 100.0m),
                new Bracket (1037325.00m, 12.3m/ 100.0m)
                );
            FilingStatusData[FilingStatus.MarriedFilingJoint].AmtExemptionPhaseout = 323750.00m;
            FilingStatusData[FilingStatus.MarriedFilingJoint].AmtExemption = 86333.00m;
            FilingStatusData[FilingStatus.MarriedFilingJoint].ItemizedDeductionPhaseout = 352140.00m;
            FilingStatusData[FilingStatus.MarriedFilingJoint].RentersCreditCap = 75388.00m;
            FilingStatusData[FilingStatus.MarriedFilingJoint].RentersCredit = 120.00m;
            FilingStatusData[FilingStatus.MarriedFilingJoint].StandardDeduction = 7828.00m;
            FilingStatusData[FilingStatus.MarriedFilingJoint].PersonalExemption = 216.00m;
            FilingStatusData[FilingStatus.MarriedFilingJoint].ExemptionPhaseout = 352140.00m;

            // HeadOfHousehold mixes figures: its AMT exemption and phaseout and its personal
            // exemption match Single, while its standard deduction and renter's credit amounts
            // match MarriedFilingJoint.
            FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData();
            FilingStatusData[FilingStatus.HeadOfHousehold].IncomeTaxSchedule = new TaxRateSchedule (
                new Bracket (0m, 1.0m / 100.0m),
                new Bracket (15450.00m, 2.0m / 100.0m),
                new Bracket (36650.00m, 4.0m / 100.0m),
                new Bracket (47250.00m, 6.0m / 100.0m),
                new Bracket (58475.00m, 8.0m / 100.0m),
                new Bracket (69075.00m, 9.3m / 100.0m),
                new Bracket (352675.00m, 10.3m / 100.0m),
                new Bracket (423200.00m, 11.3m / 100.0m),
                new Bracket (705375.00m, 12.3m / 100.0m)
                );
            FilingStatusData[FilingStatus.HeadOfHousehold].AmtExemptionPhaseout = 242812.00m;
            FilingStatusData[FilingStatus.HeadOfHousehold].AmtExemption = 64751.00m;
            FilingStatusData[FilingStatus.HeadOfHousehold].ItemizedDeductionPhaseout = 264106.00m;
            FilingStatusData[FilingStatus.HeadOfHousehold].RentersCreditCap = 75388.00m;
            FilingStatusData[FilingStatus.HeadOfHousehold].RentersCredit = 120.00m;
            FilingStatusData[FilingStatus.HeadOfHousehold].StandardDeduction = 7828.00m;
            FilingStatusData[FilingStatus.HeadOfHousehold].PersonalExemption = 108.00m;
            FilingStatusData[FilingStatus.HeadOfHousehold].ExemptionPhaseout = 264106.00m;

            // Uses the same income schedule, deduction, exemption and renter's credit figures as
            // Single, but smaller AMT amounts: a 43166.00 exemption and a 161874.00 phaseout,
            // against 64751.00 and 242812.00.
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData();
            FilingStatusData[FilingStatus.MarriedFilingSeparate].IncomeTaxSchedule = new TaxRateSchedule (
                new Bracket (0m, 1.0m / 100.0m),
                new Bracket (7700.00m, 2.0m / 100.0m),
                new Bracket (18300.00m, 4.0m / 100.0m),
                new Bracket (28900.00m, 6.0m / 100.0m),
                new Bracket (40125.00m, 8.0m / 100.0m),
                new Bracket (50725.00m, 9.3m / 100.0m),
                new Bracket (259325.00m, 10.3m / 100.0m),
                new Bracket (311200.00m, 11.3m / 100.0m),
                new Bracket (518650.00m, 12.3m / 100.0m)
                );
            FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtExemptionPhaseout = 161874.00m;
            FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtExemption = 43166.00m;
            FilingStatusData[FilingStatus.MarriedFilingSeparate].ItemizedDeductionPhaseout = 176068.00m;
            FilingStatusData[FilingStatus.MarriedFilingSeparate].RentersCreditCap = 37694.00m;
            FilingStatusData[FilingStatus.MarriedFilingSeparate].ExemptionPhaseout = 176068.00m;
            FilingStatusData[FilingStatus.MarriedFilingSeparate].RentersCredit = 60.00m;
            FilingStatusData[FilingStatus.MarriedFilingSeparate].StandardDeduction = 3914.00m;
            FilingStatusData[FilingStatus.MarriedFilingSeparate].PersonalExemption = 108.00m;

            // SurvivingSpouse gets the same object rather than a copy, so a change made through
            // either key appears under both.
            FilingStatusData[FilingStatus.SurvivingSpouse] = FilingStatusData[FilingStatus.MarriedFilingJoint];
        }
    }
}
