#region

using System;
using System.Configuration;
using System.Drawing;
using System.Reflection;

using NLog;

using west.licensing;

using Attorney = Propertizer.Domain.Attorney;

#endregion

namespace Propertizer.Applications.Controllers
{
    /// <summary>
    /// A singleton class for accessing model data. All model data that needs to be shared
    /// throughout the application is accessed through this class. This assumes a
    /// single Document Interface with a single document model instance, and thus
    /// this class should not be used to store data that is specific to each client.
    /// App-specific data that this class might want to handle includes:
    ///
    /// List of Folders to monitor
    ///
    /// Grids, for instance Dataview/Browse mode.
    ///
    /// Preferences
    ///
    /// Licensee
    ///
    /// Updating data through this class and generating events
    /// </summary>

    public class PropertizerApp
    {
        /// <summary>
        /// Preference key names kept as static readonly strings, alongside the two theme names that
        /// follow.
        /// </summary>
        public static readonly string PREF_MRU = "mru";
        public static readonly string PREF_LOAD_LAST_OPENED = "loadLastOpened";
        public static readonly string PREF_LAST_OPENED = "lastOpened";
        public static readonly string PREF_COUNTY = "county";
        public static readonly string PREF_WINDOWLOCATION_LEFT = "windowLocationX";
        public static readonly string PREF_WINDOWLOCATION_TOP = "windowLocationY";
        public static readonly string PREF_WINDOWSIZE = "windowSize";
        public static readonly string PREF_WINDOWSTATE = "windowState";
        public static readonly string PREF_DEFAULTCASE = "defaultCase";
        public static readonly string PREF_MAXUNDO = "maxUndo";
        public static readonly string PREF_FONTSIZE = "fontSize";
        public static readonly string PREF_CLEANUI = "cleanUi";
        public static readonly string PREF_THEME = "theme";
        public static readonly string THEME_DEFAULT = "Default";
        public static readonly string THEME_CLASSIC = "Classic";
        /// <summary>
        /// Backing field for Global; null until Global is first read, then reused for every later
        /// read.
        /// </summary>
        private static PropertizerApp @global;
        /// <summary>
        /// Set from the Windows Forms product version when the type is first used; VersionName can
        /// overwrite it afterwards.
        /// </summary>
        private static string mProductVersion = System.Windows.Forms.Application.ProductVersion;
        private Bitmap mReportFooterImage;
        /// <summary>
        /// Typed dynamic so one field can hold either manager type; member calls on it are bound at
        /// run time, so a member the held object lacks fails only when called.
        /// </summary>
        private readonly dynamic mLicenseMgr;
        /// <summary>
        /// Font size defaults set by the constructor: 12 by default, with 7 as the minimum and 36
        /// as the maximum.
        /// </summary>
        protected float mDefaultFontSize;
        protected float mMaxFontSize;
        protected float mMinFontSize;
        public bool UseStrike;
        private bool mSafeMode;
        private bool mEmulateFirstUse;
        private bool mExperimentalMode;
        private Attorney mLicensedAttorney;
        public Attorney LicensedAttorney => mLicensedAttorney;

        public delegate void PreferenceChangeHandler(object sender, EventArgs args);

        public event PreferenceChangeHandler FontSizeChanged;

        public event PreferenceChangeHandler CleanUiChanged;

        public event PreferenceChangeHandler RecentFilesChanged;

        public event PreferenceChangeHandler ThemeChanged;

        /// <summary>
        /// This is a singleton class of which there should be ONE and only ONE instance
        /// </summary>
        protected PropertizerApp()
        {
            // The cast to dynamic gives both branches of the conditional a common type; the
            // manager must exist before GetPersonalization reads from it below.
            mLicenseMgr = UseCiamAuthentication ? (dynamic)new CiamLicenseManager(Product_Type.propertizer)
                : new LicenseManager(Product_Type.propertizer);

            mDefaultFontSize = 12;
            mMaxFontSize = 36;
            mMinFontSize = 7;
            UseStrike = true;
            // Created before GetPersonalization assigns into it, otherwise that assignment would
            // throw and only be logged.
            mLicensedAttorney = new Attorney();
            
            // Failures here are logged rather than thrown, so construction still completes with an
            // empty attorney.
            GetPersonalization();
        }

        // Singleton accessor
        public static PropertizerApp Global
          => @global ?? (@global = new PropertizerApp());

        public static string VersionName
        {
            get => mProductVersion;
            set => mProductVersion = value;
        }

        /// <summary>
        /// Prefixes ProductName, giving for example "About Propertizer 2.1" when the assembly is
        /// named Propertizer with informational version 2.1.
        /// </summary>
        public string AboutTitle => "About " + ProductName;

        /// <summary>
        /// Joins the assembly name and VersionString with one space.
        /// </summary>
        public string ProductName
            =>
                Assembly.GetExecutingAssembly().GetName().Name + " " + VersionString;

        public string Version => "Assembly version " + Assembly.GetExecutingAssembly().GetName().Version;

        public string Copyright
        {
            get
            {
                // Get all Copyright attributes on this assembly
                var attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute),
                  false);

                // If there aren't any Copyright attributes, return an empty string
                return attributes.Length == 0 ? "" : ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        /// <summary>
        /// Built from DaysTilEvalExpiration; with 14 days left it reads "You have 14 days to
        /// evaluate."
        /// </summary>
        public string
          DaysLeftToRegisterMessage
          => "You have " + DaysTilEvalExpiration + " days to evaluate.";

        public bool EmulateFirstUse
        {
            get => mEmulateFirstUse;
            set => mEmulateFirstUse = value;
        }

        public bool SafeMode
        {
            get => mSafeMode;
            set => mSafeMode = value;
        }

        /// <summary>
        /// This and the following license properties read straight from the license manager with no
        /// caching.
        /// </summary>
        public DateTime ExpiryDate => mLicenseMgr.ExpiryDate;

        public int DaysTilExpiration => mLicenseMgr.DaysTilExpiration;

        public int DaysTilEvalExpiration
            => mLicenseMgr.DaysTilEvalExpiration;

        public int EvalPeriod => mLicenseMgr.EvalPeriod;

        public ExpiryStatuses EvalExpiryStatus
            => mLicenseMgr.EvalExpiryStatus;

        public bool Evaluating => mLicenseMgr.Evaluating;

        public bool Expired => mLicenseMgr.Expired;

        public DateTime EvalExpirationDate => mLicenseMgr.EvalExpirationDate;

        #region Licensee data access

        /// <summary>
        /// Copies Personal1 into Firstname and Personal2 into Agency; an exception is logged with
        /// its message and stack trace, leaving any field not yet assigned unchanged.
        /// </summary>
        public void GetPersonalization()
        {
            try
            {
                mLicensedAttorney.Firstname = mLicenseMgr.Personal1;
                mLicensedAttorney.Agency = mLicenseMgr.Personal2;
            }
            catch (Exception e)
            {
                LogManager.GetCurrentClassLogger().Error(e, "Cannot get personalization information: {0}, {1}", e.Message, e.StackTrace);
            }
        }

        #endregion

        #region Startup handlers

        public bool checkLicense() => mLicenseMgr.CheckLicense();

        public void SaveLicenseData()
        {
            LogManager.GetCurrentClassLogger().Info("Saving license data");
            mLicenseMgr.SaveLicenseData();
        }

        /// <summary>
        /// The dynamic manager is converted to LicenseManager at run time, so reading this throws
        /// if the held object cannot be converted to that type.
        /// </summary>
        public LicenseManager LicenseManager => mLicenseMgr;

        /// <summary>
        /// Clears every license held by the manager; the licensed attorney is not refreshed here.
        /// </summary>
        public void ResetLicenseData()
        {
            mLicenseMgr.RemoveAllLicenses();
        }

        public bool ValidateAndSetLicense(string key)
            => mLicenseMgr.ValidateAndSetLicense(key);

        public bool LicenseBypassed => mLicenseMgr.Bypass;

        public bool Licensed => mLicenseMgr.Licensed;

        public LicenseData LicenseData => mLicenseMgr.LicenseData;

        #endregion

        #region Utility

        // ---------------------------------------------------------------
        // Report heading data
        // ---------------------------------------------------------------

        public string ReportTitle
                => $@"{"CFLR"} {ProductName}";


        // ---------------------------------------------------------------
        // Software configuration
        // ---------------------------------------------------------------

        public string print()
        {
            // Concatenates the string form of LicenseData and its Key with no separator.
            var str = $@"{LicenseData}{LicenseData.Key}";
            return str;
        }

        #endregion

        #region Version management

        public static int VersionYear
        {
            get
            {
                // Takes the first dotted part of the assembly version, so "2023.1.0.0" yields
                // 2023.
                string[] parts = Assembly.GetExecutingAssembly().GetName().Version.ToString().Split('.');
                return int.Parse(parts[0]);
            }
        }

        public string VersionString
        {
            get
            {
                // If the assembly carries no informational version attribute, the cast yields null
                // and reading InformationalVersion throws.
                return
                    ((AssemblyInformationalVersionAttribute)Attribute.GetCustomAttribute(
                        Assembly.GetExecutingAssembly(),
                        typeof(AssemblyInformationalVersionAttribute)))
                    .InformationalVersion;
            }
        }
        #endregion

        #region Additional features for CIAM authentication
        /// <summary>
        /// A missing or empty setting means false; otherwise Boolean.Parse accepts "true" or
        /// "false" in any letter case and throws on other text. The setting is read again on every
        /// access.
        /// </summary>
        public static bool UseCiamAuthentication => !String.IsNullOrEmpty(ConfigurationManager.AppSettings["UseCiamAuthentication"]) && Boolean.Parse(ConfigurationManager.AppSettings["UseCiamAuthentication"]);

        /// <summary>
        /// With CIAM off these return false without querying the manager.
        /// </summary>
        public bool IsLocalTokenExpired => UseCiamAuthentication ? mLicenseMgr.IsLocalTokenExpired : false;

        public bool IsLocalTokenExisted => UseCiamAuthentication ? mLicenseMgr.IsLocalTokenExisted : false;
        #endregion
    }
}
