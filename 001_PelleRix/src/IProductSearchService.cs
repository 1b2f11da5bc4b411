/*
 * Declares an asynchronous product search that takes SearchParameters and yields a SearchResult.
 */
using System.Threading.Tasks;

namespace PelleRix
{
    public interface IProductSearchService
    {
        Task<SearchResult> SearchProducts(SearchParameters parameters);
    }
}
