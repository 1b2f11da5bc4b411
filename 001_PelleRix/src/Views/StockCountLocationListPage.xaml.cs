/*
 * Whenever an item is selected in the page's collection view, the list scrolls so that the item
 * sits in the centre, with no animation.
 */
using PelleRix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StockCountLocationListPage : BxContentPage
    {
        public StockCountLocationListPage()
        {
            InitializeComponent();
            // The subscription must follow InitializeComponent, because the collection view field
            // is only set once the XAML has loaded.
            StockCountLocationCollectionView.SelectionChanged += StockCountLocationCollectionView_SelectionChanged;
            MainGrid = GridMain;
        }

        private void StockCountLocationCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selectedItem = StockCountLocationCollectionView.SelectedItem;
                // Clearing the selection yields null, and there is then nothing to scroll to.
                if (selectedItem == null)
                {
                    return;
                }

                // The scroll is queued on the main thread rather than run inline, and exceptions
                // in either stage are swallowed.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        StockCountLocationCollectionView.ScrollTo(
                            selectedItem,
                            position: ScrollToPosition.Center,
                            animate: false
                        );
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
