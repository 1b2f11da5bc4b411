using System.Threading.Tasks;

namespace PelleRix
{
    /// <summary>
    /// Logs in again from the stored credentials when there is no session id, or when forced.
    /// </summary>
    public interface IBxSessionIdFactory
    {
        Task Create(bool forceLogin = false);
    }
}
