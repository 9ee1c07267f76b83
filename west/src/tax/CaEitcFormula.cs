/*
 * Builds an earned income credit curve as a chain of connected line segments. Each segment starts
 * where the previous one ended, rises or falls at factor × slope, and stops when it reaches the
 * next target y value. The highest vertex is kept as the maximum-credit point. The static helpers
 * supply three fixed slopes per number of children, so their y_values need four entries.
 * Evaluation and the end point come from the Line base.
 */
using System;
using System.Collections.Generic;

using west.tax;

namespace west.tax
{
    public class CaEitcFormula : Line, ICreditFormula
    {
        /// <summary>
        /// Keeps the highest vertex seen. Because the comparison is &lt;=, a tie goes to the later
        /// point.
        /// </summary>
        Point max_credit = new Point(0M, 0M);  // to be filled in during constructor

        public CaEitcFormula(decimal factor, Point origin, decimal[] slopes, decimal[] y_values)
        {
            // There must be exactly one more y value than slopes. Otherwise no segment is added,
            // and max_credit stays at the origin.
            if (y_values.Length == 0 || y_values.Length != (slopes.Length + 1) )
            {
                return;
            }

            Point[] points = new Point[y_values.Length];

            points[0] = origin;

            // y_values[0] is never read, since the origin is the first vertex. The x of each next
            // vertex is the end of the interval of the segment just added.
            for( int i=1; i<y_values.Length; i++)
            {
                this.Add(
                    new LineSegment(points[i-1], factor*slopes[i-1], y_values[i]));
                points[i] = new Point(this[i-1].Interval.End.GetValueOrDefault(), y_values[i]);

                if (max_credit.Y <= points[i].Y)
                    max_credit = points[i];
            }
        }

        /// <summary>
        /// Three slopes, so y_values needs four entries or the curve stays empty.
        /// </summary>
        public static CaEitcFormula CaEitcFormulaNoKids( decimal factor, decimal[] y_values )
        {
            return new CaEitcFormula(
                factor,
                new Point(0M, 0M),
                new decimal[3]{0.0765M, -0.0765M, -0.0122M},
                y_values
            );
        }

        public static CaEitcFormula CaEitcFormulaOneKid( decimal factor, decimal[] y_values )
        {
            return new CaEitcFormula(
                factor,
                new Point(0M, 0M),
                new decimal[3]{0.34M, -0.34M, -0.0229M},
                y_values
            );
        }

        public static CaEitcFormula CaEitcFormulaTwoKids( decimal factor, decimal[] y_values )
        {
            return new CaEitcFormula(
                factor,
                new Point(0M, 0M),
                new decimal[3]{0.4M, -0.4M, -0.0345M},
                y_values
            );
        }

        public static CaEitcFormula CaEitcFormulaThreeKids( decimal factor, decimal[] y_values )
        {
            return new CaEitcFormula(
                factor,
                new Point(0M, 0M),
                new decimal[3]{0.45M, -0.45M, -0.0349M},
                y_values
            );
        }

        public decimal GetCredit(decimal amt)
        {
            return Evaluate(amt);
        }

        public decimal GetRoundedCredit(decimal amt)
        {
            return EvaluateAndRound(amt);
        }

        /// <summary>
        /// End of the curve, rounded to two decimal places.
        /// </summary>
        public decimal PhasedOutAt
        {
            get
            {
                return Math.Round(EndPoint,2);
            }
        }

        /// <summary>
        /// The income at the highest vertex, rounded to two decimal places.
        /// </summary>
        public decimal IncomeBase
        {
            get
            {
                return Math.Round(max_credit.X, 2);
            }
        }
    }
}
