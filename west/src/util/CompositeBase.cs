/*
 * Provides period conversion helpers for the view classes. display turns a stored annual or
 * monthly amount into the subclass's TargetPeriod through PeriodicFigures and rounds the result.
 * normalize converts an entered amount back without rounding. Subclasses override TargetPeriod and
 * RoundFiguresToDollar, whose defaults are Yearly and true.
 */
using System;

namespace west.util
{
	public class CompositeBase
	{	
		public CompositeBase()
		{
		}

		protected decimal display(decimal annualVal, TimePeriod target)
		{
			decimal val;
			val = PeriodicFigures.display(annualVal, target, this.RoundFiguresToDollar);
			// Decimal results are rounded to a whole number whatever RoundFiguresToDollar says.
			// Math.Round's default banker's rounding applies, so 2.5 shows as 2 and 3.5 as 4.
			return System.Math.Round(val);
		}
		protected decimal display(decimal annualVal)
		{
			decimal val;
			val = PeriodicFigures.display(annualVal, this.TargetPeriod, this.RoundFiguresToDollar);
			return System.Math.Round(val);
		}

		protected double display(double annualVal)
		{
			double val;
			val = PeriodicFigures.display(annualVal, this.TargetPeriod, this.RoundFiguresToDollar);
			// Double amounts keep one decimal place instead of being rounded to a whole number.
			return System.Math.Round(val, 1);
		}

		protected decimal displayMonthly(decimal monthlyVal)
		{
			decimal val;
			val = PeriodicFigures.displayMonthly(monthlyVal, this.TargetPeriod, this.RoundFiguresToDollar);
			return System.Math.Round(val);
		}
		protected double displayMonthly(double monthlyVal)
		{
			double val;
			val = PeriodicFigures.displayMonthly(monthlyVal, this.TargetPeriod, this.RoundFiguresToDollar);
			return System.Math.Round(val, 1);
		}
		protected decimal displayRaw(decimal val)
		{
			// displayRaw skips period conversion and rounds only when RoundFiguresToDollar is
			// true.
			if (this.RoundFiguresToDollar)
			{
				return System.Math.Round(val);
			}
			else
			{
				return val;
			}
		}

		protected double displayRaw(double val)
		{
			if (this.RoundFiguresToDollar)
			{
				return System.Math.Round(val, 1);
			}
			else
			{
				return val;
			}
		}
		protected int display(int annualVal)
		{
			return PeriodicFigures.display(annualVal, this.TargetPeriod);
		}
		protected decimal normalize(decimal displayVal)
		{
			return PeriodicFigures.normalize(displayVal, this.TargetPeriod);
		}
		protected double normalize(double displayVal)
		{
			return PeriodicFigures.normalize(displayVal, this.TargetPeriod);
		}
		protected decimal normalizeMonthly(decimal displayVal)
		{
			return PeriodicFigures.normalizeMonthly(displayVal, this.TargetPeriod);
		}
		protected double normalizeMonthly(double displayVal)
		{
			return PeriodicFigures.normalizeMonthly(displayVal, this.TargetPeriod);
		}
		protected int normalize(int displayVal)
		{
			return PeriodicFigures.normalize(displayVal, this.TargetPeriod);
		}

        /// <summary>
        /// The default setter discards the value, so the period stays Yearly unless a subclass
        /// overrides it.
        /// </summary>
        public virtual TimePeriod TargetPeriod { get { return TimePeriod.Yearly; } set { } }

		protected virtual bool RoundFiguresToDollar
		{
			get
			{
				return true;
			}
		}

	}
}
