using PelleRix.Controls;
using PelleRix.ViewModels;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class StockTransferBatchListPage : BxContentPage
	{
		public StockTransferBatchListPage()
		{
			// Named elements such as GridMain stay null until this call runs.
			this.InitializeComponent();
		}
	}
}
