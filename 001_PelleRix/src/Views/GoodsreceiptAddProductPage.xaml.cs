/*
 * A Xamarin.Forms page that scrolls the selected product to the centre of its collection view each
 * time the selection changes, ignoring any error from the scroll.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GoodsreceiptAddProductPage : BxContentPage
    {
        public GoodsreceiptAddProductPage()
        {
            InitializeComponent();

            ProductCollectionView.SelectionChanged += ProductCollectionView_SelectionChanged;

            // GridMain exists only once InitializeComponent has run, so the base page's MainGrid
            // must be set after that call.
            MainGrid = GridMain;
        }

        private void ProductCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selectedItem = ProductCollectionView.SelectedItem;
                // When the selection is cleared, SelectedItem is null and there is nothing to
                // scroll to.
                if (selectedItem == null)
                    return;

                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        // A null group targets an ungrouped list; false makes the jump without
                        // animation.
                        ProductCollectionView.ScrollTo(selectedItem, null, ScrollToPosition.Center, false);
                    }
                    catch
                    {
                        // ignore
                    }
                });
            }
            catch
            {
                // ignore
            }
        }
    }
}
