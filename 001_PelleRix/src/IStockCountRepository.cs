/*
 * Extends IRepository with a single extra parameterless Create method.
 */
namespace PelleRix
{
    public interface IStockCountRepository : IRepository
    {
        void Create();
    }
}
