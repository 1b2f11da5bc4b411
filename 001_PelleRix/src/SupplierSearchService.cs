/*
 * Finds suppliers through the remote "suppliers" API when online is set, otherwise in the local
 * bxdb.db3 database. Blank search text lists suppliers without a query in both modes. Offline
 * searches fall back through several lookups and move to the next one only when the previous one
 * returned nothing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PelleRix
{
    public class SupplierSearchService : ISupplierSearchService
    {
        private ISearchService searchService;
        private IApiCallManager apiCallManager;

        public SupplierSearchService(ISearchService searchService, IApiCallManager apiCallManager)
        {
            this.searchService = searchService;
            this.apiCallManager = apiCallManager;
        }

        public async Task<List<IDictionary<string, dynamic>>> Search(string searchText, bool online, int limit = 100, bool throwOnError = true)
        {
            List<IDictionary<string, dynamic>> items = new List<IDictionary<string, dynamic>>();

            try
            {
                if (online)
                {
                    if (string.IsNullOrWhiteSpace(searchText))
                    {
                        items = await this.apiCallManager.GetItems("suppliers", "1.0", limit, "", "", false, true);
                    }
                    else
                    {
                        items = await this.apiCallManager.GetItems("suppliers", "1.0", limit, "query", searchText, false, true);
                    }
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(searchText))
                    {
                        items = this.searchService.Browse("Supplier", "bxdb.db3", limit, null);
                    }
                    else
                    {
                        // Tried in order: supplierno, then a contains search over suppliername and
                        // address, then phone; the first non-empty result wins.
                        items = this.searchService.Search("Supplier", "supplierno", searchText, true, "bxdb.db3", limit, false, null);

                        if (!items.Any())
                        {
                            List<string> keys = new List<string> { "suppliername", "address" };
                            items = this.searchService.ContainsSearch("Supplier", searchText, keys, false, "bxdb.db3", limit, null);
                        }

                        if (!items.Any())
                        {
                            items = this.searchService.Search("Supplier", "phone", searchText, true, "bxdb.db3", limit, false, null);
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // With throwOnError false, the method returns whatever items held when the failure
                // happened, which is the initial empty list if the first call failed.
                if (throwOnError)
                {
                    throw;
                }
            }

            return items;
        }
    }
}
