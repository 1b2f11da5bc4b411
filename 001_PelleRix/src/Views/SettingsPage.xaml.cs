/*
 * Settings screen whose layout is declared in XAML, which is compiled at build time.
 */
using PelleRix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPage : ContentPage
    {
        public SettingsPage()
        {
            // Builds the XAML-declared controls, so named elements are available only after this
            // call.
            InitializeComponent();
        }
    }
}
