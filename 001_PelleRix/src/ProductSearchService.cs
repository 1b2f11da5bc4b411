/*
 * Finds products either through the online API or through local database searches, with the order
 * chosen by the configured search method. The four strategy methods set Online and ThrowOnError on
 * the shared parameters object and call Search. In the fallback strategies the first pass runs
 * quietly, so only the second pass can throw. Offline, a blank search text browses the table;
 * otherwise a GTIN unit lookup, exact field matches and a contains search are tried in turn until
 * one returns rows. Products whose routine status field is "Hidden" are removed from results that
 * complete without error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelleRix
{
    public class ProductSearchService : IProductSearchService
    {
        private readonly ISearchService searchService;
        private readonly IApiCallManager apiCallManager;
        private readonly IConfigService configService;

        public ProductSearchService(ISearchService searchService, IApiCallManager apiCallManager, IConfigService configService)
        {
            this.searchService = searchService;
            this.apiCallManager = apiCallManager;
            this.configService = configService;
        }

        public async Task<SearchResult> SearchProducts(SearchParameters parameters)
        {
            // Any value matching none of the three names falls through to the offline-only search.
            string searchMethod = parameters.SearchMethod?.RemoveWhitespace();
            if (searchMethod.EqualsIgnoreCase("OnlineFirst"))
            {
                return await SearchOnlineFirst(parameters);
            }
            if (searchMethod.EqualsIgnoreCase("OfflineFirst"))
            {
                return await SearchOfflineFirst(parameters);
            }
            if (searchMethod.EqualsIgnoreCase("OnlineOnly"))
            {
                return await SearchOnlineOnly(parameters);
            }
            return await SearchOfflineOnly(parameters);
        }

        public async Task<SearchResult> SearchOnlineFirst(SearchParameters parameters)
        {
            // The parameters object is modified, so the caller sees Online and ThrowOnError as the
            // last pass left them.
            parameters.Online = true;
            parameters.ThrowOnError = false;
            SearchResult result = await Search(parameters);
            // An exception in the quiet first pass leaves Items empty, so it also triggers the
            // fallback pass, which is allowed to throw.
            if (result.Items == null || !result.Items.Any())
            {
                parameters.Online = false;
                parameters.ThrowOnError = true;
                result = await Search(parameters);
            }
            return result;
        }
        public async Task<SearchResult> SearchOfflineFirst(SearchParameters parameters)
        {
            parameters.Online = false;
            parameters.ThrowOnError = false;
            SearchResult result = await Search(parameters);
            if (result.Items == null || !result.Items.Any())
            {
                parameters.Online = true;
                parameters.ThrowOnError = true;
                result = await Search(parameters);
            }
            return result;
        }
        public async Task<SearchResult> SearchOnlineOnly(SearchParameters parameters)
        {
            parameters.Online = true;
            parameters.ThrowOnError = true;
            return await Search(parameters);
        }
        public async Task<SearchResult> SearchOfflineOnly(SearchParameters parameters)
        {
            parameters.Online = false;
            parameters.ThrowOnError = true;
            return await Search(parameters);
        }

        public async Task<SearchResult> Search(SearchParameters parameters)
        {
            // --------- Initialize ------------------- //
            (string productTable, string unitTable, string database, string productService) = Initialize(parameters);

            List<IDictionary<string, object>> items = new List<IDictionary<string, object>>();
            // Set only when the GTIN unit lookup produced rows. It tells the caller the results
            // came through a unit match.
            bool foundUnit = false;
            try
            {
                // --------- Search --------------------- //
                if (parameters.Online)
                {
                    items = await SearchOnline(parameters, productService);
                }
                else if (string.IsNullOrWhiteSpace(parameters.SearchText)) // Browse
                {
                    items = searchService.Browse(productTable, database, parameters.Limit, parameters.Filter);
                }
                else // Search Match / Offline Search
                {
                    // ----- Unit ------------------- //
                    if (parameters.Units)
                    {
                        items = SearchUnits(parameters, unitTable, productTable, database);
                        if (items?.Count > 0)
                        {
                            foundUnit = true;
                        }
                    }

                    // ----- Exact fields ----------- //
                    if (items?.Any() != true)
                    {
                        items = SearchExactFields(parameters, productTable, database);
                        if (!parameters.Scanned && items?.Any() != true)
                        {
                            items = SearchContainsFields(parameters, productTable, database);
                        }
                    }
                }

                //filter out hidden products
                string statusField = "Status" + CurrentSession.Instance.CurrentRoutine;
                items = items?.Where(item => !"Hidden".EqualsIgnoreCase(item?.Get(statusField))).ToList();
            }
            catch (Exception)
            {
                if (parameters.ThrowOnError)
                {
                    throw;
                }
            }

            return new SearchResult(items, foundUnit);
        }

        /// <summary>
        /// StockCount switches the table names, the database file and the API service together. The
        /// service name picks the list endpoint for a blank search text and the search endpoint
        /// otherwise.
        /// </summary>
        public (string, string, string, string) Initialize(SearchParameters parameters)
        {
            string productTable;
            string unitTable;
            string database;
            string productService;
            if (parameters.StockCount)
            {
                productTable = "StockCountProduct";
                unitTable = "StockCountUnit";
                database = "stockcountdb.db3";
                productService = string.IsNullOrWhiteSpace(parameters.SearchText) ? "stockcountproducts" : "stockcountproductsearch";
            }
            else
            {
                productTable = "Product";
                unitTable = "Unit";
                database = "bxdb.db3";
                productService = string.IsNullOrWhiteSpace(parameters.SearchText) ? "products" : "productsearch";
            }

            return (productTable, unitTable, database, productService);
        }

        /// <summary>
        /// A blank text calls the service without a query. Otherwise the text is sent under
        /// "scannedquery" or "typedquery", depending on Scanned.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> SearchOnline(SearchParameters parameters, string productService)
        {
            IDictionary<string, object> queryParams = GetUrlParams(parameters);
            List<IDictionary<string, object>> items;
            if (string.IsNullOrWhiteSpace(parameters.SearchText))
            {
                items = await apiCallManager.GetItems(productService, "1.0", queryParams, parameters.Limit, "", "", false, true);
            }
            else if (parameters.Scanned)
            {
                items = await apiCallManager.GetItems(productService, "1.0", queryParams, parameters.Limit, "scannedquery", parameters.SearchText, false, true);
            }
            else
            {
                items = await apiCallManager.GetItems(productService, "1.0", queryParams, parameters.Limit, "typedquery", parameters.SearchText, false, true);
            }

            return items;
        }

        /// <summary>
        /// Keys are case-insensitive, so a filter entry such as "CustomerNo" overwrites the
        /// customerno value while keeping the first key spelling. When there are no parameters at
        /// all, null is returned instead of an empty dictionary.
        /// </summary>
        private IDictionary<string, object> GetUrlParams(SearchParameters parameters)
        {
            var urlParams = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            if (!string.IsNullOrWhiteSpace(parameters.Customerno))
            {
                urlParams.Add("customerno", parameters.Customerno);
            }
            if (parameters.Filter?.Count > 0)
            {
                foreach (var kvp in parameters.Filter)
                {
                    urlParams[kvp.Key] = kvp.Value;
                }
            }
            return urlParams.Count > 0 ? urlParams : null;
        }

        /// <summary>
        /// Uses only the first unit whose gtin matches, then loads products with that unit's
        /// productno under the caller's filter. Any exception yields an empty list, which lets
        /// Search move on to the exact-field search.
        /// </summary>
        public List<IDictionary<string, object>> SearchUnits(SearchParameters parameters, string unitTable, string productTable, string database)
        {
            var items = new List<IDictionary<string, object>>();
            try
            {
                var searchedUnit = searchService.Search(unitTable, "gtin", parameters.SearchText, true, database, parameters.Limit, false, null).FirstOrDefault();
                if (searchedUnit != null)
                {
                    var products = searchService.Search(productTable, "productno", searchedUnit.Get("productno"), true, database, parameters.Limit, false, parameters.Filter);
                    if (products.Count > 0)
                    {
                        foreach (var product in products)
                        {
                            // add unit data
                            foreach (var field in searchedUnit)
                            {
                                // Unit fields are copied into each product with lowercased keys.
                                // "factor" is renamed to unitfactor, and productno is skipped so
                                // the product keeps its own.
                                var key = field.Key.ToLower();
                                if (key == "factor")
                                {
                                    product["unitfactor"] = searchedUnit.Get<double>("factor");
                                }
                                else if (key != "productno")
                                {
                                    product[key] = searchedUnit[key];
                                }
                            }
                            items.Add(product);
                        }
                    }
                }
            }
            catch
            {
                // ignored
            }

            return items;
        }

        /// <summary>
        /// Tries gtin first. Unless the routine's SearchGtinOnly setting is exactly "true", it then
        /// tries productno, supplierproductno and plu in that order. The first non-empty result
        /// wins; an error in the plu search leaves the empty result from the earlier field.
        /// </summary>
        public List<IDictionary<string, object>> SearchExactFields(SearchParameters parameters, string productTable, string database)
        {
            var items = searchService.Search(productTable, "gtin", parameters.SearchText, true, database, parameters.Limit, false, parameters.Filter);
            if (items?.Any() != true && configService.GetSetting(CurrentSession.Instance.CurrentRoutine, "SearchGtinOnly") != "true")
            {
                items = searchService.Search(productTable, "productno", parameters.SearchText, true, database, parameters.Limit, false, parameters.Filter);
                if (items?.Any() != true)
                {
                    items = searchService.Search(productTable, "supplierproductno", parameters.SearchText, true, database, parameters.Limit, false, parameters.Filter);
                    if (items?.Any() != true)
                    {
                        try
                        {
                            items = searchService.Search(productTable, "plu", parameters.SearchText, true, database, parameters.Limit, false, parameters.Filter);
                        }
                        catch
                        {
                            // ignored
                        }
                    }
                }
            }
            return items;
        }

        public List<IDictionary<string, object>> SearchContainsFields(SearchParameters parameters, string productTable, string database)
        {
            // The contains search covers these three fields. SearchFromBeginning is passed through
            // unchanged as the matching mode.
            var fields = new List<string>
            {
                "productno",
                "supplierproductno",
                "productname"
            };
            var fromBeginning = parameters.SearchFromBeginning;
            return searchService.ContainsSearch(productTable, parameters.SearchText, fields, fromBeginning, database,
                parameters.Limit, parameters.Filter);
        }
    }
}
