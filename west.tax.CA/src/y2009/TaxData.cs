/*
 * Holds one fixed set of state tax figures (scalar rates, caps and allowances, plus per-status
 * deductions and bracket schedules) behind the ITaxData interface. The protected constructor fills
 * every field and dictionary with literal values, and GetInstance hands out a single shared
 * object, built on its first call. Callers read scalars directly and look up the rest by
 * FilingStatus or WitholdingCategory key. Every property has a public setter and the dictionaries
 * are returned by reference, so a change made through one caller is seen by every later caller of
 * GetInstance.
 */
using System.Collections.Generic;

using west.tax;
using west.tax.us;

namespace west.tax.state.ca.y2009
{
    public class TaxData : ITaxData
     {
        /// <summary>
        /// Cached object returned by GetInstance; it stays null until the first call. Being static
        /// and protected, it is one slot shared with any subclass.
        /// </summary>
        protected static TaxData mTaxDataInstance;

        // Jan 14 Worksheet Line C
        protected decimal mJchhCredit;
        public decimal JchhCredit
        {
            get { return mJchhCredit; }
            set { mJchhCredit = value; }
        }

        // From form 540
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        /// <summary>
        /// Filled with five entries in the constructor: Single, MarriedFilingJoint,
        /// MarriedFilingSeparate, HeadOfHousehold and SurvivingSpouse. Assigning a new dictionary
        /// through the setter drops all of them.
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
        /// Keyed by WitholdingCategory, not FilingStatus. The constructor fills all four
        /// categories, with Married1 matching Single and Married2 matching HeadOfHousehold.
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

        /// <summary>
        /// Defaults to Jurisdiction.CA without any constructor step, but the public setter lets a
        /// caller change it on the shared instance.
        /// </summary>
        protected Jurisdiction mState = Jurisdiction.CA;
        public Jurisdiction State
        {
            get { return mState; }
            set { mState = value; }
        }

        /// <summary>
        /// Follows the same four-key pattern as WhStandardDeduction. Here the Married2 and
        /// HeadOfHousehold value of 1880 is exactly twice the 940 used for Single and Married1.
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
        /// A four-bracket schedule whose rate values fall from .5 at amount 0 to 0 at 100000. How
        /// an amount maps onto it depends on TaxRateSchedule.
        /// </summary>
        protected TaxRateSchedule mCdccWorksheet;
        public TaxRateSchedule CdccWorksheet
        {
            get { return mCdccWorksheet; }
            set { mCdccWorksheet = value; }
        }

        // WH Computation for Allowances table Sched (WH-1)
        protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();
        /// <summary>
        /// Unlike FilingStatusData, only Single, MarriedFilingJoint and HeadOfHousehold get a
        /// table. A Dictionary indexer read for MarriedFilingSeparate or SurvivingSpouse throws
        /// KeyNotFoundException, so callers must map those statuses first or use TryGetValue.
        /// </summary>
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
        /// Protected, so outside code obtains the data only through GetInstance, while a subclass
        /// constructor runs this one first and then sees all defaults already set. The property
        /// setters and the in-place dictionary writes below work because the field initializers
        /// have already created the empty dictionaries before this body runs.
        /// </summary>
        protected TaxData()
        {
            mEstDeductionPerAllow = 83.0M;
            mExemptAllow = 8.25M;
            mJchhCredit = 387m;
            mDependentExemption = 98m;
            mCasdiCap = 90669.0M;
            mCasdiRate = 0.011M;
            mDependentDeduction = 950m;
            mAmtRate = 0.0725M;

            // Brackets are listed in rising amount order, each paired with a rate-like fraction;
            // the other schedules in this constructor follow the same layout.
            mCdccWorksheet = new TaxRateSchedule(new Bracket[] {
                new Bracket (0, .5M), 
                new Bracket (40000, .43M), 
                new Bracket (70000, .34M),
                new Bracket (100000, 0M),
            });

            // Each indexer assignment adds the key or overwrites it, so running these lines again
            // on the same object would not throw.
            this.WhStandardDeduction[WitholdingCategory.Single] = 308;
            this.WhStandardDeduction[WitholdingCategory.Married1] = 308;
            this.WhStandardDeduction[WitholdingCategory.Married2] = 615;
            this.WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 615;

            this.LowIncExempt[WitholdingCategory.Single] = 940;
            this.LowIncExempt[WitholdingCategory.Married1] = 940;
            this.LowIncExempt[WitholdingCategory.Married2] = 1880;
            this.LowIncExempt[WitholdingCategory.HeadOfHousehold] = 1880;

            // WH Computation for Allowances table Sched (WH-1)
            this.WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(new Bracket[] {
                new Bracket (0, .0125M), 
                new Bracket (598, .0225M), 
                new Bracket (1416, .0425M),
                new Bracket (2236, .0625M),
                new Bracket (3102, .0825M),
                new Bracket (3922, .0955M),
                new Bracket (83334, .1055M),
            });
            this.WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(new Bracket[] {
                new Bracket (0, .0125M), 
                new Bracket (1196, .0225M), 
                new Bracket (2832, .0425M),
                new Bracket (4472, .0625M),
                new Bracket (6204, .0825M),
                new Bracket (7844, .0955M),
                new Bracket (83334, .1055M),
            });
            this.WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(new Bracket[] {
                new Bracket (0, .0125M), 
                new Bracket (1196, .0225M), 
                new Bracket (2832, .0425M),
                new Bracket (3652, .0625M),
                new Bracket (4518, .0825M),
                new Bracket (5338, .0955M),
                new Bracket (83334, .1055M),
            });

            {
                // Each status is built in its own brace block so the name data can be reused. Each
                // block also creates a distinct FilingStatusData, so statuses holding equal
                // numbers never share one object.
                FilingStatusData data = new FilingStatusData();
                data.AmtExemptionPhaseout = 221674m;
                data.AmtExemption = 59114m;
                data.ItemizedDeductionPhaseout = 160739m;
                data.RentersCreditCap = 34412m;
                data.RentersCredit = 60m;
                data.StandardDeduction = 3637m;
                data.PersonalExemption = 98m;
                data.ExemptionPhaseout = 160739m;
                data.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0, .0125M),
                    new Bracket(7060, .0225M),
                    new Bracket(16739, .0425M),
                    new Bracket(26419, .0625M),
                    new Bracket(36675, .0825M),
                    new Bracket(46349, .0955M)
                });
                // Single and MarriedFilingSeparate hold identical values except for
                // AmtExemptionPhaseout and AmtExemption, which are lower for
                // MarriedFilingSeparate.
                this.FilingStatusData[FilingStatus.Single] = data;
            }
            {
                FilingStatusData data = new FilingStatusData();
                data.AmtExemptionPhaseout = 295564m;
                data.AmtExemption = 78817m;
                data.ItemizedDeductionPhaseout = 321483m;
                data.RentersCreditCap = 68824m;
                data.RentersCredit = 120m;
                data.StandardDeduction = 7274m;
                data.PersonalExemption = 196m;
                data.ExemptionPhaseout = 321483m;
                data.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0, .0125M),
                    new Bracket(14120, .0225M),
                    new Bracket(33478, .0425M),
                    new Bracket(52838, .0625M),
                    new Bracket(73350, .0825M),
                    new Bracket(92698, .0955M)
                });
                // SurvivingSpouse below repeats every value set here, but as a separate object, so
                // editing one entry's fields does not change the other.
                this.FilingStatusData[FilingStatus.MarriedFilingJoint] = data;
            }
            {
                FilingStatusData data = new FilingStatusData();
                data.AmtExemptionPhaseout = 147781m;
                data.AmtExemption = 39407m;
                data.ItemizedDeductionPhaseout = 160739m;
                data.RentersCreditCap = 34412m;
                data.RentersCredit = 60m;
                data.StandardDeduction = 3637m;
                data.PersonalExemption = 98m;
                data.ExemptionPhaseout = 160739m;
                data.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0, .0125M),
                    new Bracket(7060, .0225M),
                    new Bracket(16739, .0425M),
                    new Bracket(26419, .0625M),
                    new Bracket(36675, .0825M),
                    new Bracket(46349, .0955M)
                });
                this.FilingStatusData[FilingStatus.MarriedFilingSeparate] = data;
            }
            {
                // HeadOfHousehold mixes values from the other statuses. Its AMT figures and
                // PersonalExemption match Single, its renters credit figures and StandardDeduction
                // match MarriedFilingJoint, and its phaseouts of 241113 and its bracket schedule
                // are its own.
                FilingStatusData data = new FilingStatusData();
                data.AmtExemptionPhaseout = 221674m;
                data.AmtExemption = 59114m;
                data.ItemizedDeductionPhaseout = 241113m;
                data.RentersCreditCap = 68824m;
                data.RentersCredit = 120m;
                data.StandardDeduction = 7274m;
                data.PersonalExemption = 98m;
                data.ExemptionPhaseout = 241113m;
                data.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0, .0125M),
                    new Bracket(14130, .0225M),
                    new Bracket(33479, .0425M),
                    new Bracket(43157, .0625M),
                    new Bracket(53412, .0825M),
                    new Bracket(63089, .0955M)
                });
                this.FilingStatusData[FilingStatus.HeadOfHousehold] = data;
            }
            {
                FilingStatusData data = new FilingStatusData();
                data.AmtExemptionPhaseout = 295564m;
                data.AmtExemption = 78817m;
                data.ItemizedDeductionPhaseout = 321483m;
                data.RentersCreditCap = 68824m;
                data.RentersCredit = 120m;
                data.StandardDeduction = 7274m;
                data.PersonalExemption = 196m;
                data.ExemptionPhaseout = 321483m;
                data.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0, .0125M),
                    new Bracket(14120, .0225M),
                    new Bracket(33478, .0425M),
                    new Bracket(52838, .0625M),
                    new Bracket(73350, .0825M),
                    new Bracket(92698, .0955M)
                });
                this.FilingStatusData[FilingStatus.SurvivingSpouse] = data;
            }
        }

        /// <summary>
        /// Lazily creates the instance. Every call after the first returns that same object, so the
        /// constructor's literal values are set only once and any later edits to the instance
        /// persist.
        /// </summary>
        public static TaxData GetInstance()
        {
            // There is no lock around this check; the test-and-create is a plain null check.
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData();
            }
            return mTaxDataInstance;
        }
    }
} 
