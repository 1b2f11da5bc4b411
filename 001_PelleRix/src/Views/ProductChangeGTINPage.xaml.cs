/*
 * Page code-behind that builds its XAML-compiled content and then passes the MainLayout element to
 * MainFlexLayout.
 */
using PelleRix.Controls;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductChangeGTINPage : BxContentPage
    {
        public ProductChangeGTINPage()
        {
            InitializeComponent();

            // This must follow InitializeComponent, which creates MainLayout from the XAML; any
            // earlier, MainLayout would still be null.
            MainFlexLayout = MainLayout;
        }
    }
}
