using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using NLog;
using west;
using west.licensing;
using west.tax;

namespace dissomaster
{
    /// <summary>
    /// The program's single application object: user preferences (county, jurisdiction, font
    /// size, theme, clean user interface, undo depth, cash flow tab mode), the version, and the
    /// licence of the program's product.
    /// </summary>
    public class DmApp
    {
        public static readonly string PREF_COUNTY = "county";
        public static readonly string PREF_DEFAULT_JURIS = "defaultJuris";
        public static readonly string PREF_MAXUNDO = "maxUndo";
        public static readonly string PREF_FONTSIZE = "fontSize";
        public static readonly string PREF_CLEANUI = "cleanUi";
        public static readonly string PREF_THEME = "theme";
        public static readonly string PREF_PARTNER_TABS = "partnerTabsMode";
        public static readonly string PREF_MRU = "mru";
        public static readonly int MAX_RECENT_FILES = 8;
        public static readonly string THEME_DEFAULT = "Default";
        public static readonly string THEME_CLASSIC = "Classic";

        public delegate void PreferenceChangeHandler(object sender, EventArgs args);

        private static DmApp @global;
        private static string mProductVersion = System.Windows.Forms.Application.ProductVersion;
        private static readonly Logger mLogger = LogManager.GetCurrentClassLogger();

        private readonly LicenseManager mLicenseMgr;
        private readonly UserPreferences mUserPrefs;
        private readonly string mPrefsFile;
        protected float mDefaultFontSize = 8.25f;
        protected float mMaxFontSize = 36;
        protected float mMinFontSize = 7;

        public event PreferenceChangeHandler FontSizeChanged;

        public event PreferenceChangeHandler CleanUiChanged;

        public event PreferenceChangeHandler ThemeChanged;

        /// <summary>The single instance is made through Global.</summary>
        protected DmApp()
        {
            mLicenseMgr = UseCiamAuthentication ? new CiamLicenseManager(Product_Type.dissomaster)
                : new LicenseManager(Product_Type.dissomaster);
            mPrefsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "dissomaster", "preferences.bin");
            mUserPrefs = LoadPreferences(mPrefsFile);
            GetPersonalization();
        }

        /// <summary>The licensee, shown in the reports' footers and copied into new cases.</summary>
        public Attorney LicensedAttorney { get; } = new Attorney();

        /// <summary>Takes the licensee's name and organisation from the licence and gives them to the case model.</summary>
        public void GetPersonalization()
        {
            try
            {
                LicensedAttorney.Name = mLicenseMgr.Personal1;
                LicensedAttorney.Agency = mLicenseMgr.Personal2;
            }
            catch (Exception e)
            {
                mLogger.Error(e, "Cannot get personalization information: {0}, {1}", e.Message, e.StackTrace);
            }
            west.support.CaseModel.SetLicensedAttorneyInfo(LicensedAttorney);
        }

        public static DmApp Global
            => @global ?? (@global = new DmApp());

        public static string VersionName
        {
            get => mProductVersion;
            set => mProductVersion = value;
        }

        /// <summary>The product year: the major number of the assembly version.</summary>
        public static int VersionYear => Assembly.GetExecutingAssembly().GetName().Version.Major;

        public string ProductName => "DissoMaster " + VersionYear;

        #region Preferences

        public UserPreferences UserPrefs => mUserPrefs;

        /// <summary>County whose default case new cases start from.</summary>
        public string County
        {
            get => mUserPrefs.Get<string>(PREF_COUNTY, null);
            set => mUserPrefs[PREF_COUNTY] = value;
        }

        /// <summary>Jurisdiction of the support calculations of new cases.</summary>
        public Jurisdiction DefaultJuris
        {
            get => mUserPrefs.Get(PREF_DEFAULT_JURIS, Jurisdiction.CA);
            set => mUserPrefs[PREF_DEFAULT_JURIS] = value;
        }

        /// <summary>How many steps a case keeps for undo.</summary>
        public int MaxUndo
        {
            get => mUserPrefs.Get(PREF_MAXUNDO, 50);
            set => mUserPrefs[PREF_MAXUNDO] = value;
        }

        /// <summary>Font size of the case screen, in points; kept between the minimum and maximum size.</summary>
        public float FontSize
        {
            get => mUserPrefs.Get(PREF_FONTSIZE, mDefaultFontSize);
            set
            {
                float old = FontSize;
                float size = Math.Max(mMinFontSize, Math.Min(mMaxFontSize, value));
                mUserPrefs[PREF_FONTSIZE] = size;
                if (size != old) FontSizeChanged?.Invoke(this, new FontSizeEventArgs(old, size));
            }
        }

        public void ResetFontSize()
        {
            FontSize = mDefaultFontSize;
        }

        /// <summary>Links and editors drawn plainly (no underlines and editor frames).</summary>
        public bool CleanUi
        {
            get => mUserPrefs.Get(PREF_CLEANUI, false);
            set
            {
                bool old = CleanUi;
                mUserPrefs[PREF_CLEANUI] = value;
                if (value != old) CleanUiChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>THEME_DEFAULT (results in tabs) or THEME_CLASSIC (results in their own column).</summary>
        public string Theme
        {
            get => mUserPrefs.Get(PREF_THEME, THEME_DEFAULT);
            set
            {
                string old = Theme;
                mUserPrefs[PREF_THEME] = value;
                if (value != old) ThemeChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Cash flow tabs named after the partners instead of Guideline / Proposed.</summary>
        public bool PartnerTabsMode
        {
            get => mUserPrefs.Get(PREF_PARTNER_TABS, false);
            set => mUserPrefs[PREF_PARTNER_TABS] = value;
        }

        /// <summary>Cases are only viewed through their reports: no edits from the keyboard.</summary>
        public bool InReportViewOnlyMode { get; set; }

        /// <summary>The case files used last, newest first.</summary>
        public System.Collections.Generic.List<string> RecentFiles
        {
            get => new System.Collections.Generic.List<string>(mUserPrefs.Get(PREF_MRU, new string[0]));
        }

        /// <summary>Puts the file first in the recent files, keeping at most MAX_RECENT_FILES.</summary>
        public void UpdateRecentFiles(string filepath)
        {
            var files = RecentFiles;
            files.RemoveAll(f => string.Equals(f, filepath, StringComparison.OrdinalIgnoreCase));
            files.Insert(0, filepath);
            if (files.Count > MAX_RECENT_FILES) files.RemoveRange(MAX_RECENT_FILES, files.Count - MAX_RECENT_FILES);
            mUserPrefs[PREF_MRU] = files.ToArray();
        }

        private static UserPreferences LoadPreferences(string file)
        {
            try
            {
                if (File.Exists(file))
                {
                    using (FileStream fs = File.OpenRead(file))
                    {
                        return (UserPreferences)new BinaryFormatter().Deserialize(fs);
                    }
                }
            }
            catch (Exception ex)
            {
                mLogger.Error(ex, "Cannot read the preferences {0}: {1}", file, ex.Message);
            }
            return new UserPreferences();
        }

        public void SavePreferences()
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(mPrefsFile));
                using (FileStream fs = File.Create(mPrefsFile))
                {
                    new BinaryFormatter().Serialize(fs, mUserPrefs);
                }
            }
            catch (Exception ex)
            {
                mLogger.Error(ex, "Cannot save the preferences {0}: {1}", mPrefsFile, ex.Message);
            }
        }

        #endregion

        #region Licence

        /// <summary>
        /// A missing or empty setting means false; otherwise it must read "true" or "false".
        /// </summary>
        public static bool UseCiamAuthentication => !String.IsNullOrEmpty(ConfigurationManager.AppSettings["UseCiamAuthentication"])
            && Boolean.Parse(ConfigurationManager.AppSettings["UseCiamAuthentication"]);

        public LicenseManager LicenseManager => mLicenseMgr;

        public LicenseData LicenseData => mLicenseMgr.LicenseData;

        public bool Licensed => mLicenseMgr.Licensed;

        public bool Evaluating => mLicenseMgr.Evaluating;

        /// <summary>True once this version's expiry date has passed.</summary>
        public bool Expired => mLicenseMgr.Expired;

        public DateTime ExpiryDate => mLicenseMgr.ExpiryDate;

        public int EvalPeriod => mLicenseMgr.EvalPeriod;

        public int DaysTilEvalExpiration => mLicenseMgr.DaysTilEvalExpiration;

        public ExpiryStatuses EvalExpiryStatus => mLicenseMgr.EvalExpiryStatus;

        public bool IsLocalTokenExpired => UseCiamAuthentication && ((CiamLicenseManager)mLicenseMgr).IsLocalTokenExpired;

        public bool IsLocalTokenExisted => UseCiamAuthentication && ((CiamLicenseManager)mLicenseMgr).IsLocalTokenExisted;

        public void SaveLicenseData()
        {
            mLicenseMgr.SaveLicenseData();
        }

        #endregion
    }
}
