namespace PelleRix
{
    /// <summary>
    /// Repository for the main local database, bxdb.db3; Create opens it again after a download.
    /// </summary>
    public interface IBxRepository : IRepository
    {
        void Create();
    }
}
