/*
 * Holds one fixed set of California figures for estimated 2015 tax: income tax schedules, standard
 * deductions, exemptions, credits and AMT amounts per filing status, withholding tables and
 * amounts, and a few flat rates and caps. The protected constructor fills every field once, and
 * GetInstance hands out a single lazily built object, so TaxCalculator2015Estimated and any other
 * caller of GetInstance read the same dictionaries and values. Each property has a public setter
 * and its getter returns the live dictionary, so a change made by one caller is seen by all later
 * callers for as long as the process runs.
 */
namespace west.tax.state.ca.y2013 {

    using System.Collections.Generic ;
    using west.tax ;
    using west.tax.us ;

    /// <summary>
    /// Implements ITaxData as a data holder that does no calculation itself and exposes its figures
    /// keyed by FilingStatus or WitholdingCategory.
    /// </summary>
    public class TaxData2015e : ITaxData {

        /// <summary>
        /// Stays null until the first GetInstance call sets it, and nothing in this class resets
        /// it.
        /// </summary>
        protected static TaxData2015e mTaxDataInstance ;

        /// <summary>
        /// The constructor fills Single, MarriedFilingSeparate, MarriedFilingJoint and
        /// HeadOfHousehold, then adds SurvivingSpouse from the MarriedFilingJoint entry, so these
        /// five are the only keys present.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>() ;
        /// <summary>
        /// Keyed by WitholdingCategory, and filled in the constructor for Single, Married1,
        /// Married2 and HeadOfHousehold, the same four keys as mLowIncExempt.
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>() ;
        /// <summary>
        /// Defaults to CA when the object is built; the State setter can change it on the shared
        /// object.
        /// </summary>
        protected Jurisdiction mState = Jurisdiction.CA ;
        protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>() ;
        /// <summary>
        /// Only Single, HeadOfHousehold and MarriedFilingJoint get a withholding table;
        /// MarriedFilingSeparate and SurvivingSpouse have no key here, unlike in mFilingStatusData.
        /// </summary>
        protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>() ;

        /// <summary>
        /// These flat amounts and rates apply to every filing status and are set once in the
        /// constructor.
        /// </summary>
        protected decimal mJchhCredit ;
        protected decimal mExemptAllow ;
        protected decimal mEstDeductionPerAllow ;
        protected decimal mCasdiCap ;
        protected decimal mDependentDeduction ;
        protected decimal mCasdiRate ;
        protected decimal mDependentExemption ;
        /// <summary>
        /// Built in the constructor with four brackets whose rate falls as the amount rises.
        /// </summary>
        protected TaxRateSchedule mCdccWorksheet ;
        protected decimal mAmtRate ;

        public decimal JchhCredit {
            get { return mJchhCredit ;}
            set { mJchhCredit = value ;}
        }
        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData {
            get { return mFilingStatusData ;}
            set { mFilingStatusData = value ;}
        }
        public decimal ExemptAllow {
            get { return mExemptAllow ;}
            set { mExemptAllow = value ;}
        }
        public Dictionary<WitholdingCategory, decimal> WhStandardDeduction {
            get { return mWhStandardDeduction ;}
            set { mWhStandardDeduction = value ;}
        }
        public decimal EstDeductionPerAllow {
            get { return mEstDeductionPerAllow ;}
            set { mEstDeductionPerAllow = value ;}
        }
        public decimal CasdiCap {
            get { return mCasdiCap ;}
            set { mCasdiCap = value ;}
        }
        public Jurisdiction State {
            get { return mState ;}
            set { mState = value ;}
        }
        public Dictionary<WitholdingCategory, decimal> LowIncExempt {
            get { return mLowIncExempt ;}
            set { mLowIncExempt = value ;}
        }
        public decimal DependentDeduction {
            get { return mDependentDeduction ;}
            set { mDependentDeduction = value ;}
        }
        public decimal CasdiRate {
            get { return mCasdiRate ;}
            set { mCasdiRate = value ;}
        }
        public decimal DependentExemption {
            get { return mDependentExemption ;}
            set { mDependentExemption = value ;}
        }
        public TaxRateSchedule CdccWorksheet {
            get { return mCdccWorksheet ;}
            set { mCdccWorksheet = value ;}
        }
        public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables {
            get { return mWithholdingTables ;}
            set { mWithholdingTables = value ;}
        }
        public decimal AmtRate {
            get { return mAmtRate ;}
            set { mAmtRate = value ;}
        }

        /// <summary>
        /// Protected, so code outside the class and its subclasses can only obtain the object
        /// through GetInstance.
        /// </summary>
        protected TaxData2015e() {
            mEstDeductionPerAllow = 83.0M ;
            mExemptAllow = 9.77M ;
            mJchhCredit = 427.0M ;
            mDependentExemption = 335.0M ;
            // With the two values set here, CasdiRate times CasdiCap is 0.01 × 102144 = 1021.44.
            mCasdiCap = 102144.0M ;
            mCasdiRate = 0.01M ;
            // DependentDeduction is exactly three times DependentExemption (3 × 335 = 1005).
            mDependentDeduction = 1005.0M ;
            mAmtRate = 0.07M ;

            // Each Bracket pairs an ascending amount, starting at 0, with a rate; here the rate
            // steps down from 0.5 to 0.43 at 40000, 0.34 at 70000 and 0 at 100000.
            mCdccWorksheet = new TaxRateSchedule( new Bracket(0.0M,    0.5M),
                                                  new Bracket(40000.0M, 0.43M),
                                                  new Bracket(70000.0M, 0.34M),
                                                  new Bracket(100000.0M,0.0M) ) ;

            // Married1 gets the same 328 and 1088 as Single; Married2 and HeadOfHousehold both get
            // 654 and 2177, close to double (2 × 328 = 656, 2 × 1088 = 2176).
            WhStandardDeduction[WitholdingCategory.Single]			= 328.0M ;
            LowIncExempt[WitholdingCategory.Single]				= 1088.0M ;
            WhStandardDeduction[WitholdingCategory.Married1]		= 328.0M ;
            LowIncExempt[WitholdingCategory.Married1]				= 1088.0M ;
            WhStandardDeduction[WitholdingCategory.Married2]		= 654.0M ;
            LowIncExempt[WitholdingCategory.Married2]				= 2177.0M ;
            WhStandardDeduction[WitholdingCategory.HeadOfHousehold]		= 654.0M ;
            LowIncExempt[WitholdingCategory.HeadOfHousehold]			= 2177.0M ;
            // Ten brackets with rates rising from 0.011 to 0.1463; the HeadOfHousehold and
            // MarriedFilingJoint tables use the same ten rates with larger starting amounts.
            WithholdingTables[FilingStatus.Single] = 
                new TaxRateSchedule( new Bracket(0.0M, 0.011M),
					                 new Bracket(635.0M, 0.022M),
					                 new Bracket(1505.0M, 0.044M),
					                 new Bracket(2376.0M, 0.066M),
					                 new Bracket(3298.0M, 0.088M),
					                 new Bracket(4169.0M, 0.1023M),
					                 new Bracket(21294.0M, 0.1133M),
					                 new Bracket(25553.0M, 0.1243M),
					                 new Bracket(42588.0M, 0.1353M),
					                 new Bracket(83751.0M, 0.1463M) ) ;

            // The first starting amounts are about twice the Single ones (1270 = 2 × 635, 3011
            // against 2 × 1505 = 3010), but later gaps are narrower (3881 against 2 × 2376 = 4752)
            // and the top bracket still starts at 83751.
            WithholdingTables[FilingStatus.HeadOfHousehold] =
                new TaxRateSchedule( new Bracket(0.0M, 0.011M),
					                 new Bracket(1270.0M, 0.022M),
					                 new Bracket(3011.0M, 0.044M),
					                 new Bracket(3881.0M, 0.066M),
					                 new Bracket(4804.0M, 0.088M),
					                 new Bracket(5674.0M, 0.1023M),
					                 new Bracket(28960.0M, 0.1133M),
					                 new Bracket(34751.0M, 0.1243M),
					                 new Bracket(57918.0M, 0.1353M),
					                 new Bracket(83751.0M, 0.1463M) ) ;

            // Married reaches 0.1353 at 83751, where the other tables begin 0.1463, and 0.1463 at
            // twice the single start of 0.1353.
            WithholdingTables[FilingStatus.MarriedFilingJoint] =
                new TaxRateSchedule( new Bracket(0.0M, 0.011M),
					                 new Bracket(1270.0M, 0.022M),
					                 new Bracket(3011.0M, 0.044M),
					                 new Bracket(4752.0M, 0.066M),
					                 new Bracket(6597.0M, 0.088M),
					                 new Bracket(8337.0M, 0.1023M),
					                 new Bracket(42588.0M, 0.1133M),
					                 new Bracket(51106.0M, 0.1243M),
					                 new Bracket(83751.0M, 0.1353M),
					                 new Bracket(85176.0M, 0.1463M) ) ;

            // Nine brackets with rates from 0.01 to 0.123. Single and MarriedFilingSeparate build
            // identical income tax schedules and share every amount except the two AMT fields. In
            // every filing status ExemptionPhaseout equals ItemizedDeductionPhaseout, so a change
            // to one likely needs checking against the other.
            mFilingStatusData[FilingStatus.Single] = new FilingStatusData {
                    AmtExemptionPhaseout = 244504.0M,
                    AmtExemption = 65202.0M,
                    ItemizedDeductionPhaseout = 177295.0M,
                    RentersCreditCap = 37957.0M,
                    RentersCredit = 60.0M,
                    StandardDeduction = 4012.0M,
                    PersonalExemption = 109.0M,
                    ExemptionPhaseout = 177295.0M,
                    IncomeTaxSchedule = new TaxRateSchedule( new Bracket(0.0M,    0.01M),
                                                             new Bracket(7775.0M, 0.02M),
                                                             new Bracket(18450.0M, 0.04M),
                                                             new Bracket(29125.0M, 0.06M),
                                                             new Bracket(40450.0M, 0.08M),
                                                             new Bracket(51100.0M, 0.093M),
                                                             new Bracket(261125.0M, 0.103M),
                                                             new Bracket(313350.0M, 0.113M),
                                                             new Bracket(522275.0M, 0.123M) )
                                            } ;

            // The AMT figures here are about half the MarriedFilingJoint ones (2 × 163002 = 326006
            // exactly, 2 × 43466 = 86932 against 86935), while the itemized and exemption
            // phaseouts stay at the Single 177295 rather than half the joint 354594.
            mFilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData {
                    AmtExemptionPhaseout = 163002.0M,
                    AmtExemption = 43466.0M,
                    ItemizedDeductionPhaseout = 177295.0M,
                    RentersCreditCap = 37957.0M,
                    RentersCredit = 60.0M,
                    StandardDeduction = 4012.0M,
                    PersonalExemption = 109.0M,
                    ExemptionPhaseout = 177295.0M,
                    IncomeTaxSchedule = new TaxRateSchedule( new Bracket(0.0M,    0.01M),
                                                             new Bracket(7775.0M, 0.02M),
                                                             new Bracket(18450.0M, 0.04M),
                                                             new Bracket(29125.0M, 0.06M),
                                                             new Bracket(40450.0M, 0.08M),
                                                             new Bracket(51100.0M, 0.093M),
                                                             new Bracket(261125.0M, 0.103M),
                                                             new Bracket(313350.0M, 0.113M),
                                                             new Bracket(522275.0M, 0.123M) )
                                            } ;

            // Married starting amounts are about twice the single ones (15575 against 7775,
            // 1044550 against 522275), as are the standard deduction, renters credit and its
            // income cap.
            mFilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData {
                    AmtExemptionPhaseout = 326006.0M,
                    AmtExemption = 86935.0M,
                    ItemizedDeductionPhaseout = 354594.0M,
                    RentersCreditCap = 75914.0M,
                    RentersCredit = 120.0M,
                    StandardDeduction = 8024.0M,
                    PersonalExemption = 217.0M,
                    ExemptionPhaseout = 354594.0M,
                    IncomeTaxSchedule = new TaxRateSchedule( new Bracket(0.0M,    0.01M),
                                                             new Bracket(15575.0M, 0.02M),
                                                             new Bracket(36925.0M, 0.04M),
                                                             new Bracket(58275.0M, 0.06M),
                                                             new Bracket(80900.0M, 0.08M),
                                                             new Bracket(102225.0M, 0.093M),
                                                             new Bracket(522275.0M, 0.103M),
                                                             new Bracket(626725.0M, 0.113M),
                                                             new Bracket(1044550.0M, 0.123M) )
                                            } ;

            // Head of household takes the married standard deduction and renters credit but the
            // single AMT exemption and personal exemption; its brackets start wider and close more
            // slowly above 36925.
            mFilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData {
                    AmtExemptionPhaseout = 244504.0M,
                    AmtExemption = 65202.0M,
                    ItemizedDeductionPhaseout = 265946.0M,
                    RentersCreditCap = 75914.0M,
                    RentersCredit = 120.0M,
                    StandardDeduction = 8024.0M,
                    PersonalExemption = 109.0M,
                    ExemptionPhaseout = 265946.0M,
                    IncomeTaxSchedule = new TaxRateSchedule( new Bracket(0.0M,    0.01M),
                                                             new Bracket(15575.0M, 0.02M),
                                                             new Bracket(36925.0M, 0.04M),
                                                             new Bracket(47600.0M, 0.06M),
                                                             new Bracket(58900.0M, 0.08M),
                                                             new Bracket(69575.0M, 0.093M),
                                                             new Bracket(355150.0M, 0.103M),
                                                             new Bracket(426175.0M, 0.113M),
                                                             new Bracket(710300.0M, 0.123M) )
                                            } ;

            // SurvivingSpouse has no figures of its own and takes the MarriedFilingJoint entry,
            // read through the FilingStatusData property, which returns mFilingStatusData itself.
            // This line must stay after the MarriedFilingJoint entry is set, because reading a
            // missing key through the Dictionary indexer throws KeyNotFoundException.
            FilingStatusData[FilingStatus.SurvivingSpouse] = FilingStatusData[FilingStatus.MarriedFilingJoint] ;
        }
        /// <summary>
        /// Builds the object on the first call and returns that same object on every later call;
        /// nothing here replaces it afterwards.
        /// </summary>
        public static TaxData2015e GetInstance() {
            if( mTaxDataInstance == null ) {
                mTaxDataInstance = new TaxData2015e() ;
            }
            return mTaxDataInstance ;
        }

    }
}
