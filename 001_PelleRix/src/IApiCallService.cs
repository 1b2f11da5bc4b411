using System.Net.Http;
using System.Threading.Tasks;

namespace PelleRix
{
    /// <summary>
    /// Sends one request to the backend with the session cookie and reads the answer envelope.
    /// </summary>
    public interface IApiCallService
    {
        Task<HttpResponseMessage> GetResponse(HttpMethod method, string service, string bxSID);
        Task<Response> SendAsync(HttpMethod method, string service, string bxSID, StringContent content = null);
    }
}
