/*
 * Decides whether a product may run by combining three sources. The first is a serial key stored
 * as JSON in isolated storage, read lazily into LicenseData and written back by SaveLicenseData.
 * The second is an online registration check that UserEnabled repeats at most once per calendar
 * day after a successful request. The third is a trial period counted from the install date. A
 * hard expiry date also follows from the assembly's major version. Personal details can be
 * refreshed from the registry on each read. ResetLicense deletes the stored files and drops the
 * cached data so that the next access reloads it.
 */
using CredentialHandler;
using LitJson;
using Microsoft.Win32;
using NLog;
using System;
using System.Configuration;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net;
using System.Reflection;

namespace west.licensing
{
    /// <summary>
    /// LicenseData turns the key's version digit into a product with a modulo by the member count
    /// and a cast, so adding or reordering members changes what existing keys mean.
    /// </summary>
    public enum Product_Type
    {
        suite,
        suite_judicial,
        dissomaster,
        executioner,
        propertizer
    }
    public enum ExpiryStatuses
    {
        Expired,
        Valid,
        Trial
    }

    public class LicenseManager
    {
        /// <summary>
        /// Convert.ToInt32 returns 0 for a missing setting, which makes the trial end on the
        /// install date.
        /// </summary>
        public readonly static int EVAL_PERIOD = Convert.ToInt32(ConfigurationManager.AppSettings["TRIAL_DURATION_DAYS"]);
        Product_Type mProduct;
        public static readonly string CALNERA_REG = @"Software\CALNERA\";
        public static readonly string NAME = "Name";
        public static readonly string ORG = "Org";
        public static readonly string Email_ID = "Email";
        public static readonly string WEST_ID = "WestID";
        public static readonly string SERIAL_KEY = "Key";
        public static readonly string INSTALL_DATE = "Install_Date";
        private readonly string mFilename = @"calnera_license.json";
        private LicenseData mLicenseData;
        static Logger logger = LogManager.GetCurrentClassLogger();
        private bool user_enalbed = true;        
        private bool testEvalExpired = false;
        private bool mPullFromRegistry = true;
        /// <summary>
        /// Starts as DateTime.MinValue, so the first read of UserEnabled always queries the
        /// registration service.
        /// </summary>
        private DateTime lastCheck;

        public LicenseManager(Product_Type product)
        {
            mProduct = product;
            DisablePhoneHome = false;
        }
        public LicenseManager(Product_Type product, string license_filename) : this(product)
        {
            mFilename = license_filename;
        }

        bool HasValidSerialKey
        {
            get
            {
                bool key = !string.IsNullOrEmpty(LicenseData.Key);
                bool validationResult = LicenseData.isValid(mProduct);
                return key && validationResult;
            }
        }

        public Product_Type Product { 
            get { return mProduct; } 
            set { mProduct = value; }
        }

        public virtual bool Licensed
        {
            get
            {
                // UserEnabled may make a web request, so reading Licensed can block on the
                // network.
                return HasValidSerialKey && UserEnabled;
            }
        }

        public bool Bypass
        {
            get { return false; }
        }
        
        public virtual DateTime EvalExpirationDate
        {
            get
            {
                DateTime ret = LicenseData.InstallDate;
                // The time of day is dropped before adding days: installed on 1 March with a
                // 30-day period, the trial ends on 31 March.
                ret = ret.Date;
                return ret.AddDays(EvalPeriod);
            }
        }
        
        public bool Expired
        {
            // Based on the release expiry in ExpiryDate, not the trial.
            get { return DaysTilExpiration < 1; }
        }

        public int EvalPeriod { get { return EVAL_PERIOD; } }

        public bool Evaluating { 
            get { return !Licensed; }
        }

        public ExpiryStatuses EvalExpiryStatus {
            get
            {
                // The order decides the result. Passing the release expiry means Expired even with
                // a valid licence. Next, an unlicensed copy whose trial has ended is Expired. A
                // licensed copy is Valid, and anything else is still on Trial.
                if (Expired || (Evaluating && EvalExpired))
                    return ExpiryStatuses.Expired;
                if (!Evaluating)
                    return ExpiryStatuses.Valid;
                return ExpiryStatuses.Trial;
            }
        }

        public virtual int DaysTilEvalExpiration
        {
            get
            {
                return (int)(EvalExpirationDate - DateTime.Now.Date).TotalDays;
            }
        }

        public int DaysTilExpiration
        {
            get { return (int)(ExpiryDate.Date - DateTime.Now.Date).TotalDays; }
        }

        public DateTime ExpiryDate
        {
            get
            {
                int release_year = typeof(LicenseManager).Assembly.GetName().Version.Major;
                // For an assembly version 2025.x this gives 31 July 2026.
                return new DateTime(release_year + 1, 7, 31);
            }
        }

        public void setPersonalization(string name, string company)
        {
            LicenseData.Name = name;
            LicenseData.Company = company;
            SaveLicenseData();
        }

        public LicenseData LicenseData
        {
            get
            {
                // Loads on first use; ResetLicense sets the field to null so the next read loads
                // again from storage.
                if (mLicenseData == null)
                {
                    initLicenseData();
                }
                return mLicenseData;
            }
            private set { mLicenseData = value; }
        }

        public void initLicenseData()
        {
            mLicenseData = new LicenseData();
            // Prefers the machine-scoped store when it holds the file and otherwise uses the
            // user-scoped one; if neither has it, the result stays an empty LicenseData dated
            // today.
            IsolatedStorageFile finfile = MachineScopedIsoFile.FileExists(mFilename) ? MachineScopedIsoFile : UserScopedIsoFile;
            if (!finfile.FileExists(mFilename))
                return;
            using (IsolatedStorageFileStream isoStream = finfile.OpenFile(
                mFilename, FileMode.OpenOrCreate, FileAccess.Read))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(isoStream))
                        restoreLicenseFromFile(sr);
                }
                catch (Exception ex)
                {
                    logger.Error(ex,"Error reading license json: {0}, {1}", ex.Message, ex.StackTrace);
                    // Unreadable JSON deletes the stored licence files in both scopes; fields
                    // already assigned before the failure stay in mLicenseData.
                    RemoveAllLicenses();
                }
            }
        }
        private void restoreLicenseFromFile(StreamReader sr)
        {            
            string contents = sr.ReadToEnd();
            setLicenseDataFromJsonString(contents);
        }

        public void setLicenseDataFromJsonString(string json)
        {
            JsonData data = JsonMapper.ToObject(json);
            setLicenseData(data);
        }
        private void setLicenseData(JsonData data)
        {
            mLicenseData.Name = ValueForKey(data, NAME);
            mLicenseData.Company = ValueForKey(data, ORG);
            mLicenseData.West_ID = ValueForKey(data, WEST_ID);
            mLicenseData.Key = ValueForKey(data, SERIAL_KEY);
            String date_str = ValueForKey(data, INSTALL_DATE);
            if (!string.IsNullOrEmpty(date_str))
            {
                // Pairs with SaveLicenseData, which writes ToShortDateString; both use the current
                // culture's date format.
                mLicenseData.InstallDate = DateTime.Parse(date_str);
            }

        }
        string ValueForKey(JsonData data, string key)
        {
            // Missing JSON properties become empty strings, so the Key setter clears the key
            // rather than parsing.
            if (!data.Keys.Contains(key))
                return string.Empty;
            return data[key].ToString();
        }
                
        private IsolatedStorageFile UserScopedIsoFile =>
            IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);
        private IsolatedStorageFile MachineScopedIsoFile =>
            IsolatedStorageFile.GetStore(IsolatedStorageScope.Assembly | IsolatedStorageScope.Machine, null, null);

        public string Personal1
        {
            get
            {
                // While PullFromRegistry is true (the default), each read replaces the stored
                // value with the registry value, or with an empty string if it is absent; the
                // replacement is not saved.
                if (PullFromRegistry)
                {
                    LicenseData.Name = getKeyValue(NAME);
                }
                return LicenseData.Name;
            }
        }
        private string getKeyValue(string key)
        {
            object val = getCalneraRegKey(false).GetValue(key);
            if (val == null)
                return string.Empty;
            return val.ToString();
        }

        public string Personal2
        {
            get
            {
                if (PullFromRegistry)
                {
                    LicenseData.Company = getKeyValue(ORG);
                }
                return LicenseData.Company;
            }
        }
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public string Personal3
        {
            get
            {
                if (PullFromRegistry)
                {
                    LicenseData.Email = getKeyValue(Email_ID);
                }
                return LicenseData.Email;
            }
        }

        public bool EvalExpired => DaysTilEvalExpiration < 1;

        public bool PullFromRegistry { get { return mPullFromRegistry; }
            set { mPullFromRegistry = value; }
        }
        public bool UserEnabled
        {
            get
            {
                bool update = lastCheck.Date != DateTime.Now.Date;
                if (update)
                {
                    user_enalbed = get_registration_status();
                }
                // DisablePhoneHome is ORed after the check, so the request is still made; setting
                // it only forces the result to true.
                return user_enalbed || DisablePhoneHome;
            }
        }

        public static string Url { get { return ConfigurationManager.AppSettings["URI_LICENSE_ACTIVATION"]; } }

        public bool DisablePhoneHome { get; set; }

        private bool get_registration_status()
        {
            try
            {
                if (String.IsNullOrEmpty(LicenseData.Key))
                {
                    return false;
                }
                JsonData reply = Get_registration_status(LicenseData.Key);
                // Recorded before the reply is read. A failed request returns null, and indexing
                // it throws into the catch below, which reports the user as enabled; lastCheck is
                // already today, so no retry happens until tomorrow.
                this.lastCheck = DateTime.Now.Date;
                return reply["status"].ToString() == "found" && (bool)reply["user_enabled"];
            }
            catch (Exception ex)
            {
                logger.Error(ex , "error getting registration: {0}, {1}", ex.Message, ex.StackTrace);
                return true;
            }
        }

        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        private RegistryKey getCalneraRegKey(bool writable)
        {
            RegistryKey open(RegistryKey registryKey)
            {
               return registryKey.OpenSubKey(CALNERA_REG, writable);
            }
            RegistryKey lm = Registry.LocalMachine;
            RegistryKey cu = Registry.CurrentUser;
            // Looks under HKEY_LOCAL_MACHINE first, then HKEY_CURRENT_USER, and creates the key
            // under the current user when neither has it.
            RegistryKey subKey = open(lm);
            if (subKey == null)
            {
                subKey = open(cu);
                if (subKey == null)
                {
                    cu.CreateSubKey(CALNERA_REG);
                    subKey = open(cu);
                }
            }

            return subKey;
        }


        public bool ValidateAndSetLicense(string key)
        {
            // The key is stored even when invalid and is not saved; the product comes from the
            // calling assembly's name, matched case-insensitively against Product_Type.
            LicenseData.Key = key.Trim();
            return LicenseData.isValid(Assembly.GetCallingAssembly().GetName().Name);
        }
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public bool ValidateAndSetLicense(string key, Product_Type product_Type)
        {
            LicenseData.Key = key.Trim();
            return LicenseData.isValid(product_Type.ToString());
        }
        private void delete_iso_file(IsolatedStorageFile file)
        {
            using (file)
            {

                if (file.FileExists(mFilename))
                {
                    file.DeleteFile(mFilename);
                    // Moving lastCheck to yesterday makes the next UserEnabled read query the
                    // service again.
                    lastCheck = DateTime.Now.AddDays(-1).Date;
                }
            }
        }
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public void RemoveAllLicenses()
        {
            try
            {
                // An IOException from the user store skips the machine-store deletion; other
                // exception types propagate.
                delete_iso_file(UserScopedIsoFile);
                delete_iso_file(MachineScopedIsoFile);
            }
            catch (IOException iox)
            {
                logger.Error(iox, "Error removing ISO license: {0}, {1}", iox.Message, iox.StackTrace);
            }
        }
        
        public bool CheckLicense()
        {
            return LicenseData.isValid(Assembly.GetCallingAssembly().GetName().Name);
        }

        public bool CheckLicense(Product_Type product)
        {
            return LicenseData.isValid(product);
        }        
        
        public void writeToFile(string contents)
        {
            using (IsolatedStorageFileStream isoStream = MachineScopedIsoFile.OpenFile(
                mFilename, FileMode.OpenOrCreate, FileAccess.Write))
            {
                using (StreamWriter sr = new StreamWriter(isoStream))
                {
                    sr.AutoFlush = true;
                    // OpenOrCreate does not truncate, so this clears old content and a shorter
                    // document leaves no stale tail.
                    sr.BaseStream.SetLength(0);
                    sr.Write(contents);
                }
            }
        }

        public void SaveLicenseData()
        {
            JsonWriter jsonWriter = new JsonWriter();
            jsonWriter.WriteObjectStart();
            jsonWriter.WritePropertyName(NAME);
            jsonWriter.Write(LicenseData.Name);
            jsonWriter.WritePropertyName(ORG);
            jsonWriter.Write(LicenseData.Company);
            jsonWriter.WritePropertyName(WEST_ID);
            jsonWriter.Write(LicenseData.West_ID);
            jsonWriter.WritePropertyName(SERIAL_KEY);
            jsonWriter.Write(LicenseData.Key);
            jsonWriter.WritePropertyName(INSTALL_DATE);
            // Email is not written, so it is not restored by initLicenseData.
            jsonWriter.Write(LicenseData.InstallDate.ToShortDateString());
            jsonWriter.WriteObjectEnd();
            string contents = jsonWriter.ToString();

            writeToFile(contents);
        }
        public JsonData Get_registration_status(string serial_key)
        {
            try
            {                
                // The address is the configured URL followed directly by valid_key/ and the key,
                // so the setting needs a trailing slash; the reply is expected to carry status and
                // user_enabled.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(String.Format("{0}{1}/{2}", Url, "valid_key", serial_key));
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            String responseString = reader.ReadToEnd();
                            JsonData data = JsonMapper.ToObject(responseString);
                            return data;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "unable to get registration status: {0}, {1}", ex.Message, ex.StackTrace);
                // Any failure, including an error HTTP status that makes GetResponse throw, yields
                // null.
                return null;
            }
        }

        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public void ResetLicense()
        {
            RemoveAllLicenses();
            // Clearing the cache makes the next LicenseData read reload from storage, which now
            // finds no file.
            LicenseData = null;
        }
    }
}
