/*
 * Shows location batches in a collection view. The constructor builds each item from a template
 * loader that is given this page, then wires selection so the chosen item scrolls to the centre of
 * the list.
 */
using PelleRix.ViewModels;
using PelleRix.Controls;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LocationBatchListPage : BxContentPage
    {
        public LocationBatchListPage()
        {
            InitializeComponent();
            // The page is passed in parentValues so the loader's templates can refer back to it.
            LocationBatchCollectionView.ItemTemplate = new DataTemplate(new LocationBatchTemplateLoader { parentValues = new object[] { this } }.LoadDataTemplate);
            LocationBatchCollectionView.SelectionChanged += LocationBatchCollectionView_SelectionChanged;

            MainGrid = GridMain;
        }

        private void LocationBatchCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selectedItem = LocationBatchCollectionView.SelectedItem;
                // A null selection, such as after clearing it, leaves the scroll position
                // unchanged.
                if (selectedItem == null) return;

                // Scroll the selected item into view
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        // This runs later on the main thread, after the handler returns, so the
                        // outer try cannot catch its exceptions and the inner one is needed.
                        LocationBatchCollectionView.ScrollTo(selectedItem, position: ScrollToPosition.Center, animate: false);
                    }
                    catch { }
                });
            }
            catch { }
        }
    }
}
