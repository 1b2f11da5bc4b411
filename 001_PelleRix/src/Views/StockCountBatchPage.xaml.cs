/*
 * Once the page's markup is built, the constructor assigns GridMain to MainGrid and wires
 * selection changes so that each newly selected batch is scrolled to the centre of the list.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PelleRix.Controls;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StockCountBatchPage : BxContentPage
    {
        private BxGrid GridMain;
        private CollectionView StockCountBatchCollectionView;

        public StockCountBatchPage()
        {
            InitializeComponent();

            StockCountBatchCollectionView.SelectionChanged += StockCountBatchCollectionView_SelectionChanged;

            MainGrid = GridMain;
        }

        private void StockCountBatchCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var item = StockCountBatchCollectionView.SelectedItem;
                // Clearing the selection gives a null item, so nothing is scrolled.
                if (item == null) return;

                // The scroll is posted to the main thread and runs after this handler returns; any
                // exception it throws is swallowed, leaving the list where it was.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try { StockCountBatchCollectionView.ScrollTo(item, null, ScrollToPosition.Center, false); } catch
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
