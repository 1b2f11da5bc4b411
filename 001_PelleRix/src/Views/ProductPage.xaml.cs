/*
 * Loads the compiled product page XAML, then hands its MainLayout element to the base page.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PelleRix.ViewModels;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductPage : BxContentPage
    {
        public ProductPage()
        {
            InitializeComponent();
            // Only valid after InitializeComponent has created MainLayout.
            MainFlexLayout = MainLayout;
        }
    }
}
