/*
 * Opens the temporary database tempdb.db3 when constructed; Create reopens it and closes the
 * previous connection.
 */
namespace PelleRix
{
    public class TempRepository : SQLiteRepository, ITempRepository
    {
        public TempRepository(IFileService fileService) : base(fileService)
        {
            Create();
        }

        public void Create()
        {
            CreateConnection("tempdb.db3");
        }
    }
}
