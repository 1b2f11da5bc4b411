namespace PelleRix
{
    /// <summary>
    /// Shows a short message that goes away by itself.
    /// </summary>
    public interface IToastService
    {
        void ShowToast(string message);
    }
}
