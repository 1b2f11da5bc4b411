/*
 * Looks up division records either through the remote API or the local "bxdb.db3" database,
 * depending on the online flag, and returns each match as a field-name-to-value dictionary.
 * Offline, blank search text browses rows, while real text runs a search and falls back to a
 * contains search on the division name if nothing matched. Exceptions are rethrown unless
 * throwOnError is false, in which case items is returned as it stood when the failure happened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PelleRix
{
    public class DivisionSearchService : IDivisionSearchService
    {
        private ISearchService searchService;
        private IApiCallManager apiCallManager;

        public DivisionSearchService(ISearchService searchService, IApiCallManager apiCallManager)
        {
            this.searchService = searchService;
            this.apiCallManager = apiCallManager;
        }

        public async Task<List<IDictionary<string, object>>> Search(string searchText, Boolean online, int limit = 100, bool throwOnError = true, IDictionary<string, object> filter = null)
        {
            List<IDictionary<string, object>> items = new List<IDictionary<string, object>>();
            try
            {
                if (online)
                {
                    // A null filter leaves urlfilters null, which is why the text branch creates a
                    // list before inserting.
                    var urlfilters = filter?.ToUrlFilter();
                    if (string.IsNullOrWhiteSpace(searchText))
                    {
                        items = await apiCallManager.GetItems("divisions", "1.0", urlfilters, limit, true);
                    }
                    else
                    {
                        if (urlfilters == null)
                        {
                            urlfilters = new List<UrlFilter>();
                        }
                        // The search text goes first as a "query" filter, ahead of any filters
                        // converted from the filter dictionary.
                        urlfilters.Insert(0, new UrlFilter("query", searchText));
                        items = await apiCallManager.GetItems("divisions", "1.0", urlfilters, limit, true);
                    }
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(searchText))
                    {
                        items = searchService.Browse("Division", "bxdb.db3", limit, filter);
                        // Returning here skips the contains fallback, which only makes sense for a
                        // text search.
                        return items;
                    }

                    items = searchService.Search("Division", "division", searchText, true, "bxdb.db3", limit, false, filter);
                    if (!items.Any())
                    {
                        // Example: text that Search matches in no row is retried as a substring
                        // match against divisionname only, with the same limit and filter.
                        items = searchService.ContainsSearch("Division", searchText, new List<string>() { "divisionname" }, false, "bxdb.db3", limit, filter);
                    }
                }
            }
            catch (Exception)
            {
                if (throwOnError)
                {
                    throw;
                }
            }
            return items;
        }
    }
}
