/*
 * Holds the amounts that vary by filing status: decimal thresholds, caps, phase-out starts and the
 * standard deduction, plus two Bracket values and a TaxRateSchedule. Each value sits in a
 * protected field behind a public property with a plain getter and setter, so nothing is checked,
 * rounded or derived here. Whatever is assigned is returned unchanged, and a new instance starts
 * with every member at its type's default. Callers must therefore set each value they later read,
 * since no calculation is done in this class.
 */
namespace west.tax.us.y2023
{
    /// <summary>
    /// Data used for calculation under certain filing statuses
    /// </summary>
    public class FilingStatusData
    {
        #region — Fields —

        // General
        protected decimal mCapitalLossCap;
        /// <summary>
        /// The fields are protected, so a derived class can read or write them directly and bypass
        /// the properties; both paths change the same stored value.
        /// </summary>
        protected decimal mExemptionPhaseout;

        // AMT
        protected decimal mFicaWkshtLine8;
        protected decimal mAmtLine30Reduction;
        protected decimal mItemDedThresh;               // threshold for reducing item deductions
        /// <summary>
        /// The two Bracket members and the schedule are kept exactly as assigned and are not
        /// validated or copied into a new form by this class.
        /// </summary>
        protected Bracket mAdditionalMedicareBracket;	// bracket for calculating the additional medicare tax

        // OTHER
        protected TaxRateSchedule mIncomeTaxSchedule;
        protected decimal mAmtExemption;
        protected Bracket mUnearnedIncomeMedicareContributionBracket;
        protected decimal mAmtLine30Cap;                // cap on line 30 of AMT work sheet
        protected decimal mAmtPhaseoutStart;            // start range for phase-out calculation
        protected decimal mStandardDeduction;           // the standard deduction
        protected decimal mFicaWkshtLine10;
        protected decimal mAmtCeiling;
        protected decimal mExemptionCap;
        protected decimal mCtcPhaseout;

        #endregion

        #region - Properties -

        /// <summary>
        /// No setter validates its input: a negative, zero or very large amount is stored as given.
        /// A decimal left at zero cannot be told apart from one that was set to zero.
        /// </summary>
        public decimal CapitalLossCap
        {
            set
            {
                mCapitalLossCap = value;
            }

            get
            {
                return mCapitalLossCap;
            }
        }

        public decimal ExemptionPhaseout
        {
            set
            {
                mExemptionPhaseout = value;
            }

            get
            {
                return mExemptionPhaseout;
            }
        }

        public decimal FicaWkshtLine8
        {
            set
            {
                mFicaWkshtLine8 = value;
            }

            get
            {
                return mFicaWkshtLine8;
            }
        }

        public decimal AmtLine30Reduction
        {
            set
            {
                mAmtLine30Reduction = value;
            }

            get
            {
                return mAmtLine30Reduction;
            }
        }

        public decimal ItemDedThresh
        {
            set
            {
                mItemDedThresh = value;
            }

            get
            {
                return mItemDedThresh;
            }
        }

        public Bracket AdditionalMedicareBracket
        {
            set
            {
                mAdditionalMedicareBracket = value;
            }

            get
            {
                return mAdditionalMedicareBracket;
            }
        }

        /// <summary>
        /// The schedule starts at its type's default until assigned, so a reader should not assume
        /// it is populated.
        /// </summary>
        public TaxRateSchedule IncomeTaxSchedule
        {
            set
            {
                mIncomeTaxSchedule = value;
            }

            get
            {
                return mIncomeTaxSchedule;
            }
        }

        public decimal AmtExemption
        {
            set
            {
                mAmtExemption = value;
            }

            get
            {
                return mAmtExemption;
            }
        }

        public Bracket UnearnedIncomeMedicareContributionBracket
        {
            set
            {
                mUnearnedIncomeMedicareContributionBracket = value;
            }

            get
            {
                return mUnearnedIncomeMedicareContributionBracket;
            }
        }

        public decimal AmtLine30Cap
        {
            set
            {
                mAmtLine30Cap = value;
            }

            get
            {
                return mAmtLine30Cap;
            }
        }

        public decimal AmtPhaseoutStart
        {
            set
            {
                mAmtPhaseoutStart = value;
            }

            get
            {
                return mAmtPhaseoutStart;
            }
        }

        public decimal StandardDeduction
        {
            set
            {
                mStandardDeduction = value;
            }

            get
            {
                return mStandardDeduction;
            }
        }

        public decimal FicaWkshtLine10
        {
            set
            {
                mFicaWkshtLine10 = value;
            }

            get
            {
                return mFicaWkshtLine10;
            }
        }

        public decimal AmtCeiling
        {
            set
            {
                mAmtCeiling = value;
            }

            get
            {
                return mAmtCeiling;
            }
        }

        public decimal ExemptionCap
        {
            set
            {
                mExemptionCap = value;
            }

            get
            {
                return mExemptionCap;
            }
        }

        /// <summary>
        /// Follows the same pattern as the other members: the setter stores the value and the
        /// getter returns it unchanged.
        /// </summary>
        public decimal CtcPhaseout 
        {
            set
            {
                mCtcPhaseout = value;
            }

            get 
            {
                return mCtcPhaseout;
            }        
        }

        #endregion

        /// <summary>
        /// Does no work and takes no arguments, so a new object holds only default values. Any
        /// caller must set each member before reading it, and there is no required order among the
        /// setters.
        /// </summary>
        public FilingStatusData()
        {

        }
    }
}
