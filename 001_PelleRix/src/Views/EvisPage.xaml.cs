/*
 * Loads the compiled XAML page and passes its main layout to the base page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EvisPage : BxContentPage
	{
		public EvisPage()
		{
			InitializeComponent();
			// Must run after InitializeComponent, which creates MainLayout from the XAML.
			MainFlexLayout = MainLayout;
		}
	}
}
