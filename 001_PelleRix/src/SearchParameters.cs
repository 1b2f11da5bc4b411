/*
 * Bundles the options for one search request. Limit defaults to 100 and ThrowOnError to true,
 * matching the defaults of ProjectSearchService.Search; the other flags start false and the
 * reference fields start null.
 */
using System.Collections.Generic;

namespace PelleRix
{
    public class SearchParameters
    {
        public string SearchText { get; set; }
        public bool Scanned { get; set; }
        public bool Units { get; set; }
        public bool SearchFromBeginning { get; set; }
        public string SearchMethod { get; set; }
        public int Limit { get; set; } = 100;
        public bool StockCount { get; set; }
        public bool Online { get; set; }
        public bool ThrowOnError { get; set; } = true;
        public string Customerno { get; set; }
        public IDictionary<string, object> Filter { get; set; }
    }
}
