/*
 * Loads the page's compiled XAML, then stores its MainLayout element in MainFlexLayout.
 */
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShipmentAddressPage : BxContentPage
    {
        public ShipmentAddressPage()
        {
            InitializeComponent();

            // Must follow InitializeComponent, since named XAML elements such as MainLayout are
            // null before it runs.
            MainFlexLayout = MainLayout;
        }
    }
}
