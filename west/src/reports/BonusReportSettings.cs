/*
 * Holds the settings for a bonus report: the sweep of bonus values from StartValue to EndValue in
 * steps of Increment, the report period and variable, and the partner to report. Init fills
 * defaults scaled by a multiple, and Reset reapplies them with the default multiple of 1. Setting
 * Increment rebuilds a one-entry table of threshold and step pairs that getIncrement reads. The
 * two partner fields are excluded from standard binary serialization.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace west.reports
{
    [Serializable]
    [DMSerialization]
    public class BonusReportSettings
    {
        private static decimal mDefaultMultiple = 1.0M;
        #region Backing Fields
        private bool mProposed;
        private decimal mStartValue;
        private decimal mEndValue;
        private decimal mIncrement;
        private bool mUseAuto = true;
        private TimePeriod mReportPeriod;
        private BonusReportVariable mReportVariable;
        [NonSerialized]
        private Partner mPartnerToReport;
        [NonSerialized]
        private Partner mDefaultPartner;
        private decimal mSsDiscount;
        /// <summary>
        /// Each inner list is a [threshold, step] pair; the Increment setter keeps exactly one
        /// pair, [0, Increment].
        /// </summary>
        private List<List<decimal>> mIncrements = new List<List<decimal>>();
        #endregion
        public BonusReportSettings() : this(mDefaultMultiple) { }

        public BonusReportSettings(decimal multiple)
        {
            Init(multiple);
        }

        /// <summary>
        /// this() runs Init while mDefaultPartner is still null, so the partner is assigned
        /// afterwards; keeping it in mDefaultPartner lets Reset restore it.
        /// </summary>
        public BonusReportSettings(Partner p) :this()
        {
            mPartnerToReport = mDefaultPartner = p;
        }

        /// <summary>
        /// The multiple is clamped to at least 1: 0.5 gives end 2000 and increment 100, while 3
        /// gives end 6000 and increment 300. Increment is set through its property so the step
        /// table is rebuilt.
        /// </summary>
        protected void Init(decimal multiple)
        {
            multiple = Math.Max(1.0M, multiple);
            StartValue = 0.0M;
            EndValue = 2000.0M * multiple;
            Increment = 100.0M * multiple;
            mReportPeriod = TimePeriod.Monthly;
            mReportVariable = BonusReportVariable.Wages;
            mPartnerToReport = mDefaultPartner;
            SsDiscount = decimal.Zero;
        }
        #region Exposed Properties
        [DMSerialization]
        public bool Proposed
        {
            get { return mProposed; }
            set { mProposed = value; }
        }

        [DMSerialization]
        public TimePeriod ReportPeriod
        {
            get { return mReportPeriod;  }
            set { mReportPeriod = value; }
        }

        [DMSerialization(Ref=true)]
        public Partner PartnerToReport
        {
            get { return mPartnerToReport; }
            set { mPartnerToReport = value; }
        }

        [DMSerialization]
        public BonusReportVariable ReportVariable
        {
            get { return mReportVariable;  }
            set { mReportVariable = value; }
        }

        [DMSerialization]
        public bool UseAuto
        {
            get { return mUseAuto;  }
            set { mUseAuto = value; }
        }

        [DMSerialization]
        public decimal StartValue
        {
            get { return mStartValue; }
            set { mStartValue = value; }
        }

        [DMSerialization]
        public decimal EndValue
        {
            get { return mEndValue; }
            set { mEndValue = value; }
        }
        [DMSerialization]
        public decimal SsDiscount
        {
            get { return mSsDiscount; }
            set { mSsDiscount = value; }
        }

        [DMSerialization]
        public decimal Increment
        {
            get { return mIncrement;  }
            set {
                    mIncrement = value;
                    mIncrements.Clear();
                    mIncrements.Add(new List<decimal>(2));
                    mIncrements[0].Add(0.0M);
                    mIncrements[0].Add(mIncrement);
                }
        }

        /// <summary>
        /// Start 0, end 2000, increment 100 gives 20 intervals; fractions are truncated, and a zero
        /// Increment throws DivideByZeroException.
        /// </summary>
        public int NumberOfIntervals =>
            (int) ((EndValue - StartValue)/Increment);


        /// <summary>
        /// Get the bonus increment based on the actual bonus
        /// </summary>
        public decimal getIncrement(decimal bonus)
        {
            // Returns the step of the first pair whose threshold is at or below the bonus; with
            // the single pair [0, Increment] a negative bonus falls through to mIncrement, so
            // every bonus gets the same step.
            foreach (List<decimal> pair in mIncrements)
            {
                if (bonus >= pair[0])
                    return pair[1];
            }
            return mIncrement; // default

        }
        #endregion

        public void Reset()
        {
            Init(mDefaultMultiple);
        }
    }
}
