using System;
using System.Net.Http;

namespace PelleRix
{
    /// <summary>
    /// Gives the one HttpClient of the app (kept in ApiClient), addressed to the backend:
    /// https://api.example/ unless the environment setting BX_API_URL names another base.
    /// </summary>
    public class HttpClientFactory : IHttpClientFactory
    {
        public HttpClient Create()
        {
            if (ApiClient.Instance.Client == null)
            {
                var baseAddress = Environment.GetEnvironmentVariable("BX_API_URL");
                ApiClient.Instance.Client = new HttpClient
                {
                    BaseAddress = new Uri(string.IsNullOrWhiteSpace(baseAddress) ? "https://api.example/" : baseAddress),
                };
            }
            return ApiClient.Instance.Client;
        }
    }
}
