/*
 * Purchase order page that loads its compiled XAML and turns on the iOS safe area, which keeps
 * content clear of the status bar and screen edges. The setting affects only iOS.
 */
using PelleRix.Controls;
using PelleRix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PurchaseOrderPage : BxContentPage
	{
        public PurchaseOrderPage()
        {
            InitializeComponent();
            On<Xamarin.Forms.PlatformConfiguration.iOS>().SetUseSafeArea(true);
        }
	}
}
