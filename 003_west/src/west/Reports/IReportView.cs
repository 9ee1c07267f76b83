namespace west.forms
{
	/// <summary>
	/// The reports tab of a case, as its controller sees it.
	/// </summary>
	public interface IReportView
	{
		/// <summary>
		/// Generates the chosen report again from the current case.
		/// </summary>
		void RefreshReport();

		/// <summary>
		/// Shows the given title for the view (on its tab when it sits on one).
		/// </summary>
		void SetViewTitle(string title);
	}
}
