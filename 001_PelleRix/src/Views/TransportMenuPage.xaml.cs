/*
 * Code-behind for a XAML page whose markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TransportMenuPage : BxContentPage
    {
        public TransportMenuPage()
        {
            // Builds the controls declared in the XAML; they are null before this call.
            InitializeComponent();
        }
    }
}
