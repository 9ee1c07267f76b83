/*
 * Holds one fixed set of California tax figures, built once and shared. The protected constructor
 * fills every rate, cap, allowance, withholding table and per-filing-status record with literal
 * values, and GetInstance hands out a single lazily created instance. Callers read the figures
 * through properties. Every property, including each dictionary, has a public setter, so a change
 * made through one reference is seen by every later caller of GetInstance. Apart from the
 * constructor and GetInstance, the class has no logic; the brackets and caps are only stored here.
 */
using System.Collections.Generic;
using System.Linq;
using west.support;
using west.tax;
using west.tax.us;
using west.tax.state.ca.y2009;

namespace west.tax.state.ca.y2009
{
    /// <summary>
    /// Implements ITaxData with a protected constructor, so outside code reaches the figures only
    /// through GetInstance or a subclass.
    /// </summary>
    public class TaxData2011e : ITaxData
    {
        /// <summary>
        /// Shared cache for GetInstance; stays null until the first call and is then reused, so
        /// there is one set of figures per process.
        /// </summary>
        protected static TaxData2011e mTaxDataInstance;
        
        // JCHH Tax Credit
        protected decimal mJchhCredit;

        public decimal JchhCredit {
            get{return mJchhCredit;}
            set {mJchhCredit = value;}
        }

        // Filing Status Data
        protected Dictionary<FilingStatus,FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus,FilingStatusData>();
        /// <summary>
        /// Keyed by filing status; the constructor adds five entries: Single, MarriedFilingJoint,
        /// MarriedFilingSeparate, HeadOfHousehold and SurvivingSpouse. Assigning a new dictionary
        /// through the setter drops all of them from the shared instance.
        /// </summary>
        public Dictionary<FilingStatus,FilingStatusData>  FilingStatusData {
            get { return mFilingStatusData; }
            set { mFilingStatusData = value; }
        }        
       
        // Personal Exemption 
        protected decimal mExemptAllow;
        public decimal ExemptAllow {
            get{return mExemptAllow;}
            set {mExemptAllow = value;}
        }

        
        // Withholding Allowance 
        protected Dictionary<WitholdingCategory,decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
        /// <summary>
        /// Keyed by withholding category; the two categories given 624.18 carry exactly twice the
        /// 312.09 given to the other two.
        /// </summary>
        public Dictionary<WitholdingCategory,decimal> WhStandardDeduction {
            get { return mWhStandardDeduction; }
            set { mWhStandardDeduction = value; }
        }
        

        // Estimated Deduction 
        protected decimal mEstDeductionPerAllow;
        public decimal EstDeductionPerAllow {
            get{return mEstDeductionPerAllow;}
            set {mEstDeductionPerAllow = value;}
        }

        // State Disability
        protected decimal mCasdiCap;
        public decimal CasdiCap {
            get{return mCasdiCap;}
            set {mCasdiCap = value;}
        }
        
        // Jurisdiction 
        protected Jurisdiction mState = Jurisdiction.CA;
        public Jurisdiction State {
            get { return mState; }
            set { mState = value; }
        }

        /// <summary>
        /// Filled for the same four withholding categories as WhStandardDeduction; reading a
        /// category that was never added through the indexer throws KeyNotFoundException.
        /// </summary>
        protected Dictionary<WitholdingCategory,decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();
        public Dictionary<WitholdingCategory,decimal> LowIncExempt {
            get { return mLowIncExempt; }
            set { mLowIncExempt = value; }
        }

        // Dependent Deduction 
        protected decimal mDependentDeduction;
        public decimal DependentDeduction {
            get{return mDependentDeduction;}
            set {mDependentDeduction = value;}
        }
        
        // CASDI 
        protected decimal mCasdiRate;
        public decimal CasdiRate {
            get{return mCasdiRate;}
            set {mCasdiRate = value;}
        }
        
        // Dependent Exemption 
        protected decimal mDependentExemption;
        public decimal DependentExemption {
            get{return mDependentExemption;}
            set {mDependentExemption = value;}
        }
        
        // Worksheet calculation 
        protected TaxRateSchedule mCdccWorksheet;
        public TaxRateSchedule CdccWorksheet {
            get{return mCdccWorksheet;}
            set {mCdccWorksheet = value;}
        }
        
        // Withholding Tables 
        protected Dictionary<FilingStatus,TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus,TaxRateSchedule>();
        /// <summary>
        /// Holds tables for Single, MarriedFilingJoint and HeadOfHousehold only. Reading
        /// MarriedFilingSeparate or SurvivingSpouse through the indexer throws
        /// KeyNotFoundException, so those statuses need TryGetValue or a mapping by the caller.
        /// </summary>
        public Dictionary<FilingStatus,TaxRateSchedule> WithholdingTables {
            get { return mWithholdingTables; }
            set { mWithholdingTables = value; }
        }        
        
        // Alternative Minimum Tax 
        protected decimal mAmtRate;
        public decimal AmtRate {
            get{return mAmtRate;}
            set {mAmtRate = value;}
        }
        
        /// <summary>
        /// Only assigns values; no step reads an earlier one. The only ordering need is that the
        /// dictionaries, created by the field initializers, already exist before the indexer
        /// assignments below fill them.
        /// </summary>
        protected TaxData2011e()
        {
            mEstDeductionPerAllow = 83.0M;
            mExemptAllow = 9.25M;
            mJchhCredit = 406.18359M;
            // Same figure as the single-filer PersonalExemption set further down. The two are
            // separate fields, so changing one leaves the other as it is.
            mDependentExemption = 111.24M;
            mCasdiCap = 96115.48M;
            mCasdiRate = 0.011M;
            mDependentDeduction = 900.0M;
            mAmtRate = 0.07M;
            
            // Four brackets, each built from two decimals. The first values rise 0, 40000, 70000,
            // 100000, while the second values fall 0.5, 0.43, 0.34 and end at 0.0.
            mCdccWorksheet = new TaxRateSchedule (new Bracket[] {
                   new Bracket ( 0.0M, 0.5M ),  
                   new Bracket ( 40000.0M, 0.43M ),  
                   new Bracket ( 70000.0M, 0.34M ),  
                   new Bracket ( 100000.0M, 0.0M )});
                            

            // Single and Married1 share one figure; HeadOfHousehold and Married2 share another.
            WhStandardDeduction[WitholdingCategory.Married1] = 312.09M;
            WhStandardDeduction[WitholdingCategory.Single] = 312.09M;
            WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 624.18M;
            WhStandardDeduction[WitholdingCategory.Married2] = 624.18M;
             
            // Uses the same pairing of categories as WhStandardDeduction.
            LowIncExempt[WitholdingCategory.Married1] = 955.84M;
            LowIncExempt[WitholdingCategory.Single] = 955.84M;
            LowIncExempt[WitholdingCategory.HeadOfHousehold] = 1910.65M;
            LowIncExempt[WitholdingCategory.Married2] = 1910.65M;

            
            // Seven brackets per table with first values ascending from 0. All three tables use
            // the same second values, 0.01 through 0.103, and share the top threshold 85834.02.
            WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(new Bracket[] {
                   new Bracket ( 0.0M, 0.01M ),  
                   new Bracket ( 605.64M, 0.02M ),  
                   new Bracket ( 1435.82M, 0.04M ),  
                   new Bracket ( 2268.06M, 0.06M ),  
                   new Bracket ( 3147.68M, 0.08M ),  
                   new Bracket ( 3977.86M, 0.093M ),  
                   new Bracket ( 85834.02M, 0.103M )});
           
            // Every threshold below the top is twice the Single one, for example 605.64 × 2 =
            // 1211.28 and 3977.86 × 2 = 7955.72. The top threshold, 85834.02, is not doubled.
            WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(new Bracket[] {
                   new Bracket ( 0.0M, 0.01M ),  
                   new Bracket ( 1211.28M, 0.02M ),  
                   new Bracket ( 2871.64M, 0.04M ),  
                   new Bracket ( 4536.12M, 0.06M ),  
                   new Bracket ( 6295.36M, 0.08M ),  
                   new Bracket ( 7955.72M, 0.093M ),  
                   new Bracket ( 85834.02M, 0.103M )});
           
            // Only the 0 and top 85834.02 thresholds match the other two tables; the thresholds in
            // between are its own.
            WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(new Bracket[] {
                   new Bracket ( 0.0M, 0.01M ),  
                   new Bracket ( 1213.34M, 0.02M ),  
                   new Bracket ( 2873.7M, 0.04M ),  
                   new Bracket ( 3703.88M, 0.06M ),  
                   new Bracket ( 4585.56M, 0.08M ),  
                   new Bracket ( 5415.74M, 0.093M ),  
                   new Bracket ( 85834.02M, 0.103M )});
           

            
            // Single record. ItemizedDeductionPhaseout and ExemptionPhaseout hold the same value
            // here and in each of the other four records.
            FilingStatusData data0 = new FilingStatusData ();
            data0.AmtExemptionPhaseout = 228324.22M;
            data0.AmtExemption = 60887.42M;
            data0.ItemizedDeductionPhaseout = 168706.83223M;
            data0.RentersCreditCap = 36117.80284M;
            data0.RentersCredit = 60.0M;
            data0.StandardDeduction = 3746.11M;
            data0.PersonalExemption = 111.24M;
            data0.ExemptionPhaseout = 168706.83223M;

            // Six brackets. The MarriedFilingSeparate record below repeats this schedule value for
            // value, but as a separate TaxRateSchedule object.
            data0.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                new Bracket (0.0M, 0.0125M),
                new Bracket (7409.82M, 0.0225M),
                new Bracket (17568.71M, 0.0425M),
                new Bracket (27728.63M, 0.0625M),
                new Bracket (38493.16M, 0.0825M),
                new Bracket (48646.9M, 0.0955M)});
            // Each status gets its own FilingStatusData object, so changing one record through the
            // dictionary leaves the others untouched.
            this.FilingStatusData[FilingStatus.Single] = data0; 
            
            // Several joint figures are exactly twice the Single ones. For example, 3746.11 × 2 =
            // 7492.22 for StandardDeduction, 111.24 × 2 = 222.48 for PersonalExemption,
            // 36117.80284 × 2 = 72235.60568 for RentersCreditCap, and 7409.82 × 2 = 14819.64 for
            // the second income threshold.
            FilingStatusData data1 = new FilingStatusData ();
            data1.AmtExemptionPhaseout = 304430.92M;
            data1.AmtExemption = 81181.51M;
            data1.ItemizedDeductionPhaseout = 337418.91231M;
            data1.RentersCreditCap = 72235.60568M;
            data1.RentersCredit = 120.0M;
            data1.StandardDeduction = 7492.22M;
            data1.PersonalExemption = 222.48M;
            data1.ExemptionPhaseout = 337418.91231M;

            data1.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                new Bracket (0.0M, 0.0125M),
                new Bracket (14819.64M, 0.0225M),
                new Bracket (35137.42M, 0.0425M),
                new Bracket (55457.26M, 0.0625M),
                new Bracket (76986.32M, 0.0825M),
                new Bracket (97292.77M, 0.0955M)});
            this.FilingStatusData[FilingStatus.MarriedFilingJoint] = data1; 

            // Married-separate record. Apart from the two AMT fields, every value matches the
            // Single record.
            FilingStatusData data2 = new FilingStatusData ();
            data2.AmtExemptionPhaseout = 152214.43M;
            data2.AmtExemption = 40589.21M;
            data2.ItemizedDeductionPhaseout = 168706.83223M;
            data2.RentersCreditCap = 36117.80284M;
            data2.RentersCredit = 60.0M;
            data2.StandardDeduction = 3746.11M;
            data2.PersonalExemption = 111.24M;
            data2.ExemptionPhaseout = 168706.83223M;

            data2.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                new Bracket (0.0M, 0.0125M),
                new Bracket (7409.82M, 0.0225M),
                new Bracket (17568.71M, 0.0425M),
                new Bracket (27728.63M, 0.0625M),
                new Bracket (38493.16M, 0.0825M),
                new Bracket (48646.9M, 0.0955M)});
            this.FilingStatusData[FilingStatus.MarriedFilingSeparate] = data2; 

            // Head-of-household record. Its AMT fields and PersonalExemption match Single, while
            // RentersCredit, RentersCreditCap and StandardDeduction match the joint record. Its
            // phaseouts and income thresholds are its own.
            FilingStatusData data3 = new FilingStatusData ();
            data3.AmtExemptionPhaseout = 228324.22M;
            data3.AmtExemption = 60887.42M;
            data3.ItemizedDeductionPhaseout = 253064.97141M;
            data3.RentersCreditCap = 72235.60568M;
            data3.RentersCredit = 120.0M;
            data3.StandardDeduction = 7492.22M;
            data3.PersonalExemption = 111.24M;
            data3.ExemptionPhaseout = 253064.97141M;

            data3.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                new Bracket (0.0M, 0.0125M),
                new Bracket (14829.94M, 0.0225M),
                new Bracket (35138.45M, 0.0425M),
                new Bracket (45296.31M, 0.0625M),
                new Bracket (56059.81M, 0.0825M),
                new Bracket (66216.64M, 0.0955M)});
            this.FilingStatusData[FilingStatus.HeadOfHousehold] = data3; 

            // SurvivingSpouse repeats the joint record value for value, in its own objects.
            FilingStatusData data4 = new FilingStatusData ();
            data4.AmtExemptionPhaseout = 304430.92M;
            data4.AmtExemption = 81181.51M;
            data4.ItemizedDeductionPhaseout = 337418.91231M;
            data4.RentersCreditCap = 72235.60568M;
            data4.RentersCredit = 120.0M;
            data4.StandardDeduction = 7492.22M;
            data4.PersonalExemption = 222.48M;
            data4.ExemptionPhaseout = 337418.91231M;

            data4.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                new Bracket (0.0M, 0.0125M),
                new Bracket (14819.64M, 0.0225M),
                new Bracket (35137.42M, 0.0425M),
                new Bracket (55457.26M, 0.0625M),
                new Bracket (76986.32M, 0.0825M),
                new Bracket (97292.77M, 0.0955M)});
            this.FilingStatusData[FilingStatus.SurvivingSpouse] = data4;
        }

        /// <summary>
        /// Creates the shared instance on the first call and returns the same reference after that.
        /// It always constructs TaxData2011e itself, so it never returns a subclass instance.
        /// </summary>
        public static TaxData2011e GetInstance()
        {
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData2011e();
            }

            return mTaxDataInstance;
        }
        
    }
}
