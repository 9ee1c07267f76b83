using System;
using System.Collections.Generic;

namespace west.support.timeshare;

/// <summary>
/// Fixed timeshare percentages.
/// </summary>
public static class Timeshare
{
    /// <summary>
    /// Time with the NCP for each Santa Clara County visitation option, as a rate.
    /// </summary>
    private static readonly Dictionary<SantaClaraTimeshareOption, decimal> mSantaClara = new Dictionary<SantaClaraTimeshareOption, decimal>()
    {
        { SantaClaraTimeshareOption.None, 0.00M },
        { SantaClaraTimeshareOption.A, 0.07M },   // 1 weekend per month
        { SantaClaraTimeshareOption.B, 0.10M },   // 1 3-day weekend per month
        { SantaClaraTimeshareOption.C, 0.08M },   // 1 2½-day weekend per month
        { SantaClaraTimeshareOption.D, 0.13M },   // 2 weekends per month
        { SantaClaraTimeshareOption.E, 0.14M },   // 1 weekend per month and 1 evening per week
        { SantaClaraTimeshareOption.F, 0.14M },   // alternate weekends
        { SantaClaraTimeshareOption.G, 0.19M },   // alternate weekends, ½ holidays, 2 summer weeks
        { SantaClaraTimeshareOption.G2, 0.18M },  // as G, the other parent also having 2 summer weeks
        { SantaClaraTimeshareOption.H, 0.20M },   // two 3-day weekends per month
        { SantaClaraTimeshareOption.I, 0.16M },   // two 2½-day weekends per month
        { SantaClaraTimeshareOption.J, 0.21M },   // alternate weekends and 1 evening per week
        { SantaClaraTimeshareOption.K, 0.28M },   // alternate weekends and 1 overnight per week
        { SantaClaraTimeshareOption.L, 0.21M },   // alternate 3-day weekends
        { SantaClaraTimeshareOption.M, 0.18M },   // alternate 2½-day weekends
        { SantaClaraTimeshareOption.N, 0.21M },   // alternate weekends, ½ holidays, 4 summer weeks
        { SantaClaraTimeshareOption.O, 0.22M },   // alternate weekends, ½ holidays, ½ summer
        { SantaClaraTimeshareOption.P, 0.28M },   // alternate 3-day weekends plus 1 evening per week
        { SantaClaraTimeshareOption.Q, 0.25M },   // alternate 2½-day weekends plus 1 evening per week
        { SantaClaraTimeshareOption.R, 0.36M },   // alternate 3-day weekends plus 1 overnight per week
        { SantaClaraTimeshareOption.S, 0.28M },   // alternate weekends, ½ holidays, 1 evening/week, 4 summer weeks
        { SantaClaraTimeshareOption.T, 0.28M },   // alternate weekends, 1 school evening/week, ½ school vacation
        { SantaClaraTimeshareOption.U, 0.43M },   // 3 days per week
        { SantaClaraTimeshareOption.V, 0.15M },   // first, third and fifth weekends
        { SantaClaraTimeshareOption.W, 0.50M },   // equal time
    };

    public static decimal GetSantaClaraTimeshare(SantaClaraTimeshareOption option)
    {
        decimal rate;
        return mSantaClara.TryGetValue(option, out rate) ? rate : 0.0M;
    }
}
