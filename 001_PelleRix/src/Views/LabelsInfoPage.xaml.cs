/*
 * Code-behind for a compiled XAML page that passes its XAML layout on as MainFlexLayout.
 */
using PelleRix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LabelsInfoPage : BxContentPage
    {
        public LabelsInfoPage()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which assigns the XAML-named MainLayout field.
            MainFlexLayout = MainLayout;
        }

    }
}
