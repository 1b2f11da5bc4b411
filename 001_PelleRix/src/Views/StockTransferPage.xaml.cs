/*
 * Keeps the chosen stock transfer row centred in its list. The constructor loads the XAML layout,
 * hooks the list's selection event and passes the grid to the base page's MainGrid. Each later
 * selection queues a scroll to the UI thread.
 */
using PelleRix.Controls;
using PelleRix.ViewModels;
using Newtonsoft.Json;
using Plugin.Iconize;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StockTransferPage : BxContentPage
    {
        private BxGrid GridMain;
        private BxHeaderLabel StockQuantityHeader, UnitHeader, FromLocationHeader, NewLocationHeader;
        private Label StockQuantity, QuantityHeader;
        private BxEntry Quantity, FromLocation, NewLocation;
        private BxIconLabel Unit;
        private CollectionView StockTransferCollectionView;

        public StockTransferPage()
        {
            InitializeComponent();
            // The handler reads SelectedItem from the view itself rather than from the event
            // arguments.
            StockTransferCollectionView.SelectionChanged += StockTransferCollectionView_SelectionChanged;
            MainGrid = GridMain;
        }

        private void StockTransferCollectionView_SelectionChanged(object sender, Xamarin.Forms.SelectionChangedEventArgs e)
        {
            try
            {
                var selectedItem = StockTransferCollectionView.SelectedItem;
                // Clearing the selection also raises this event with no selected item, and then
                // there is nothing to scroll to.
                if (selectedItem == null)
                {
                    return;
                }

                // The scroll is queued on the main thread instead of running inside the selection
                // event, and it centres the row without animation. Any exception from the scroll
                // or from the handler is swallowed, so a selection never throws out of this
                // method.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        StockTransferCollectionView.ScrollTo(selectedItem, position: Xamarin.Forms.ScrollToPosition.Center, animate: false);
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
