/*
 * Creates the locally stored license token and checks the header and claims of sign-in id tokens.
 * GenerateLocalJWTToken signs, with HMAC-SHA256 and a fixed key, a payload that
 * CreateOrGetLocalTokenPayload builds. When a token is already stored under DSM_LOCALJWT_NAME, its
 * created and issuer claims carry over, so registering again keeps the first values. ValidateToken
 * compares the id token's kid and alg with fixed values, and its iss, aud and nonce claims with a
 * JwtResponse. GetJwtClaim serves both paths and turns an unreadable token into an empty list.
 */
using Microsoft.IdentityModel.Tokens;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using System.Text;
using WindowsCredentialHandler;

namespace CIAM_Module
{
    public static class JwtTokenValidator
    {
        /// <summary>
        /// A trial license expires this many days from today. The local token's own expiry uses
        /// REFRESH_DURATION_DAYS, also counted from today.
        /// </summary>
        const int TRIAL_DURATION_DAYS = 30;
        const int REFRESH_DURATION_DAYS = 30;

        private const string keyID = "YOUR_SIGNING_KEY_ID";
        private const string jwtKey = "Some random hexadecimal static string";

        /// <summary>
        /// Expiry values are dd/MM/yyyy strings inside the payload, so whatever reads them must
        /// parse that format.
        /// </summary>
        public static string GenerateLocalJWTToken(string version, List<string> roles, List<string> regKeys, string westId)
        {
            var key = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(jwtKey));
            var creds = new SigningCredentials(key, "http://www.w3.org/2001/04/xmldsig-more#hmac-sha256");
            var header = new JwtHeader(creds);
            var payload = CreateOrGetLocalTokenPayload(version, roles, regKeys, westId);
            var token = new JwtSecurityToken(header, payload);

            return new JwtSecurityTokenHandler().WriteToken(token);
        }

        private static JwtPayload CreateOrGetLocalTokenPayload(string version, List<string> roles, List<string> regKeys, string westId)
        {
            var isCredExists = new CredentialHandler().IsCredentialExists(CredentialHandler.DSM_LOCALJWT_NAME);
            var previousJwtToken = string.Empty;

            string appName = $"Dissomaster-{version}";
            int currentYear = DateTime.Today.Year;

            // An empty role list becomes the single role Trial, which selects the short expiry
            // below.
            List<string> credRoles = roles.Count == 0 ? new List<string> { "Trial" } : roles;

            // Non-trial roles expire on July 31 of the year after the current one, whatever
            // today's date. A trial expires 30 days from today.
            string expiryDate = !credRoles.Contains("Trial")
                ? new DateTime(currentYear + 1, 07, 31).ToString("dd/MM/yyyy")
                : DateTime.Today.AddDays(TRIAL_DURATION_DAYS).ToString("dd/MM/yyyy");

            // No serial keys gives a null claim rather than an empty list.
            List<string> credRegKeys = regKeys.Count == 0 ? null : regKeys;

            string refreshExpiryDate = DateTime.Today.AddDays(REFRESH_DURATION_DAYS).ToString("dd/MM/yyyy");

            string westID = westId;

            // If the stored token cannot be read or lacks created or issuer, GetJwtClaim returns
            // an empty list. First then throws, and Register's catch receives the exception.
            if (isCredExists)
                previousJwtToken = new CredentialHandler().ReadCredential(CredentialHandler.DSM_LOCALJWT_NAME);

            // role and serialkey hold lists. When the written token is read back, GetJwtClaim
            // returns one value for each element.
            var claims = new JwtPayload() 
            {
                { CredentialHandler.LocalTokenClaims.created.ToString(),      !isCredExists ? DateTime.Today.ToString("dd/MM/yyyy") : GetJwtClaim(previousJwtToken, CredentialHandler.LocalTokenClaims.created.ToString()).First() },
                { CredentialHandler.LocalTokenClaims.issuer.ToString(),     !isCredExists ? appName : GetJwtClaim(previousJwtToken, CredentialHandler.LocalTokenClaims.issuer.ToString()).First() },
                { CredentialHandler.LocalTokenClaims.role.ToString(),               credRoles },          
                { CredentialHandler.LocalTokenClaims.Product_Expire.ToString(),   expiryDate },
                { CredentialHandler.LocalTokenClaims.serialkey.ToString(),    credRegKeys },   
                { CredentialHandler.LocalTokenClaims.Localtoken_Expire.ToString(),   refreshExpiryDate }, 
                { CredentialHandler.LocalTokenClaims.westid.ToString(),              westID },   
                { CredentialHandler.LocalTokenClaims.version.ToString(),             version }                            
            };

            return claims;
        }

        /// <summary>
        /// Both checks run even when the first fails. A malformed token or a missing claim throws
        /// to the caller rather than returning false.
        /// </summary>
        public static bool ValidateToken(string idToken, JwtResponse jwtResponse)
        {
            var headersValidity = ValidateTokenHeaders(idToken);          
            var claimsValidity = ValidateTokenClaims(idToken, jwtResponse);

            return headersValidity && claimsValidity;
        }

        private static bool ValidateTokenClaims(string jwtToken, JwtResponse jwtResponse)
        {
            // Only the first value of each claim is compared, and a missing claim makes First
            // throw.
            var clmIss = GetJwtClaim(jwtToken, "iss").First().Equals(jwtResponse.Issuer);
            var clmAud = GetJwtClaim(jwtToken, "aud").First().Equals(jwtResponse.Audience);
            var clmNonce = GetJwtClaim(jwtToken, "nonce").First().Equals(jwtResponse.Nonce);

            return clmIss && clmAud && clmNonce;
        }

        private static bool ValidateTokenHeaders(string idToken)
        {
            var decodedToken = new JwtSecurityTokenHandler().ReadJwtToken(idToken);

            bool hdrKid = string.Equals(decodedToken.Header.Kid, keyID);
            // Only an RS256 header whose kid equals keyID passes.
            bool hdrAlg = string.Equals(decodedToken.Header.Alg, "RS256");

            return hdrAlg && hdrKid;
        }

        /// <summary>
        /// Returns every value of claims with this type, in token order.
        /// </summary>
        public static List<string> GetJwtClaim(string jwtToken, string claimName)
        {
            List<string> claimValues;

            try
            {
                var handler = new JwtSecurityTokenHandler();
                var tokenS = handler.ReadJwtToken(jwtToken);

                claimValues = tokenS.Claims.Where(claim => claim.Type.Equals(claimName))
                                    .Select(c => c.Value)
                                    .ToList();
            }
            catch (Exception)
            {
                claimValues = new List<string>();
            }

            return claimValues;
        }
    }
}
