/*
 * Loads the page's compiled XAML, then hands its main layout to the base page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PurchaseOrderInfoPage : BxContentPage
	{
		public PurchaseOrderInfoPage()
		{
			InitializeComponent();

			// Must follow InitializeComponent, which creates MainLayout from the XAML.
			MainFlexLayout = MainLayout;
		}
	}
}
