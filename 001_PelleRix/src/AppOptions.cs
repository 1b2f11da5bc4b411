using Xamarin.Forms;

namespace PelleRix
{
    /// <summary>
    /// Layout options shared by the pages that build their UI in code.
    /// </summary>
    public class AppOptions
    {
        public Thickness Padding { get; } = new Thickness(0);
    }
}
