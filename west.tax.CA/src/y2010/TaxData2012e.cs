/*
 * Holds one set of California tax figures, built once in a protected constructor and handed out as
 * a single shared instance through GetInstance. The constructor fills the scalar amounts and
 * rates, a worksheet schedule, per-category withholding deductions and low-income amounts, three
 * withholding rate schedules, and one FilingStatusData record for each of five filing statuses,
 * each record with its own income tax schedule. Every property has a public setter, so a change
 * made through any holder of the instance changes what every other holder reads.
 * TaxCalculator2012Estimated obtains it through GetInstance in its static constructor.
 */
using System;
using System.Collections.Generic;
using west.tax.us;
using LitJson;

namespace west.tax.state.ca.y2010
{
    /// <summary>
    /// The only constructor is protected, so outside code gets an instance only through GetInstance
    /// or a subclass.
    /// </summary>
    public class TaxData2012e : ITaxData
    {
        /// <summary>
        /// Left null until the first GetInstance call, then reused by every later caller.
        /// </summary>
        protected static TaxData2012e mTaxDataInstance;

        #region Member declarations
        /// <summary>
        /// All of these are assigned in the constructor; before that the decimals are 0 and
        /// mCdccWorksheet is null.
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

        #endregion


        #region Properties
        public decimal JchhCredit { get { return mJchhCredit; } set { mJchhCredit = value; } }
        #endregion

        #region ITaxData Members
        /// <summary>
        /// The field initializer creates this map empty before the constructor body runs and adds
        /// the five status records. Assigning through the setter replaces the whole map, including
        /// those records.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData { get { return mFilingStatusData; } 
            set { mFilingStatusData = value; } }
        
        public decimal ExemptAllow { get { return mExemptAllow; } set { mExemptAllow = value; } }

        /// <summary>
        /// Keyed by WitholdingCategory rather than FilingStatus. The constructor fills four
        /// categories: Single, Married1, Married2 and HeadOfHousehold.
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
        public Dictionary<WitholdingCategory, decimal> WhStandardDeduction { get { return mWhStandardDeduction; } set { mWhStandardDeduction = value; } }

        public decimal EstDeductionPerAllow { get { return mEstDeductionPerAllow; } set { mEstDeductionPerAllow = value; } }

        public decimal CasdiCap { get { return mCasdiCap; } set { mCasdiCap = value; } }
        /// <summary>
        /// Defaults to Jurisdiction.CA, and the constructor never changes it.
        /// </summary>
        protected Jurisdiction mState = Jurisdiction.CA;
        public Jurisdiction State { get { return mState; } set { mState = value; } }
        /// <summary>
        /// Uses the same four categories as WhStandardDeduction. Married2 and HeadOfHousehold get
        /// exactly twice the Single amount (2 × 1025.15 = 2050.3).
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();
        public Dictionary<WitholdingCategory, decimal> LowIncExempt { get { return mLowIncExempt; } set { mLowIncExempt = value; } }
        
        public decimal DependentDeduction { get { return mDependentDeduction; } set { mDependentDeduction = value; } }

        public decimal CasdiRate { get { return mCasdiRate; } set { mCasdiRate = value; } }

        public decimal DependentExemption { get { return mDependentExemption; } set { mDependentExemption = value; } }

        public TaxRateSchedule CdccWorksheet { get { return mCdccWorksheet; } set { mCdccWorksheet = value; } }
        /// <summary>
        /// The constructor gives tables only to Single, MarriedFilingJoint and HeadOfHousehold, so
        /// an indexer lookup for any other FilingStatus throws KeyNotFoundException.
        /// </summary>
        protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus,TaxRateSchedule>();
        public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables { get { return mWithholdingTables; } set { mWithholdingTables = value; } }

        public decimal AmtRate { get { return mAmtRate; } set { mAmtRate = value; } }
        #endregion

        #region Constructor

        protected TaxData2012e()
        {
            // An int divided by a decimal literal is computed in decimal, so no digits are lost:
            // 830 / 10.0m = 83.0 and 917 / 100.00m = 9.17, whereas plain 917 / 100 would be
            // integer division giving 9.
            mEstDeductionPerAllow = 830 / 10.0m;
            mExemptAllow = 917/100.00m;
            // 3974451 / 10000.0m = 397.4451.
            mJchhCredit = 3974451/10000.0m;
            mDependentExemption = 299.97m;
            mCasdiCap = 94249.16m;
            // 12 / 1000.00m = 0.012, and two lines down 7 / 100.0m = 0.07.
            mCasdiRate = 12 / 1000.00m;
            mDependentDeduction = 950.0m;
            mAmtRate = 7 / 100.0m;
            // The four Bracket calls take first values 0, 40000, 70000 and 100000 in ascending
            // order, with second values of 0.5, 0.43, 0.34 and 0.
            mCdccWorksheet = new TaxRateSchedule(new Bracket(0,5/10.0m), new Bracket(40000,43/100.0m), new Bracket(70000,34/100.0m), new Bracket(100000,0));

            // Single and Married1 share one value, and Married2 and HeadOfHousehold share another.
            WhStandardDeduction[WitholdingCategory.Single] = 308.78427m;
            WhStandardDeduction[WitholdingCategory.Married1] = 308.78427m;
            WhStandardDeduction[WitholdingCategory.Married2] = 618.12m;
            WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 618.12m;

            LowIncExempt[WitholdingCategory.Single] = 1025.15m;
            LowIncExempt[WitholdingCategory.Married1] = 1025.15m;
            LowIncExempt[WitholdingCategory.Married2] = 2050.3m;
            LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2050.3m;
            // Bracket first values are scaled down by 1000.0m, e.g. 599224.92m / 1000.0m =
            // 599.22492. The rates run 0.01, 0.02, 0.04, 0.06, 0.08, 0.093 (9.3m / 100.0m) and
            // 0.103, and the top bracket starts at 84924846.06m / 1000.0m = 84924.84606.
            WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(new Bracket(0,1/100.0m),
new Bracket(599224.92m/1000.0m,2/100.0m),
new Bracket(1420611.46m/1000.0m,4/100.0m),
new Bracket(2244036.18m/1000.0m,6/100.0m),
new Bracket(3114339.04m/1000.0m,8/100.0m),
new Bracket(3935725.58m/1000.0m,9.3m/100.0m),
new Bracket(84924846.06m/1000.0m,10.3m/100.0m)
); 
 // Each first value except the last is exactly twice the Single one, e.g. 2 × 599224.92 =
 // 1198449.84. The top bracket starts at the same 84924.84606.
 WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(new Bracket(0,1/100.0m),
new Bracket(1198449.84m/1000.0m,2/100.0m),
new Bracket(2841222.92m/1000.0m,4/100.0m),
new Bracket(4488072.36m/1000.0m,6/100.0m),
new Bracket(6228678.08m/1000.0m,8/100.0m),
new Bracket(7871451.16m/1000.0m,9.3m/100.0m),
new Bracket(84924846.06m/1000.0m,10.3m/100.0m)
); 
 WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(new Bracket(0,1/100.0m),
new Bracket(1200488.02m/1000.0m,2/100.0m),
new Bracket(284326.11m/100.0m,4/100.0m),
new Bracket(3664647.64m/1000.0m,6/100.0m),
new Bracket(4536988.68m/1000.0m,8/100.0m),
new Bracket(5358375.22m/1000.0m,9.3m/100.0m),
new Bracket(84924846.06m/1000.0m,10.3m/100.0m)
); 
 
            // Each FilingStatusData record is filled completely before it is stored. Unlike the
            // withholding tables, this income tax schedule has six brackets and stops at 0.093 (93
            // / 1000.0m), with no 0.103 bracket.
            FilingStatusData single = new FilingStatusData();
            single.AmtExemptionPhaseout = 227938.84121m;
            single.AmtExemption = 60784.64214m;
            single.ItemizedDeductionPhaseout = 165282.13074m;
            single.RentersCreditCap = 35384.84298m;
            single.RentersCredit = 60m;
            single.StandardDeduction = 3706.7m;
            single.PersonalExemption = 100.88991m;
            single.ExemptionPhaseout = 165282.13074m;
            single.IncomeTaxSchedule = new TaxRateSchedule(new Bracket(0, 1 / 100.0m),
                                                            new Bracket(7259.99716m, 2 / 100.0m),
                                                            new Bracket(17212.4301m, 4 / 100.0m),
                                                            new Bracket(27165.88213m, 6 / 100.0m),
                                                            new Bracket(37711.42545m, 8 / 100.0m),
                                                            new Bracket(47658.76294m, 93 / 1000.0m)
                    );
            // Dictionary.Add throws ArgumentException on a duplicate key, so each record is added
            // only when its status is not already present.
            if(!FilingStatusData.ContainsKey(FilingStatus.Single))
            { 
                FilingStatusData.Add(FilingStatus.Single,single);
            } 

            // RentersCreditCap, RentersCredit, StandardDeduction, PersonalExemption and the
            // bracket starts are exactly twice the single values, e.g. 2 × 7259.99716 =
            // 14519.99432 and 2 × 100.88991 = 201.77982. The AMT and phaseout amounts are not
            // doubled.
            FilingStatusData marriedjointly = new FilingStatusData();
            marriedjointly.AmtExemptionPhaseout = 303917.09616m;
            marriedjointly.AmtExemption = 81044.15134m;
            marriedjointly.ItemizedDeductionPhaseout = 330568.33784m;
            marriedjointly.RentersCreditCap = 70769.68596m;
            marriedjointly.RentersCredit = 120m;
            marriedjointly.StandardDeduction = 7413.4m;
            marriedjointly.PersonalExemption = 201.77982m;
            marriedjointly.ExemptionPhaseout = 330568.33784m;
            marriedjointly.IncomeTaxSchedule = new TaxRateSchedule(new Bracket(0, 1 / 100.0m),
                                                            new Bracket(14519.99432m, 2 / 100.0m),
                                                             new Bracket(34424.8602m, 4 / 100.0m),
                                                             new Bracket(54331.76426m, 6 / 100.0m),
                                                             new Bracket(75422.8509m, 8 / 100.0m),
                                                             new Bracket(95317.52588m, 93 / 1000.0m)
                    ); 
            if(!FilingStatusData.ContainsKey(FilingStatus.MarriedFilingJoint))
            { 
                FilingStatusData.Add(FilingStatus.MarriedFilingJoint,marriedjointly);
            } 

            // Head of household reuses the single AMT amounts and PersonalExemption, plus the
            // married-joint RentersCreditCap, RentersCredit and StandardDeduction. Its phaseouts
            // and brackets are its own.
            FilingStatusData headofhousehold = new FilingStatusData();
            headofhousehold.AmtExemptionPhaseout = 227938.84121m;
            headofhousehold.AmtExemption =   60784.64214m;
            headofhousehold.ItemizedDeductionPhaseout = 247927.27247m;
            headofhousehold.RentersCreditCap = 70769.68596m;
            headofhousehold.RentersCredit = 120m;
            headofhousehold.StandardDeduction = 7413.4m;
            headofhousehold.PersonalExemption = 100.88991m;
            headofhousehold.ExemptionPhaseout = 247927.27247m;
            headofhousehold.IncomeTaxSchedule = new TaxRateSchedule(new Bracket(0, 1 / 100.0m),
                                                            new Bracket(14529.16613m, 2 / 100.0m),
                                                            new Bracket(34424.8602m, 4 / 100.0m),
                                                            new Bracket(44376.27405m, 6 / 100.0m),
                                                            new Bracket(54921.81737m, 8 / 100.0m),
                                                            new Bracket(64872.21213m, 93 / 1000.0m)
                    );
            if(!FilingStatusData.ContainsKey(FilingStatus.HeadOfHousehold))
            { 
                FilingStatusData.Add(FilingStatus.HeadOfHousehold,headofhousehold);
            } 

            // Married filing separately matches single in every field except the two AMT amounts,
            // which are lower at 40521.05658 and 151957.52899.
            FilingStatusData marriedfilingseparately = new FilingStatusData();
            marriedfilingseparately.AmtExemptionPhaseout = 151957.52899m;
            marriedfilingseparately.AmtExemption = 40521.05658m;
            marriedfilingseparately.ItemizedDeductionPhaseout = 165282.13074m;
            marriedfilingseparately.RentersCreditCap = 35384.84298m;
            marriedfilingseparately.RentersCredit = 60m;
            marriedfilingseparately.StandardDeduction = 3706.7m;
            marriedfilingseparately.PersonalExemption = 100.88991m;
            marriedfilingseparately.ExemptionPhaseout = 165282.13074m;
            marriedfilingseparately.IncomeTaxSchedule = new TaxRateSchedule(new Bracket(0, 1 / 100.0m),
                                                            new Bracket(7259.99716m, 2 / 100.0m),
                                                            new Bracket(17212.4301m, 4 / 100.0m),
                                                            new Bracket(27165.88213m, 6 / 100.0m),
                                                            new Bracket(37711.42545m, 8 / 100.0m),
                                                            new Bracket(47658.76294m, 93 / 1000.0m)
                    );
            if(!FilingStatusData.ContainsKey(FilingStatus.MarriedFilingSeparate))
            { 
                FilingStatusData.Add(FilingStatus.MarriedFilingSeparate,marriedfilingseparately);
            } 

            // The SurvivingSpouse record, held in the variable qw, repeats every married-joint
            // value, including its income tax schedule.
            FilingStatusData qw = new FilingStatusData();
            qw.AmtExemptionPhaseout = 303917.09616m;
            qw.AmtExemption = 81044.15134m;
            qw.ItemizedDeductionPhaseout = 330568.33784m;
            qw.RentersCreditCap = 70769.68596m;
            qw.RentersCredit = 120m;
            qw.StandardDeduction = 7413.4m;
            qw.PersonalExemption = 201.77982m;
            qw.ExemptionPhaseout = 330568.33784m;
            qw.IncomeTaxSchedule = new TaxRateSchedule(new Bracket(0, 1 / 100.0m),
                                                        new Bracket(14519.99432m, 2 / 100.0m),
                                                        new Bracket(34424.8602m, 4 / 100.0m),
                                                        new Bracket(54331.76426m, 6 / 100.0m),
                                                        new Bracket(75422.8509m, 8 / 100.0m),
                                                        new Bracket(95317.52588m, 93 / 1000.0m)
                    ); 
            if(!FilingStatusData.ContainsKey(FilingStatus.SurvivingSpouse))
            { 
                FilingStatusData.Add(FilingStatus.SurvivingSpouse,qw);
            } 
        }
        #endregion

        #region Singleton stuff
        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call,
        /// so all users share and can modify one set of values.
        /// </summary>
        public static TaxData2012e GetInstance()
        {
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData2012e();
                
            }
            return mTaxDataInstance;
        }
        #endregion
    }
}
