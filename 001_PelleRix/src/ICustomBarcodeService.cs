using System.Collections.Generic;

namespace PelleRix
{
    /// <summary>
    /// Decodes a barcode with the configured regex rules; null when no rule applies.
    /// </summary>
    public interface ICustomBarcodeService
    {
        ScannerData Decode(string barcode, List<IDictionary<string, object>> customBarcodes, string type = "");
    }
}
