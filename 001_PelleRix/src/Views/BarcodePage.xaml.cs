/*
 * Code-behind for a page whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BarcodePage : BxContentPage
    {
        public BarcodePage()
        {
            // Builds the XAML-defined content.
            InitializeComponent();
        }
    }
}
