using System;

namespace west.support.timeshare;

/// <summary>
/// A block of time with the NCP starting on a date and repeating up to an end date.
/// </summary>
[Serializable]
public class TimeshareAppointment
{
    public enum RepeatMode
    {
        NoRepeat,
        Daily,
        Weekly,
        Monthly,
        Yearly
    }

    public TimeshareAppointment(DateTime date, DateTime end)
    {
        Date = date;
        End = end;
    }

    /// <summary>First day of the appointment.</summary>
    public DateTime Date { get; set; }

    /// <summary>Last day a repeat may fall on.</summary>
    public DateTime End { get; set; }

    public RepeatMode Repeat { get; set; } = RepeatMode.NoRepeat;

    /// <summary>Number of days, weeks, months or years between repeats.</summary>
    public int RepeatInterval { get; set; } = 1;

    /// <summary>Time per day in minutes.</summary>
    public decimal Time { get; set; }

    /// <summary>Time per day in hours.</summary>
    public decimal Hours
    {
        get { return Time / 60M; }
        set { Time = value * 60M; }
    }
}
