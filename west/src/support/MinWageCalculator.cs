/*
 * Looks up hourly minimum wages by jurisdiction and year from a static table, picks a rate
 * according to a MinimumWageOption, and scales it to a yearly amount. The static Get methods work
 * without an instance. An instance only holds a support case whose Jurisdiction and Year feed the
 * Calculate overloads, and every overload ends in the three-argument Calculate.
 */
using System;
using System.Collections.Generic;
using west.tax;

namespace west.support {
    [Serializable]
    public class MinWageCalculator : IMinimumWageCalculator {
        /// <summary>
        /// 40 hours times 52 weeks; the default hours used by Calculate.
        /// </summary>
        public static readonly int WAGE_HOURS_PER_YEAR = 2080;

        protected SupportCase mSupportCase;

        /// <summary>
        /// Built once by the static initializer and shared by every instance. It is public and
        /// mutable, so any edit affects all later lookups.
        /// </summary>
        public static Dictionary<Jurisdiction, SortedDictionary<int, decimal>> MinWageList =
            initMinWageList();

        public static Dictionary<Jurisdiction, SortedDictionary<int, decimal>> initMinWageList() {
            var list = new Dictionary<Jurisdiction, SortedDictionary<int, decimal>> {
                [Jurisdiction.US] = new SortedDictionary<int, decimal>()
            };

            list[Jurisdiction.US][2006] = 5.15m;
            list[Jurisdiction.US][2007] = 5.85m;
            list[Jurisdiction.US][2008] = 6.55m;
            list[Jurisdiction.US][2009] = 7.25m;

            list[Jurisdiction.CA] = new SortedDictionary<int, decimal>();
            list[Jurisdiction.CA][2006] = 6.75m;
            list[Jurisdiction.CA][2007] = 7.50m;
            list[Jurisdiction.CA][2008] = 8.00m;
            list[Jurisdiction.CA][2009] = 8.00m;
            list[Jurisdiction.CA][2014] = 9.00m;

            return list;
        }

        /// <summary>
        /// Get the minimum wage for a jurisdiction and year
        /// </summary>
        /// <param name="j"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public static decimal Get(Jurisdiction j, int year) {
            // Throws KeyNotFoundException for a jurisdiction that has no table.
            SortedDictionary<int, decimal> minWages = MinWageList[j];
            decimal minWage = 0;
            if (minWages.ContainsKey(year)) {
                minWage = minWages[year];
            } else {
                // Keys come out in ascending order, so a missing year falls back to the latest
                // listed year before it. CA 2012 skips 2006 to 2009, stops at 2014 and takes
                // 2009's 8.00. US 2020 is past every year and takes 2009's 7.25. US 2000 is before
                // all of them and takes 2006's 5.15 through Math.Max(i - 1, 0).
                int[] years = new int[minWages.Count];
                minWages.Keys.CopyTo(years, 0);
                for (var i = 0; i < years.Length; i++) {
                    int y = years[i];
                    if (year > y) {
                        if (i == years.Length - 1) {
                            // if this is the latest year in the list, use that
                            minWage = minWages[y];
                            break;
                        }

                        continue;
                    }

                    if (y == year) {
                        minWage = minWages[y];
                        break;
                    }

                    minWage = minWages[years[Math.Max(i - 1, 0)]];
                    break;
                }
            }

            return minWage;
        }

        public static decimal Get(MinimumWageOption opt, SupportCase suppCase) {
            return Get(opt, suppCase.Jurisdiction, suppCase.Year);
        }

        public static decimal Get(MinimumWageOption opt, Jurisdiction juris, int year) {
            decimal minWage = 0;
            // Prevailing takes the higher of the local and federal rates. Federal reduces to the
            // US rate, since both arguments are US. Any option not tested here uses the
            // jurisdiction's own rate alone.
            if (opt == MinimumWageOption.Prevailing) {
                minWage = Prevailing(juris, year);
            } else if (opt == MinimumWageOption.None) {
                minWage = 0;
            } else if (opt == MinimumWageOption.Federal) {
                minWage = Prevailing(Jurisdiction.US, year);
            } else {
                minWage = Get(juris, year);
            }

            return minWage;
        }

        public static decimal Prevailing(Jurisdiction j, int year) {
            // For CA 2012 this is Math.Max(8.00, 7.25) = 8.00.
            return Math.Max(Get(j, year), Get(Jurisdiction.US, year));
        }

        public MinWageCalculator(SupportCase suppCase) { mSupportCase = suppCase; }

        /// <summary>
        /// Calculate using yearly,2080 hour/year wage
        /// </summary>
        /// <param name="opt"></param>
        /// <returns></returns>
        public decimal Calculate(MinimumWageOption opt) {
            return Calculate(opt, WAGE_HOURS_PER_YEAR);
        }

        /// <summary>
        /// Calculate using a FULL TIME employee's minimum wage threshold (and 52 wks/year)
        /// </summary>
        /// <param name="p"></param>
        /// <param name="opt"></param>
        /// <returns></returns>
        public decimal Calculate(Partner p, MinimumWageOption opt) {
            // Hours per week times 52, so 30 hours a week gives 1560 hours a year.
            return Calculate(opt, p.MinimumWageHrsPerWeek * 52);
        }

        /// <summary>
        /// Calculate a yearly minimum wage amount based on hours per year.
        /// </summary>
        /// <param name="opt"></param>
        /// <param name="hrsPerYear"></param>
        /// <returns></returns>
        public decimal Calculate(MinimumWageOption opt, double hrsPerYear) {
            // Hourly rate times yearly hours: a CA 2014 case with the Prevailing option gives 9.00
            // * 2080 = 18720.
            return Get(opt, mSupportCase.Jurisdiction, mSupportCase.Year) * (decimal)hrsPerYear;
        }
    }
}
