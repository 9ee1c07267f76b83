using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using NLog;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;

using west.forms;
using west.reports;

namespace dissomaster
{
	/// <summary>
	/// The reports tab of a case: the list of reports on the left; the chosen report is generated
	/// as a PDF file in the background and its text is shown on the right, with buttons to open the
	/// PDF in the system's viewer or to print it.
	/// </summary>
	public class ReportView : UserControl, IReportView
	{
		#region Members

		/// <summary>
		/// The reports offered in the list, in the order shown: key and title.
		/// </summary>
		static readonly KeyValuePair<string, string>[] sReports = new KeyValuePair<string, string>[] {
			new KeyValuePair<string, string>(ReportsKeys.DissoMasterScreen, "DissoMaster screen"),
			new KeyValuePair<string, string>(ReportsKeys.Findings, "Findings and rebuttals"),
			new KeyValuePair<string, string>(ReportsKeys.SupportOrder, "Support order"),
			new KeyValuePair<string, string>(ReportsKeys.SupportOrderProposed, "Proposed support order"),
			new KeyValuePair<string, string>(ReportsKeys.InputData, "Detailed input data"),
			new KeyValuePair<string, string>(ReportsKeys.FormalReport, "Formal report"),
			new KeyValuePair<string, string>(ReportsKeys.CaseNotes, "Case notes"),
			new KeyValuePair<string, string>(ReportsKeys.ProgramSettings, "Program settings"),
			new KeyValuePair<string, string>(ReportsKeys.IncomeExpensesWorksheet, "Income and expense worksheet"),
			new KeyValuePair<string, string>(ReportsKeys.QbidWorksheetsReport, "QBI deduction worksheets"),
			new KeyValuePair<string, string>(ReportsKeys.TaxForms, "Tax forms (guideline)"),
			new KeyValuePair<string, string>(ReportsKeys.TaxFormsProposed, "Tax forms (proposed)"),
			new KeyValuePair<string, string>(ReportsKeys.P1MonthlyOvertime, "Party 1 monthly overtime"),
			new KeyValuePair<string, string>(ReportsKeys.P1YearlyBonus, "Party 1 annual bonus"),
			new KeyValuePair<string, string>(ReportsKeys.P2MonthlyOvertime, "Party 2 monthly overtime"),
			new KeyValuePair<string, string>(ReportsKeys.P2YearlyBonus, "Party 2 annual bonus"),
			new KeyValuePair<string, string>(ReportsKeys.MonthlyTwoWayBonus, "Two-way monthly overtime"),
			new KeyValuePair<string, string>(ReportsKeys.YearlyTwoWayBonus, "Two-way annual bonus"),
			new KeyValuePair<string, string>(ReportsKeys.SmithOstlersBonus, "Smith/Ostler bonus attachment"),
			new KeyValuePair<string, string>(ReportsKeys.VariationReport, "Variation report"),
			new KeyValuePair<string, string>(ReportsKeys.VariationProposedReport, "Proposed variation report"),
		};

		static Logger sLogger = LogManager.GetCurrentClassLogger();

		ReportGenerator mReportGenerator;
		string mReportKey = ReportsKeys.DissoMasterScreen;
		BackgroundWorker mWorker;
		/// <summary>
		/// Set when a refresh is asked for while a report is being generated: the report is made
		/// again once the running one ends.
		/// </summary>
		bool mRefreshPending;
		bool mSelecting;

		ListBox mReportList;
		Label mStatus;
		Button mOpenButton;
		Button mPrintButton;
		ReportBrowser mBrowser;

		#endregion

		#region Constructors

		public ReportView(ReportGenerator reportGenerator, string initReportKey)
		{
			mReportGenerator = reportGenerator;

			mReportList = new ListBox { Dock = DockStyle.Left, Width = 220, IntegralHeight = false };
			foreach (KeyValuePair<string, string> r in sReports)
				mReportList.Items.Add(r.Value);
			mReportList.SelectedIndexChanged += ReportList_SelectedIndexChanged;

			mBrowser = new ReportBrowser { Dock = DockStyle.Fill };

			mStatus = new Label { AutoSize = false, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
			mOpenButton = new Button { Text = "Open PDF", Dock = DockStyle.Right, Width = 90, Enabled = false };
			mOpenButton.Click += (s, e) => mBrowser.OpenPdf();
			mPrintButton = new Button { Text = "Print...", Dock = DockStyle.Right, Width = 90, Enabled = false };
			mPrintButton.Click += (s, e) => mBrowser.ShowPrintDialog();

			Panel bar = new Panel { Dock = DockStyle.Top, Height = 30, Padding = new Padding(4) };
			bar.Controls.Add(mStatus);
			bar.Controls.Add(mOpenButton);
			bar.Controls.Add(mPrintButton);

			Panel right = new Panel { Dock = DockStyle.Fill };
			right.Controls.Add(mBrowser);
			right.Controls.Add(bar);

			Controls.Add(right);
			Controls.Add(mReportList);

			mWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
			mWorker.DoWork += Worker_DoWork;
			mWorker.ProgressChanged += (s, e) => mStatus.Text = Convert.ToString(e.UserState);
			mWorker.RunWorkerCompleted += Worker_RunWorkerCompleted;

			selectReport(initReportKey);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Makes the reports; the controller gives a new one when the case or its file changes.
		/// </summary>
		public ReportGenerator ReportGenerator
		{
			get { return mReportGenerator; }
			set { mReportGenerator = value; }
		}

		/// <summary>
		/// Shows the generated report and prints it.
		/// </summary>
		public ReportBrowser Browser
		{
			get { return mBrowser; }
		}

		/// <summary>
		/// The key of the report shown (a ReportsKeys value or a tax form key).
		/// </summary>
		public string ReportKey
		{
			get { return mReportKey; }
		}

		#endregion

		#region IReportView

		public void RefreshReport()
		{
			if (mReportGenerator == null)
				return;
			if (mWorker.IsBusy)
			{
				mRefreshPending = true;
				mWorker.CancelAsync();
				return;
			}
			mRefreshPending = false;
			mOpenButton.Enabled = mPrintButton.Enabled = false;
			mStatus.Text = "Generating report...";
			mWorker.RunWorkerAsync(new object[] { mReportGenerator, mReportKey });
		}

		public void SetViewTitle(string title)
		{
			TabPage tab = Parent as TabPage;
			if (tab != null)
				tab.Text = title;
			else
				Text = title;
		}

		#endregion

		/// <summary>
		/// Shows the report with the given key; a null key keeps the current report.
		/// </summary>
		public void selectReport(string reportKey)
		{
			if (reportKey != null)
				mReportKey = reportKey;
			int index = Array.FindIndex(sReports, r => r.Key == mReportKey);
			mSelecting = true;
			try
			{
				mReportList.SelectedIndex = index;
			}
			finally
			{
				mSelecting = false;
			}
			RefreshReport();
		}

		void ReportList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (mSelecting || mReportList.SelectedIndex < 0)
				return;
			selectReport(sReports[mReportList.SelectedIndex].Key);
		}

		void Worker_DoWork(object sender, DoWorkEventArgs e)
		{
			object[] args = (object[])e.Argument;
			ReportGenerator generator = (ReportGenerator)args[0];
			string filepath = generator.GenerateReport(new string[] { (string)args[1] }, mWorker);
			if (mWorker.CancellationPending || string.IsNullOrEmpty(filepath))
			{
				e.Cancel = true;
				return;
			}
			e.Result = new string[] { filepath, ReportBrowser.ReadText(filepath) };
		}

		void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (IsDisposed)
				return;
			if (e.Error != null)
			{
				sLogger.Error(e.Error, "Error while generating report {0}", mReportKey);
				mStatus.Text = "The report could not be generated: " + e.Error.Message;
			}
			else if (!e.Cancelled)
			{
				string[] result = (string[])e.Result;
				mBrowser.ShowReport(result[0], result[1]);
				mStatus.Text = result[0];
				mOpenButton.Enabled = mPrintButton.Enabled = true;
			}
			if (mRefreshPending)
				RefreshReport();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				mWorker.CancelAsync();
				mWorker.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Shows the text of a generated report PDF, page by page, laid out in columns as on the page,
	/// and opens or prints the file.
	/// </summary>
	public class ReportBrowser : TextBox
	{
		string mPdfPath;

		public ReportBrowser()
		{
			Multiline = true;
			ReadOnly = true;
			ScrollBars = ScrollBars.Both;
			WordWrap = false;
			Font = new Font(FontFamily.GenericMonospace, 9F);
		}

		/// <summary>
		/// The PDF file shown; null before the first report is made.
		/// </summary>
		public string PdfPath
		{
			get { return mPdfPath; }
		}

		public void ShowReport(string pdfPath, string text)
		{
			mPdfPath = pdfPath;
			Text = text;
			Select(0, 0);
		}

		/// <summary>
		/// Opens the PDF in the system's PDF viewer.
		/// </summary>
		public void OpenPdf()
		{
			if (mPdfPath == null)
				return;
			try
			{
				Process.Start(new ProcessStartInfo(mPdfPath) { UseShellExecute = true });
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "The report could not be opened: " + ex.Message, "Open report");
			}
		}

		/// <summary>
		/// Shows the print form for the PDF.
		/// </summary>
		public void ShowPrintDialog()
		{
			if (mPdfPath == null)
				return;
			using (PdfPrintForm printForm = new PdfPrintForm(mPdfPath))
			{
				printForm.Text = "Print Report";
				printForm.ShowDialog(this);
			}
		}

		/// <summary>
		/// The text of each page of the PDF, line by line (words on the same baseline form a line).
		/// </summary>
		public static string ReadText(string pdfPath)
		{
			StringBuilder sb = new StringBuilder();
			using (PdfDocument pdf = PdfDocument.Open(pdfPath))
			{
				foreach (Page page in pdf.GetPages())
				{
					sb.AppendFormat("---------- Page {0} of {1} ----------", page.Number, pdf.NumberOfPages).AppendLine();
					var lines = page.GetWords()
						.GroupBy(w => Math.Round(w.BoundingBox.Bottom))
						.OrderByDescending(g => g.Key);
					foreach (var line in lines)
					{
						// Each word goes to the column its left edge is at (5 points a column), at
						// least one space after the word before it.
						StringBuilder l = new StringBuilder();
						foreach (Word w in line.OrderBy(w => w.BoundingBox.Left))
						{
							int col = Math.Max(l.Length == 0 ? 0 : l.Length + 1, (int)(w.BoundingBox.Left / 5));
							l.Append(' ', col - l.Length).Append(w.Text);
						}
						sb.AppendLine(l.ToString());
					}
					sb.AppendLine();
				}
			}
			return sb.ToString();
		}
	}
}
