/*
 * Centers the purchase-order menu's collection view on its newly selected item each time the
 * selection changes.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PurchaseOrderMenuPage : BxContentPage
    {
        public PurchaseOrderMenuPage()
        {
            InitializeComponent();

            // Subscribed after InitializeComponent, because the named collection view is only
            // assigned once the XAML has loaded.
            PurchaseOrderMenuCollectionView.SelectionChanged += PurchaseOrderMenuCollectionView_SelectionChanged;
        }

        private void PurchaseOrderMenuCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selected = PurchaseOrderMenuCollectionView.SelectedItem;
                // A cleared selection gives null, so there is nothing to scroll to.
                if (selected == null) return;
                // The scroll is queued on the main thread instead of running inside the selection
                // event, and any exception is swallowed, so a failed scroll just leaves the view
                // in place.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        // A null group means an ungrouped lookup, and false jumps without
                        // animation.
                        PurchaseOrderMenuCollectionView.ScrollTo(selected, null, ScrollToPosition.Center, false);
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
