using CIAM_Module;
using System;
using System.Configuration;
using System.Diagnostics;
using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Security.Authentication;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AuthModule
{
    /// <summary>
    /// A completed sign-in: the user's claims from the ID token and the tokens issued.
    /// </summary>
    public class LoginResult
    {
        public ClaimsPrincipal User { get; set; }
        public string AccessToken { get; set; }
        public string IdentityToken { get; set; }
    }

    /// <summary>
    /// Signs the user in with the authorization-code flow (PKCE): the sign-in page opens in the
    /// browser and the answer comes back to a loopback listener at the CIAM_REDIRECT_URI setting.
    /// A refusal, a missing code or a token that fails validation throws and leaves
    /// loginResult unset.
    /// </summary>
    public static class Authenticator
    {
        /// <summary>
        /// Null until the first successful sign-in; a failed sign-in does not overwrite an earlier
        /// result.
        /// </summary>
        public static LoginResult loginResult;
        private static readonly TimeSpan SignInTimeout = TimeSpan.FromMinutes(5);

        public static async Task CiamLogin()
        {
            var authentication = new CIAMAuthentication();
            Uri authorizeUri = authentication.GetCiamAuthenticationUrl();
            string redirectUri = ConfigurationManager.AppSettings["CIAM_REDIRECT_URI"];
            string code, state, error;
            using (var listener = new HttpListener())
            {
                // HttpListener prefixes must end in a slash, so one is added when it is missing.
                listener.Prefixes.Add(redirectUri.EndsWith("/") ? redirectUri : redirectUri + "/");
                // The listener starts before the browser opens, so the redirect cannot arrive
                // while nothing is listening.
                listener.Start();
                Process.Start(authorizeUri.ToString());
                Task<HttpListenerContext> answer = listener.GetContextAsync();
                // Without this limit, a closed browser tab would leave the app waiting forever;
                // leaving the using block closes the listener.
                if (await Task.WhenAny(answer, Task.Delay(SignInTimeout)) != answer)
                    throw new TimeoutException("Sign-in was not completed in time.");
                // answer has already completed here, so Result does not block.
                HttpListenerContext context = answer.Result;
                code = context.Request.QueryString["code"];
                state = context.Request.QueryString["state"];
                error = context.Request.QueryString["error"];
                byte[] page = Encoding.UTF8.GetBytes("<html><body>You may close this window and return to the application.</body></html>");
                context.Response.ContentType = "text/html";
                context.Response.OutputStream.Write(page, 0, page.Length);
                // The page is sent before the code is checked, so the browser gets it even when
                // sign-in is refused.
                context.Response.Close();
            }
            // A provider error throws even when a code is also present.
            if (!string.IsNullOrEmpty(error) || string.IsNullOrEmpty(code))
                throw new AuthenticationException("Sign-in was refused: " + (error ?? "no authorization code"));

            JwtResponse jwtResponse = authentication.GetAccessJwtToken(code, state);
            if (string.IsNullOrEmpty(jwtResponse.IdToken) || !JwtTokenValidator.ValidateToken(jwtResponse.IdToken, jwtResponse))
                throw new AuthenticationException("The sign-in token is not valid.");

            // ReadJwtToken only parses the token, so the ValidateToken check above must come
            // first.
            var claims = new JwtSecurityTokenHandler().ReadJwtToken(jwtResponse.IdToken).Claims;
            loginResult = new LoginResult
            {
                User = new ClaimsPrincipal(new ClaimsIdentity(claims, "CIAM")),
                AccessToken = jwtResponse.AccessToken,
                IdentityToken = jwtResponse.IdToken
            };
        }

        public static void ShowTokenExpiredDialogMessage()
        {
            MessageBox.Show("Your sign-in has expired. Please sign in again to continue.", "Sign-in Expired", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
