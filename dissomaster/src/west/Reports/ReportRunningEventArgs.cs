using System;


namespace west.reports
{
	/// <summary>
	/// Handles the Report.ReporRunning event.
	/// </summary>
	public delegate void ReportRunningHandler(object sender, ReportRunningEventArgs e);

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
