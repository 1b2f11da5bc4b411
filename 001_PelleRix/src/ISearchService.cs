/*
 * Declares browsing and searching of tables. The database file is chosen by name and defaults to
 * bxdb.db3, the limit defaults to 100, and rows come back as dictionaries.
 */
using System.Collections.Generic;

namespace PelleRix
{
    public interface ISearchService
    {
        List<IDictionary<string, object>> Browse(string tablename, string database = "bxdb.db3", int limit = 100, IDictionary<string, object> filter = null);
        List<IDictionary<string, object>> Search(string tablename, string filterKey, string searchText, bool exactMatch, string database = "bxdb.db3", int limit = 100, bool searchFromBeginning = false, IDictionary<string, object> filter = null);
        /// <summary>
        /// Matches searchText against a list of keys instead of a single filterKey, and takes no
        /// exactMatch flag.
        /// </summary>
        List<IDictionary<string, object>> ContainsSearch(string tablename, string searchText, List<string> keys, bool searchFromBeginning = false, string database = "bxdb.db3", int limit = 100, IDictionary<string, object> filter = null);
    }
}
