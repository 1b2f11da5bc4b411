/*
 * Keeps the stock count list's chosen item in view. The constructor builds the page, subscribes to
 * the list's selection changes and hands GridMain to the base page as MainGrid. Each non-null
 * selection is then scrolled to the centre of the list on the main thread.
 */
using PelleRix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StockCountPage : BxContentPage {
        private BxGrid GridMain;
        private BxHeaderLabel LocationLabelHeader, BatchnoHeader, BatchnoEntryHeader, ExpiryDateHeader, ExpiryDateLabelHeader;
        private Label LocationLabel, Batchno, ExpiryDateLabel;
        private BxEntry BatchnoEntry;
        private BxDatePicker ExpiryDate;
        private CollectionView StockCountCollectionView;

        public StockCountPage() {
            InitializeComponent();
            ((CollectionView)this.StockCountCollectionView).SelectionChanged += new System.EventHandler<Xamarin.Forms.SelectionChangedEventArgs>(this.StockCountCollectionView_SelectionChanged);
            MainGrid = GridMain;
        }

        private void StockCountCollectionView_SelectionChanged(object sender, Xamarin.Forms.SelectionChangedEventArgs e) {
            try {
                var selectedItem = ((Xamarin.Forms.CollectionView)this.StockCountCollectionView).SelectedItem;
                // A cleared selection raises this event with no item, and the scroll position is
                // left as it is.
                if (selectedItem == null) return;
                // The scroll is queued on the main thread and jumps without animation. Exceptions
                // are swallowed both inside the queued call and in the handler, so a failed scroll
                // never escapes the event.
                Device.BeginInvokeOnMainThread(() => {
                    try { ((Xamarin.Forms.ItemsView)this.StockCountCollectionView).ScrollTo(selectedItem, null, ScrollToPosition.Center, false); } catch { }
                });
            } catch { }
        }
    }
}
