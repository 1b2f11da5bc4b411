/*
 * Shows a list of stock transfer batches and scrolls each newly selected item to the center of the
 * list. The constructor wires the selection handler and hands GridMain to the inherited MainGrid
 * member.
 */
using PelleRix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StockTransferBatchListPage : BxContentPage
    {
        private BxGrid GridMain;
        private CollectionView StockTransferBatchCollectionView;

        public StockTransferBatchListPage()
        {
            InitializeComponent();
            StockTransferBatchCollectionView.SelectionChanged += StockTransferBatchCollectionView_SelectionChanged;
            MainGrid = GridMain;
        }

        private void StockTransferBatchCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var currentSelection = StockTransferBatchCollectionView.SelectedItem;

                // A cleared selection gives null, so nothing scrolls.
                if (currentSelection != null)
                {
                    Device.BeginInvokeOnMainThread(() => {
                        try
                        {
                            // The null group argument suits an ungrouped list, false turns off
                            // animation, and any scroll failure is ignored.
                            StockTransferBatchCollectionView.ScrollTo(currentSelection, null, ScrollToPosition.Center, false);
                        }
                        catch { }
                    });
                }
            }
            catch
            {
            }
        }
    }
}
