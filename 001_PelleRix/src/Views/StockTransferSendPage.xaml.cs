/*
 * Page built from compiled XAML that gives its loaded layout to the base page's MainFlexLayout.
 */
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StockTransferSendPage : BxContentPage
    {
        public StockTransferSendPage() : base()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates MainLayout from the XAML; before that
            // call it is null.
            MainFlexLayout = MainLayout;
        }
    }
}
