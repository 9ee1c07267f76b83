/*
 * Builds one shared set of fixed rates, amounts and bracket schedules for Jurisdiction.CA, all
 * filled in the protected constructor and reached through GetInstance, which creates the object on
 * its first call and returns that same object afterwards. Scalar figures sit in plain decimal
 * fields. Per-category amounts are keyed by WitholdingCategory. Withholding schedules and
 * FilingStatusData records, each record holding its own income-tax schedule, are keyed by
 * FilingStatus. Every member has a public setter and the dictionaries are handed out by reference,
 * so a change made through one holder is seen by every later caller of GetInstance.
 */
using LitJson;
using System.Collections.Generic;
using west.tax.us;

namespace west.tax.state.ca.y2011
{
    public class TaxData2013e : ITaxData
    {
        /// <summary>
        /// Stays null until the first GetInstance call, then holds the one shared object unless a
        /// subclass reassigns this protected static.
        /// </summary>
        protected static TaxData2013e mTaxDataInstance;

        protected decimal mJchhCredit;
        public decimal JchhCredit
        {
            get
            {
                return mJchhCredit;
            }

            set
            {
                mJchhCredit = value;
            }
        }

        /// <summary>
        /// The constructor fills five keys: Single, MarriedFilingJoint, MarriedFilingSeparate,
        /// HeadOfHousehold and SurvivingSpouse. Reading any other key through the indexer throws
        /// KeyNotFoundException, and a replacement dictionary passed to the setter has only the
        /// keys its caller put in it.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
        {
            get
            {
                return mFilingStatusData;
            }

            set
            {
                mFilingStatusData = value;
            }
        }

        protected decimal mExemptAllow;
        public decimal ExemptAllow
        {
            get
            {
                return mExemptAllow;
            }

            set
            {
                mExemptAllow = value;
            }
        }

        /// <summary>
        /// Keyed by WitholdingCategory rather than FilingStatus; Married2 and HeadOfHousehold get
        /// exactly twice the Single and Married1 amount (2 × 322.478 = 644.956).
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
        public Dictionary<WitholdingCategory, decimal> WhStandardDeduction
        {
            get
            {
                return mWhStandardDeduction;
            }

            set
            {
                mWhStandardDeduction = value;
            }
        }

        protected decimal mEstDeductionPerAllow;
        public decimal EstDeductionPerAllow
        {
            get
            {
                return mEstDeductionPerAllow;
            }

            set
            {
                mEstDeductionPerAllow = value;
            }
        }

        protected decimal mCasdiCap;
        public decimal CasdiCap
        {
            get
            {
                return mCasdiCap;
            }

            set
            {
                mCasdiCap = value;
            }
        }

        /// <summary>
        /// The constructor never assigns this, so it keeps Jurisdiction.CA unless a caller sets it.
        /// </summary>
        protected Jurisdiction mState = Jurisdiction.CA;
        public Jurisdiction State
        {
            get
            {
                return mState;
            }

            set
            {
                mState = value;
            }
        }

        /// <summary>
        /// Same four keys and the same doubling as WhStandardDeduction: 2 × 1072.188 = 2144.376.
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();
        public Dictionary<WitholdingCategory, decimal> LowIncExempt
        {
            get
            {
                return mLowIncExempt;
            }

            set
            {
                mLowIncExempt = value;
            }
        }

        protected decimal mDependentDeduction;
        public decimal DependentDeduction
        {
            get
            {
                return mDependentDeduction;
            }

            set
            {
                mDependentDeduction = value;
            }
        }

        protected decimal mCasdiRate;
        public decimal CasdiRate
        {
            get
            {
                return mCasdiRate;
            }

            set
            {
                mCasdiRate = value;
            }
        }

        protected decimal mDependentExemption;
        public decimal DependentExemption
        {
            get
            {
                return mDependentExemption;
            }

            set
            {
                mDependentExemption = value;
            }
        }

        protected TaxRateSchedule mCdccWorksheet;
        public TaxRateSchedule CdccWorksheet
        {
            get
            {
                return mCdccWorksheet;
            }

            set
            {
                mCdccWorksheet = value;
            }
        }

        /// <summary>
        /// Only Single, MarriedFilingJoint and HeadOfHousehold get a table, so an indexer read for
        /// MarriedFilingSeparate or SurvivingSpouse throws KeyNotFoundException; a lookup for those
        /// statuses needs ContainsKey or TryGetValue first.
        /// </summary>
        protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();
        public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables
        {
            get
            {
                return mWithholdingTables;
            }

            set
            {
                mWithholdingTables = value;
            }
        }

        protected decimal mAmtRate;
        public decimal AmtRate
        {
            get
            {
                return mAmtRate;
            }

            set
            {
                mAmtRate = value;
            }
        }

        /// <summary>
        /// Being protected, it can be called only by GetInstance or a subclass. Dictionary writes
        /// go through the indexer, so writing a key a second time replaces the earlier value
        /// instead of throwing.
        /// </summary>
        protected TaxData2013e()
        {
            // Decimal literals keep these figures exact in base ten; the rate-named fields hold
            // fractions such as .010m and .070m, not whole percentages.
            mEstDeductionPerAllow = 83.0m;
            mExemptAllow = 10.0m;
            mJchhCredit = 423.00m;
            mDependentExemption = 332.00m;
            mCasdiCap = 98166.00m;
            mCasdiRate = .010m;
            mDependentDeduction = 950.00m;
            mAmtRate = .070m;


            // The first values rise (0, 40000, 70000, 100000) while the second values fall (.5,
            // .43, .34, 0), the reverse of every other schedule built here.
            mCdccWorksheet = new TaxRateSchedule(new Bracket[]{
                new Bracket(
                        0m, .5m
                        ),
                new Bracket(
                        40000m, .43m
                        ),
                new Bracket(
                        70000m, .34m
                        ),
                new Bracket(
                        100000m, 0m
                        ),

            });

            WhStandardDeduction[WitholdingCategory.Single] = 322.478m;
            WhStandardDeduction[WitholdingCategory.Married1] = 322.478m;
            WhStandardDeduction[WitholdingCategory.Married2] = 644.956m;
            WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 644.956m;

            LowIncExempt[WitholdingCategory.Single] = 1072.188m;
            LowIncExempt[WitholdingCategory.Married1] = 1072.188m;
            LowIncExempt[WitholdingCategory.Married2] = 2144.376m;
            LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2144.376m;

            // Seven brackets whose second values climb from .01 to .103; the top first value,
            // 85584.018, is the same in all three withholding tables.
            WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(new Bracket[]{
                new Bracket(
                        0m, .01m
                        ),
                new Bracket(
                        626.47m, .02m
                        ),
                new Bracket(
                        1485.042m, .04m
                        ),
                new Bracket(
                        2343.614m, .06m
                        ),
                new Bracket(
                        3253.536m, .08m
                        ),
                new Bracket(
                        4110.054m, .093m
                        ),
                new Bracket(
                        85584.018m, .103m
                        ),
            });

            // The five nonzero thresholds below the top are exactly double Single's (626.47 × 2 =
            // 1252.94, 4110.054 × 2 = 8220.108), but the top stays at 85584.018.
            WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(new Bracket[]{
                new Bracket(
                        0m, .01m
                        ),
                new Bracket(
                        1252.94m, .02m
                        ),
                new Bracket(
                        2970.084m, .04m
                        ),
                new Bracket(
                        4687.228m, .06m
                        ),
                new Bracket(
                        6507.072m, .08m
                        ),
                new Bracket(
                        8220.108m, .093m
                        ),
                new Bracket(
                        85584.018m, .103m
                        ),
            });

            // Shares 1252.94 and 2970.084 with the joint table, then falls between Single and
            // joint, e.g. 3826.602 against 2343.614 and 4687.228.
            WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(new Bracket[]{
                new Bracket(
                        0m, .01m
                        ),
                new Bracket(
                        1252.94m, .02m
                        ),
                new Bracket(
                        2970.084m, .04m
                        ),
                new Bracket(
                        3826.602m, .06m
                        ),
                new Bracket(
                        4736.524m, .08m
                        ),
                new Bracket(
                        5595.096m, .093m
                        ),
                new Bracket(
                        85584.018m, .103m
                        ),
            });

            // Each record is completed on a fresh local before it is stored, so no entry goes into
            // the dictionary half-built.
            FilingStatusData tempVar = new FilingStatusData();
            tempVar.AmtExemptionPhaseout = 242280.00m;
            tempVar.AmtExemption = 64608.00m;
            tempVar.ItemizedDeductionPhaseout = 175681.00m;
            tempVar.RentersCreditCap = 37611.00m;
            tempVar.RentersCredit = 60.00m;
            tempVar.StandardDeduction = 3975.00m;
            tempVar.PersonalExemption = 108.00m;
            tempVar.ExemptionPhaseout = 175681.00m;
            // Six brackets ending at .093, with no .103 bracket as in the withholding tables; the
            // thresholds keep six decimal places unrounded.
            tempVar.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]{
                new Bracket(
                        0m, .01m
                        ),
                new Bracket(
                        7716.397364m, .02m
                        ),
                new Bracket(
                        18295.329234m, .04m
                        ),
                new Bracket(
                        28875.315833m, .06m
                        ),
                new Bracket(
                        40083.920916m, .08m
                        ),
                new Bracket(
                        50657.579141m, .093m
                        ),
            });
            FilingStatusData[FilingStatus.Single] = tempVar;
            // The income thresholds are exactly twice Single's (7716.397364 × 2 = 15432.794728),
            // while the dollar amounts are close to double but not exact (3975 × 2 = 7950 against
            // 7951).
            FilingStatusData tempVar2 = new FilingStatusData();
            tempVar2.AmtExemptionPhaseout = 323038.00m;
            tempVar2.AmtExemption = 86143.00m;
            tempVar2.ItemizedDeductionPhaseout = 351366.00m;
            tempVar2.RentersCreditCap = 75221.00m;
            tempVar2.RentersCredit = 120.00m;
            tempVar2.StandardDeduction = 7951.00m;
            tempVar2.PersonalExemption = 215.00m;
            tempVar2.ExemptionPhaseout = 351366.00m;
            tempVar2.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]{
                new Bracket(
                        0m, .01m
                        ),
                new Bracket(
                        15432.794728m, .02m
                        ),
                new Bracket(
                        36590.658468m, .04m
                        ),
                new Bracket(
                        57750.631666m, .06m
                        ),
                new Bracket(
                        80167.841832m, .08m
                        ),
                new Bracket(
                        101315.158282m, .093m
                        ),
            });
            FilingStatusData[FilingStatus.MarriedFilingJoint] = tempVar2;
            // Matches Single field for field except AmtExemptionPhaseout and AmtExemption, which
            // are 161518 and 43071 instead of 242280 and 64608.
            FilingStatusData tempVar3 = new FilingStatusData();
            tempVar3.AmtExemptionPhaseout = 161518.00m;
            tempVar3.AmtExemption = 43071.00m;
            tempVar3.ItemizedDeductionPhaseout = 175681.00m;
            tempVar3.RentersCreditCap = 37611.00m;
            tempVar3.RentersCredit = 60.00m;
            tempVar3.StandardDeduction = 3975.00m;
            tempVar3.PersonalExemption = 108.00m;
            tempVar3.ExemptionPhaseout = 175681.00m;
            tempVar3.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]{
                new Bracket(
                        0m, .01m
                        ),
                new Bracket(
                        7716.397364m, .02m
                        ),
                new Bracket(
                        18295.329234m, .04m
                        ),
                new Bracket(
                        28875.315833m, .06m
                        ),
                new Bracket(
                        40083.920916m, .08m
                        ),
                new Bracket(
                        50657.579141m, .093m
                        ),
            });
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = tempVar3;
            // Mixes sources: the AMT figures and PersonalExemption match Single, the renters and
            // StandardDeduction figures match MarriedFilingJoint, and both phaseouts are 263526.
            FilingStatusData tempVar4 = new FilingStatusData();
            tempVar4.AmtExemptionPhaseout = 242280.00m;
            tempVar4.AmtExemption = 64608.00m;
            tempVar4.ItemizedDeductionPhaseout = 263526.00m;
            tempVar4.RentersCreditCap = 75221.00m;
            tempVar4.RentersCredit = 120.00m;
            tempVar4.StandardDeduction = 7951.00m;
            tempVar4.PersonalExemption = 108.00m;
            tempVar4.ExemptionPhaseout = 263526.00m;
            // The second threshold, 15443.342018, differs from the joint 15432.794728 while the
            // third is shared; the upper thresholds sit below the joint ones (68950.798917 against
            // 101315.158282).
            tempVar4.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]{
                new Bracket(
                        0m, .01m
                        ),
                new Bracket(
                        15443.342018m, .02m
                        ),
                new Bracket(
                        36590.658468m, .04m
                        ),
                new Bracket(
                        47168.535609m, .06m
                        ),
                new Bracket(
                        58377.140692m, .08m
                        ),
                new Bracket(
                        68950.798917m, .093m
                        ),
            });
            FilingStatusData[FilingStatus.HeadOfHousehold] = tempVar4;
            // Repeats every MarriedFilingJoint value in separately built objects, so a later edit
            // to one status's record leaves the other unchanged.
            FilingStatusData tempVar5 = new FilingStatusData();
            tempVar5.AmtExemptionPhaseout = 323038.00m;
            tempVar5.AmtExemption = 86143.00m;
            tempVar5.ItemizedDeductionPhaseout = 351366.00m;
            tempVar5.RentersCreditCap = 75221.00m;
            tempVar5.RentersCredit = 120.00m;
            tempVar5.StandardDeduction = 7951.00m;
            tempVar5.PersonalExemption = 215.00m;
            tempVar5.ExemptionPhaseout = 351366.00m;
            tempVar5.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]{
                new Bracket(
                        0m, .01m
                        ),
                new Bracket(
                        15432.794728m, .02m
                        ),
                new Bracket(
                        36590.658468m, .04m
                        ),
                new Bracket(
                        57750.631666m, .06m
                        ),
                new Bracket(
                        80167.841832m, .08m
                        ),
                new Bracket(
                        101315.158282m, .093m
                        ),
            });
            FilingStatusData[FilingStatus.SurvivingSpouse] = tempVar5;
        }

        /// <summary>
        /// TaxCalculator2013Estimated's static constructor calls this, so every instance of that
        /// calculator shares this one object.
        /// </summary>
        public static TaxData2013e GetInstance()
        {
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData2013e();
            }
            return mTaxDataInstance;
        }
    }
}
