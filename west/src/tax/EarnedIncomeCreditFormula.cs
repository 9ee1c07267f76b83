/*
 * Computes a trapezoid-shaped credit from settable parameters. The credit phases in from
 * StartPhaseIn at PhaseInRate, holds at MaxCredit, then phases out at PhaseOutRate until it
 * reaches zero at a per-status earned income cap. Filing statuses are first mapped through a
 * static table to one of two marital statuses, and the cap for that status is looked up.
 * IncomeBase and StartPhaseOut are derived values, so they change whenever a setter changes a
 * parameter.
 */
using System;
using System.Collections.Generic;
using west.tax.us;

namespace west.tax
{
    public class EarnedIncomeCreditFormula
    {
        #region member variables
        private decimal      mStartPhaseIn = 0.0M;
        private decimal      mMaxCredit = 0.0M;
        /// <summary>
        /// The rates start at 1, so the divisions in IncomeBase and StartPhaseOut work before the
        /// rates are set. A rate set to zero makes them throw DivideByZeroException.
        /// </summary>
        private decimal      mPhaseInRate = 1.0M;
        private decimal      mPhaseOutRate = 1.0M;
        /// <summary>
        /// Both caps start at 0. The setter replaces the whole dictionary, and a status missing
        /// from the new one throws KeyNotFoundException.
        /// </summary>
        private Dictionary<MaritalStatus,decimal> mEarnedIncomeCap = new Dictionary<MaritalStatus,decimal>() {
            {MaritalStatus.Unmarried, 0.0M},
            {MaritalStatus.Married, 0.0M}
        };
        #endregion
        
        public EarnedIncomeCreditFormula()
        {
        }

        public decimal IncomeBase
        {
            get
            {
                // The income at which the phase-in reaches MaxCredit. Example: MaxCredit 400,
                // PhaseInRate 0.4, StartPhaseIn 0 gives 1000.
                return (mMaxCredit / mPhaseInRate) + mStartPhaseIn;
            }
        }

        public decimal StartPhaseOut( MaritalStatus s )
        {
            // The cap minus the width of the phase-out. Example: cap 20000, MaxCredit 400,
            // PhaseOutRate 0.1 gives 20000 - 4000 = 16000.
            return EarnedIncomeCap[s] - (mMaxCredit / mPhaseOutRate);
        }

        public decimal StartPhaseOut( FilingStatus s )
        {
            return StartPhaseOut( FilingStatusToMaritalStatus[s]);
        }

        #region properties
        public decimal StartPhaseIn 
        {
            get { return mStartPhaseIn; }
            set { mStartPhaseIn = value; }
        }

        public 
        Dictionary<MaritalStatus,decimal> EarnedIncomeCap 
        {
            get { return mEarnedIncomeCap; }
            set { mEarnedIncomeCap = value; }
        }

        /// <summary>
        /// Uses the same filing-to-marital mapping as StartPhaseOut and GetCredit.
        /// </summary>
        public decimal getEarnedIncomeCap(FilingStatus s )
        {
            return EarnedIncomeCap[FilingStatusToMaritalStatus[s]];
        }

        public decimal MaxCredit 
        {
            get { return mMaxCredit; }
            set { mMaxCredit = value; }
        }

        public decimal PhaseInRate 
        {
            get { return mPhaseInRate; }
            set { mPhaseInRate = value; }
        }

        public decimal PhaseOutRate 
        {
            get { return mPhaseOutRate; }
            set { mPhaseOutRate = value; }
        }
        #endregion

        /// <summary>
        /// Traced with the example numbers above: amt 500 gives 500 × 0.4 = 200; amt 5000 gives
        /// 400; amt 18000 gives 400 - 2000 × 0.1 = 200; amt 21000 is above the cap and gives 0. At
        /// exactly the cap, the phase-out branch yields 0.
        /// </summary>
        public decimal GetCredit(decimal amt, MaritalStatus status)
        {
            decimal phase_out_start = StartPhaseOut(status);

            if (amt < mStartPhaseIn || amt > EarnedIncomeCap[status] )
            {
                // phased out already
                return 0.0M;
            }
            else if (amt >= mStartPhaseIn && amt < IncomeBase )
            {
                // phase in range
                return (amt - StartPhaseIn) * PhaseInRate;
            }
            else if (amt >= IncomeBase && amt <= phase_out_start )
            {
                return MaxCredit;
            }
            else if (amt > phase_out_start )
            {
                return MaxCredit - (amt - phase_out_start) * PhaseOutRate;
            }
            else
            {
                // shouldn't ever happen
                return 0.0M;
            }
        }

        public decimal GetCredit(decimal amt, FilingStatus status)
        {
            return GetCredit(amt, FilingStatusToMaritalStatus[status]);
        }

        /// <summary>
        /// Only MarriedFilingJoint maps to Married. A FilingStatus missing from this table throws
        /// KeyNotFoundException.
        /// </summary>
        protected static Dictionary<FilingStatus, MaritalStatus> FilingStatusToMaritalStatus = 
        new Dictionary<FilingStatus, MaritalStatus>() {
            {FilingStatus.HeadOfHousehold, MaritalStatus.Unmarried},
            {FilingStatus.Single, MaritalStatus.Unmarried},
            {FilingStatus.MarriedFilingJoint, MaritalStatus.Married},
            {FilingStatus.SurvivingSpouse, MaritalStatus.Unmarried},
            {FilingStatus.MarriedFilingSeparate, MaritalStatus.Unmarried},
        };
    }
}
