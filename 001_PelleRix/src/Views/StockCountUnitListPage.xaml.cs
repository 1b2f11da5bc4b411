/*
 * Sets up the unit list page: each row's view comes from LoadDataTemplate, and selecting a row
 * scrolls it to the center of the list without animation.
 */
using PelleRix.Controls;
using PelleRix.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StockCountUnitListPage : BxContentPage
    {
        public StockCountUnitListPage()
        {
            InitializeComponent();
            // A DataTemplate built from a factory method creates a new view for each item.
            UnitsCollectionView.ItemTemplate = new DataTemplate(LoadDataTemplate);
            UnitsCollectionView.SelectionChanged += UnitsCollectionView_SelectionChanged;
            MainGrid = GridMain;
        }

        private void UnitsCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selectedItem = UnitsCollectionView.SelectedItem;
                // A cleared selection yields null, so there is nothing to scroll to.
                if (selectedItem == null)
                    return;

                // The scroll is posted to the main thread rather than run inside the selection
                // handler.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        // Any exception from ScrollTo is discarded, so a failed scroll leaves the
                        // selection unchanged.
                        UnitsCollectionView.ScrollTo(selectedItem, position: ScrollToPosition.Center, animate: false);
                    }
                    catch { }
                });
            }
            catch { }
        }
    }
}
