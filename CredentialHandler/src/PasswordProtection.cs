/*
 * Wraps Windows DPAPI to protect and unprotect byte arrays for the current user, mixing in an
 * entropy string read from app settings. The two methods reverse each other only when both run as
 * the same Windows user with the same entropy setting. When the operation fails, each method logs
 * and returns an empty array instead of throwing.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Configuration;
using NLog;

namespace CredentialHandler
{
    public static class PasswordProtection
    {
        /// <summary>
        /// Read once when the type is first used, so a changed setting takes effect only after a
        /// restart. Data protected with one value cannot be unprotected with another.
        /// </summary>
        private static readonly string additionalEntropy = ConfigurationManager.AppSettings["EntropyKey"];
        #region "Logging Var"
        private static Logger mLogger = LogManager.GetCurrentClassLogger();
        #endregion
        /// <summary>
        /// Encrypt the given password with additional entropy
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static byte[] EncryptPassword(byte[] password)
        {
            try
            {
                return ProtectedData.Protect(password, Encoding.UTF8.GetBytes(additionalEntropy), DataProtectionScope.CurrentUser);
            }
            catch (Exception)
            {
                mLogger.Info("CIAM ---- assigned null to encrypted pwd");
                return new byte[] { };
            }
        }
        /// <summary>
        /// Decrypt the given encrypted password and return as array of bytes
        /// </summary>
        /// <param name="encryptedPassword"></param>
        /// <returns></returns>
        public static byte[] DecryptPassword(byte[] encryptedPassword)
        {
            try
            {
                return ProtectedData.Unprotect(encryptedPassword, Encoding.UTF8.GetBytes(additionalEntropy), DataProtectionScope.CurrentUser);
            }
            catch (Exception)
            {
                mLogger.Info("CIAM ---- assigned null to decrypted pwd");
                return new byte[] { };
            }
        }
    }
}
