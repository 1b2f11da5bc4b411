/*
 * Finds customers through the API or in the local bxdb.db3 database, depending on the online flag.
 * Offline searches fall through several lookups, each tried only when the one before found
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PelleRix
{
    public class CustomerSearchService : ICustomerSearchService
    {
        ISearchService searchService;
        IApiCallManager apiCallManager;

        public CustomerSearchService(ISearchService searchService, IApiCallManager apiCallManager)
        {
            this.searchService = searchService;
            this.apiCallManager = apiCallManager;
        }

        public async Task<List<IDictionary<string, object>>> Search(string searchText, bool online, int limit = 100, bool throwOnError = true)
        {
            List<IDictionary<string, object>> items = new List<IDictionary<string, object>>();

            try
            {
                if (online)
                {
                    if (string.IsNullOrWhiteSpace(searchText))
                    {
                        // A blank search asks the API for up to limit customers with no query
                        // filter.
                        items = await apiCallManager.GetItems("customers", "1.0", limit, "");
                    }
                    else
                    {
                        items = await apiCallManager.GetItems("customers", "1.0", limit, "query", searchText);
                    }
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(searchText))
                    {
                        items = searchService.Browse("Customer", "bxdb.db3", limit);
                        return items;
                    }

                    // Offline order is customerno first, then customername or address through
                    // ContainsSearch, then phone; the first non-empty result is returned.
                    items = searchService.Search("Customer", "customerno", searchText, true, "bxdb.db3", limit);
                    if (!items.Any())
                    {
                        List<string> fields = new List<string> { "customername", "address" };
                        items = searchService.ContainsSearch("Customer", searchText, fields, false, "bxdb.db3", limit);
                    }
                    if (!items.Any())
                    {
                        items = searchService.Search("Customer", "phone", searchText, true, "bxdb.db3", limit);
                    }
                }
            }
            catch (Exception)
            {
                // With throwOnError false, the error is swallowed and items is returned as last
                // assigned, which starts out empty.
                if (throwOnError)
                {
                    throw;
                }
            }

            return items;
        }
    }
}
