using System.Collections.Generic;
using System.Threading.Tasks;

namespace PelleRix
{
    /// <summary>
    /// Downloads of the local databases and of the extra tables, and the blacklisted barcodes.
    /// </summary>
    public interface IDataService
    {
        Task<IDictionary<string, object>> GetDatabase();
        Task<IDictionary<string, object>> GetPrintSetup();
        Task<IDictionary<string, object>> GetStockCountDatabase(IDictionary<string, object> urlParams = null);
        Task<int> GetDeliveryMethods();
        Task<int> GetPackageTypes();
        Task<int> GetDeliveryServices();
        Task<int> DownloadBlacklistedBarcodes(string routine);
        void InitializeBlacklistedBarcodeTable(string routine, bool deleteExisting = true);
    }
}
