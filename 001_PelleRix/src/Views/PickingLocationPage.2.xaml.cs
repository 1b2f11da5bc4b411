using PelleRix.Controls;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Xaml;
using Prism.Services;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickingLocationPage : BxContentPage
    {
        /// <summary>
        /// Code-behind only loads the XAML; Prism's AutowireViewModel supplies the view model and
        /// all behaviour.
        /// </summary>
        public PickingLocationPage()
        {
            // Must run first, since compiled XAML builds every named control and binding here.
            InitializeComponent();
        }
    }
}
