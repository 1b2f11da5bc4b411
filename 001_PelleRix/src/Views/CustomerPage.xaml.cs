/*
 * Builds the customer page from compiled XAML and hands its main layout to the base page.
 */
using PelleRix.Controls;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomerPage : BxContentPage
    {
        public CustomerPage() : base()
        {
            InitializeComponent();
            // Must come after InitializeComponent, which assigns MainLayout from the XAML.
            MainFlexLayout = MainLayout;
        }
    }
}
