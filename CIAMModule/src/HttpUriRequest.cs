/*
 * Wraps HttpClient in blocking calls. Each method creates and disposes its own client and waits
 * with GetAwaiter().GetResult(), so callers get plain results rather than tasks. GetHttp and
 * PostHttp return the whole response message. PostHttpWithJsonBody returns only the body text,
 * whatever the status code.
 */
using System;
using System.Net.Http;
using System.Collections.Generic;
using System.Text;
using System.Web;

namespace CIAM_Module
{
    public class HttpUriRequest
    {
        public HttpResponseMessage GetHttp(Uri uri)
        {
            var httpResponseMessage = new HttpResponseMessage();

            using (var client = new HttpClient())
            {
                httpResponseMessage = client.GetAsync(uri.ToString())
                    .GetAwaiter()
                    .GetResult();
            }

            return httpResponseMessage;
        }

        /// <summary>
        /// Headers are added to the client used for this one call, so they never carry over to
        /// other requests.
        /// </summary>
        public string PostHttpWithJsonBody(string url, string jsonBody, Dictionary<string, string> headers)
        {
            using (var client = new HttpClient())
            {
                var content = new StringContent(jsonBody, Encoding.UTF8, "application/json");

                foreach (var header in headers)
                    client.DefaultRequestHeaders.Add(header.Key, header.Value);

                var httpResponseMessage = client.PostAsync(url, content).GetAwaiter().GetResult();

                return httpResponseMessage.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// The dictionary is sent as an application/x-www-form-urlencoded body.
        /// </summary>
        public HttpResponseMessage PostHttp(Uri uri, Dictionary<string, string> body)
        {
            var httpResponseMessage = new HttpResponseMessage();

            using (HttpClient client = new HttpClient())
            {
                httpResponseMessage = client.PostAsync(uri, new FormUrlEncodedContent(body))
                    .GetAwaiter()
                    .GetResult();
            }

            return httpResponseMessage;
        }

        /// <summary>
        /// Replaces the base URI's whole path with path; for example, a base ending in /x with path
        /// authorize yields /authorize. Each pair is set as a query value, overwriting a key
        /// already in the base query. ParseQueryString's ToString URL-encodes the values.
        /// </summary>
        public Uri UrlDesigner(string baseUri, string path, Dictionary<string, string> queryParameters)
        {
            var uri = new UriBuilder(baseUri);

            uri.Path = path;

            var query = HttpUtility.ParseQueryString(uri.Query);

            foreach (KeyValuePair<string, string> parameter in queryParameters)
            {
                query[parameter.Key] = parameter.Value;
            }

            uri.Query = query.ToString();

            return new Uri(uri.ToString());
        }
    }
}
