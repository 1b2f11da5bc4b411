/*
 * Keeps the selected list item in view: after each selection change, the page centres that item,
 * with the scroll deferred to the main thread.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemListPage : ContentPage
    {
        public ItemListPage()
        {
            InitializeComponent();
            // The handler is hooked up after InitializeComponent, because the XAML-named view
            // exists only once the markup is loaded.
            ItemCollectionView.SelectionChanged += ItemCollectionView_SelectionChanged;
        }

        private void ItemCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selectedItem = ItemCollectionView.SelectedItem;
                // A cleared selection gives null, so nothing is scrolled.
                if (selectedItem == null)
                {
                    return;
                }

                // The scroll is queued rather than run inline, so it happens after this handler
                // returns. Setting animate to false jumps straight to the item.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        ItemCollectionView.ScrollTo(selectedItem, position: ScrollToPosition.Center, animate: false);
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
