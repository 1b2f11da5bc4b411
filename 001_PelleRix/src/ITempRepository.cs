namespace PelleRix
{
    /// <summary>
    /// Repository for the device-only scratch database, tempdb.db3.
    /// </summary>
    public interface ITempRepository : IRepository
    {
        void Create();
    }
}
