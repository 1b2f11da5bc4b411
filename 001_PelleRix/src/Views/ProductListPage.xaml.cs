/*
 * Keeps the newly selected product centred in the product list: the constructor builds the XAML
 * page, subscribes to selection changes and points MainGrid at the page's grid. Each selection
 * change picks one item and scrolls to it on the main thread, and any exception is ignored.
 */
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductListPage : BxContentPage
    {
        public ProductListPage()
        {
            InitializeComponent(); 
            // Subscribing after InitializeComponent matters because ProductCollectionView only
            // exists once the XAML has loaded.
            ProductCollectionView.SelectionChanged += ProductCollectionView_SelectionChanged;

            MainGrid = GridMain;
        }

        private void ProductCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // In multiple mode the last entry of CurrentSelection is used, so selecting A and
                // then B scrolls to B.
                object selectedItem = ProductCollectionView.SelectionMode == SelectionMode.Multiple
                    ? e.CurrentSelection.LastOrDefault()
                    : ProductCollectionView.SelectedItem;

                // The item is null when the selection is cleared, so there is nothing to scroll
                // to.
                if (selectedItem == null)
                    return;

                // UI thread üzerinde scroll
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        // With animation set to false, the view jumps straight to the item and
                        // centres it.
                        ProductCollectionView.ScrollTo(selectedItem, null, ScrollToPosition.Center, false);
                    }
                    catch
                    {
                        // Selection/scroll hatası kritik değil
                    }
                });
            }
            catch
            {
                // Selection hatası sessizce geç; kritik değil
            }
        }
    }
}
