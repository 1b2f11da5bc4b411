/*
 * Loads the compiled delivery note status XAML, then hands its MainLayout element to the base
 * page.
 */
using PelleRix.ViewModels;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliveryNoteStatus : BxContentPage
    {
        public DeliveryNoteStatus ()
        {
            InitializeComponent ();
		    // Only valid after InitializeComponent has created MainLayout.
		    MainFlexLayout = MainLayout;
        }
    }
}
