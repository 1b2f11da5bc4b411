/*
 * Declares unlocking a routine's order ids directly, and unlocking queued orders asynchronously.
 */
using System.Threading.Tasks;

namespace PelleRix
{
    public interface IOrderLockService
    {
        void UnlockOrders(string routine, string[] orderIds);
        Task UnlockOrdersInQueue();
    }
}
