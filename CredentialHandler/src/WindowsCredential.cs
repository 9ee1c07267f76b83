/*
 * Stores and retrieves one string secret per target name as a generic credential in the Windows
 * Credential Manager. Saving UTF-8 encodes the value, protects it through PasswordProtection and
 * stores the Base64 text as the password under a fixed username. Reading reverses those steps. The
 * name constants and the claim enum are used by the token code, which stores a signed token here
 * and reads it back.
 */
using System;
using System.Linq;
using System.Text;
using NLog;
using System.Net;
using AdysTech.CredentialManager;

namespace CredentialHandler
{
    public class WindowsCredential : IWindowsCredential
    {
        public static readonly string CALNERA_LocalJWT_Name = "Cflr_Token";
        public static readonly string LocalToken_Username = "LicenseInfo";

        #region "Logging Instance"
        private static Logger mLogger = LogManager.GetCurrentClassLogger();
        #endregion

        #region "Local Token Claims"
        /// <summary>
        /// Member names, through ToString, become the JWT claim keys. Renaming a member changes the
        /// key that is written, and it then no longer matches the claims in tokens already stored.
        /// </summary>
        public enum LocalTokenClaims
        {
            token_created = 0,
            product_version = 1,
            user_role = 2,
            product_expiry = 3,
            serial_keys = 4,
            token_expiry = 5,
            westid = 6,
            email = 7
        }
        #endregion

        /// <summary>
        /// Method to check whether the credential key exists
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool IsCredentialExists(string key)
        {
            mLogger.Info("CIAM ---- checking for credential" + key);
            // Only a null lookup counts as not found. Any generic credential stored under this
            // target counts as existing, whatever its content.
            var res = CredentialManager.GetCredentials(key, CredentialType.Generic);
            if (res == null)
                return false;
            return true;
        }

        /// <summary>
        /// Method to retrieve the credential from Windows Credential Manager
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string ReadCredential(string key)
        {
            // Starts empty so that a missing credential, a password that is not valid Base64, or a
            // failed unprotect each yields an empty string instead of an exception.
            byte[] decryptedPassword = new byte[] { };
            try
            {
                mLogger.Info("CIAM ---- reading credential" + key);
                NetworkCredential credential = CredentialManager.GetCredentials(key, CredentialType.Generic);
                if (credential != null)
                {
                    decryptedPassword = PasswordProtection.DecryptPassword(Convert.FromBase64String(credential.Password));
                }
            }
            catch (Exception e)
            {
                mLogger.Error("CIAM ---- Error reading the credentials : {0}", e.Message);
            }
            return Encoding.UTF8.GetString(decryptedPassword).ToString();
        }

        /// <summary>
        /// Method to save the credential into Windows Credential Manager
        /// </summary>
        /// <param name="value"></param>
        /// <param name="domain"></param>
        public void SaveCredential(string value, string domain)
        {
            try
            {
                mLogger.Info("CIAM ---- saving credential for " + CALNERA_LocalJWT_Name);

                string encryptedPassword = Convert.ToBase64String(PasswordProtection.EncryptPassword(Encoding.UTF8.GetBytes(value)));
                // The username is always the same constant, so only the target name passed as
                // domain tells stored entries apart.
                var networkCredential = new NetworkCredential(LocalToken_Username, encryptedPassword);

                CredentialManager.SaveCredentials(domain, networkCredential, CredentialType.Generic, false);
            }
            catch (Exception e)
            {
                mLogger.Error("CIAM ---- Error saving the credentials : {0}", e.Message);
            }
        }

    }
}
