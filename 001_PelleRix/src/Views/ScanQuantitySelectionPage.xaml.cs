using PelleRix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{   
    // Learn more about making custom code visible in the Xamarin.Forms previewer
    // by visiting https://aka.ms/xamarinforms-previewer
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScanQuantitySelectionPage : BxContentPage
    {
        public ScanQuantitySelectionPage() : base()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since MainLayout is only assigned when the XAML
            // loads; before that it is null.
            MainFlexLayout = this.MainLayout;
        }
    }
}
