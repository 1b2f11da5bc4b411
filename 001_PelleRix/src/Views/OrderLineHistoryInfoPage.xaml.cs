/*
 * Code-behind for a compiled XAML page that loads its markup and then stores its MainLayout
 * element in MainFlexLayout.
 */
using Prism.Mvvm;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderLineHistoryInfoPage : BxContentPage
    {
        public OrderLineHistoryInfoPage()
        {
            InitializeComponent();

            // This must run after InitializeComponent, because MainLayout is only set once the
            // XAML has loaded.
            MainFlexLayout = MainLayout;
        }
    }
}
