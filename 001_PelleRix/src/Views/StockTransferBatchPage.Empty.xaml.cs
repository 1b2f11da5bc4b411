using PelleRix.Models;
using PelleRix.ViewModels;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class StockTransferBatchPage : BxContentPage {
	}
}
