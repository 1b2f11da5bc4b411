/*
 * Looks up project records either through a remote API or in the local bxdb.db3 store, depending
 * on the online flag. Online, the optional filter is turned into URL filters, and non-blank search
 * text is added as the first of them under the name "query". Offline, blank text browses the
 * Project table. Otherwise the text is tried against project, then customerno, then as a contains
 * match on projectname, and the first step that returns rows wins. Errors are rethrown unless
 * throwOnError is false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PelleRix
{
    public class ProjectSearchService: IProjectSearchService
    {
        private ISearchService searchService;
        private IApiCallManager apiCallManager;

        public ProjectSearchService(ISearchService searchService, IApiCallManager apiCallManager)
        {
            this.searchService = searchService;
            this.apiCallManager = apiCallManager;
        }

        public async Task<List<IDictionary<string, object>>> Search(string searchText, bool online, int limit = 100, bool throwOnError = true, IDictionary<string, object> filter = null)
        {
            var items = new List<IDictionary<string, object>>();
            try
            {
                if (online)
                {
                    var urlFilters = filter?.ToUrlFilter();
                    if (string.IsNullOrWhiteSpace(searchText))
                    {
                        items = await apiCallManager.GetItems("projects", "1.0", urlFilters, limit, true);
                    }
                    else
                    {
                        // A null filter gives null URL filters, so a list is created here before
                        // the query filter is inserted at position 0 to lead the request.
                        urlFilters = urlFilters ?? new List<UrlFilter>();
                        urlFilters.Insert(0, new UrlFilter("query", searchText));
                        items = await apiCallManager.GetItems("projects", "1.0", urlFilters, limit, true);
                    }

                    return items;
                }

                if (string.IsNullOrWhiteSpace(searchText))
                {
                    items = searchService.Browse("Project", "bxdb.db3", limit, filter);
                    return items;
                }

                items = searchService.Search("Project", "project", searchText, true, "bxdb.db3", limit, false, filter);
                // An exact match on the project column is tried first; customerno is searched only
                // when that returns nothing.
                if (!items.Any())
                    items = searchService.Search("Project", "customerno", searchText, true, "bxdb.db3", limit, false, filter);

                if (!items.Any())
                {
                    var keys = new List<string>() { "projectname" };
                    // The last fallback matches the text anywhere in projectname instead of
                    // requiring an exact value.
                    items = searchService.ContainsSearch("Project", searchText, keys, false, "bxdb.db3", limit, filter);
                }
            }
            catch (Exception)
            {
                // With throwOnError false, the method returns the list it held at the failure,
                // which is empty if no step had assigned one.
                if (throwOnError)
                    throw;
            }
            return items;

        }

    }
}
