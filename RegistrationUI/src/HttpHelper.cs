using AuthModule;
using System.Net.Http;
using System.Text;

namespace RegistrationUI
{
    /// <summary>
    /// Posts JSON to the registration services, sending the signed-in user's access token when
    /// there is one.
    /// </summary>
    public class HttpHelper
    {
        private static readonly HttpClient client = new HttpClient();

        public HttpResponseMessage GetJsonResponse(string uri, string jsonBody)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, uri)
            {
                Content = new StringContent(jsonBody, Encoding.UTF8, "application/json")
            };
            if (Authenticator.loginResult != null)
                request.Headers.Add("AuthorizationToken", Authenticator.loginResult.AccessToken);
            return client.SendAsync(request).GetAwaiter().GetResult();
        }
    }
}
