/*
 * Carries the template file path given to its constructor and exposes it, along with a generate
 * flag, read-only.
 */
using ceTe.DynamicPDF;

namespace west.reports
{
	internal class ReportBuildDetails
	{
		private bool mGenerate;
		private string mTemplateFile = "";

		public ReportBuildDetails(string templateFile)
		{
			mTemplateFile = templateFile;

		}


		public bool DoGenerate { get { return mGenerate; } }
		public string TemplateFile { get { return mTemplateFile; } }

	}
}
