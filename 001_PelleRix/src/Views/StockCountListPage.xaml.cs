/*
 * Code-behind for a stock-count list page that, whenever the list's selection changes, scrolls the
 * selected item to the middle of the view and ignores any exception raised on the way.
 */
using PelleRix.ViewModels;
using Xamarin.Forms;

namespace PelleRix.Views
{
    public partial class StockCountListPage : BxContentPage
    {
        public StockCountListPage()
        {
            InitializeComponent();

            StockCountListCollectionView.SelectionChanged += StockCountListCollectionView_SelectionChanged;
        }

        private void StockCountListCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selected = StockCountListCollectionView.SelectedItem;
                // A cleared selection gives null, and then nothing scrolls.
                if (selected != null)
                {
                    // The scroll is queued on the main thread, so it runs after this selection
                    // handler returns.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        try
                        {
                            // A null group argument looks the item up without a group, and false
                            // skips animation.
                            StockCountListCollectionView.ScrollTo(selected, null, ScrollToPosition.Center, false);
                        }
                        catch
                        {

                        }
                    });
                }
            }
            catch
            {

            }
        }
    }
}
