/*
 * Encrypts and decrypts byte arrays with Windows DPAPI in current-user scope, mixing in a fixed
 * entropy string. Both methods return an empty array instead of throwing.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace WindowsCredentialHandler
{
    public static class PasswordProtection
    {
        /// <summary>
        /// Protect and Unprotect must use the same value, so changing it makes already stored
        /// values unreadable.
        /// </summary>
        private static readonly string additionalEntropy = "<ADDITIONAL_ENTROPY>";

        public static byte[] ProtectPassword(byte[] password)
        {
            try
            {
                return ProtectedData.Protect(password, Encoding.UTF8.GetBytes(additionalEntropy), DataProtectionScope.CurrentUser);
            }
            catch (Exception)
            {
                return new byte[0];
            }
        }

        public static byte[] UnprotectPassword(byte[] protectedPassword)
        {
            try
            {
                return ProtectedData.Unprotect(protectedPassword, Encoding.UTF8.GetBytes(additionalEntropy), DataProtectionScope.CurrentUser);
            }
            catch (Exception)
            {
                return new byte[0];
            }
        }
    }
}
