using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace PelleRix
{
    /// <summary>
    /// Backend calls with the session handled: queries, writes, table downloads and the profile
    /// settings.
    /// </summary>
    public interface IApiCallManager
    {
        /// <summary>
        /// limit defaults to int.MaxValue here, whereas GetItems defaults to 100.
        /// </summary>
        Task<int> GetData(string service, string apiVersion, string tablename, string database = "", string unique = "", int limit = int.MaxValue);
        Task<List<IDictionary<string, object>>> GetItems(string service, string apiVersion, int limit = 100, string filterKey = "", string filterValue = "", bool exactMatch = false, bool throwOnError = true);
        /// <summary>
        /// urlParams adds extra URL parameters alongside the one key/value filter.
        /// </summary>
        Task<List<IDictionary<string, object>>> GetItems(string service, string apiVersion, IDictionary<string, object> urlParams, int limit = 100, string filterKey = "", string filterValue = "", bool exactMatch = false, bool throwOnError = true);
        /// <summary>
        /// Takes several UrlFilter conditions instead of a single key/value pair.
        /// </summary>
        Task<List<IDictionary<string, object>>> GetItems(string service, string apiVersion, List<UrlFilter> filters, int limit = 100, bool throwOnError = true);
        Task<List<IDictionary<string, object>>> GetItems(string service, string apiVersion, List<UrlFilter> filters, IDictionary<string, object> urlParams, int limit = 100, bool throwOnError = true);
        /// <summary>
        /// The write verbs send data as the body; urlParams is optional.
        /// </summary>
        Task<Response> Put(string service, string apiVersion, object data, IDictionary<string, object> urlParams = null);
        Task<Response> Post(string service, string apiVersion, object data, IDictionary<string, object> urlParams = null);
        Task<Response> Delete(string service, string apiVersion, object data, IDictionary<string, object> urlParams = null);
        /// <summary>
        /// data is optional for Get only.
        /// </summary>
        Task<Response> Get(string service, string apiVersion, object data = null, IDictionary<string, object> urlParams = null);
        /// <summary>
        /// Unlike the others, gives the raw HttpResponseMessage rather than a read Response.
        /// </summary>
        Task<HttpResponseMessage> GetResponse(string service, string apiVersion, IDictionary<string, object> urlParams, HttpMethod verb);
        /// <summary>
        /// login defaults to true.
        /// </summary>
        Task GetProfileSettings(bool login = true);
        string GetConfigMessage(LoginModel loginSettings);
    }
}
