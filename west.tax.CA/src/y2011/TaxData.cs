/*
 * Supplies one shared set of 2011 California tax figures through ITaxData: scalar amounts and
 * rates, withholding standard deductions and low-income exemptions per withholding category,
 * withholding rate tables, a CDCC schedule and a FilingStatusData record per filing status. The
 * protected constructor fills every value, and GetInstance builds the object on its first call and
 * returns that same object afterwards. Because every property has a public setter, a change made
 * by one caller is seen by all later readers. Most amounts use Decimal(lo, mid, hi, isNegative,
 * scale), whose value is lo divided by ten to the power scale.
 */
using System;
using System.Collections.Generic;

using west.tax;
using west.tax.us;

namespace west.tax.state.ca.y2011
{
    /// <summary>
    /// CA state tax data for a particular tax year.
    /// </summary>
    /// <remarks>
    /// CA's web site publishes its tax information using categories which vary from the federal categories.  Our
    /// categories were chosen to fit the semantics of federal tax categories and the US tax rules based on those
    /// categories.  The semantic mapping of the CA tax categories into our categories for all intents and
    /// purposes makes them coincide with the same values for those tax categories as found by the IRS, which then
    /// allows us to reuse our US tax-rule implementations without alteration, making the code more consistent with
    /// other jurisdictions and thus allows us to consistently develop other information (UI, unit testing, etc.)
    /// </remarks>
    public class TaxData : ITaxData
    {
        /// <summary>
        /// Holds the object GetInstance hands out; it is null until the first call and set nowhere
        /// else in this class.
        /// </summary>
        protected static TaxData mTaxDataInstance;

        protected Decimal mJchhCredit;

        protected Decimal mExemptAllow;

        protected Decimal mEstDeductionPerAllow;

        protected Decimal mCasdiCap;

        protected Decimal mDependentDeduction;

        protected Decimal mCasdiRate;

        protected Decimal mDependentExemption;

        /// <summary>
        /// The constructor sets this to four brackets whose first arguments are 0, 40000, 70000 and
        /// 100000, with rates falling from 0.5 to 0.0.
        /// </summary>
        protected TaxRateSchedule mCdccWorksheet;

        protected Decimal mAmtRate;

        /// <summary>
        /// Like every property in this class, this is a bare pass-through to its protected field
        /// with no checks, so zero, negative or null values are stored as given.
        /// </summary>
        public Decimal JchhCredit
        {
            get { return mJchhCredit; }
            set { mJchhCredit = value; }
        }

        /// <summary>
        /// Data indexed per filing status.
        /// </summary>
        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
        {
            // Returns the live dictionary, so callers can replace an entry in place; assigning a
            // new dictionary through the setter drops all five records the constructor stored.
            get { return mFilingStatusData; }
            set { mFilingStatusData = value; }
        }

        public Decimal ExemptAllow
        {
            get { return mExemptAllow; }
            set { mExemptAllow = value; }
        }

        public Dictionary<WitholdingCategory, Decimal> WhStandardDeduction
        {
            get { return mWhStandardDeduction; }
            set { mWhStandardDeduction = value; }
        }

        //---------------------------------------------------------------------------
        public Decimal EstDeductionPerAllow
        {
            get { return mEstDeductionPerAllow; }
            set { mEstDeductionPerAllow = value; }
        }

        public Decimal CasdiCap
        {
            get { return mCasdiCap; }
            set { mCasdiCap = value; }
        }

        /// <summary>
        /// Defaults to Jurisdiction.CA through the field initializer; the constructor does not
        /// change it.
        /// </summary>
        public Jurisdiction State
        {
            get { return mState; }
            set { mState = value; }
        }

        public Dictionary<WitholdingCategory, Decimal> LowIncExempt
        {
            get { return mLowIncExempt; }
            set { mLowIncExempt = value; }
        }

        public Decimal DependentDeduction
        {
            get { return mDependentDeduction; }
            set { mDependentDeduction = value; }
        }

        /// <summary>
        /// Cal SDI Rate.
        /// </summary>
        /// <example>
        /// 1.2%.
        /// </example>
        public Decimal CasdiRate
        {
            // Holds a fraction, not a percentage figure: the constructor stores 12 with scale 3,
            // which is 0.012.
            get { return mCasdiRate; }
            set { mCasdiRate = value; }
        }

        /// <summary>
        /// Dependent Exemption for tax year.
        /// </summary>
        /// <example>
        /// $315
        /// </example>
        public Decimal DependentExemption
        {
            // The constructor stores 3150 with scale 1, which is 315.0.
            get { return mDependentExemption; }
            set { mDependentExemption = value; }
        }

        /// <summary>
        /// California 2011 CDCC Worksheet Tax Rate Information.
        /// </summary>
        public TaxRateSchedule CdccWorksheet
        {
            get { return mCdccWorksheet; }
            set { mCdccWorksheet = value; }
        }

        /// <summary>
        /// Withholding tax table information useful for calculating withholding allowances.
        /// </summary>
        public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables
        {
            // Only Single, MarriedFilingJoint and HeadOfHousehold get a table in the constructor.
            // Reading MarriedFilingSeparate or SurvivingSpouse through the indexer throws
            // KeyNotFoundException, while TryGetValue returns false.
            get { return mWithholdingTables; }
            set { mWithholdingTables = value; }
        }

        public Decimal AmtRate
        {
            get { return mAmtRate; }
            set { mAmtRate = value; }
        }

        /// <summary>
        /// These collections come from field initializers, which run before the constructor body,
        /// so the constructor can index into them through the properties without creating them.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();

        protected Dictionary<WitholdingCategory, Decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, Decimal>();

        protected Jurisdiction mState = Jurisdiction.CA;

        protected Dictionary<WitholdingCategory, Decimal> mLowIncExempt = new Dictionary<WitholdingCategory, Decimal>();

        /// <summary>
        /// Withholding tax table information.
        /// </summary>
        protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();

        /// <summary>
        /// Sets every figure for the year in one pass. With mid and hi at zero, each Decimal below
        /// equals its first argument with the decimal point moved scale places to the left.
        /// </summary>
        protected TaxData()
        {
            // C# has no octal literals, so 0830 is simply 830 and with scale 1 gives 83.0;
            // likewise 90 gives 9.0 and 4010 gives 401.0.
            this.mEstDeductionPerAllow = new Decimal(0830, 0, 0, false, 1);
            this.mExemptAllow = new Decimal(90, 0, 0, false, 1);
            this.mJchhCredit = new Decimal(4010, 0, 0, false, 1);
            this.mDependentExemption = new Decimal(3150, 0, 0, false, 1);
            // 933160 with scale 1 is 93316.0, and 9500 two lines down is 950.0.
            this.mCasdiCap = new Decimal(933160, 0, 0, false, 1);
            this.mCasdiRate = new Decimal(12, 0, 0, false, 3);
            this.mDependentDeduction = new Decimal(9500, 0, 0, false, 1);
            // 0007 with scale 2 is 0.07, stored as a fraction in the same way as CasdiRate.
            this.mAmtRate = new Decimal(0007, 0, 0, false, 2);

            //
            // Start with 2011 CDCC Worksheet.
            //

            this.mCdccWorksheet = new TaxRateSchedule
            (
                new[]
                {
                    new Bracket( 000, (Decimal) 0.5),
                    new Bracket(40000, (Decimal) 0.43),
                    new Bracket(70000, (Decimal) 0.34),
                    new Bracket(100000, (Decimal) 0.0),
                }
            );

            //
            // Standard Deductions
            //

            this.WhStandardDeduction[WitholdingCategory.Single] = new Decimal(305727, 0, 0, false, 3);
            // Married1 repeats the Single amount, 305727 with scale 3, i.e. 305.727, while
            // Married2 and HeadOfHousehold both get 612.0. The indexer adds a missing key or
            // overwrites an existing one, so only the last assignment per category survives.
            this.WhStandardDeduction[WitholdingCategory.Married1] = new Decimal(305727, 0, 0, false, 3);
            this.WhStandardDeduction[WitholdingCategory.Married2] = new Decimal(06120, 0, 0, false, 1);
            this.WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = new Decimal(06120, 0, 0, false, 1);

            //-----------------------------------------------------------------------

            this.LowIncExempt[WitholdingCategory.Single] = new Decimal(10150, 0, 0, false, 1);
            // Married1 again matches Single at 1015.0 (10150, scale 1); Married2 and
            // HeadOfHousehold get 2030.0, exactly twice that.
            this.LowIncExempt[WitholdingCategory.Married1] = new Decimal(10150, 0, 0, false, 1);
            this.LowIncExempt[WitholdingCategory.Married2] = new Decimal(20300, 0, 0, false, 1);
            this.LowIncExempt[WitholdingCategory.HeadOfHousehold] = new Decimal(20300, 0, 0, false, 1);

            //
            // Withholding tables, EDD PUB E4 2011
            //

            this.WithholdingTables[FilingStatus.Single] = new TaxRateSchedule
            (
                new[]
                {
                    new Bracket(00000, (Decimal) 0.011),
                    new Bracket(00594, (Decimal) 0.022),
                    new Bracket(01408, (Decimal) 0.044),
                    new Bracket(02222, (Decimal) 0.066),
                    new Bracket(03084, (Decimal) 0.088),
                    new Bracket(03898, (Decimal) 0.1023),
                    new Bracket(83334, (Decimal) 0.1133),
                }
            );

            // Every inner starting point here is double the Single one: 594 becomes 1188, 1408
            // becomes 2816, and so on up to 3898 becoming 7796. The bottom and top starting
            // points, 0 and 83334, and all seven rates are unchanged. Leading zeros in these
            // literals carry no meaning.
            this.WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule
            (
                new[]
                {
                    new Bracket(00000, (Decimal) 0.011),
                    new Bracket(01188, (Decimal) 0.022),
                    new Bracket(02816, (Decimal) 0.044),
                    new Bracket(04444, (Decimal) 0.066),
                    new Bracket(06168, (Decimal) 0.088),
                    new Bracket(07796, (Decimal) 0.1023),
                    new Bracket(83334, (Decimal) 0.1133),
                }
            );

            // Shares the joint table's first three starting points and its rates, but the next
            // three, 3628, 4492 and 5304, sit below the joint 4444, 6168 and 7796.
            this.WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule
            (
                new[]
                {
                    new Bracket(00000, (Decimal) 0.011),
                    new Bracket(01188, (Decimal) 0.022),
                    new Bracket(02816, (Decimal) 0.044),
                    new Bracket(03628, (Decimal) 0.066),
                    new Bracket(04492, (Decimal) 0.088),
                    new Bracket(05304, (Decimal) 0.1023),
                    new Bracket(83334, (Decimal) 0.1133),
                }
            );

            //-----------------------------------------------------------------------

            var caliSingleTaxData = new FilingStatusData();
            // Each filing status gets its own FilingStatusData object, filled field by field and
            // then stored under its status. All amounts use scale 1, so 2297080 is 229708.0 and
            // 1020 is 102.0; both phaseouts here are 166565.0.
            caliSingleTaxData.AmtExemptionPhaseout = new Decimal(2297080, 0, 0, false, 1);
            caliSingleTaxData.AmtExemption = new Decimal(612560, 0, 0, false, 1);
            caliSingleTaxData.ItemizedDeductionPhaseout = new Decimal(1665650, 0, 0, false, 1);
            caliSingleTaxData.RentersCreditCap = new Decimal(356590, 0, 0, false, 1);
            caliSingleTaxData.RentersCredit = new Decimal(600, 0, 0, false, 1);
            caliSingleTaxData.StandardDeduction = new Decimal(37690, 0, 0, false, 1);
            caliSingleTaxData.PersonalExemption = new Decimal(1020, 0, 0, false, 1);
            caliSingleTaxData.ExemptionPhaseout = new Decimal(1665650, 0, 0, false, 1);
            // Six brackets with ascending starting points from 0 to 48029 and rates rising from
            // 0.01 to 0.093. The m suffix makes the first arguments decimals directly, while the
            // rates come in through double-to-decimal casts.
            caliSingleTaxData.IncomeTaxSchedule = new TaxRateSchedule
            (
                new[]
                {
                    new Bracket(0000.0m, (Decimal) 0.01),
                    new Bracket(7316.0m, (Decimal) 0.02),
                    new Bracket(17346.0m, (Decimal) 0.04),
                    new Bracket(27377.0m, (Decimal) 0.06),
                    new Bracket(38004.0m, (Decimal) 0.08),
                    new Bracket(48029.0m, (Decimal) 0.093),
                }
            );
            // The separate-filer record below repeats these figures except the two AMT amounts,
            // which are lower there. Because it is a distinct object, it can be changed without
            // affecting this one.
            this.FilingStatusData[FilingStatus.Single] = caliSingleTaxData;

            var caliJointWidowTaxData = new FilingStatusData();
            caliJointWidowTaxData.AmtExemptionPhaseout = new Decimal(3062760, 0, 0, false, 1);
            caliJointWidowTaxData.AmtExemption = new Decimal(816730, 0, 0, false, 1);
            caliJointWidowTaxData.ItemizedDeductionPhaseout = new Decimal(3331340, 0, 0, false, 1);
            caliJointWidowTaxData.RentersCreditCap = new Decimal(713180, 0, 0, false, 1);
            caliJointWidowTaxData.RentersCredit = new Decimal(1200, 0, 0, false, 1);
            caliJointWidowTaxData.StandardDeduction = new Decimal(75380, 0, 0, false, 1);
            caliJointWidowTaxData.PersonalExemption = new Decimal(2040, 0, 0, false, 1);
            caliJointWidowTaxData.ExemptionPhaseout = new Decimal(3331340, 0, 0, false, 1);
            // Each starting point is twice the Single one, from 7316 to 14632 through 48029 to
            // 96058, with the same six rates.
            caliJointWidowTaxData.IncomeTaxSchedule = new TaxRateSchedule
            (
                new[]
                {
                    new Bracket(0000.0m, (Decimal) 0.01),
                    new Bracket(14632.0m, (Decimal) 0.02),
                    new Bracket(34692.0m, (Decimal) 0.04),
                    new Bracket(54754.0m, (Decimal) 0.06),
                    new Bracket(76008.0m, (Decimal) 0.08),
                    new Bracket(96058.0m, (Decimal) 0.093),
                }
            );
            // The SurvivingSpouse record further down copies every value of this joint record into
            // its own object.
            this.FilingStatusData[FilingStatus.MarriedFilingJoint] = caliJointWidowTaxData;

            var caliSeparateTaxData = new FilingStatusData();
            caliSeparateTaxData.AmtExemptionPhaseout = new Decimal(1531370, 0, 0, false, 1);
            caliSeparateTaxData.AmtExemption = new Decimal(408360, 0, 0, false, 1);
            caliSeparateTaxData.ItemizedDeductionPhaseout = new Decimal(1665650, 0, 0, false, 1);
            caliSeparateTaxData.RentersCreditCap = new Decimal(356590, 0, 0, false, 1);
            caliSeparateTaxData.RentersCredit = new Decimal(600, 0, 0, false, 1);
            caliSeparateTaxData.StandardDeduction = new Decimal(37690, 0, 0, false, 1);
            caliSeparateTaxData.PersonalExemption = new Decimal(1020, 0, 0, false, 1);
            caliSeparateTaxData.ExemptionPhaseout = new Decimal(1665650, 0, 0, false, 1);
            caliSeparateTaxData.IncomeTaxSchedule = new TaxRateSchedule
            (
                new[]
                {
                    new Bracket(0000.0m, (Decimal) 0.01),
                    new Bracket(7316.0m, (Decimal) 0.02),
                    new Bracket(17346.0m, (Decimal) 0.04),
                    new Bracket(27377.0m, (Decimal) 0.06),
                    new Bracket(38004.0m, (Decimal) 0.08),
                    new Bracket(48029.0m, (Decimal) 0.093),
                }
            );
            this.FilingStatusData[FilingStatus.MarriedFilingSeparate] = caliSeparateTaxData;

            var caliHeadOfHouseholdData = new FilingStatusData();
            // HeadOfHousehold keeps the Single AMT amounts and the personal exemption of 102.0,
            // and takes the joint renters-credit and standard-deduction amounts. Both of its
            // phaseouts are its own value of 249852.0.
            caliHeadOfHouseholdData.AmtExemptionPhaseout = new Decimal(2297080, 0, 0, false, 1);
            caliHeadOfHouseholdData.AmtExemption = new Decimal(612560, 0, 0, false, 1);
            caliHeadOfHouseholdData.ItemizedDeductionPhaseout = new Decimal(2498520, 0, 0, false, 1);
            caliHeadOfHouseholdData.RentersCreditCap = new Decimal(713180, 0, 0, false, 1);
            caliHeadOfHouseholdData.RentersCredit = new Decimal(1200, 0, 0, false, 1);
            caliHeadOfHouseholdData.StandardDeduction = new Decimal(75380, 0, 0, false, 1);
            caliHeadOfHouseholdData.PersonalExemption = new Decimal(1020, 0, 0, false, 1);
            caliHeadOfHouseholdData.ExemptionPhaseout = new Decimal(2498520, 0, 0, false, 1);
            // Starting points 44721, 55348 and 65376 lie between the Single and joint values for
            // the same brackets, and the rates match both.
            caliHeadOfHouseholdData.IncomeTaxSchedule = new TaxRateSchedule
            (
                new[]
                {
                    new Bracket(0000.0m, (Decimal) 0.01),
                    new Bracket(14642.0m, (Decimal) 0.02),
                    new Bracket(34692.0m, (Decimal) 0.04),
                    new Bracket(44721.0m, (Decimal) 0.06),
                    new Bracket(55348.0m, (Decimal) 0.08),
                    new Bracket(65376.0m, (Decimal) 0.093),
                }
            );
            this.FilingStatusData[FilingStatus.HeadOfHousehold] = caliHeadOfHouseholdData;

            var caliQualifiedJointWidowTaxData = new FilingStatusData();
            caliQualifiedJointWidowTaxData.AmtExemptionPhaseout = new Decimal(3062760, 0, 0, false, 1);
            caliQualifiedJointWidowTaxData.AmtExemption = new Decimal(816730, 0, 0, false, 1);
            caliQualifiedJointWidowTaxData.ItemizedDeductionPhaseout = new Decimal(3331340, 0, 0, false, 1);
            caliQualifiedJointWidowTaxData.RentersCreditCap = new Decimal(713180, 0, 0, false, 1);
            caliQualifiedJointWidowTaxData.RentersCredit = new Decimal(1200, 0, 0, false, 1);
            caliQualifiedJointWidowTaxData.StandardDeduction = new Decimal(75380, 0, 0, false, 1);
            caliQualifiedJointWidowTaxData.PersonalExemption = new Decimal(2040, 0, 0, false, 1);
            caliQualifiedJointWidowTaxData.ExemptionPhaseout = new Decimal(3331340, 0, 0, false, 1);
            caliQualifiedJointWidowTaxData.IncomeTaxSchedule = new TaxRateSchedule
            (
                new[]
                {
                    new Bracket(0000.0m, (Decimal) 0.01),
                    new Bracket(14632.0m, (Decimal) 0.02),
                    new Bracket(34692.0m, (Decimal) 0.04),
                    new Bracket(54754.0m, (Decimal) 0.06),
                    new Bracket(76008.0m, (Decimal) 0.08),
                    new Bracket(96058.0m, (Decimal) 0.093),
                }
            );
            // SurvivingSpouse is the fifth and last record stored; a FilingStatus without an entry
            // makes the FilingStatusData indexer throw KeyNotFoundException.
            this.FilingStatusData[FilingStatus.SurvivingSpouse] = caliQualifiedJointWidowTaxData;
        }

        /// <summary>
        /// Gets an instance of the tax data.
        /// </summary>
        /// <returns></returns>
        public static TaxData GetInstance()
        {
            // The first call runs the protected constructor; later calls skip it and return the
            // object already built, together with any values changed through its setters since.
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData();
            }

            return mTaxDataInstance;
        }
    } // CA 2011 Tax Data.
} // Namespace.
