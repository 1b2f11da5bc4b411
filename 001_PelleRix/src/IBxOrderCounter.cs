namespace PelleRix
{
    /// <summary>
    /// Hands out local order numbers from a counter kept in BxOrderCounter.json.
    /// </summary>
    public interface IBxOrderCounter
    {
        string GetOrderno();
        int GetOrderCounter();
        void SaveOrderCounter(int orderCounter);
    }
}
