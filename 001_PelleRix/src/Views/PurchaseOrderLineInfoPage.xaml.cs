/*
 * Code-behind for a compiled XAML page that passes its MainLayout element to the inherited
 * MainFlexLayout property.
 */
using PelleRix.Controls;
using PelleRix.ViewModels;
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PurchaseOrderLineInfoPage : BxContentPage
    {
        public PurchaseOrderLineInfoPage ()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because MainLayout is null until the XAML has
            // loaded.
            MainFlexLayout = MainLayout;
        }
    }
}
