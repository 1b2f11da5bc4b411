/*
 * Holds one settable HttpClient in a singleton reachable only through Instance.
 */
using System.Net.Http;

namespace PelleRix
{
    public class ApiClient
    {
        public HttpClient Client { get; set; }

        private ApiClient()
        {
        }

        public static ApiClient Instance { get; } = new ApiClient();
    }
}
