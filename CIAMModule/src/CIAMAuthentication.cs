/*
 * Builds the authorization-code sign-in URL with a PKCE challenge, then exchanges the returned
 * code for tokens. GetCiamAuthenticationUrl must run first on the same instance. It creates a
 * fresh state, nonce and code verifier and keeps them in fields that GetAccessJwtToken later
 * reads, to check the returned state and to send the verifier. The exchange posts form data to
 * oauth/token and copies the id and access tokens into a JwtResponse. The nonce, client id and
 * base address are copied in as well, because JwtTokenValidator.ValidateToken compares them with
 * the id token's claims.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

namespace CIAM_Module
{
    /// <summary>
    /// Inherits HttpUriRequest to call UrlDesigner; the token post itself uses a separate instance.
    /// </summary>
    public class CIAMAuthentication : HttpUriRequest, ICiamAuthentication
    {
        private readonly string clientId = "YOUR_CLIENT_ID";
        private readonly string audience = "YOUR_AUDIENCE";
        private readonly string responseType = "code";
        private readonly string redirectUri = ConfigurationManager.AppSettings["CIAM_REDIRECT_URI"];
        private readonly string scope = "openid";
        /// <summary>
        /// state, nonce, codeChallenge and codeVerifier stay empty until GetCiamAuthenticationUrl
        /// runs. Calling it again replaces them, so only a code from the latest URL can be
        /// exchanged.
        /// </summary>
        private string state = "";
        private string nonce = "";
        private string codeChallenge = "";
        private string codeVerifier = "";
        private readonly string codeChallengeMethod = "S256";
        private readonly string clientSecret = "YOUR_CLIENT_SECRET";

        private readonly string baseAddress = ConfigurationManager.AppSettings["CIAM_BASE_ADDRESS"];

        public Uri GetCiamAuthenticationUrl()
        {
            state = new ShaEncryption().RandomStringGenerator(30);
            nonce = new ShaEncryption().RandomStringGenerator(22);
            // The challenge sent in the URL is the SHA-256 digest of this verifier in unpadded
            // base64url, matching S256. The verifier itself is sent only with the token request.
            codeVerifier = new ShaEncryption().RandomStringGenerator(120);
            codeChallenge = new ShaEncryption().Generate256Hash(codeVerifier);

            var queryParams = new Dictionary<string, string>();
            queryParams.Add("client_id", clientId);
            queryParams.Add("response_type", responseType);
            queryParams.Add("redirect_uri", redirectUri);
            queryParams.Add("scope", scope);
            queryParams.Add("state", state);
            queryParams.Add("nonce", nonce);
            queryParams.Add("code_challenge", codeChallenge);
            queryParams.Add("code_challenge_method", codeChallengeMethod);
            queryParams.Add("audience", audience);

            Uri authRequestUri = UrlDesigner(baseAddress, "authorize", queryParams);
            return authRequestUri;
        }

        public JwtResponse GetAccessJwtToken(string authCode, string responseState)
        {
            var jwtResponse = new JwtResponse();

            // When the state differs from the stored one, no request is made and every field of
            // the returned JwtResponse is null. A null responseState throws here.
            if (responseState.Equals(state))
            {
                Uri tokenRequestUri = UrlDesigner(baseAddress, "oauth/token", new Dictionary<string, string>());

                var tokenRequestBody = new Dictionary<string, string>()
                {
                    { "grant_type", "authorization_code" },
                    { "code", authCode },
                    { "client_id", clientId },
                    { "redirect_uri", redirectUri },
                    { "code_verifier", codeVerifier },
                    { "client_secret", clientSecret }
                };

                var tokenHttpResponseMessage = new HttpUriRequest().PostHttp(tokenRequestUri, tokenRequestBody);

                // The body is read without checking the status code. A JSON reply that lacks
                // id_token or access_token leaves that field null.
                var jsonTokenContent = tokenHttpResponseMessage.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                jwtResponse.IdToken = (string)Newtonsoft.Json.Linq.JObject.Parse(jsonTokenContent)["id_token"];
                jwtResponse.AccessToken = (string)Newtonsoft.Json.Linq.JObject.Parse(jsonTokenContent)["access_token"];
                jwtResponse.Nonce = nonce;
                // Set to the client id because ValidateTokenClaims compares Audience with the id
                // token's aud claim.
                jwtResponse.Audience = clientId;  
                jwtResponse.Issuer = baseAddress;
            }

            return jwtResponse;
        }
    }

    /// <summary>
    /// A value type; a default instance has every property null.
    /// </summary>
    public struct JwtResponse
    {
        public String IdToken { get; set; }
        public String AccessToken { get; set; }       
        public String Nonce { get; set; }
        public String Audience { get; set; }
        public String Issuer { get; set; }
    }
}
