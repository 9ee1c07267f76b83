/*
 * Date helper whose static method finds the next given weekday strictly after a date.
 */
using System;
using System.Globalization;

namespace west.util
{
  public class Calendar
  {
    protected DateTime mDate = DateTime.Now;

    public Calendar(DateTime date)
    {
      mDate = date;
    }

    /// <summary>
    /// Drops the time of day and always advances at least one day, so a Monday asked for Monday
    /// returns the following Monday.
    /// </summary>
    public static DateTime GetNextWeekday(DateTime date, DayOfWeek dayOfWeek)
    {
      DateTime result = new DateTime(date.Year, date.Month, date.Day);
      do
      {
        result = result.AddDays(1);
      }
      while (result.DayOfWeek != dayOfWeek);

      return result;
    }
  }
}
