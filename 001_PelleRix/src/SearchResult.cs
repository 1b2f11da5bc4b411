/*
 * Pairs a list of found item dictionaries with a flag, false unless given, that says whether a
 * unit was found.
 */
using System.Collections.Generic;

namespace PelleRix
{
    public class SearchResult
    {
        
        public List<IDictionary<string,object>> Items{get;set;}
        public bool FoundUnit { get; set; }

        public SearchResult(List<IDictionary<string, object>> items, bool foundUnit=false)
        {
            Items = items;
            FoundUnit = foundUnit;
        }
    }
}
