using System;
using System.Windows.Forms;
using NLog;
using RegistrationUI;
using west.licensing;
using west.module;

namespace dissomaster
{
    static class Program
    {
        private static readonly Logger mLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Starts the program: the application object and its preferences, the tax and support
        /// plug-ins, the licence check of the product, then the main window with a new case.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            DmApp app = DmApp.Global;
            Modules.LoadModules();

            if (!CheckLicense(app))
                return;

            var mainForm = new MainForm();
            mainForm.Shown += (s, e) =>
            {
                mainForm.updateLicenseStatusBar();
                mainForm.initDefaultCase();
                // A case file given on the command line is opened; otherwise a new case.
                if (args.Length > 0 && mainForm.OpenCase(args[0]) != null) return;
                mainForm.NewCase();
            };
            Application.Run(mainForm);
            app.SaveLicenseData();
        }

        /// <summary>
        /// The licence of the product: an expired version cannot be used; an unlicensed copy shows
        /// the registration form, whose Quit ends the program.
        /// </summary>
        private static bool CheckLicense(DmApp app)
        {
            if (app.Expired)
            {
                mLogger.Warn("This version expired on {0:d}.", app.ExpiryDate);
                MessageBox.Show(string.Format("This version of {0} expired on {1:d MMMM yyyy}.\nPlease install the current version.",
                        app.ProductName, app.ExpiryDate),
                    app.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            if (app.Licensed)
                return true;

            using (var registration = new frmRegistration(app.EvalPeriod, app.DaysTilEvalExpiration, Product_Type.dissomaster, app.LicenseData))
            {
                if (registration.ShowDialog() == DialogResult.Cancel && !registration.IsUnlocking)
                    return false;
            }
            return true;
        }
    }
}
