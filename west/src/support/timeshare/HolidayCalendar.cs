/*
 * Lists US federal holidays on their observed dates within a range. getHolidaysFromInterval builds
 * each year's list with getFederalHolidays, keeps the dates inside the range, and sorts them.
 * Fixed-date holidays pass through observed, and weekday-rule holidays come from nthWeekday or
 * lastWeekday.
 */
using System;
using System.Collections.Generic;

namespace west.support.timeshare;

/// <summary>
/// US federal holidays on their observed dates.
/// </summary>
public static class HolidayCalendar
{
    /// <summary>
    /// The holidays falling from <paramref name="start"/> to <paramref name="end"/>, both included.
    /// </summary>
    public static List<DateTime> getHolidaysFromInterval(DateTime start, DateTime end)
    {
        List<DateTime> result = new List<DateTime>();
        // The scan covers one year on each side because observed can move a holiday across a year
        // boundary: 1 January on a Saturday is observed on Friday 31 December.
        for (int year = start.Year - 1; year <= end.Year + 1; year++)
        {
            foreach (DateTime h in getFederalHolidays(year))
            {
                // The holidays carry no time of day, so comparing against start.Date and end.Date
                // includes every holiday on the end day itself.
                if (start.Date <= h && h <= end.Date && !result.Contains(h))
                    result.Add(h);
            }
        }
        result.Sort();
        return result;
    }

    private static List<DateTime> getFederalHolidays(int year)
    {
        List<DateTime> days = new List<DateTime>();
        days.Add(observed(new DateTime(year, 1, 1)));
        days.Add(nthWeekday(year, 1, DayOfWeek.Monday, 3));     // Martin Luther King Jr. Day
        days.Add(nthWeekday(year, 2, DayOfWeek.Monday, 3));     // Washington's Birthday
        days.Add(lastWeekday(year, 5, DayOfWeek.Monday));       // Memorial Day
        if (year >= 2021)
            days.Add(observed(new DateTime(year, 6, 19)));      // Juneteenth
        days.Add(observed(new DateTime(year, 7, 4)));
        days.Add(nthWeekday(year, 9, DayOfWeek.Monday, 1));     // Labor Day
        days.Add(nthWeekday(year, 10, DayOfWeek.Monday, 2));    // Columbus Day
        days.Add(observed(new DateTime(year, 11, 11)));         // Veterans Day
        days.Add(nthWeekday(year, 11, DayOfWeek.Thursday, 4));  // Thanksgiving
        days.Add(observed(new DateTime(year, 12, 25)));
        return days;
    }

    private static DateTime observed(DateTime d)
    {
        // A Saturday holiday moves back to Friday and a Sunday holiday moves forward to Monday.
        if (d.DayOfWeek == DayOfWeek.Saturday)
            return d.AddDays(-1);
        if (d.DayOfWeek == DayOfWeek.Sunday)
            return d.AddDays(1);
        return d;
    }

    private static DateTime nthWeekday(int year, int month, DayOfWeek dow, int n)
    {
        DateTime first = new DateTime(year, month, 1);
        // Example: if the 1st is a Thursday (4) and Monday (1) is wanted, the offset is (1 - 4 +
        // 7) % 7 = 3, giving the 4th, and n = 3 adds 14 days for the 18th.
        int offset = ((int)dow - (int)first.DayOfWeek + 7) % 7;
        return first.AddDays(offset + 7 * (n - 1));
    }

    private static DateTime lastWeekday(int year, int month, DayOfWeek dow)
    {
        DateTime last = new DateTime(year, month, DateTime.DaysInMonth(year, month));
        // Example: if the last day is a Friday (5) and Monday (1) is wanted, the offset is 4, so
        // the result is four days earlier.
        int offset = ((int)last.DayOfWeek - (int)dow + 7) % 7;
        return last.AddDays(-offset);
    }
}
