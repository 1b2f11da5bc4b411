/*
 * Gives the XAML-compiled Xamarin.Forms page, derived from BxContentPage, a constructor that only
 * loads its markup.
 */
using PelleRix.Core;
using PelleRix.Core.Converters;
using PelleRix.Core.Pages;
using PelleRix.Model;
using Plugin.Iconize;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PurchaseOrderPage : BxContentPage {

        public PurchaseOrderPage() {
            // Builds the controls declared in XAML; named elements stay null until this call
            // returns.
            InitializeComponent();
        }
    }
}
