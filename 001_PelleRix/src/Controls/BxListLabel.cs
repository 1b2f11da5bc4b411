using Xamarin.Forms;

namespace PelleRix.Controls
{
    /// <summary>
    /// Label of a list row; App.xaml gives it its style.
    /// </summary>
    public class BxListLabel : Label
    {
    }
}
