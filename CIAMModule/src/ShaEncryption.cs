/*
 * Produces the random strings and SHA-256 digests used for the sign-in state, nonce and PKCE
 * challenge.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace CIAM_Module
{
    public class ShaEncryption
    {
        /// <summary>
        /// Base64 of the 32-byte digest loses its = padding, and + and / become - and _. The result
        /// is the 43-character base64url form.
        /// </summary>
        public string Generate256Hash(string rawString)
        {
            string base64String = string.Empty;

            using (var sha256 = SHA256.Create())
            {
                var data = sha256.ComputeHash(Encoding.UTF8.GetBytes(rawString));
                base64String = Convert.ToBase64String(data)
                    .TrimEnd('=').Replace('+', '-').Replace('/', '_');
            }

            return base64String;
        }

        /// <summary>
        /// Each random byte picks a character by its value modulo the alphabet size. For example,
        /// byte 200 with the 66 characters gives index 200 % 66 = 2, which is c. A length of 0
        /// returns an empty string.
        /// </summary>
        public string RandomStringGenerator(int length)
        {
            byte[] randomBytes = new byte[length];

            using (var randomNumberGeneratortor = new RNGCryptoServiceProvider())
            {
                randomNumberGeneratortor.GetBytes(randomBytes);
            }

            char[] allowableCharactersArray = allowableChars.ToCharArray();
            int allowCharsCount = allowableCharactersArray.Length;

            char[] stateCharacters = new char[length];

            for (var i = 0; i < length; i++)
                stateCharacters[i] = allowableCharactersArray[randomBytes[i] % allowCharsCount];

            return new string(stateCharacters);
        }

        private readonly string allowableChars = "abcdefghijklmnopqrstuvwxyz1234567890_-.,ABCDEFGHIJKLMNOPQRSTUVWXYZ";
    }
}
