/*
 * Builds the page from compiled XAML, then exposes its main grid through MainGrid.
 */
using PelleRix.Controls;
using Microsoft.AppCenter.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductChangeLocationPage
    {
        public ProductChangeLocationPage()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which is what assigns GridMain from the XAML.
            MainGrid = GridMain;
        }
    }
}
