/*
 * Keeps the item picked in the page's collection view scrolled to its centre; any failure while
 * scrolling is swallowed.
 */
using PelleRix.ViewModels;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliveryOrderListPage : BxContentPage
    {
        public DeliveryOrderListPage()
        {
            InitializeComponent();

            // Only valid after InitializeComponent, which creates the named view.
            DeliveryOrderCollectionView.SelectionChanged += DeliveryOrderCollectionView_SelectionChanged;

            // Gives the base page its root grid.
            MainGrid = GridMain;
        }

        private void DeliveryOrderCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selectedItem = DeliveryOrderCollectionView.SelectedItem;
                // A cleared selection leaves nothing to scroll to.
                if (selectedItem == null)
                    return;

                // Queued on the UI thread, so the scroll runs after this handler returns, without
                // animation.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        DeliveryOrderCollectionView.ScrollTo(selectedItem, null, ScrollToPosition.Center, false);
                    }
                    catch 
                    {
                        // ignored
                    }
                });
            }
            catch 
            {
                // ignored
            }
        }
    }
}
