using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StockCountUnitListPage
    {
        public StockCountUnitListPage()
        {
            // Builds the XAML layout; Prism's AutowireViewModel supplies the view model.
            InitializeComponent();
        }
    }
}
