/*
 * Code-behind for a goods-receipt page. After the XAML loads, it hands its grid to the base page.
 * Whenever the list selection changes, it scrolls the selected line into view.
 */
using PelleRix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GoodsreceiptPage : BxContentPage
    {
        private BxGrid GridMain;
        private CollectionView GoodsreceiptCollectionView;
        private BxHeaderLabel QuantityHeader, UnitHeader, ScanQuantityHeader, UnitQuantityHeader, LocationHeader, ExpiryDateHeader;
        private BxEntry Quantity, UnitQuantity, Location2;
        private BxIconLabel Unit, ScanQuantity;
        private Label Location;
        private BxDatePicker ExpiryDate;

        public GoodsreceiptPage()
        {
            InitializeComponent();
            // Assigned only after InitializeComponent, which builds the XAML elements, so GridMain
            // is set by then.
            MainGrid = GridMain;
            GoodsreceiptCollectionView.SelectionChanged += GoodsreceiptCollectionView_SelectionChanged;
        }

        private void GoodsreceiptCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selectedLine = GoodsreceiptCollectionView.SelectedItem;
                // When the selection is cleared, the event still fires with no item, and the
                // handler returns without scrolling.
                if (selectedLine == null) return;
                // Uses the page's SelectedItemPosition when it is set; otherwise the line is
                // centered.
                ScrollToPosition scrollToPosition = this.SelectedItemPosition ?? ScrollToPosition.Center;
                // The scroll is queued on the main thread. Both empty catches swallow any failure,
                // so a selection change never throws out of this handler.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        GoodsreceiptCollectionView.ScrollTo(selectedLine, null, scrollToPosition, false);
                    }
                    catch { }
                });
            }
            catch { }
        }
    }
}
