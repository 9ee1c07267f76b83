/*
 * Decimal helpers for rounding up to a step and comparing signs.
 */
using System;

namespace west.util
{
  public class Math
  {
    private Math()
    {
    }

    /// <summary>
    /// Rounds toward positive infinity to a multiple of precision: 101 with 5 gives 20.2, floored
    /// to 20, bumped to 21, so 105; -101 gives -20.2, floored to -21, bumped to -20, so -100. Zero
    /// precision returns val unchanged.
    /// </summary>
    public static decimal RoundUp(decimal val, decimal precision)
    {
      if (precision == 0)
        return val;
      decimal rounded = val / precision;
      decimal w = decimal.Floor(rounded);
      if (rounded - decimal.Floor(rounded) != 0)
        w += 1;
      return w * precision;
    }

    public static int GetSign(decimal val)
    {
      if (val == 0)
        return 0;
      if (val > 0)
        return 1;
      return -1;
    }

    /// <summary>
    /// Zero counts as its own sign, so 0 and 5 differ while 0 and 0 match.
    /// </summary>
    public static bool CompareSign(decimal val1, decimal val2)
    {
      return GetSign(val1) == GetSign(val2);
    }
  }
}
