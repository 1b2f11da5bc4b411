/*
 * Opens the stock-count database stockcountdb.db3 as soon as it is constructed; Create reopens it.
 */
namespace PelleRix
{
    public class StockCountRepository : SQLiteRepository, IStockCountRepository
    {
        public StockCountRepository(IFileService fileService) : base(fileService)
        {
            Create();
        }

        public void Create()
        {
            CreateConnection("stockcountdb.db3");
        }
    }
}
