/*
 * Declares holiday categories as combinable bit flags, and a lettered list of timeshare options.
 */
using System;

namespace west.support.timeshare
{
    [Flags]
    public enum HolidayFlag
    {
        None = 0,
        Federal = 1,
        Miscellaneous = 2,
        Christian = 4,
        Jewish = 8,
        /// <summary>
        /// Every flag combined: 1 | 2 | 4 | 8 = 15.
        /// </summary>
        All = Federal | Christian | Jewish | Miscellaneous
    }

    public enum SantaClaraTimeshareOption
    {
        None,
        A,
        B,
        C,
        D,
        E,
        F,
        G,
        /// <summary>
        /// G2 takes value 8, which shifts H to 9 and so on through W = 24.
        /// </summary>
        G2,
        H,
        I,
        J,
        K,
        L,
        M,
        N,
        O,
        P,
        Q,
        R,
        S,
        T,
        U,
        V,
        W,
    }
}
