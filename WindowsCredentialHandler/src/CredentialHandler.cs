/*
 * Stores and reads string values as generic credentials in the Windows Credential Manager,
 * encrypting each value through PasswordProtection before it is saved. Saving turns the value into
 * UTF-8 bytes, encrypts them, and Base64-encodes the result so it fits the credential's password
 * text. Reading undoes these steps in reverse order. Exceptions are caught in both directions.
 */
using AdysTech.CredentialManager;
using System;
using System.Net;
using System.Text;

namespace WindowsCredentialHandler
{
    public class CredentialHandler : ICredentialHandler
    {
        public static readonly string DSM_LOCALJWT_NAME = "Dissomaster_LocalJWTToken";

        public enum LocalTokenClaims
        {
            created = 0,
            role = 1,
            Product_Expire = 2,
            serialkey = 3,
            Localtoken_Expire = 4,
            westid = 5,
            issuer = 6,
            version = 7
        };

        /// <summary>
        /// Check if credential is present in Windows Credential Manager
        /// </summary>
        public bool IsCredentialExists(string key)
        {
            NetworkCredential token = CredentialManager.GetCredentials(key, CredentialType.Generic);

            // Checks only whether the credential is present and does not decrypt it.
            return (token != null);
        }

        /// <summary>
        /// Read credential from Windows Credential Manager
        /// </summary>
        public string ReadCredential(string key)
        {
            // Stays empty when no credential exists or any step throws, so the read then returns
            // an empty string.
            byte[] password = new byte[0];

            try
            {
                NetworkCredential token = CredentialManager.GetCredentials(key, CredentialType.Generic);

                if (token != null)
                {
                    password = PasswordProtection.UnprotectPassword(Convert.FromBase64String(token.Password));
                }

            }
            catch (Exception)
            {
            }

            return Encoding.UTF8.GetString(password);
        }

        /// <summary>
        /// Save value to Windows Credential Manager
        /// </summary>
        public void SaveCredential(string key, string value, string domain)
        {
            try
            {
                string protectedValue = Convert.ToBase64String(PasswordProtection.ProtectPassword(Encoding.UTF8.GetBytes(value)));

                // The key becomes the user name and the Base64 text the password, while the domain
                // argument is the target name passed to the store.
                NetworkCredential credential = new NetworkCredential(key, protectedValue);

                CredentialManager.SaveCredentials(domain, credential, CredentialType.Generic, false);
            }
            catch (Exception)
            {
            }
        }

    }
}
