/*
 * Sends browse, keyed search and contains search to one of two repositories based on the database
 * file name. "stockcountdb.db3" goes to the stock count repository, and any other name, the
 * default "bxdb.db3" included, goes to the main one. Search text first has certain letters
 * replaced, and repository results are returned unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PelleRix
{
    public class SearchService : ISearchService
    {
        private readonly IBxRepository bxRepository;
        private readonly IStockCountRepository stockCountRepository;

        public SearchService(IBxRepository bxRepository, IStockCountRepository stockCountRepository)
        {
            this.bxRepository = bxRepository;
            this.stockCountRepository = stockCountRepository;
        }

        public List<IDictionary<string, object>> Browse(string tablename, string database = "bxdb.db3", int limit = 100, IDictionary<string, object> filter = null)
		{
            var list = new List<IDictionary<string, object>>();
            if (database == "stockcountdb.db3")
                list = stockCountRepository.GetItems(tablename, limit, true, filter);
            else
                list = bxRepository.GetItems(tablename, limit, true, filter);

            return list;
        }

        /// <summary>
        /// The repository takes searchFromBeginning before exactMatch, the reverse of this method's
        /// parameter order.
        /// </summary>
        public List<IDictionary<string, object>> Search(String tablename, String filterKey, String searchText, bool exactMatch, string database = "bxdb.db3", int limit = 100, bool searchFromBeginning = false, IDictionary<string, object> filter = null)
        {
            searchText = ReplaceSpecialCharacters(searchText);
            var list = new List<IDictionary<string, object>>();
            if (database == "stockcountdb.db3")
                list = stockCountRepository.GetSearchItems(tablename, filterKey, searchText, searchFromBeginning, exactMatch, limit, true, filter);
            else
                list = bxRepository.GetSearchItems(tablename, filterKey, searchText, searchFromBeginning, exactMatch, limit, true, filter);

            return list;
        }

        /// <summary>
        /// Parameter order differs from Search: searchFromBeginning comes fourth and database
        /// fifth. ProjectSearchService therefore passes false and then the database name, and no
        /// exactMatch flag exists here.
        /// </summary>
        public List<IDictionary<string, object>> ContainsSearch(string tablename, string searchText, List<string> keys, bool searchFromBeginning = false, string database = "bxdb.db3", int limit = 100, IDictionary<string, object> filter = null)
        {
            searchText = ReplaceSpecialCharacters(searchText);
            var list = new List<IDictionary<string, object>>();
            if (database == "stockcountdb.db3")
                list = stockCountRepository.GetContainsSearchItems(tablename, searchText, keys, searchFromBeginning, limit, filter);
            else
                list = bxRepository.GetContainsSearchItems(tablename, searchText, keys, searchFromBeginning, limit, filter);
            
            return list;
        }

        public string ReplaceSpecialCharacters(string searchText)
        {
            try
            {
                // Each of æ, ø, å, ä, ö and their capitals becomes an underscore, which in a SQL
                // LIKE pattern matches any single character. Example: "Bjørn" becomes "Bj_rn". A
                // null text makes Replace throw; the exception is caught and null is returned.
                Regex regex = new Regex("[æøåäöÆØÅÄÖ]");
                searchText = regex.Replace(searchText, "_");
            }
            catch { }
            return searchText;
        }
    }
}
