using PelleRix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickingMenuPage : BxContentPage
    {
        public PickingMenuPage()
        {
            // Builds the page from its compiled markup; named elements exist only afterward.
            InitializeComponent();
        }
    }
}
