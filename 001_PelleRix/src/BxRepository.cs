/*
 * Opens a SQLite connection to bxdb.db3 during construction, before the repository is returned.
 */
namespace PelleRix
{
    public class BxRepository : SQLiteRepository, IBxRepository, IRepository
    {
        public BxRepository(IFileService fileService) : base(fileService)
        {
            Create();
        }

        public void Create()
        {
            CreateConnection("bxdb.db3");
        }
    }
}
