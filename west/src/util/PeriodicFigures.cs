/*
 * Converts amounts between a stored period and a display period. display and normalize treat the
 * stored value as annual, dividing by 12 for Monthly on the way out and multiplying on the way
 * back. displayMonthly and normalizeMonthly treat it as monthly and scale only for Yearly. Any
 * other period passes values through unchanged.
 */
using System;

namespace west.util
{
	public class PeriodicFigures 
	{

    /// <summary>
    /// Math.Round rounds halves to even, so 1000 a year shown monthly is 83.33 and rounds to 83,
    /// while an exact 2.5 rounds to 2.
    /// </summary>
    public static decimal display(decimal annualVal, TimePeriod tgtPeriod, bool round)
    {
      decimal val = annualVal;
      if (tgtPeriod == TimePeriod.Monthly)
        val = val / 12; 
      if (round)
        val = System.Math.Round(val);
      return val;
    }

    public static double display(double annualVal, TimePeriod tgtPeriod, bool round)
    {
      double val = annualVal;
      if (tgtPeriod == TimePeriod.Monthly)
        val = val / 12;
      if (round)
        val = System.Math.Round(val);
      return val;
    }

    public static decimal displayMonthly(decimal monthlyVal, TimePeriod tgtPeriod, bool round)
    {
      decimal val = monthlyVal;
      if (tgtPeriod == TimePeriod.Yearly)
        val = val * 12;
      if (round)
        val = System.Math.Round(val);
      return val;
    }

    public static double displayMonthly(double monthlyVal, TimePeriod tgtPeriod, bool round)
    {
      double val = monthlyVal;
      if (tgtPeriod == TimePeriod.Yearly)
        val = val * 12;
      if (round)
        val = System.Math.Round(val);
      return val;
    }

    /// <summary>
    /// Integer division truncates: 1000 a year shows as 83 a month, and normalizing 83 back gives
    /// 996, not 1000.
    /// </summary>
    public static int display(int annualVal, TimePeriod tgtPeriod)
    {
      int val = annualVal;
      if (tgtPeriod == TimePeriod.Monthly)
        val = val / 12;
      return val;
    }

    public static decimal normalize(decimal displayVal, TimePeriod displayPeriod)
    {
      decimal val = displayVal;
      if (displayPeriod == TimePeriod.Monthly)
        val = val * 12;
      return val;
    }

    public static double normalize(double displayVal, TimePeriod displayPeriod)
    {
      double val = displayVal;
      if (displayPeriod == TimePeriod.Monthly)
        val = val * 12;
      return val;
    }

    public static decimal normalizeMonthly(decimal displayVal, TimePeriod displayPeriod)
    {
      decimal val = displayVal;
      if (displayPeriod == TimePeriod.Yearly)
        val = val / 12;
      return val;
    }

    public static double normalizeMonthly(double displayVal, TimePeriod displayPeriod)
    {
      double val = displayVal;
      if (displayPeriod == TimePeriod.Yearly)
        val = val / 12;
      return val;
    }

    public static int normalize(int displayVal, TimePeriod displayPeriod)
    {
      int val = displayVal;
      if (displayPeriod == TimePeriod.Monthly)
        val = val * 12;
      return val;
    }
  }
}
