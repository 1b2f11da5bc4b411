/*
 * Declares an asynchronous project search; as in the other search services, limit defaults to 100
 * and filter to null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PelleRix
{
    public interface IProjectSearchService
    {
        Task<List<IDictionary<string, object>>> Search(string searchText, bool online, int limit = 100, bool throwOnError = true, IDictionary<string, object> filter = null);
    }
}
