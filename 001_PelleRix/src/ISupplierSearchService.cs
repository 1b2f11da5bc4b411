using System.Collections.Generic;
using System.Threading.Tasks;

namespace PelleRix
{
    /// <summary>
    /// Searches suppliers online or in the local database.
    /// </summary>
    public interface ISupplierSearchService
    {
        Task<List<IDictionary<string, dynamic>>> Search(string searchText, bool online, int limit = 100, bool throwOnError = true);
    }
}
