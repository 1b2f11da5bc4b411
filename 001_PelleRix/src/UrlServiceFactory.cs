/*
 * Builds relative service addresses for the API: an optional company code prefix, a version
 * segment and the service name, followed by query-string parts. Read and write addresses use
 * different version paths, and both append extra URL parameters through AddUrlParams.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PelleRix
{
    public class UrlServiceFactory : IUrlServiceFactory
    {
        public string CreateQueryService(string service, string apiVersion, string companyCode, int limit)
        {
            return CreateQueryService(service, apiVersion, companyCode, limit, null);
        }

        public string CreateQueryService(string service, string apiVersion, string companyCode, int limit, List<UrlFilter> filters)
        {
            return CreateQueryService(service, apiVersion, companyCode, limit, filters, null);
        }

        /// <summary>
        /// Any apiVersion other than "2.0" maps to "1.0/", and a limit of 0 is left out. Example:
        /// ("items", "2.0", "C1", 50, filters) gives "C1/2.0/query/items/?limit=50&amp;filter=...";
        /// without a limit, the filter starts the query string with "/?".
        /// </summary>
        public string CreateQueryService(string service, string apiVersion, string companyCode, int limit, List<UrlFilter> filters, IDictionary<string, dynamic> urlParams)
        {
            var serviceAddress = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(companyCode))
            {
                serviceAddress.Append(companyCode).Append("/");
            }
            serviceAddress.Append(apiVersion == "2.0" ? "2.0/query/" : "1.0/").Append(service);

            if (limit != 0)
            {
                serviceAddress.Append("/?limit=").Append(limit);
            }

            if (filters?.Count > 0)
            {
                string ifSuffix = serviceAddress.ToString().Contains("?") ? "&" : "/?";
                serviceAddress.Append(ifSuffix);
                serviceAddress.Append("filter=").Append(filters.ToFilterString());
            }

            this.AddUrlParams(serviceAddress, urlParams);

            return serviceAddress.ToString();
        }

        public string CreateWriteService(string service, string apiVersion, string companyCode = "", IDictionary<string, dynamic> urlParams = null)
        {
            StringBuilder serviceAddress = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(companyCode))
            {
                serviceAddress.Append(companyCode + "/");
            }

            // A 2.0 service that contains a slash is used as a full path; other 2.0 services go
            // under "write/", so "orders" becomes "2.0/write/orders".
            if (apiVersion == "2.0" && service.Contains("/"))
            {
                serviceAddress.Append("2.0/" + service);
            }
            else if (apiVersion == "2.0")
            {
                serviceAddress.Append("2.0/write/" + service);
            }
            else
            {
                serviceAddress.Append("1.0/" + service);
            }
            
            this.AddUrlParams(serviceAddress, urlParams);

            return serviceAddress.ToString();
        }

        /// <summary>
        /// Values are escaped with Uri.EscapeDataString but keys are appended as given. The first
        /// parameter opens the query with "/?" when the address has no "?" yet, and later ones use
        /// "&amp;".
        /// </summary>
        private void AddUrlParams(StringBuilder serviceAddress, IDictionary<string, dynamic> urlParams)
        {
            if (urlParams?.Any() != true)
            {
                return;
            }

            foreach (var urlParam in urlParams)
            {
                string value = Uri.EscapeDataString(urlParam.Value.ToString());
                string ifSuffix = serviceAddress.ToString().Contains("?") ? "&" : "/?";
                serviceAddress.Append(ifSuffix + urlParam.Key + "=" + value);
            }
        }
    }
}
