using Xamarin.Forms;

namespace PelleRix.Controls
{
    /// <summary>
    /// Flex layout of the app's pages; App.xaml gives it its style.
    /// </summary>
    public class BxFlexLayout : FlexLayout
    {
    }
}
