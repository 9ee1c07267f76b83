using System;


namespace west.reports
{
	/// <summary>
	/// Event data for a running report; it carries no fields.
	/// </summary>
	public class ReportRunningEventArgs : EventArgs
	{
		public ReportRunningEventArgs() : base()
		{
		}

	}
}
