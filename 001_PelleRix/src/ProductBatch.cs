namespace PelleRix
{
    /// <summary>
    /// One batch row of a product, shown in the batch list of ProductBatchPage.
    /// </summary>
    public class ProductBatch : ObservableDictionary<string, object>
    {
    }
}
