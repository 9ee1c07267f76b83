/*
 * Registers a license against remote HTTP endpoints whose URLs come from appSettings. Register
 * first posts the license JSON to the registration-info endpoint and deserializes a list of
 * UserDataModel records. If that list has records, it writes a locally signed token built from
 * them into the credential store through JwtTokenValidator and CredentialHandler. It then posts
 * the same JSON to the activation endpoint and, when a non-empty key comes back, sends a role
 * update using the first record's Material. The two endpoints expect different field spellings, so
 * the JSON field names are rewritten in each direction before posting.
 */
using LitJson;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using WindowsCredentialHandler;

namespace CIAM_Module
{
    public class AWSLambda
    {
        /// <summary>
        /// Sent as the AuthorizationToken header on the registration-info and activation posts; the
        /// role update sends no headers.
        /// </summary>
        private string _accessToken;
        /// <summary>
        /// Passed to GenerateLocalJWTToken, where it becomes the version claim and, on a first
        /// save, part of the issuer claim.
        /// </summary>
        private string _versionName;

        /// <summary>
        /// Each URL is read once from appSettings, when the class is first used.
        /// </summary>
        static readonly string URI_GET_REGISTRATIONINFO = ConfigurationManager.AppSettings["URI_POST_FETCHREGISTRATIONINFO"];
        static readonly string URI_UPDATE_ACTIVATIONSERVER = ConfigurationManager.AppSettings["URI_POST_UPDATEACTIVATIONCOUNTER"];
        static readonly string URI_UPDATE_CISROLE = ConfigurationManager.AppSettings["URI_POST_UPDATECISROLE"];

        public AWSLambda(string accessToken, string versionName) 
        { 
            _accessToken= accessToken;
            _versionName= versionName;
        }
        /// <summary>
        /// Returns true only when credentials were found, saved locally, and the activation
        /// endpoint returned a non-empty key. Any exception ends in false, including one from a
        /// null credential list at Count. The local token is saved before activation, so it can
        /// stay stored even when the result is false.
        /// </summary>
        public async Task<bool> Register(string licDataJson, string euid, string emailID) 
        {
            HttpUriRequest request = new HttpUriRequest();

            try
            {
                var credentials = await FetchUserCredentials(licDataJson);

                if (credentials.Count == 0) return false;

                SaveUserCredentialData(credentials);

                var uriHeader = new Dictionary<string, string>()
                {
                    {"AuthorizationToken", _accessToken }
                };

                // The fetch step rewrote only its own copy of the string, so this still sees the
                // caller's spelling and maps the lowercase names to the ones the activation
                // endpoint reads.
                licDataJson = licDataJson.Replace("westid", "West_ID");
                licDataJson = licDataJson.Replace("emailid", "Email");
                
                string jsonResponse = request.PostHttpWithJsonBody(URI_UPDATE_ACTIVATIONSERVER, licDataJson, uriHeader);

                if (string.IsNullOrEmpty(jsonResponse)) return false;

                JsonData data = JsonMapper.ToObject(jsonResponse);

                // A status of notfound means activation was refused, so no key is read.
                if (data["status"].ToString() == "notfound")
                {
                    return false;
                }

                string key = data["key"].ToString();

                // The role update runs only when a key came back; its own try block discards any
                // error, so it never changes Register's result.
                if(!string.IsNullOrEmpty(key)) UpdateCISUserRole(credentials.First().Material, euid, emailID);

                return !string.IsNullOrEmpty(key);
            }
            catch (Exception)
            {
                return false;
            }
        }    
        
        /// <summary>
        /// Maps West_ID and Email to the lowercase names the registration-info endpoint reads. The
        /// post itself blocks, so the returned task is already complete. The reply must be a JSON
        /// array of records; anything else throws to Register's catch.
        /// </summary>
        private async Task<List<UserDataModel>> FetchUserCredentials(string licDataJson)
        {
            var uriHeader = new Dictionary<string, string>()
                {
                    { "AuthorizationToken", _accessToken }
                };

            licDataJson = licDataJson.Replace("West_ID", "westid");
            licDataJson = licDataJson.Replace("Email", "emailid");

            string jsonResponse = new HttpUriRequest().PostHttpWithJsonBody(URI_GET_REGISTRATIONINFO, licDataJson, uriHeader);

            return JsonConvert.DeserializeObject<List<UserDataModel>>(jsonResponse);
        }

        /// <summary>
        /// Collects trimmed Material values as roles and trimmed SerialKey values, both in record
        /// order. westId ends as the last record's WestID. The signed token is saved under
        /// DSM_LOCALJWT_NAME with the user name LocalToken.
        /// </summary>
        private void SaveUserCredentialData(List<UserDataModel> keys)
        {
            var materials = new List<string>();
            var regkeys = new List<string>();
            var westId = "";

            foreach (var key in keys)
            {
                materials.Add(key.Material.Trim());
                regkeys.Add(key.SerialKey.Trim());
                westId = key.WestID;
            }

            string token = JwtTokenValidator.GenerateLocalJWTToken(_versionName, materials, regkeys, westId);

            var handler = new CredentialHandler();
            handler.SaveCredential("LocalToken", token, CredentialHandler.DSM_LOCALJWT_NAME);
        }

        /// <summary>
        /// Posts the trimmed, lower-cased role together with the email and euid as one JSON object.
        /// The reply is ignored and any exception is swallowed.
        /// </summary>
        private async void UpdateCISUserRole(string role, string euid, string emailID)
        {
            try
            {
                string body_emailID = emailID;
                string body_euid = euid;
                string body = JsonConvert.SerializeObject(new { role = role.Trim().ToLower(), emailID = body_emailID, euid = body_euid });

                string jsonResponse = new HttpUriRequest().PostHttpWithJsonBody(URI_UPDATE_CISROLE, body, new Dictionary<string, string>());
            }
            catch (Exception)
            {
            }
        }
    }
}
