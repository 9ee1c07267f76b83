/*
 * Activates a product license against a remote service and, after a successful activation,
 * refreshes the locally stored credential and the user's role. UnlockLicense settles on a West ID,
 * either the one given or one derived from a validated serial key, adds an email and hands both to
 * Register. Register ensures a CIAM login, posts the activation, stores the returned key in the
 * shared LicenseData and checks that key. Only when all of that succeeds does a background task
 * fetch the user's registrations, save a locally generated JWT as a Windows credential and post
 * the CIS role update. The service URIs are read from app settings once, when the type is first
 * used.
 */
using AuthModule;
using CredentialHandler;
using Newtonsoft.Json;
using NLog;
using RegistrationUI.Models;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using west.licensing;

namespace RegistrationUI
{
    public class RegisterProduct:HttpHelper
    {
        private readonly string _serialKey;
        private string _westId;
        private readonly CiamLicenseManager _licenseManager;
        private readonly LicenseData _licenseData;
        /// <summary>
        /// This value comes from the activation-counter setting key, and UpdateActivationCount
        /// posts to it.
        /// </summary>
        private static string URI_POST_REGISTRATIONINFO = ConfigurationManager.AppSettings["URI_POST_UPDATEACTIVATIONCOUNTER"];
        private static string URI_POST_FETCHREGISTRATIONINFO = ConfigurationManager.AppSettings["URI_POST_FETCHREGISTRATIONINFO"];

        private static string URI_POST_UPDATECISROLE = ConfigurationManager.AppSettings["URI_POST_UPDATECISROLE"];
        private static Logger mLogger = LogManager.GetCurrentClassLogger();

        public RegisterProduct(string serialKey, string westId, Product_Type product_type, LicenseData licenseData)
        {
            // Dashes are removed, so a key like ABCD-EFGH is stored and validated as ABCDEFGH. A
            // null serialKey throws here because Replace is called on it.
            _serialKey = serialKey.Replace("-", string.Empty);
            _westId = westId;
            _licenseManager = new CiamLicenseManager(product_type);
            _licenseData = licenseData;
        }

        public async Task<bool> UnlockLicense()
        {
            // With both identifiers missing there is nothing to activate, so this fails before any
            // network call.
            if (string.IsNullOrEmpty(_serialKey)&& (string.IsNullOrEmpty(_westId)))
                return false;
            // A West ID that is supplied is used as is, and the serial key is not checked. Only
            // when no West ID is given is the key validated and the ID derived from it.
            if (string.IsNullOrEmpty(_westId))
            {
                if(IsSerialKeyValid(_serialKey))
                    _westId = _licenseData.GetWestIdFromKey(_serialKey).ToString();
                else
                return false;
            }

            // The email sent with the activation comes from this product's license manager, not
            // from the caller.
            string email = _licenseManager.Personal3;
            var licenseModel = new LicenseModel(_westId,email);
           return await Register(licenseModel);
           
        }
        public async Task<bool> Register(LicenseModel licenseModel)
        {
            bool IsUnlocked = false;
            try{

                // Login happens once per process. Its result is also read later by UpdateCISRoles
                // for the euid claim.
                if(Authenticator.loginResult == null)
                    await Authenticator.CiamLogin();
                // StatusCode and key are read from the deserialized response body, not from the
                // HTTP response. A body that fails to parse gives a default model with no key, so
                // the product stays locked.
                var response = UpdateActivationCount(licenseModel);
                 mLogger.Info($"CIAM ---- Activation count status {response.StatusCode}");

                // The key is stored even when it is empty, so a failed activation also overwrites
                // the key held in the shared LicenseData.
                _licenseData.Key = response.key;
                // Unlocking needs all three conditions: a non-empty key, that key valid for this
                // product, and a body status of 200.
                if(!string.IsNullOrEmpty(response.key))
                {if(_licenseData.isValid(_licenseManager.Product.ToString()))
                IsUnlocked = response.StatusCode == 200;
                }
                // start a new task to update the  user registry info
                if(IsUnlocked)
                    new Task(()=>{ UpdateRegistrationInformation(licenseModel); }).Start();

                mLogger.Info($"CIAM ---- Register response {IsUnlocked}");
                // The follow-up task is not awaited. This result is returned before the registry
                // details and roles are updated, and failures there never change it.
                return IsUnlocked;
            }
            catch(Exception ex){
                mLogger.Error(ex, ex.StackTrace);
                // Any failure, including the login or a network error, ends here, so callers only
                // ever see true or false.
                MessageBox.Show("Unable to register product at this time. Please check your internet connection or contact customer service to obtain your serial key.", "Registration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }

        /// <summary>
        /// This runs on a background task after a successful unlock. Every exception is caught and
        /// only its message is logged, since nothing awaits this work.
        /// </summary>
        private void UpdateRegistrationInformation(LicenseModel licenseModel)
        {
           try
           {
            //send registered customer info to the API end points to updates with account information and update the windows credential
                var registryInfo = FetchUserDetails(licenseModel);
                // If no registrations come back, the credential and the role are left untouched.
                if(registryInfo.Count == 0)
                return;

                // The three lists are projected from the same records in the same order, so index
                // i of materials, keys and West IDs describes one registration. The email is taken
                // from the first record.
                var LoginModel = WindowsCredentialUpdate.GenerateLocalJwtToken("",
                                       registryInfo.Select(r => r.Material).ToList(),
                                       registryInfo.Select(r => r.Serial_Key).ToList(),
                                       registryInfo.Select(r => r.West_ID).ToList(),
                                       registryInfo.First().Email);
                WindowsCredential windowsCredential = new WindowsCredential();
                windowsCredential.SaveCredential(LoginModel, WindowsCredential.CALNERA_LocalJWT_Name);
                // Only the first record's material is sent as the role, and only after the
                // credential has been saved.
                UpdateCISRoles(registryInfo.First().Material);
               }
               catch (Exception ex)
               {
                   mLogger.Error(ex.Message);
               }


        }

        private void UpdateCISRoles(string role)
        {
            mLogger.Info("CIAM ---- updating CIS Roles");

            // The email for the role update always comes from a suite license manager, whichever
            // product was activated.
            var licenseManager = new CiamLicenseManager(Product_Type.suite);
            var emailid = licenseManager.Personal3;
            // This relies on a prior login, which Register ensures. If the euid claim is missing,
            // euid is null and is serialized as null.
            var euid = Authenticator.loginResult.User.FindFirst(x => x.Type.Equals("https://tr.com/euid"))?.Value;
            // The role is trimmed and lowercased, so " Premium " is sent as "premium".
            var jsonResult = JsonConvert.SerializeObject(new { cflrrole = role.Trim().ToLower(), emailid = emailid, euid = euid });

            // Only the status code is logged; a failed update is neither retried nor reported to
            // the caller.
            var resultCode = GetJsonResponse(URI_POST_UPDATECISROLE, jsonResult).StatusCode;
            mLogger.Info($"CIAM ---- CIS Roles updated Response --{resultCode}");

        }
        

        public List<UserLicenseResponseModel> FetchUserDetails(LicenseModel licenseModel)
        {
            mLogger.Info("CIAM ---- fetching user registry info");

            // This body uses the property names Email and WestId, whereas UpdateActivationCount
            // sends West_ID.
            string jsonResult = JsonConvert.SerializeObject(new { Email = licenseModel.Email, WestId = licenseModel.West_ID });
            var response = GetJsonResponse(URI_POST_FETCHREGISTRATIONINFO, jsonResult);
            
            // The body is read by blocking, so the caller waits for the full response.
            var jsonData = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            var data = new List<UserLicenseResponseModel>();
            try
            {
                // A body that is not a JSON array lands in the catch, and the empty list created
                // above is returned.
                data = JsonConvert.DeserializeObject<List<UserLicenseResponseModel>>(jsonData);

            }
            catch (Exception ex)
            {
                mLogger.Info($"CIAM ---- Failed HttpRequest {URI_POST_FETCHREGISTRATIONINFO}, {ex.Message}");


            }
            return data;
        }

        private RegistrationResponseModel UpdateActivationCount(LicenseModel licenseModel)
        {
            mLogger.Info("CIAM ---- updating user registry info");

            // LicenseModel is serialized with its own property names, West_ID and Email.
            string jsonResult = JsonConvert.SerializeObject(licenseModel);
            var response = GetJsonResponse(URI_POST_REGISTRATIONINFO,jsonResult);

            var jsonData = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
             var data = new RegistrationResponseModel();
             try{
                
                    data = JsonConvert.DeserializeObject<RegistrationResponseModel>(jsonData);
            }
                catch (Exception ex)
                {
                mLogger.Info($"CIAM ---- Failed HttpRequest {URI_POST_REGISTRATIONINFO}, {ex.Message}");

                    
                }
                 return data; 
        }
        private bool IsSerialKeyValid(string serialKey)
        {
            // Validity is judged by this instance's license manager against its own product type.
            return _licenseManager.ValidateAndSetLicense(serialKey, _licenseManager.Product);
        }
    }
}
