/*
 * Keeps the chosen purchase order visible: each time the collection view's selection changes, the
 * selected item is scrolled to the middle of the list.
 */
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PurchaseOrderSelectPage : BxContentPage
    {
        public PurchaseOrderSelectPage()
        { 
            InitializeComponent();

            // The subscription comes after InitializeComponent because the XAML-named collection
            // view field is only assigned there.
            PurchaseOrderSelectCollectionView.SelectionChanged += PurchaseOrderSelectCollectionView_SelectionChanged;
        }

        void PurchaseOrderSelectCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selectedPurchaseOrder = PurchaseOrderSelectCollectionView.SelectedItem;

                // The selected item is null when the selection is cleared, so there is nothing to
                // scroll to.
                if (selectedPurchaseOrder == null)
                {
                    return;
                }

                // The scroll is run on the main thread, where UI controls may be changed.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        PurchaseOrderSelectCollectionView.ScrollTo(selectedPurchaseOrder, position: ScrollToPosition.Center, animate: false);
                    }
                    catch
                    {

                    }
                });
            }
            catch
            {

            }
        }
    }
}
