using Xamarin.Forms;

namespace PelleRix.Controls
{
    /// <summary>
    /// Caption label of a field or column; App.xaml gives it its style.
    /// </summary>
    public class BxHeaderLabel : Label
    {
    }
}
