/*
 * Declares an asynchronous employee search with the same signature as the division and project
 * searches.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PelleRix
{
    public interface IEmployeeSearchService
    {
        Task<List<IDictionary<string, object>>> Search(string searchText, bool online, int limit = 100, bool throwOnError = true, IDictionary<string, object> filter = null);
    }
}
