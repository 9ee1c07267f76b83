using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using NLog;
using west;
using west.forms;
using west.support;

namespace dissomaster
{
    /// <summary>
    /// The program's main window: the menus and tool bar the case controllers bind to, and one
    /// tab per open case (with its reports tab next to it).
    /// </summary>
    public partial class MainForm : Form, ICaseControl
    {
        private static readonly Logger mLogger = LogManager.GetCurrentClassLogger();
        private static readonly string DEFAULT_CASE_FILE = "default.dm";
        private readonly List<DmCaseViewController> mControllers = new List<DmCaseViewController>();
        private readonly OpenFileDialog mOpenFileDlg = new OpenFileDialog();

        public MainForm()
        {
            InitializeComponent();

            MnuFileNew.Click += (s, e) => NewCase();
            TsbNewCase.Click += (s, e) => NewCase();
            MnuFileOpen.Click += (s, e) => OpenCase();
            TsbOpenCase.Click += (s, e) => OpenCase();
            MnuFileSaveAsDefault.Click += (s, e) => SaveActiveCaseAsDefault();
            // One handler for the one item: a handler per case would close, within the same click,
            // the case whose tab is selected once the first one's tab is gone.
            MnuFileClose.Click += (s, e) => ActiveController?.CloseCase(true);
            MnuFileExit.Click += (s, e) => Close();
            MnuThemeDefault.Click += (s, e) => DmApp.Global.Theme = DmApp.THEME_DEFAULT;
            MnuThemeClassic.Click += (s, e) => DmApp.Global.Theme = DmApp.THEME_CLASSIC;
            TsbTheme.Click += (s, e) => DmApp.Global.Theme =
                DmApp.Global.Theme == DmApp.THEME_DEFAULT ? DmApp.THEME_CLASSIC : DmApp.THEME_DEFAULT;
            TsbRdp.Click += (s, e) => ActiveController?.ToggleRDP();
            TsbExpandAll.Click += TsbExpandAll_Click;
            MnuHelpAbout.Click += (s, e) => MessageBox.Show(this,
                string.Format("{0}\nVersion {1}", DmApp.Global.ProductName, DmApp.VersionName), "About");
            MainTabControl.ControlRemoved += MainTabControl_ControlRemoved;
            MainTabControl.SelectedIndexChanged += (s, e) => UpdateMainWindowTitle(ActiveController, null);
            SetCaseItemsEnabled(false);
        }

        /// <summary>The controller of the case whose tab (or reports tab) is selected.</summary>
        public DmCaseViewController ActiveController
        {
            get
            {
                TabPage tab = MainTabControl.SelectedTab;
                return tab == null ? null : mControllers.FirstOrDefault(c => c.CaseTab == tab || c.ReportTab == tab);
            }
        }

        /// <summary>The open cases.</summary>
        public IList<DmCaseViewController> Controllers
        {
            get { return mControllers.AsReadOnly(); }
        }

        #region Cases

        /// <summary>
        /// Makes the default case the program starts new cases from: the case saved with
        /// "Save As Default" when there is one, else the default case of the county.
        /// </summary>
        public void initDefaultCase()
        {
            CaseModel.UserDefaultCase = null;
            string file = DefaultCaseFile;
            if (!File.Exists(file)) return;
            try
            {
                using (FileStream fs = File.OpenRead(file))
                {
                    CaseModel.UserDefaultCase = new CaseReader().Read(fs);
                }
            }
            catch (Exception ex)
            {
                mLogger.Error(ex, "Cannot read the default case {0}: {1}", file, ex.Message);
                CaseModel.UserDefaultCase = null;
            }
        }

        private static string DefaultCaseFile
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "dissomaster", DEFAULT_CASE_FILE);
            }
        }

        /// <summary>Opens a tab with a new case, made from the default case.</summary>
        public void NewCase()
        {
            AddCase(null, null);
        }

        /// <summary>Asks for a case file (.dm) and opens it in a new tab.</summary>
        public void OpenCase()
        {
            mOpenFileDlg.Filter = "DissoMaster files|*.dm|All files|*.*";
            if (mOpenFileDlg.ShowDialog(this) == DialogResult.OK)
            {
                OpenCase(mOpenFileDlg.FileName);
            }
        }

        /// <summary>Opens the case file in a new tab; returns its controller, or null when the file cannot be read.</summary>
        public DmCaseViewController OpenCase(string filename)
        {
            SupportCase suppCase;
            try
            {
                using (FileStream fs = File.OpenRead(filename))
                {
                    suppCase = new CaseReader().Read(fs);
                }
                if (suppCase == null) throw new InvalidDataException("The file holds no case.");
            }
            catch (Exception ex)
            {
                mLogger.Error(ex, "Cannot open the case {0}: {1}", filename, ex.Message);
                MessageBox.Show(this, string.Format("Cannot open {0}:\n{1}", filename, ex.Message), "Open case",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            return AddCase(suppCase, filename);
        }

        private DmCaseViewController AddCase(SupportCase suppCase, string filename)
        {
            var caseTab = new TabPage(Path.GetFileNameWithoutExtension(filename ?? DmControllerBase.UNNAMED_CASE_NAME));
            var caseView = new CaseView2 { Dock = DockStyle.Fill };
            caseTab.Controls.Add(caseView);
            var controller = new DmCaseViewController(suppCase, caseTab, caseView, DmApp.Global.UserPrefs, this);
            caseTab.Tag = controller;
            mControllers.Add(controller);
            if (filename != null)
            {
                controller.CaseFilePath = filename;
                controller.Model.ModifiedSinceSave = false;
            }
            MainTabControl.TabPages.Add(caseTab);
            MainTabControl.SelectedTab = caseTab;
            SetCaseItemsEnabled(true);
            UpdateMainWindowTitle(controller, null);
            return controller;
        }

        public void SaveCase()
        {
            ActiveController?.SaveCase();
        }

        public void PrintCase()
        {
            ActiveController?.PrintCase();
        }

        public void ShowReports(string initReportKey)
        {
            ActiveController?.ShowReports(initReportKey);
        }

        /// <summary>Saves the active case as the case new cases start from.</summary>
        private void SaveActiveCaseAsDefault()
        {
            DmCaseViewController c = ActiveController;
            if (c == null) return;
            c.commit();
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(DefaultCaseFile));
                using (FileStream fs = new FileStream(DefaultCaseFile, FileMode.Create, FileAccess.Write))
                {
                    new CaseXmlWriter(fs).WriteCase(c.Model.SupportCase);
                }
                initDefaultCase();
            }
            catch (Exception ex)
            {
                mLogger.Error(ex, "Cannot save the default case: {0}", ex.Message);
                MessageBox.Show(this, "Error saving the default case: " + ex.Message);
            }
        }

        private void MainTabControl_ControlRemoved(object sender, ControlEventArgs e)
        {
            // A case's controller is dropped once its case tab is gone.
            mControllers.RemoveAll(c => c.CaseTab == e.Control);
            if (mControllers.Count == 0)
            {
                SetCaseItemsEnabled(false);
                Text = Properties.Resources.strAppTitle;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            foreach (DmCaseViewController c in mControllers.ToArray())
            {
                MainTabControl.SelectedTab = c.CaseTab;
                if (!c.CloseCase(true))
                {
                    e.Cancel = true;
                    return;
                }
            }
            DmApp.Global.SavePreferences();
            west.reports.ReportGenerator.RemoveTempFiles();
        }

        private void TsbExpandAll_Click(object sender, EventArgs e)
        {
            DmCaseViewController c = ActiveController;
            if (c == null) return;
            if (TsbExpandAll.Text == "CollapseAll") c.CollapseAllRows();
            else c.ExpandAllRows();
        }

        /// <summary>Menu items and buttons that need an open case are enabled only while one is open.</summary>
        private void SetCaseItemsEnabled(bool enabled)
        {
            foreach (MenuItem m in new[] { MnuFileClose, MnuFileSave, MnuFileSaveAs, MnuFileSaveAsDefault, mnuFileShare, MnuFilePrint,
                MnuEditUndo, MnuEditRedo, MnuEditLir, MnuViewReportViewer, MnuThemes })
            {
                m.Enabled = enabled;
            }
            foreach (MenuItem m in MnuReports.MenuItems) m.Enabled = enabled;
            foreach (ToolStripItem t in MainToolStrip.Items)
            {
                if (t != TsbNewCase && t != TsbOpenCase) t.Enabled = enabled;
            }
        }

        #endregion

        #region Window title, licence status, support files

        /// <summary>Shows the product and the active case's name in the title bar.</summary>
        public void UpdateMainWindowTitle(DmControllerBase controller, EventArgs e)
        {
            string title = Properties.Resources.strAppTitle + " " + DmApp.VersionYear;
            if (controller != null)
            {
                string name = controller.CaseName ?? DmControllerBase.UNNAMED_CASE_NAME;
                title += " - " + name;
                if (controller is DmCaseViewController dc)
                {
                    if (dc.CaseTab != null) dc.CaseTab.Text = name;
                    if (dc.ReportTab != null) dc.ReportTab.Text = name + " reports";
                }
            }
            Text = title;
        }

        /// <summary>Shows the state of the licence in the status bar.</summary>
        public void updateLicenseStatusBar()
        {
            DmApp app = DmApp.Global;
            string status;
            if (app.Expired)
                status = string.Format("This version expired on {0:d MMMM yyyy}.", app.ExpiryDate);
            else if (app.Licensed)
                status = string.Format("Licensed to {0}. This version expires on {1:d MMMM yyyy}.", app.LicenseData.Name, app.ExpiryDate);
            else if (app.DaysTilEvalExpiration > 0)
                status = string.Format("Evaluation: {0} of {1} days left.", app.DaysTilEvalExpiration, app.EvalPeriod);
            else
                status = "The evaluation period has ended.";
            LicenseStatusLabel.Text = status;
        }

        /// <summary>
        /// Finds the newest file of a folder (e.g. the log folder) and packs it into a zip file in
        /// the temporary folder, for sending to support. Both are empty when the folder has no file.
        /// </summary>
        public void GetFileAndZip(string directory, out string file, out string zip)
        {
            file = string.Empty;
            zip = string.Empty;
            try
            {
                if (!Directory.Exists(directory)) return;
                FileInfo newest = new DirectoryInfo(directory).GetFiles()
                    .OrderByDescending(f => f.LastWriteTimeUtc).FirstOrDefault();
                if (newest == null) return;
                string zipPath = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(newest.Name) + ".zip");
                using (var zf = new ZipFile())
                {
                    zf.AddFile(newest.FullName, string.Empty);
                    zf.Save(zipPath);
                }
                file = newest.FullName;
                zip = zipPath;
            }
            catch (Exception ex)
            {
                mLogger.Error(ex, "Cannot pack the newest file of {0}: {1}", directory, ex.Message);
            }
        }

        #endregion
    }
}
