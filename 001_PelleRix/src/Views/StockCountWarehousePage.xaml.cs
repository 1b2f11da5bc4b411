/*
 * Page code-behind whose XAML markup is compiled at build time and loaded when constructed.
 */
namespace PelleRix.Views
{
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;
	
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class StockCountWarehousePage : BxContentPage
	{
		
		public StockCountWarehousePage()
		{
			// Builds the controls declared in the XAML; without this call the page shows none of
			// them.
			this.InitializeComponent();
		}
	}
}
