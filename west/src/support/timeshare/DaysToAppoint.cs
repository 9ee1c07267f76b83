/*
 * Yields the first dates of a block of days to be booked weekly. Enumeration moves the start
 * forward to the first day whose weekday is in the given set, then yields it plus offsets chosen
 * by that weekday; days falling before the start within the block are pushed one full cycle of
 * interval weeks later. Defaults are the weekend days, today and an interval of 1.
 */
using System;
using System.Linq;

namespace west.support.timeshare;

public class DaysToAppoint : System.Collections.IEnumerable
{
    private Int32 mInterval = 1;
    private DateTime mStartDate = DateTime.Today;
    private System.Collections.Generic.List<DayOfWeek> mDOWcollection = TimeshareCalendar.WeekendDaysOfWeek;
    /// <summary>
    /// Possible Days of Week: Monday, Tuesday, Wednesday, Thursday, Friday, Saturday and Sunday
    /// </summary>
    public DaysToAppoint() {}
    public DaysToAppoint(System.Collections.Generic.List<DayOfWeek> dows, DateTime d, Int32 i) : this()
    {
        mDOWcollection = dows;
        mStartDate = d;
        mInterval = i;
    }
    /// <summary>
    /// The advanced start date is stored back into mStartDate, so it stays moved for later
    /// enumerations.
    /// </summary>
    public System.Collections.IEnumerator GetEnumerator()
    {
        // find the first valid day
        while (!mDOWcollection.Contains(mStartDate.DayOfWeek))
            mStartDate = mStartDate.AddDays(1);
        // yield day(s) for that week
        System.Collections.Generic.List<Int32> d=new System.Collections.Generic.List<Int32>();
        // Example: weekend set, start Sunday, interval 2 gives days 14 and offsets 12, 13 and 0,
        // the Friday and Saturday of the next cycle and the Sunday itself.
        Int32 days = mInterval * 7;
        switch (mStartDate.DayOfWeek)
        {
            case DayOfWeek.Monday:
                d = new System.Collections.Generic.List<Int32>() { 0, 1, 2, 3, 4 };
                break;
            case DayOfWeek.Tuesday:
                d = new System.Collections.Generic.List<Int32>() { days-1, 0, 1, 2, 3 };
                break;
            case DayOfWeek.Wednesday:
                d = new System.Collections.Generic.List<Int32>() { days-2, days-1, 0, 1, 2 };
                break;
            case DayOfWeek.Thursday:
                d = new System.Collections.Generic.List<Int32>() { days-3, days-2, days-1, 0, 1 };
                break;
            case DayOfWeek.Friday:
                // A Friday start is the last of five weekdays when Monday is in the set, otherwise
                // the first day of a Friday to Sunday weekend.
                d = mDOWcollection.Contains(DayOfWeek.Monday)
                    ? new System.Collections.Generic.List<Int32>() { days-4, days-3, days-2, days-1, 0 }
                    : new System.Collections.Generic.List<Int32>() { 0, 1, 2 };
                break;
            case DayOfWeek.Saturday:
                d = new System.Collections.Generic.List<Int32>() { days-1, 0, 1 };
                break;
            case DayOfWeek.Sunday:
                d = new System.Collections.Generic.List<Int32>() { days-2, days-1, 0};
                break;
        }
        foreach (Int32 i in d)
        {
            yield return mStartDate.AddDays(i);
        }
    }

}
