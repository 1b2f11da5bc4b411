/*
 * Builds a XAML-compiled page and exposes its GridMain through the inherited MainGrid member.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrintLabelPage : BxContentPage
    {
        public PrintLabelPage()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates GridMain from the XAML markup.
            MainGrid = GridMain;

        }
    }
}
