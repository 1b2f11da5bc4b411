using PelleRix.Controls;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickingOrderPage : BxContentPage
    {
        public PickingOrderPage()
        {
            // Builds the compiled XAML; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
