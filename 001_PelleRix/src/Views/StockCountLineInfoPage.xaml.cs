/*
 * Builds the page from its compiled XAML, then hands the XAML's MainLayout element to
 * MainFlexLayout.
 */
using PelleRix.Controls;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StockCountLineInfoPage 
    {		
        public StockCountLineInfoPage ()
		{
			InitializeComponent ();
            // Must follow InitializeComponent, because MainLayout is null until the XAML has
            // loaded.
            MainFlexLayout = MainLayout;
        }
	}
}
