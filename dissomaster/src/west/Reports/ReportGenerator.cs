/*
 * Builds one PDF from a list of report keys. Each key is mapped to a report object, and each
 * object appends its pages to one shared MergeDocument. That document is then drawn to a uniquely
 * named file in the system temp folder. Every report object receives the same CaseReportComposite,
 * so the font size and header toggles set here apply to all reports generated afterwards. Tax form
 * keys are split on '-' so that each guideline or proposed set requested as a whole is added at
 * most once per call. Written paths go into a static list that RemoveTempFiles later deletes.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;

using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Forms;
using ceTe.DynamicPDF.PageElements;

using west.support;
using west.util;
using dissomaster;

using NLog;

using System.IO;
using System.Windows.Forms;
using LitJson;

namespace west.reports
{
	/// <summary>
	/// Handles ReportGenerator.FilePathChanged, raised when the case file path changes.
	/// </summary>
	public delegate void FilePathChangedHandler(object sender, EventArgs e);

	/// <summary>
	/// One generator wraps one case. It can be called repeatedly, and each GenerateReport call
	/// writes a new temp file.
	/// </summary>
	public class ReportGenerator
    {
		#region Members
		string mTemplateDir;
		/// <summary>
		/// Defaults to the system temp folder. GetTempReportFilePath recreates it if it has been
		/// removed.
		/// </summary>
		string mOutputDir = Path.GetTempPath();
        string mDmVersion = "";
		string mFilepath = "";
		CaseReportComposite mCaseData;
        ReportBuildDetails mFindings = new ReportBuildDetails("findings-template.pdf");
		ceTe.DynamicPDF.Color mHeaderBackColor = RgbColor.LightGrey;
		ceTe.DynamicPDF.Color mBorderColor = RgbColor.LightGrey;
        /// <summary>
        /// Static, so it collects files from every generator instance and the static
        /// RemoveTempFiles can clean them all up.
        /// </summary>
        static List<string> sTempReportFiles = new List<string>();
        /// <summary>
        /// Raised by the Filepath setter when the path changes.
        /// </summary>
        public event FilePathChangedHandler FilePathChanged;

        #endregion

        #region Constructors

        /// <summary>
        /// The version name is read once here and passed, along with the case path, to every report
        /// this generator creates.
        /// </summary>
        public ReportGenerator(CaseModel caseModel, string filepath, string templDir)
        {
            mTemplateDir = templDir;

            mCaseData = new CaseReportComposite(caseModel);

            mDmVersion = DmApp.VersionName;
            mFilepath = filepath;
        }

		#endregion
		#region Properties

        public string Filepath
        {
            get { return mFilepath; }
            set
            {
                // Skips the event only when the stored path is non-empty and equal to the new
                // value. Setting "" while the path is already "" still raises FilePathChanged.
                if (!String.IsNullOrEmpty(mFilepath) && mFilepath.Equals(value))
                    return;
                mFilepath = value;
                if (FilePathChanged != null)
                    FilePathChanged(this, new EventArgs());
            }
        }

        public ceTe.DynamicPDF.Color HeaderBackColor
		{
			set { mHeaderBackColor = value; }
			get { return mHeaderBackColor; }
		}

		public ceTe.DynamicPDF.Color BorderColor
		{
			set { mBorderColor = value; }
			get { return mBorderColor; }
		}

        public CaseReportComposite CaseReportComposite
        {
            get { return mCaseData; }
        }
        public SupportCase SupportCase
        {
            get { return mCaseData.SupportCase; }
        }

		#endregion

		#region XML Field Key Helpers

		/// <summary>
		/// Flattens the field tree depth first: each field comes before its own children, which
		/// come before its next sibling. A parent A with children B and C yields [A, B, C].
		/// </summary>
		List<ReportField> CreateList ( FormFieldList fieldList )
		{
            var fields = new List<ReportField>();
            for ( int i = 0; i < fieldList.Count; i++ )
			{
                fields.Add(new ReportField(fieldList[i]));
                if (fieldList[i].HasChildFields)
				{
                    fields.AddRange(CreateList(fieldList[i].ChildFields));
				}
			}
            return fields;
		}

		#endregion

		#region small helpers
		/// <summary>
		/// Stores the value as given rather than flipping anything. Reports add it to their base
		/// data font size, so 2 turns a base size of 8 into 10.
		/// </summary>
		public void toggleReportSize(int relativeSize)
		{
			mCaseData.RelativeReportFontSize = relativeSize;
		}

		/// <summary>
		/// Inverts the current flag, so two calls restore the original setting.
		/// </summary>
		public void toggleHeader()
		{
			mCaseData.ShowCourtFormHeader = !mCaseData.ShowCourtFormHeader;
		}

		/// <summary>
		/// Inverts the flag each call, like toggleHeader.
		/// </summary>
		public void toggleInputtedLinesHeader()
		{
			mCaseData.HideNonInputtedLines = !mCaseData.HideNonInputtedLines;
		}

		#endregion

		#region Report Functions

		public string GetTempReportFilePath()
		{
			if ( !Directory.Exists( mOutputDir ) )
			{
				Directory.CreateDirectory( mOutputDir );
			}
			// The GUID in the name keeps repeated or concurrent reports from overwriting each
			// other's files.
			return Path.Combine( mOutputDir, "Dm_report_" + Guid.NewGuid().ToString() + ".pdf" );
		}


        // "Reports" can be any of the following: ReportsKeys list, or "gdl-TaxForms", "prop-TaxForms", "gdl-{form}", "prop-{form}" where form is, e.g., one of "A-3", "R2A-1", etc.
        public string GenerateHtmlReport(string[] reports)
        {
            throw new NotImplementedException("This would be a nice feature! Get Ta Work!");
        }

        public string GenerateReport(string[] reports)
        {
            // Without a worker there is no progress reporting and no cancellation.
            return GenerateReport(reports, null);
        }

        public string GenerateReport ( string [] reports, BackgroundWorker worker )
		{
			string filepath = GetTempReportFilePath();

			MergeDocument doc = new MergeDocument();
			// Adds one top-level outline entry to the merged document.
			doc.Outlines.Add ( "DissoMaster" );

            // for tax forms, we need to check if we only want some of the tax forms
			Dictionary<string, Dictionary<string, bool>> taxFormChecks = new Dictionary<string, Dictionary<string, bool>>();

			// With no keys, only the screen report is produced. taxFormChecks then stays empty,
			// but the default key contains no '-', so it is never looked up.
			if ( reports.Length == 0 )
			{
				reports = new string[] { ReportsKeys.DissoMasterScreen };
			}
			else
			{
                // Records, per set prefix, which whole categories were requested. For example,
                // ["gdl-FedForms", "findings"] gives gdl FedForms true, with every other gdl and
                // prop entry false.
                List<string> reportsList = new List<string>(reports);
				foreach ( string taxFormSet in new string[] { "gdl", "prop" } )
				{
                    taxFormChecks[taxFormSet] = new Dictionary<string, bool>();
					foreach ( string what in new string[] { "TaxForms", "FedForms", "StateForms" } )
					{
						taxFormChecks[taxFormSet] [what] = reportsList.Contains ( String.Format( "{0}-{1}", taxFormSet, what ) );
					}
				}
			}

			// keeps track of which sets of tax forms we have included already (e.g. "guideline+proposed" or "guideline" or "proposed")
            Dictionary<string, bool> taxFormSetsIncluded = new Dictionary<string, bool>() { { "gdl", false }, { "prop", false } };

            // initializing the report so that it won't complain to the compiler later
            Report report = new Report();
			// Keys are processed in the order given, which is the order their pages appear in the
			// PDF.
			foreach ( string reportType in reports )
			{
				string[] parts = reportType.Split ( new char[] { '-' } );
				// Cleared on every pass so that a report from the previous key is never generated
				// a second time.
				report = null;
				// this is a single tax form we want to include
                if (parts.Length == 3 && !taxFormChecks[parts[0]][parts[1]] )
                {
                    // Taken only for three-part keys whose whole category was not requested.
                    // parts[2] names the one form to select, and a "prop" prefix selects the
                    // proposed set.
                    report = new TaxFormsReport(mCaseData, mDmVersion, mFilepath, parts[0] == "prop") { FormToSelect = parts[2] };
                }
                // this is a set of tax forms we want to include and we haven't included it already
                else if (parts.Length == 2 && !taxFormSetsIncluded[parts[0]])
                {
                    // Fed and state forms are each included if their own category or the combined
                    // "TaxForms" key was requested. With "gdl-FedForms" and "gdl-StateForms" both
                    // present, the first key produces one report with both enabled.
                    report = new TaxFormsReport(mCaseData, mDmVersion, mFilepath, parts[0] == "prop") { IncludeFed = taxFormChecks[parts[0]]["FedForms"] || taxFormChecks[parts[0]]["TaxForms"], IncludeState = taxFormChecks[parts[0]]["StateForms"] || taxFormChecks[parts[0]]["TaxForms"] };
					// Marks the set as done, so a later key of the same set falls through. No
					// other branch matches a dashed key, so that key is skipped.
					taxFormSetsIncluded[parts[0]] = true;
                }
                else if (reportType == ReportsKeys.Findings)
                {
                    report = new FindingsReport(mCaseData, mDmVersion, mFilepath);
                }
                else if (reportType == ReportsKeys.SupportOrder)
                {
                    report = new ChildSpousalSupportReport(mCaseData, mDmVersion, mFilepath);
                }
                else if (reportType == ReportsKeys.SupportOrderProposed)
                {
                    report = new ChildSpousalSupportReport(mCaseData, mDmVersion, mFilepath, true);
                }
                else if (reportType == ReportsKeys.InputData)
                {
                    report = new DetailedInputReport(mCaseData, mDmVersion, mFilepath);
                }
                else if (reportType == ReportsKeys.P1MonthlyOvertime)
                {
                    // The four single-partner bonus keys differ only in which partner (Partner1 or
                    // Partner2) and which period (Monthly or Yearly) are passed.
                    report = new BonusReport(mCaseData, mDmVersion, mFilepath, mCaseData.SupportCase.PrimaryRelationship.Partner1, TimePeriod.Monthly);
                }
                else if (reportType == ReportsKeys.P1YearlyBonus)
                {
                    report = new BonusReport(mCaseData, mDmVersion, mFilepath, mCaseData.SupportCase.PrimaryRelationship.Partner1, TimePeriod.Yearly);
                }
                else if (reportType == ReportsKeys.P2MonthlyOvertime)
                {
                    report = new BonusReport(mCaseData, mDmVersion, mFilepath, mCaseData.SupportCase.PrimaryRelationship.Partner2, TimePeriod.Monthly);
                }
                else if (reportType == ReportsKeys.P2YearlyBonus)
                {
                    report = new BonusReport(mCaseData, mDmVersion, mFilepath, mCaseData.SupportCase.PrimaryRelationship.Partner2, TimePeriod.Yearly);
                }
                else if(reportType == ReportsKeys.MonthlyTwoWayBonus)
                {
                    report = new TwoWayBonusReport(mCaseData, mDmVersion, mFilepath, TimePeriod.Monthly);
                }
                else if(reportType == ReportsKeys.YearlyTwoWayBonus)
                {
                    report = new TwoWayBonusReport(mCaseData, mDmVersion, mFilepath, TimePeriod.Yearly);
                }
                else if (reportType == ReportsKeys.DissoMasterScreen)
                {
                    // The screen report follows the case data's own target period rather than a
                    // fixed one.
                    report = new DissoMasterScreenReport(mCaseData, mDmVersion, mFilepath, mCaseData.TargetPeriod);
                }
                else if(reportType == ReportsKeys.FormalReport)
                {
                    report = new FormalReport(mCaseData, mDmVersion, mFilepath);
                }
                else if(reportType == ReportsKeys.CaseNotes)
                {
                    report = new CaseNotesReport(mCaseData, mDmVersion, mFilepath);
                }
                else if(reportType == ReportsKeys.ProgramSettings)
                {
                    report = new ProgramSettingsReport(mCaseData, mDmVersion, mFilepath);
                }
                else if(reportType == ReportsKeys.VariationReport)
                {
                    report = new VariationReport(mCaseData, mDmVersion, mFilepath);
                }
                else if(reportType == ReportsKeys.VariationProposedReport)
                {
                    report = new VariationProposedReport(mCaseData, mDmVersion, mFilepath);
                }
                else if(reportType == ReportsKeys.IncomeExpensesWorksheet)
                {
                    report = new IncomeExpensesWorksheetReport(mCaseData, mDmVersion, mFilepath);
                }
                else if(reportType == ReportsKeys.QbidWorksheetsReport)
                {
                    report = new QbidWorksheetReport(mCaseData, mDmVersion, mFilepath);
                }
                else if(reportType == ReportsKeys.SmithOstlersBonus)
                {
                    report = new west.Reports.SmithOstlerBonusReport(mCaseData, mDmVersion, mFilepath);
                }

                // A key that matches no branch leaves report null and is skipped.
                if (report == null)
                    continue;
                // The worker is handed to the report so the report can check for cancellation
                // itself. The progress percentage is always 0, and only the message changes.
                if (worker != null)
				{
					report.WorkerThread = worker;
					worker.ReportProgress ( 0, String.Format( "Generating {0}", report.ReportName ) );
					if ( worker.CancellationPending )
					{
						// Cancelling returns before Draw, so no file is written or recorded and
						// any pages already built are discarded. Callers must treat an empty
						// string as cancelled.
						return string.Empty;
					}
				}
				// Each report appends its pages and outline entries to the shared document.
				report.Generate ( doc );
			}

            CreateList ( doc.Form.Fields );

            // All accumulated pages are written at once. The path is recorded only after Draw
            // returns, so a failed draw leaves no entry.
            doc.Draw ( filepath );
            sTempReportFiles.Add ( filepath );

			// Returns the mouse cursor to the default after generation.
			Cursor.Current = System.Windows.Forms.Cursors.Default;

            return filepath;
		}

		/// <summary>
		/// Deletes every recorded temp report that still exists and drops those entries from the
		/// list.
		/// </summary>
		public static void RemoveTempFiles()
		{
            // make a copy of the list before we iterate
			List<string> tempReportFiles = new List<string> ( sTempReportFiles );
			// Iterates a copy because removing from sTempReportFiles inside a foreach over it
			// would throw.
			foreach ( string file in tempReportFiles )
			{
				try
				{
					// An entry whose file is already gone is neither deleted nor removed, so it
					// stays in the list.
					if ( File.Exists ( file ) )
					{
						File.Delete ( file );
						sTempReportFiles.Remove ( file );
					}
				}

                catch (Exception e)
                {
                    // A failed delete is only logged, and the entry is kept so a later call can
                    // try again.
                    Logger log = LogManager.GetCurrentClassLogger();
                    log.Error(e, e.StackTrace);
                }
            }
		}

        
		#endregion

        /// <summary>
        /// Produces a JSON object with a "Guideline" and a "Proposed" property, each filled by its
        /// own TaxFormsReport.
        /// </summary>
        internal string TaxFormKeys()
        {
            StringBuilder o = new StringBuilder();
            JsonWriter w = new JsonWriter(o);

            // The two reports differ only in the proposed flag passed as the last argument.
            TaxFormsReport taxFormsReport = new TaxFormsReport(mCaseData, mDmVersion, mFilepath);
            TaxFormsReport proposedTaxFormsReport = new TaxFormsReport(mCaseData, mDmVersion, mFilepath, true);

            w.WriteObjectStart();

            w.WritePropertyName("Guideline");
            taxFormsReport.WriteFedAndStateTaxFormJSON(w);

            w.WritePropertyName("Proposed");
            proposedTaxFormsReport.WriteFedAndStateTaxFormJSON(w);

            w.WriteObjectEnd();

            o.ToString();
            return o.ToString();
        }
    }
}
