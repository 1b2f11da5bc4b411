/*
 * Declares a factory method that hands out HttpClient instances to callers.
 */
using System.Net.Http;

namespace PelleRix
{
    public interface IHttpClientFactory
    {
        HttpClient Create();
    }
}
