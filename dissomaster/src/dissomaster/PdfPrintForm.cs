/*
 * Lets the user send a PDF report to a chosen installed printer a set number of times, or open it
 * in the system's viewer. The constructor fills the printer list, preselects the system default
 * and lays out the controls. Print_Click starts one print command per copy and closes the dialog
 * with OK once all have started. An error while listing printers is only logged, and with no
 * printers listed Print stays disabled. Errors while printing or opening show a message and keep
 * the dialog open.
 */
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using NLog;

namespace dissomaster
{
	/// <summary>
	/// Prints a report PDF: the printer is chosen from the installed printers and the file is
	/// handed to the system's print command (the PDF viewer's "print to" on Windows, lp elsewhere).
	/// The report can also be opened in the system's PDF viewer.
	/// </summary>
	public class PdfPrintForm : Form
	{
		static Logger sLogger = LogManager.GetCurrentClassLogger();

		string mPdfPath;
		ComboBox mPrinters;
		NumericUpDown mCopies;

		public PdfPrintForm(string pdfPath)
		{
			mPdfPath = pdfPath;

			Text = "Print";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(420, 150);

			Label file = new Label { Left = 12, Top = 12, Width = 396, AutoEllipsis = true, Text = "Report: " + Path.GetFileName(pdfPath) };
			Label printerLabel = new Label { Left = 12, Top = 44, Width = 60, Text = "Printer:" };
			mPrinters = new ComboBox { Left = 80, Top = 40, Width = 328, DropDownStyle = ComboBoxStyle.DropDownList };
			try
			{
				foreach (string printer in PrinterSettings.InstalledPrinters)
					mPrinters.Items.Add(printer);
				string defaultPrinter = new PrinterSettings().PrinterName;
				// IndexOf gives -1 when the default printer is not listed, so Max falls back to
				// the first printer, or to -1 (no selection) when the list is empty. With printers
				// A, B, C: default B gives 1; an unlisted default gives 0.
				mPrinters.SelectedIndex = Math.Max(mPrinters.Items.IndexOf(defaultPrinter), mPrinters.Items.Count > 0 ? 0 : -1);
			}
			catch (Exception ex)
			{
				// No printing system: the report can still be opened.
				sLogger.Warn(ex, "No printers found");
			}
			Label copiesLabel = new Label { Left = 12, Top = 76, Width = 60, Text = "Copies:" };
			mCopies = new NumericUpDown { Left = 80, Top = 72, Width = 60, Minimum = 1, Maximum = 99, Value = 1 };

			// Print is usable only when at least one printer was listed, so Print_Click normally
			// finds a selected printer name.
			Button print = new Button { Left = 168, Top = 112, Width = 76, Text = "Print", Enabled = mPrinters.Items.Count > 0 };
			print.Click += Print_Click;
			Button open = new Button { Left = 250, Top = 112, Width = 76, Text = "Open PDF" };
			open.Click += Open_Click;
			Button close = new Button { Left = 332, Top = 112, Width = 76, Text = "Close", DialogResult = DialogResult.Cancel };

			Controls.AddRange(new Control[] { file, printerLabel, mPrinters, copiesLabel, mCopies, print, open, close });
			AcceptButton = print;
			CancelButton = close;
		}

		/// <summary>
		/// The PDF file to print.
		/// </summary>
		public string PdfPath
		{
			get { return mPdfPath; }
		}

		void Print_Click(object sender, EventArgs e)
		{
			string printer = (string)mPrinters.SelectedItem;
			try
			{
				// mCopies ranges from 1 to 99, and each copy is a separate print command: 3 copies
				// start three commands.
				for (int i = 0; i < mCopies.Value; i++)
				{
					ProcessStartInfo psi;
					if (Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX)
						psi = new ProcessStartInfo("lp", string.Format("-d \"{0}\" \"{1}\"", printer, mPdfPath)) { UseShellExecute = false };
					else
						psi = new ProcessStartInfo(mPdfPath) { Verb = "printto", Arguments = "\"" + printer + "\"", UseShellExecute = true, WindowStyle = ProcessWindowStyle.Hidden };
					// The process handle is released at once and the print is not awaited.
					using (Process.Start(psi)) { }
				}
				// Setting DialogResult closes the modal dialog, but only after every command has
				// started.
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				sLogger.Error(ex, "Error while printing {0}", mPdfPath);
				MessageBox.Show(this, "The report could not be printed: " + ex.Message, Text);
			}
		}

		void Open_Click(object sender, EventArgs e)
		{
			try
			{
				Process.Start(new ProcessStartInfo(mPdfPath) { UseShellExecute = true });
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "The report could not be opened: " + ex.Message, Text);
			}
		}
	}
}
