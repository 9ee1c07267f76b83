/*
 * Keeps a one-year schedule of time spent per date, stored as minutes keyed by DateTime. The
 * period runs from StartDate to EndDate, one day short of a year, and the totals count only
 * entries inside it. A TimeshareAppointment is expanded into dates by its repeat mode; the weekday
 * and weekend helpers get each block's first dates from DaysToAppoint and add one weekly
 * appointment per day. Clear methods remove entries by weekday or range, and SerializeAsiCal
 * exports non-zero days as iCalendar events.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace west.support.timeshare;

[Serializable]
[DMSerialization(Ref=true)]
public class TimeshareSchedule {
    /// <summary>
    /// Exposed as a string through Id; setting Id parses the text with new Guid, which throws
    /// FormatException on malformed input.
    /// </summary>
    protected Guid                   mId        = Guid.NewGuid();
    protected decimal                mHoursPerDay         = 24M;
    /// <summary>
    /// Values are minutes even though most setters take hours: SetAppointment multiplies by 60 and
    /// TotalVisitHours divides by 60.
    /// </summary>
    protected Dictionary<DateTime, decimal> mDailyTime = new Dictionary<DateTime, decimal>();
    protected DateTime               mStartDate = DateTime.Today;
    protected string mName = "Timeshare schedule for Second Parent";

    public TimeshareSchedule() {}

    public override string ToString() {
        return Name;
    }

    [DMSerialization]
    public string Id
    {
        get { return mId.ToString(); }
        set { mId = new Guid(value); }
    }

    [DMSerialization]
    public string Name
    {
        get { return mName; }
        set { mName = value; }
    }

    [DMSerialization]
    public Dictionary<DateTime, decimal> DailyTime
    {
        get { return mDailyTime; }
    }

    [DMSerialization]
    public DateTime StartDate
    {
        get { return mStartDate; }
        set { mStartDate = value; }
    }

    public DateTime EndDate
    {
        // A start on the first of a month ends on the last day of the month before, a year later;
        // the start's time of day is kept.
        get { return StartDate.AddYears(1)-new TimeSpan(1,0,0,0); }
    }

    /// <summary>
    /// Fraction of the period spent visiting: 876 visit hours over a 365-day period of 8760
    /// potential hours gives 0.1.
    /// </summary>
    public decimal TotalVisitTime
    {
        get { return TotalVisitHours / TotalPotenialHours; }
    }

    public decimal TotalPotenialHours
    {
        // Dates drop the time of day, so the span is whole days: 8760 hours for 365 days, 8784
        // when a leap day falls inside.
        get { return (decimal)(EndDate.AddDays(1).Date - StartDate.Date).TotalHours; }
    }

    public decimal HoursPerDay
    {
        get { return mHoursPerDay; }
        set { mHoursPerDay = value; }
    }

    /// <summary>
    /// Counts in-range keys, including those that hold zero minutes.
    /// </summary>
    public int UniqueDays
    {
        get
        {
            Int32 days = 0;
            foreach (DateTime d in DailyTime.Keys)
                days += (StartDate <= d && d <= EndDate) ? 1 : 0;
            return days;
        }
    }

    private bool isInSchedule(DateTime d)
    {
        return d >= StartDate && d <= EndDate;
    }

    public decimal TotalVisitHours
    {
        get
        {
            decimal total = 0.0M;
            foreach (KeyValuePair<DateTime, decimal>  d in mDailyTime)
            {
                if (isInSchedule(d.Key))
                {
                    total += d.Value / 60.0M;
                }
            }
            return total;
        }
    }

    /// <summary>
    /// Hours that AddWeekends gives each weekend day, 48 for a full Friday to Sunday.
    /// </summary>
    static protected Dictionary<DayOfWeek, Int32> mWeekendHours = new Dictionary<DayOfWeek, Int32>()
    {
        { DayOfWeek.Friday,   6 },
        { DayOfWeek.Saturday, 24},
        { DayOfWeek.Sunday,   18}
    };

    /// <summary>
    /// Writes app.Time at app.Date and, unless the mode is NoRepeat, at each further step of
    /// RepeatInterval while the date stays at or before app.End; each write replaces any existing
    /// value for that date.
    /// </summary>
    public void AddAppointment(TimeshareAppointment app)
    {
        GregorianCalendar g = new GregorianCalendar();
        DateTime d = app.Date;
        while (d <= app.End)
        {
            SetAppointmentUsingMinutes(d, app.Time);
            if (app.Repeat == TimeshareAppointment.RepeatMode.NoRepeat)
            {
                break;
            }
            switch (app.Repeat)
            {
                case TimeshareAppointment.RepeatMode.Daily:
                    // Weekly with interval 2 from a Monday to an end four weeks later writes three
                    // Mondays: weeks 0, 2 and 4.
                    d = g.AddDays(d,app.RepeatInterval);
                    break;
                case TimeshareAppointment.RepeatMode.Weekly:
                    d = g.AddWeeks(d, app.RepeatInterval);
                    break;
                case TimeshareAppointment.RepeatMode.Monthly:
                    d = g.AddMonths(d, app.RepeatInterval);
                    break;
                case TimeshareAppointment.RepeatMode.Yearly:
                    d = g.AddYears(d, app.RepeatInterval);
                    break;
                default:
                    break;
            }
        }
    }

    public void AddAppointments(List<TimeshareAppointment> appts)
    {
        foreach (TimeshareAppointment app in appts) 
        {
            AddAppointment(app);
       }
    }

    /// <summary>
    /// 1.5 hours is stored as 90 minutes.
    /// </summary>
    public void SetAppointment(DateTime d, decimal hours)
    {
        SetAppointmentUsingMinutes(d, hours * 60M);
    }

    public void SetAppointment(DateTime d)
    {
        SetAppointment(d, mHoursPerDay);
    }

    public void SetAppointments(List<DateTime> dates, decimal hours)
    {
        foreach (DateTime d in dates)
            SetAppointment(d, hours);
    }

    public void SetAppointmentUsingMinutes(DateTime d, decimal minutes)
    {
        // A zero for a date with no entry adds nothing, but a zero for an existing date is stored,
        // so the key remains with 0 minutes.
        if (!mDailyTime.ContainsKey(d) && minutes == decimal.Zero)
            return;
        mDailyTime[d] = minutes;
    }

    /// <summary>
    /// An interval below 1 does nothing. Each weekday the enumerator yields starts a weekly
    /// appointment of 24 hours repeating every interval weeks until end, so interval 2 books Monday
    /// to Friday on alternate weeks.
    /// </summary>
    public void AddWeekdays(DateTime start, DateTime end, int interval)
    {
        if (interval < 1)
        {
            return;
        }
        foreach (DateTime d in new DaysToAppoint (TimeshareCalendar.WeekDaysOfWeek,
                                                  start, 
                                                  interval))
            AddAppointment(new TimeshareAppointment(d, end) 
                                { Repeat = TimeshareAppointment.RepeatMode.Weekly, 
                                    Hours = 24, 
                                    RepeatInterval = interval });
    }

    /// <summary>
    /// Sets every date of the given month to 24 hours, whether or not it lies between StartDate and
    /// EndDate.
    /// </summary>
    public void AddAllDays(DateTime month, int interval)
    {
        foreach (DateTime d in TimeshareCalendar.AllDatesInMonth(month.Year, month.Month))
            SetAppointment(d, 24);
    }

    public void AddMonthWeekdays(DateTime d, int interval)
    {
        // The month start is clamped to mStartDate so nothing is booked before the schedule
        // begins; AddWeekdays checks the interval.
        DateTime of = TimeshareCalendar.FirstDayOfMonth(d) < mStartDate ? mStartDate : TimeshareCalendar.FirstDayOfMonth(d);
        AddWeekdays(of, TimeshareCalendar.LastDayOfMonth(d), interval);
    }

    public void AddYearWeekdays(int interval)
    {
        AddWeekdays(StartDate, EndDate, interval);
    }

    /// <summary>
    /// Weekend hours come from mWeekendHours by the yielded date's weekday; the interval check is
    /// left to AddYearWeekends and AddMonthWeekends.
    /// </summary>
    public void AddWeekends(DateTime start, DateTime end, int interval)
    {
        foreach (DateTime d in new DaysToAppoint(TimeshareCalendar.WeekendDaysOfWeek,
                                                  start,
                                                  interval))
            AddAppointment(new TimeshareAppointment(d, end)
            {
                Repeat = TimeshareAppointment.RepeatMode.Weekly,
                Hours = (decimal)mWeekendHours[d.DayOfWeek],
                RepeatInterval = interval
            });
    }

    public void AddYearWeekends(int interval)
    {
        if (interval < 1)
        {
            return;
        }
        AddWeekends(StartDate, EndDate, interval);
    }

    public void AddMonthWeekends(DateTime d, int interval)
    {
        if (interval < 1)
        {
            return;
        }
        AddWeekends(firstEffectiveDOM(d), TimeshareCalendar.LastDayOfMonth(d), interval);
    }

    public void AddHolidaysToMonth(DateTime d)
    {
        SetAppointments(HolidayCalendar.getHolidaysFromInterval(
                            firstEffectiveDOM(d), 
                            TimeshareCalendar.LastDayOfMonth(d)), 
                        mHoursPerDay);
    }

    /// <summary>
    /// The first of d's month, or StartDate when the schedule begins later than that.
    /// </summary>
    private DateTime firstEffectiveDOM(DateTime d)
    {
        return StartDate <= TimeshareCalendar.FirstDayOfMonth(d) ? TimeshareCalendar.FirstDayOfMonth(d) : StartDate;
    }

    public void AddHolidaysToYear()
    {
        SetAppointments(HolidayCalendar.getHolidaysFromInterval(StartDate, EndDate),
                        mHoursPerDay);
    }

    public void CopyWeekToMonth(DateTime d)
    {
        CopyWeekTo(d, "month");
    }

    public void CopyWeekToSchedule(DateTime d)
    {
        CopyWeekTo(d, "schedule");
    }

    /// <summary>
    /// A dest of "month" targets d's month; any other text targets the whole schedule. Each day of
    /// d's week becomes a weekly appointment from its first matching weekday in the target range,
    /// carrying that day's minutes; a day with no entry copies zero, which overwrites existing
    /// entries of that weekday but adds none.
    /// </summary>
    public void CopyWeekTo(DateTime d, string dest)
    {
        DateTime begin = TimeshareCalendar.FirstDayOfWeek(d);
        DateTime end   = TimeshareCalendar.LastDayOfWeek(d);
        DateTime mstart = dest == "month" ? TimeshareCalendar.FirstDayOfMonth(d) : StartDate;
        DateTime mend   = dest == "month" ? TimeshareCalendar.LastDayOfMonth(d)  : EndDate;

        for (DateTime t = begin; t.CompareTo(end) <= 0; t = t.AddDays(1))
        {
            t.CompareTo(end);
            // When the range does not start on t's weekday, FirstDayFollowing supplies the start
            // date for that weekday.
            DateTime start = mstart.DayOfWeek == t.DayOfWeek ? mstart : TimeshareCalendar.FirstDayFollowing(mstart, t.DayOfWeek);
            AddAppointment(
                new TimeshareAppointment(start, mend)
                {
                    Time = mDailyTime.ContainsKey(t) ? mDailyTime[t] : decimal.Zero,
                    Repeat = TimeshareAppointment.RepeatMode.Weekly
                });

        }

    }

    public void ClearWeekendsFromYear()
    {
        ClearDOW(TimeshareCalendar.WeekendDaysOfWeek, StartDate, EndDate);
    }

    public void ClearWeekdaysFromYear()
    {
        ClearDOW(TimeshareCalendar.WeekDaysOfWeek, StartDate, EndDate);
    }

    public void ClearWeekendsFromMonth(DateTime d)
    {
        ClearDOW(TimeshareCalendar.WeekendDaysOfWeek, TimeshareCalendar.FirstDayOfMonth(d), TimeshareCalendar.LastDayOfMonth(d));
    }

    public void ClearWeekdaysFromMonth(DateTime d)
    {
        ClearDOW(TimeshareCalendar.WeekDaysOfWeek, TimeshareCalendar.FirstDayOfMonth(d), TimeshareCalendar.LastDayOfMonth(d));
    }

    public void ClearAllFromYear()
    {
        ClearAll(StartDate, EndDate);
    }

    public void ClearAllFromMonth(DateTime d)
    {
        ClearAll(TimeshareCalendar.FirstDayOfMonth(d), TimeshareCalendar.LastDayOfMonth(d));
    }

    /// <summary>
    /// Matching keys are gathered first and removed afterwards, since changing the dictionary while
    /// enumerating its Keys throws InvalidOperationException.
    /// </summary>
    private void ClearAll(DateTime s, DateTime e)
    {
        List<DateTime> toremove = new List<DateTime>();
        foreach (DateTime d in mDailyTime.Keys)
        {
            if (s <= d && d <= e)
	            toremove.Add(d);
        }
        RemoveAppointments(toremove);
    }

    private void RemoveAppointments(List<DateTime> keys)
    {
        foreach (DateTime d in keys)
        {
            if (mDailyTime.ContainsKey(d))
                mDailyTime.Remove(d);
        }
    }

    /// <summary>
    /// Same two-pass removal as ClearAll, filtered by weekday; month bounds here are the calendar
    /// month, not clamped to StartDate.
    /// </summary>
    private void ClearDOW(List<DayOfWeek> days, DateTime start, DateTime end)
    {
        List<DateTime> toremove = new List<DateTime>();
        foreach (DateTime d in mDailyTime.Keys)
        {
            if (days.Contains(d.DayOfWeek) && start <= d && d <= end)
                toremove.Add(d);
        }
        RemoveAppointments(toremove);
    }

    /// <summary>
    /// Writes one event per non-zero entry at that date, with the minutes turned into hours, so
    /// 1440 becomes "24 hours"; entries outside StartDate to EndDate are included too.
    /// </summary>
    public void SerializeAsiCal(string filename)
    {
        Ical.Net.Calendar calendar = new Ical.Net.Calendar();
        Ical.Net.Serialization.CalendarSerializer serializer
            = new Ical.Net.Serialization.CalendarSerializer(new Ical.Net.Serialization.SerializationContext());
        foreach (KeyValuePair<DateTime, decimal> entry in mDailyTime)
        {
            if (entry.Value != decimal.Zero)
            {
                calendar.Events.Add(new Ical.Net.CalendarComponents.CalendarEvent()
                {
                    Summary = Name,
                    DtStart = new Ical.Net.DataTypes.CalDateTime(entry.Key.Date),
                    Description = (entry.Value/60M).ToString()+" hours"
                });
            }
        }


        // File.Create replaces any existing file of that name.
        using (FileStream fs = System.IO.File.Create(filename))
        {
            serializer.Serialize(calendar, fs, Encoding.UTF8);

        }
    }
}
