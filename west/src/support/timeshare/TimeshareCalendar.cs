using System;
using System.Collections.Generic;

namespace west.support.timeshare;

/// <summary>
/// Date helpers for timeshare schedules. Weeks run Sunday to Saturday.
/// </summary>
public static class TimeshareCalendar
{
    public static List<DayOfWeek> WeekDaysOfWeek
    {
        get { return new List<DayOfWeek>() { DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday }; }
    }

    public static List<DayOfWeek> WeekendDaysOfWeek
    {
        get { return new List<DayOfWeek>() { DayOfWeek.Friday, DayOfWeek.Saturday, DayOfWeek.Sunday }; }
    }

    public static DateTime FirstDayOfMonth(DateTime d)
    {
        return new DateTime(d.Year, d.Month, 1);
    }

    public static DateTime LastDayOfMonth(DateTime d)
    {
        return new DateTime(d.Year, d.Month, DateTime.DaysInMonth(d.Year, d.Month));
    }

    public static DateTime FirstDayOfWeek(DateTime d)
    {
        return d.Date.AddDays(-(int)d.DayOfWeek);
    }

    public static DateTime LastDayOfWeek(DateTime d)
    {
        return FirstDayOfWeek(d).AddDays(6);
    }

    /// <summary>
    /// The first date on or after <paramref name="d"/> that falls on <paramref name="dow"/>.
    /// </summary>
    public static DateTime FirstDayFollowing(DateTime d, DayOfWeek dow)
    {
        int days = ((int)dow - (int)d.DayOfWeek + 7) % 7;
        return d.Date.AddDays(days);
    }

    /// <summary>
    /// The last date on or before <paramref name="d"/> that falls on <paramref name="dow"/>.
    /// </summary>
    public static DateTime FirstDayPreceeding(DateTime d, DayOfWeek dow)
    {
        int days = ((int)d.DayOfWeek - (int)dow + 7) % 7;
        return d.Date.AddDays(-days);
    }

    public static List<DateTime> AllDatesInMonth(int year, int month)
    {
        List<DateTime> dates = new List<DateTime>();
        for (int day = 1; day <= DateTime.DaysInMonth(year, month); day++)
            dates.Add(new DateTime(year, month, day));
        return dates;
    }
}
