/*
 * Code-behind for a page listing stock count lines. It attaches a selection handler, and each
 * newly selected item is scrolled to the centre of the list on the main thread. Errors from
 * selection handling or scrolling are swallowed, so they never reach the page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PelleRix.Controls;
using PelleRix.ViewModels;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StockCountLineListPage : BxContentPage
    {
        private BxGrid GridMain;
        private CollectionView StockCountLineCollectionView;

        public StockCountLineListPage()
        {
            InitializeComponent();
            StockCountLineCollectionView.SelectionChanged += StockCountLineCollectionView_SelectionChanged;
        }

        private void StockCountLineCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selectedItem = StockCountLineCollectionView.SelectedItem;
                
                // A cleared selection reports null, so there is nothing to scroll to.
                if (selectedItem == null) 
                    return;
                
                // Queuing the scroll lets it run after the current selection-change event
                // finishes.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        StockCountLineCollectionView.ScrollTo(selectedItem, position: ScrollToPosition.Center, animate: false);
                    }
                    catch
                    {
                        // Scroll error - ignore
                    }
                });
            }
            catch
            {
                // Selection processing error - ignore
            }
        }
    }
}
