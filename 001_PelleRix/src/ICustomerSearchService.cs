using System.Collections.Generic;
using System.Threading.Tasks;

namespace PelleRix
{
    /// <summary>
    /// Searches customers online or in the local database.
    /// </summary>
    public interface ICustomerSearchService
    {
        Task<List<IDictionary<string, object>>> Search(string searchText, bool online, int limit = 100, bool throwOnError = true);
    }
}
