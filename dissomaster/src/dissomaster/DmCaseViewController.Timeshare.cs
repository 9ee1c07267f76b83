using System;
using System.Diagnostics.CodeAnalysis;
using west.forms;

namespace dissomaster
{
    public partial class DmCaseViewController : DmControllerBase
    {
        /// <summary>Prints the timeshare calendar shown in the schedules dialog.</summary>
        [ExcludeFromCodeCoverage]
        private void CmnuOptionsPrint_Click(object sender, EventArgs e)
        {
            mTsCalendarManger.PrintCalendar();
        }
    }
}
