using System;
using System.Collections.Generic;

namespace west.tax
{
    #region Point
    public class Point
    {
        public Decimal X { get; set; }
        public Decimal Y { get; set; }

        public Point(Decimal x, Decimal y)
        {
            X = x;
            Y = y;
        }
    }
    #endregion Point

    #region Domain
    public class Domain
    {
        public Nullable<Decimal> Start { get; set; }
        public Nullable<Decimal> End { get; set; }

        public Domain() { Start = End = null; }

        public Domain(Nullable<Decimal> start, Nullable<Decimal> end)
        {
            Start = start;
            End = end;
        }

        public bool IsInfinite
        {
            get
            {
                return (Start == null && End == null);
            }
        }

        public bool Contains(Decimal x)
        {
            if (IsInfinite)
            {
                return true;
            }

            // Start is included and End is not; a missing bound means the domain is open on that
            // side.
            if ((Start == null) && (x < End))
                return true;
            else if ((End == null) && (Start <= x))
                return true;
            else if ((Start <= x) && (x < End))
                return true;
            else
                return false;
        }
    }
    #endregion Domain

    #region LineSegment
    public class LineSegment
    {
        public LineSegment()
        {
            Interval = new Domain();
            Intercept = Slope = 0;
        }

        public LineSegment(Domain domain, Decimal slope, Decimal intercept)
        {
            this.Interval = domain;
            Slope = slope;
            Intercept = intercept;
        }

        public LineSegment(Domain d, Decimal slope, Point p)
            : this(d, slope, p.Y - (slope * p.X))
        {
        }

        /// <summary>
        /// Fails with a divide-by-zero when both points have the same X. The domain runs from P1.X
        /// to P2.X, so P1 should lie to the left.
        /// </summary>
        public LineSegment(Point P1, Point P2)
        {
            Slope = (P2.Y - P1.Y)/(P2.X - P1.X);
            Intercept = P1.Y - Slope*P1.X;
            Interval = new Domain(P1.X, P2.X);
        }

        /// <summary>
        /// Runs from p1 to where the line reaches y2, in either direction; a slope of 0 divides by
        /// zero.
        /// </summary>
        public LineSegment(Point p1, Decimal m, Decimal y2)
        {
            Slope = m;
            Intercept = p1.Y - m * p1.X;
            decimal x2 = (y2 - Intercept) / Slope;
            Interval = new Domain(Math.Min(p1.X, x2), Math.Max(p1.X, x2));
        }

        public Domain Interval { get; set; }
        public Decimal Slope { get; set; }
        public Decimal Intercept { get; set; }

        public Decimal Evaluate(Decimal x)
        {
            return Slope*x + Intercept;
        }
    }
    #endregion LineSegment

    #region Line
    public class Line : List<LineSegment>
    {
        /// <summary>
        /// Returns the first segment whose domain holds x, or 0 when none does.
        /// </summary>
        public Decimal Evaluate(Decimal x)
        {
            foreach(LineSegment ls in this)
            {
                if(ls.Interval.Contains(x))
                    return ls.Evaluate(x);
            }
            return 0;
        }

        public Decimal EvaluateAndRound( Decimal p )
        {
            return Math.Round( Evaluate( p ) );
        }

        public Decimal EndPoint
        {
            get
            {
                // A segment open to the right counts as MinValue, so a line with only open-ended
                // segments gives MinValue.
                Decimal max = Decimal.MinValue;

                foreach( LineSegment ls in this )
                {
                    max = Math.Max( max, ls.Interval.End.GetValueOrDefault(Decimal.MinValue));
                }
                return max;
            }
        }
    }
    #endregion Line

    #region Credit

    public class CreditFormula  : ICreditFormula
    {
        protected Decimal mbracketSize = 0M;              //default=0.00M: Does NOT use the bracketing feature. >0.00M Uses floor of bracket income prior to computing
                                                        //credit

        protected Decimal mIncomeBase = Decimal.MaxValue;   //GrossEarnedIncome or AGI; currently there is no option in the screen for AGI and so AGI is not yet
                                                        //implemented as it needs a child tax credit deduction to AGI computation.
        protected Decimal mStartPhaseIn = 0;                //Phase-in Start Amount;
        protected Decimal mPhaseInRate = 0;                 //Phase-in Rate;
        protected Decimal mStartPhaseOut = Decimal.MaxValue; //Start of PhaseOut point $; currently un-implemented; if the PhaseOut is computed automatically from
                                                        //the EITC table values [Income, credit] then this is the point that the phase-out equation follows.
        protected Decimal mPhaseOutRate = 0;                //Phase-out rate
        protected Decimal mAdjustmentRate = 1;              //0-1.0; Zero [0] means a phase-in or phase-out credit adjustment has not been computed yet. [1] means the full credit.
        protected Decimal _EitcFixedPhasedOutAt = 0;                //Amount whose income triggers a phase out - instead of reaching the formulated EITC amount.

        public CreditFormula()
        {
        }

        public CreditFormula(Decimal startPhaseIn, Decimal phaseInRate, Decimal incomeBase, Decimal startPhaseOut, Decimal phaseOutRate)
        {
            mStartPhaseIn = startPhaseIn;
            mPhaseInRate = phaseInRate;
            mIncomeBase = incomeBase;
            mStartPhaseOut = startPhaseOut;
            mPhaseOutRate = phaseOutRate;
        }

        public Decimal StartPhaseIn
        {
            get { return mStartPhaseIn; }
            set { mStartPhaseIn = value; }
        }

        public Decimal PhaseInRate
        {
            get { return mPhaseInRate; }
            set { mPhaseInRate = value; }
        }

        public Decimal IncomeBase
        {
            get { return mIncomeBase; }
            set { mIncomeBase = value; }
        }

        public Decimal StartPhaseOut
        {
            get { return mStartPhaseOut; }
            set { mStartPhaseOut = value; }
        }

        public Decimal PhaseOutRate
        {
            get { return mPhaseOutRate; }
            set { mPhaseOutRate = value; }
        }

        public Decimal AdjustmentRate
        {
            get { return mAdjustmentRate; }
            set { mAdjustmentRate = value; }
        }

        public Decimal BracketSize
        {
            get { return mbracketSize; }
            set { mbracketSize = value; }
        }

        public Decimal EitcFixedPhasedOutAt
        {
            get { return _EitcFixedPhasedOutAt; }
            set { _EitcFixedPhasedOutAt = value; }
        }


        public Decimal MaxCredit
        {
            get { return getMaxCredit(true); }
        }

        private Decimal getMaxCredit(bool round)
        {
            // Top of phase-in: (income base minus start) times rate times adjustment. Starting at
            // 0, a base of 10,000 at 0.34 gives 3,400.
            Decimal result = (mIncomeBase - mStartPhaseIn) * PhaseInRate * AdjustmentRate;

            if (!round)
                return result;

            return Math.Round(result, 0);
        }

        public Decimal PhasedOutAt
        {
            get { return GetPhasedOutAt(0); }
        }

        public Decimal GetPhasedOutAt(Decimal phaseOutStartAdjustment)
        {
            // A phase-out start of MaxValue means no phase-out, so the end point is MaxValue too.
            if(MaxCredit == Decimal.MaxValue || StartPhaseOut == Decimal.MaxValue)
            {
                return Decimal.MaxValue;
            }
            // Phase-out start plus credit over rate; a 3,400 credit at 0.16 starting at 20,000
            // ends at 41,250. A phase-out rate or adjustment of zero divides by zero.
            return StartPhaseOut + phaseOutStartAdjustment + getMaxCredit(false) / PhaseOutRate  / AdjustmentRate;
        }

        public Decimal GetCredit(Decimal amt)
        {
            return GetCredit(amt, 0);
        }

        public Decimal GetRoundedCredit(Decimal amt)
        {
            return Math.Round(GetCredit(amt, 0));
        }

        // Uses bracketing - called by GetCredit with bracketing size > 0 the Amount to Credit is adjusted at runtime.
        public Decimal getBracketAverage(Decimal amt)
        {
            // Brackets end on multiples of the size; with a size of 50 an income of 1,020 falls in
            // 1,001 to 1,050, with an average of 1,025.5.
            Decimal topOfBracket = Math.Ceiling(amt / BracketSize) * BracketSize;
            Decimal bottomOfBracket = topOfBracket - BracketSize + 1;
            Decimal bracketAverage = (topOfBracket + bottomOfBracket) / 2M;

            // if (amt is not within bracket) || (not in PhaseIn or Out area - no need to adjust income)
            // use exact income amount: no adjustment.
            if (amt < StartPhaseIn || amt > PhasedOutAt || bottomOfBracket < StartPhaseIn || topOfBracket > PhasedOutAt)
                return amt;

            // Using the entered value for income as the incomebase will also satisfy this test. Bracket average is not used.
            if (bottomOfBracket <= IncomeBase && IncomeBase <= topOfBracket)
                return IncomeBase;

            // In the middle of a bracket - use the incomeBase
            return bracketAverage;
        }

        // Calls getCredit to evaluate - no adjustment to PhaseOutAt.
        // If bracketing is >0 then we need to palce the amt into the appropriate bracket before computing the credit.
        public Decimal GetCredit(Decimal amt, Decimal phaseOutStartAdjustment)
        {
            if (BracketSize > 0)
            {
                amt = getBracketAverage(amt);
            }

            Decimal endpoint = GetPhasedOutAt(phaseOutStartAdjustment);
            Decimal adjustedStartPhaseOut = StartPhaseOut + phaseOutStartAdjustment;

            // We are out of the Pahsed out at: Credit of zero.
            // We may not have found a income point where we have reached a maximum tax credit because of a sufficient incomeBase high
            // enought to create a credit limit at start phase in.
            if (amt < StartPhaseIn || amt >= endpoint)
            {
                // Below the start of phase-in, or at or past the phased-out point, there is no
                // credit.
                return 0;
            }

            // we are in the phase out part:
            if (amt >= adjustedStartPhaseOut)
            {
                // Goes down from the full credit at the phase-out rate times the adjustment.
                Decimal part1_bracketCreditAsPriorSlopeVal = getMaxCredit(false) - (amt - adjustedStartPhaseOut) * PhaseOutRate * AdjustmentRate;
                return part1_bracketCreditAsPriorSlopeVal;
            }
            if (amt >= IncomeBase && amt <= adjustedStartPhaseOut)
            {
                return getMaxCredit(false);
            }
            // Phase-in grows from the start amount. Reached only below the income base, so it
            // never goes above the full credit.
            Decimal part1_PhaseIn_DependentValue = (amt - StartPhaseIn) * PhaseInRate;
            Decimal part1_PhaseIn_DependentValue_Adj = part1_PhaseIn_DependentValue * AdjustmentRate;
            return part1_PhaseIn_DependentValue_Adj;
        }
    }
    #endregion Credit
}
