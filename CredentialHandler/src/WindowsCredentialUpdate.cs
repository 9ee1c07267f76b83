/*
 * Builds and reads HMAC-SHA256 signed JWTs that carry local license data. GenerateLocalJwtToken
 * signs a payload built by CreateGetLocalTokenPayload, which takes expiry dates from today plus
 * configured day counts. When a token is already stored in the credential store, it carries
 * forward that token's creation date and, when no version is given, its version. GetJwtClaim
 * checks the signature with the same configured key and extracts claim values.
 * FetchValidClaimValue uses it to pick one entry of a multi-valued claim by its position in the
 * role list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IdentityModel.Tokens.Jwt;
using Microsoft.IdentityModel.Tokens;
using System.Linq;
using NLog;
using System.Configuration;

namespace CredentialHandler
{
    public static class WindowsCredentialUpdate
    {
        /// <summary>
        /// Convert.ToInt32 gives 0 for a missing setting, which makes the expiry date today. A
        /// non-numeric value makes type initialization throw.
        /// </summary>
        private static int TRIAL_DURATION_DAYS = Convert.ToInt32(ConfigurationManager.AppSettings["TRIAL_DURATION_DAYS"]);
        private static int REFRESH_DURATION_DAYS = Convert.ToInt32(ConfigurationManager.AppSettings["REFRESH_DURATION_DAYS"]);
        private static string jwtKey = ConfigurationManager.AppSettings["Key"];
        #region "Logging Instance"
        private static Logger mLogger = LogManager.GetCurrentClassLogger();
        #endregion

        public static string GenerateLocalJwtToken(string product_version, List<string> user_roles, List<string> regKeys, List<string> westid, string email)
        {
            // Create token header
            var jwtHeader = new JwtHeader(new SigningCredentials(new SymmetricSecurityKey(Encoding.UTF8.GetBytes(jwtKey)), SecurityAlgorithms.HmacSha256Signature));
            // Generate JWT token payload
            JwtPayload jwtPayload = CreateGetLocalTokenPayload(product_version, user_roles, regKeys, westid, email);
            // Create the JWT token by joining header and encoded payload
            JwtSecurityToken jwtToken = new JwtSecurityToken(jwtHeader, jwtPayload);
            // Returns the compact header.payload.signature text, the form GetJwtClaim accepts when
            // the token is read back.
            return new JwtSecurityTokenHandler().WriteToken(jwtToken);
        }

        private static JwtPayload CreateGetLocalTokenPayload(string version, List<string> roles, List<string> regKeys, List<string> westid, string mail)
        {
                // Check whether the user has logged in previously by checking the local windows credentials
                bool isPreviousUser = new WindowsCredential().IsCredentialExists(WindowsCredential.CALNERA_LocalJWT_Name);
                string decryptedWindowsCredentialToken = string.Empty;
                // if the user has already logged in successfully at least once
                // reading the local token from the credentials
                string product_version = version;
                // calculate the end date for the license expire date
                // END_OF_THE_YEAR = 7 31 of next year
                var year = DateTime.Today.Year;
                // An empty role list becomes a single Trial role. Any list that contains Trial,
                // even alongside other roles, takes the trial branch below.
                List<string> user_roles = roles.Count == 0 ? new List<string> { "Trial" } : roles;
                string product_expiry;
                if (!user_roles.Contains("Trial"))
                {
                    // Non-trial roles expire on July 31 of the following year whatever today's
                    // date is, e.g. any day in year Y gives 07/31/(Y+1).
                    var eoy_tmp = new DateTime(year + 1, 7, 31);
                    const string dateformat = "MM/dd/yyyy";
                    product_expiry = eoy_tmp.ToString(dateformat);
                }
                else
                {
                    // Trial duration = TRIAL_DURATION_DAYS;
                    var trial_tmp = DateTime.Today;
                    // Trial expiry is today plus the configured days, e.g. a setting of 30 gives
                    // the date 30 days from today.
                    trial_tmp = trial_tmp.AddDays(TRIAL_DURATION_DAYS);
                    const string dateformat = "MM/dd/yyyy";
                    product_expiry = trial_tmp.ToString(dateformat);
                }


                // An empty list is stored as null in the claim instead of as an empty list. The
                // same holds for westid below.
                List<string> serial_keys = regKeys.Count == 0 ? null : regKeys;
                // calculate the token expiry date
                // TOKEN_REVALIDATION_PERIOD = current date + REFRESH_DURATION_DAYS
                var tmp = DateTime.Today;
                tmp = tmp.AddDays(REFRESH_DURATION_DAYS);
                const string format = "MM/dd/yyyy";
                string token_expiry = tmp.ToString(format);
                List<string> westid_claim = westid.Count == 0 ? null : westid;
                string email_claim = mail;

            mLogger.Info("CIAM ---- checking for existing localtoken");
                // For a previous user, token_created is copied from the stored token, and
                // product_version is copied when the argument is null or empty. First requires the
                // stored token to pass signature validation and to hold that claim; otherwise an
                // exception reaches the caller.
                if (isPreviousUser)
                {
                    mLogger.Info("CIAM ---- localtoken exists");
                    decryptedWindowsCredentialToken = new WindowsCredential().ReadCredential(WindowsCredential.CALNERA_LocalJWT_Name);
                }
            // Generate Payload
            JwtPayload jwtPayload = new JwtPayload
                {
                { WindowsCredential.LocalTokenClaims.token_created.ToString(), !isPreviousUser ? DateTime.Today.ToString("MM/dd/yyyy") : GetJwtClaim(decryptedWindowsCredentialToken, WindowsCredential.LocalTokenClaims.token_created.ToString()).First() },
                { WindowsCredential.LocalTokenClaims.product_version.ToString(), (string.IsNullOrEmpty(product_version) && isPreviousUser) ? GetJwtClaim(decryptedWindowsCredentialToken, WindowsCredential.LocalTokenClaims.product_version.ToString()).First() : product_version },
                { WindowsCredential.LocalTokenClaims.user_role.ToString(), user_roles },
                { WindowsCredential.LocalTokenClaims.product_expiry.ToString(), product_expiry },
                { WindowsCredential.LocalTokenClaims.serial_keys.ToString(), serial_keys },
                { WindowsCredential.LocalTokenClaims.token_expiry.ToString(), token_expiry },
                { WindowsCredential.LocalTokenClaims.westid.ToString(), westid_claim},
                { WindowsCredential.LocalTokenClaims.email.ToString(), email_claim}
            };

                return jwtPayload;
        }
        /// <summary>
        /// Method to read the existing Jwt token and return the values of all claims matching the claimname
        /// </summary>
        /// <param name="jwtToken"></param>
        /// <param name="claimName"></param>
        /// <returns></returns>
        public static List<string> GetJwtClaim(string jwtToken, string claimName)
        {
            try
            {
                mLogger.Info("CIAM ---- fetching existing localtoken");
                // Only the signature is checked. Issuer, audience and lifetime are ignored, so an
                // expired token still yields its claims.
                var validationParameters = new TokenValidationParameters
                {
                    ValidateIssuerSigningKey = true,
                    IssuerSigningKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(jwtKey)),
                    RequireSignedTokens = true,
                    ValidateIssuer = false,
                    ValidateAudience = false,
                    ValidateLifetime = false,
                    RequireExpirationTime = false
                };
                SecurityToken validatedToken;
                new JwtSecurityTokenHandler().ValidateToken(jwtToken, validationParameters, out validatedToken);
                // A JSON array claim such as user_role appears as one Claim per element, in array
                // order. This order is what lets FetchValidClaimValue match positions.
                var claimsArray = ((JwtSecurityToken)validatedToken).Claims
                    .Where(claim => claim.Type.Equals(claimName))
                    .Select(c => c.Value)
                    .ToList();

                return claimsArray;
            }
            catch (Exception e)
            {
                mLogger.Error("CIAM ---- Error fetching the existing localtoken : {0}", e.Message);
            }
            // Any failure, such as a bad signature or a malformed or empty token, gives an empty
            // list.
            return new List<string>();
        }

        public static string FetchValidClaimValue(string localToken, string product_Type, string claimName)
        {
            List<string> claimValue = WindowsCredentialUpdate.GetJwtClaim(localToken, claimName);
            List<string> roleClaim = WindowsCredentialUpdate.GetJwtClaim(localToken, WindowsCredential.LocalTokenClaims.user_role.ToString());

            if (claimValue.Count == 1) return claimValue.First();
            else if (roleClaim.Any(x => (x.Trim().Equals("CFLR Suite", StringComparison.CurrentCultureIgnoreCase))))
            {
                // The suite role is checked before product_Type. The claim values and the roles
                // must be parallel arrays, e.g. roles [Basic, suite] with values [k1, k2] gives
                // k2.
                int dmoaIndex = roleClaim.IndexOf(roleClaim.First(x => (x.Trim().Equals("CFLR Suite", StringComparison.CurrentCultureIgnoreCase))));
                return claimValue[dmoaIndex];
            }
            else if (roleClaim.Any(x => (x.Equals(product_Type, StringComparison.CurrentCultureIgnoreCase))))
            {
                // The value list must reach the matched index, e.g. roles [A, B], values [v1, v2]
                // and product_Type B give v2.
                int prodIndex = roleClaim.IndexOf(roleClaim.First(x => (x.Trim().Equals(product_Type, StringComparison.CurrentCultureIgnoreCase))));
                return claimValue[prodIndex];
            }
            // Reached when there is not exactly one value and no role matches, which includes a
            // token that fails validation.
            return "";
        }
    }
}
