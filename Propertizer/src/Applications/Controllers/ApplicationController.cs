/*
 * Handles application startup and shutdown. Initialize fills in default directories on first use.
 * Run logs in through CIAM when the local token has expired and stores a newly generated local JWT
 * as a Windows credential. It then shows the splash screen and runs the license check, which can
 * end the application. Finally it shows the shell window bound to ShellViewModel.Instance.
 * Shutdown serves both the license dialogs and the window's Closing event: if the view model
 * reports unsaved changes it stops; otherwise it saves the license data and exits.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Waf.Applications;
using Propertizer.Applications.ViewModels;
using Propertizer.Presentation.Views;
using RegistrationUI;
using west.licensing;
using System.Threading;
using System;
using System.Collections.Generic;

namespace Propertizer.Applications.Controllers
{
    [Export]
    class ApplicationController : Controller
    {        
        private readonly ShellWindow window;
        frmRegistration registrationForm;

        [ImportingConstructor]
        public ApplicationController()
        {
            window = new ShellWindow();
        }

        /*
         * Perform pre-run configuration, for example on first use
         */
        public void Initialize()
        {
            // IsFirstUse is cleared only in RunFirstUse, so these paths are set again on each
            // start until that runs.
            if (Propertizer.Properties.Settings.Default.IsFirstUse)
                ConfigurePaths();
        }
        private void ConfigurePaths()
        {
            // This overwrites any earlier value with the folder that holds the running assembly.
            // Neither setting is saved here; in the shown code, settings are saved only in
            // RunFirstUse.
            Propertizer.Properties.Settings.Default.DefaultTemplateDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            EnsurePathExists(Propertizer.Properties.Settings.Default.DefaultTemplateDirectory);
            // Set default save directory to %USERPROFILE%\Documents\Propertizer            
            if (Properties.Settings.Default.DefaultDirectory == "")
            {
                // This is filled only when empty, so a saved choice is kept; for example, a
                // Documents folder of C:\Docs gives C:\Docs\Propertizer.
                Properties.Settings.Default.DefaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + @"\Propertizer";
                EnsurePathExists(Properties.Settings.Default.DefaultDirectory);
            }
        }

        private void RunLicenseCheck()
        {
            if (PropertizerApp.Global.Licensed) return;

            // There are three paths: the first-use dialog under CIAM, the registration form on
            // later CIAM runs, and the demo license dialog when CIAM is off.
            if (Properties.Settings.Default.IsFirstUse && PropertizerApp.UseCiamAuthentication)
            {
                RunFirstUse();                
            }
            else if (PropertizerApp.UseCiamAuthentication)
            {
                registrationForm = new frmRegistration(PropertizerApp.Global.EvalPeriod, PropertizerApp.Global.DaysTilEvalExpiration,
                                                        Product_Type.propertizer, PropertizerApp.Global.LicenseData);

                if (registrationForm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    // A Cancel result ends the application unless the form reports that it is
                    // unlocking.
                    if (!registrationForm.IsUnlocking)
                    {
                        Console.WriteLine(window.DialogResult.ToString() + "Dialog Results");
                        Shutdown();
                    }
                }

            }

            else
            {
                LicenseDemoDialog ldd = new LicenseDemoDialog();
                LicenseViewModel lvm = new LicenseViewModel(ldd);
                ldd.ShowDialog();
                if (ldd.DialogResult == false) // User purposely set license option or quit.
                {
                    Console.WriteLine(window.DialogResult.ToString() + "Dialog Results");
                    Shutdown();
                }

            }
        }

        private void RunFirstUse()
        {
            var firstUse = new FirstUse();
            var lvm = new LicenseViewModel(firstUse);
            firstUse.ShowDialog();
            // The flag is cleared and saved whatever the dialog result, so the first-use dialog is
            // shown only once, even if the user quits.
            Propertizer.Properties.Settings.Default.IsFirstUse = false;
            Propertizer.Properties.Settings.Default.Save();
            if (firstUse.DialogResult == false) // User purposely set license option or quit.
            {                
                Shutdown();
            }
        }

        /// <summary>
        /// Because Run is async void, it returns to its caller at the await, and the caller cannot
        /// await it or catch its exceptions.
        /// </summary>
        public async void Run()
        {            
            if (PropertizerApp.Global.IsLocalTokenExpired)
            {
                // The expiry message appears only if a token existed before; a first-ever start
                // goes straight to login.
                if (PropertizerApp.Global.IsLocalTokenExisted)
                     AuthModule.Authenticator.ShowTokenExpiredDialogMessage();

             await AuthModule.Authenticator.CiamLogin();

                string token = CredentialHandler.WindowsCredentialUpdate.GenerateLocalJwtToken(PropertizerApp.VersionName, new List<string>(), new List<string>(), new List<string>(), "");
                var writer = new CredentialHandler.WindowsCredential();
                writer.SaveCredential(token, CredentialHandler.WindowsCredential.CALNERA_LocalJWT_Name);
            }             

            ShowSplashScreen();
            RunLicenseCheck();
            // Opening the file is deferred to Loaded; by then DataContext has been set below, so
            // the cast finds the ShellViewModel.
            var startupFileLocation = Application.Current.Properties["StartupFileLocation"];
            if (startupFileLocation != null)
            {
                window.Loaded += (RoutedEventHandler)((o, ev) =>
                {
                    (window.DataContext as ShellViewModel).OpenFile(startupFileLocation.ToString());
                });
            }
           
            // The optional parameters let Shutdown act as a CancelEventHandler; closing with
            // unsaved changes sets Cancel and keeps the window open.
            window.Closing += Shutdown;           
            window.DataContext = ShellViewModel.Instance;            
            window.Show();
     
        }

        private void ShowSplashScreen()
        {
            SplashWithData sp  = new SplashWithData() { DataContext = PropertizerApp.Global };            
            sp.Show();           
            // Holds the splash for 4000 ms on the calling thread while the dispatcher keeps processing messages.
            var frame = new System.Windows.Threading.DispatcherFrame();
            var timer = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromMilliseconds(4000) };
            // The timer stops itself on its first tick, and setting Continue to false ends the
            // nested loop that PushFrame started.
            timer.Tick += (s, e) => { timer.Stop(); frame.Continue = false; };
            timer.Start();
            System.Windows.Threading.Dispatcher.PushFrame(frame);
            sp.Close();
        }

        public static void Shutdown(System.Object sender = null, System.ComponentModel.CancelEventArgs args = null)
        {                              
            bool cancel = ShellViewModel.Instance.ChangesSavedOrNoChanges() == false;         
            // When Shutdown is called directly, args is null, so unsaved changes just make it
            // return and the application keeps running.
            if (args != null) args.Cancel = cancel;
            if (cancel) return; 

            PropertizerApp.Global.SaveLicenseData();
            Application.Current.Shutdown();
        }
        public static void EnsurePathExists(string path)
        {
            try
            {
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
            }
            catch (Exception e) { Console.WriteLine(e.Message);  }            
        }
    }
}
