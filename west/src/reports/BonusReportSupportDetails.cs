/*
 * Plain data holders for bonus report results. BonusSupportDetails records one bonus value with
 * its Cs and Ss amounts, their deltas and the partner paying each, plus the time period used to
 * normalize the bonus. TwoWayBonusSupportDetails pairs one P2Bonus value with a list of
 * BonusSupportDetails rows held as P1BonusDetailList.
 */
using System.Collections.Generic;

namespace west.reports
{
    public class BonusSupportDetails
    {

        private decimal mBonus;
        private decimal mCsDelta;
        private decimal mCs;
        private Partner mCsDeltaPayer;
        private Partner mCsPayer;
        private decimal mSsDelta;
        private decimal mSs;
        private Partner mSsDeltaPayer;
        private Partner mSsPayer;
        // in order to normalize the bonus on the fly:
        private TimePeriod mTimePeriod = TimePeriod.Monthly;

        public decimal Bonus
        {
            get {
                    return mBonus;
                }
            set { mBonus = value; }
        }

        /// <summary>
        /// Computed on every read from the current TimePeriod, so changing TimePeriod changes this
        /// value while Bonus stays as set; until TimePeriod is set, Monthly is used.
        /// </summary>
        public decimal NormalizedBonus
        {
            get { return mTimePeriod.Normalize(mBonus); }
        }

        public decimal CsDelta
        {
            get { return mCsDelta; }
            set { mCsDelta = value; }
        }
        public decimal Cs
        {
            get { return mCs; }
            set { mCs = value; }
        }
        public Partner CsDeltaPayer
        {
            get { return mCsDeltaPayer; }
            set { mCsDeltaPayer = value; }
        }
        public Partner CsPayer
        {
            get { return mCsPayer; }
            set { mCsPayer = value; }
        }
        public decimal SsDelta
        {
            get { return mSsDelta; }
            set { mSsDelta = value; }
        }
        public decimal Ss
        {
            get { return mSs; }
            set { mSs = value; }
        }
        public Partner SsDeltaPayer
        {
            get { return mSsDeltaPayer; }
            set { mSsDeltaPayer = value; }
        }
        public Partner SsPayer
        {
            get { return mSsPayer; }
            set { mSsPayer = value; }
        }

        public TimePeriod TimePeriod
        {
            get { return mTimePeriod; }
            set { mTimePeriod = value;  }
        }
    }

    public class TwoWayBonusSupportDetails
    {
        private decimal mP2Bonus;
        /// <summary>
        /// Starts empty, so the parameterless constructor gives an empty list rather than null
        /// until the property is set.
        /// </summary>
        private List<BonusSupportDetails> mP1BonusDetailList = new List<BonusSupportDetails>();

        public TwoWayBonusSupportDetails() {}

        public TwoWayBonusSupportDetails(decimal p2Bonus, List<BonusSupportDetails> p1Details)
        {
            mP2Bonus = p2Bonus;
            // The caller's list is stored by reference, so later changes to it show through
            // P1BonusDetailList.
            mP1BonusDetailList = p1Details;
        }
        public decimal P2Bonus
        {
            get { return mP2Bonus; }
            set { mP2Bonus = value; }
        }

        public List<BonusSupportDetails> P1BonusDetailList
        {
            get { return mP1BonusDetailList; }
            set { mP1BonusDetailList = value; }
        }
    }
}
