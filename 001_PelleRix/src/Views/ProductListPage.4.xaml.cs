using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ProductListPage : BxContentPage
	{
		/// <summary>
		/// Derives from BxContentPage rather than ContentPage, inheriting app-wide page behavior.
		/// </summary>
		public ProductListPage()
		{
			// Must run first; builds the XAML-defined UI.
			InitializeComponent ();
			
		}
	}
}
