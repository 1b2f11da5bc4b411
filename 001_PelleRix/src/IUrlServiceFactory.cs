using System.Collections.Generic;

namespace PelleRix
{
    /// <summary>
    /// Builds the relative backend URLs for queries and for writes.
    /// </summary>
    public interface IUrlServiceFactory
    {
        /// <summary>
        /// Every overload returns a path relative to the HttpClient BaseAddress.
        /// </summary>
        string CreateQueryService(string service, string apiVersion, string companyCode, int limit);
        string CreateQueryService(string service, string apiVersion, string companyCode, int limit, List<UrlFilter> filters);
        string CreateQueryService(string service, string apiVersion, string companyCode, int limit, List<UrlFilter> filters, IDictionary<string, dynamic> urlParams);
        /// <summary>
        /// Write URLs take no limit or filters, only optional URL parameters.
        /// </summary>
        string CreateWriteService(string service, string apiVersion, string companyCode = "", IDictionary<string, dynamic> urlParams = null);
    }
}
