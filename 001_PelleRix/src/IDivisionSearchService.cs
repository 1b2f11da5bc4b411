/*
 * Declares an asynchronous division search that returns each match as a string-keyed dictionary
 * row.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PelleRix
{
    public interface IDivisionSearchService
    {
        Task<List<IDictionary<string, object>>> Search(string searchText, bool online, int limit = 100, bool throwOnError = true, IDictionary<string, object> filter = null);
    }
}
