/*
 * Keeps the selected item of a searchable collection view in sight: each selection change queues a
 * main-thread scroll that centres that item without animation.
 */
using PelleRix.Controls;
using Newtonsoft.Json;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchableListViewPage : BxContentPage
    {
        public SearchableListViewPage()
        {
            InitializeComponent();
            SearchableCollectionView.SelectionChanged += SearchableCollectionView_SelectionChanged;
            MainGrid = GridMain;
        }

        private void SearchableCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            try
            {
                var selectedItem = SearchableCollectionView.SelectedItem;
                // A cleared selection yields null, so nothing is scrolled.
                if (selectedItem == null) return;

                // The queued scroll runs later on the main thread, outside the outer try block, so
                // it needs its own catch.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        SearchableCollectionView.ScrollTo(selectedItem, position: ScrollToPosition.Center, animate: false);
                    }
                    catch { }
                });

            }
            catch { }
        }
    }
}
