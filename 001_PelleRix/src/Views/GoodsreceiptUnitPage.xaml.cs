/*
 * Keeps the selected item of a collection view centered. The constructor builds the XAML, hooks
 * the selection handler and hands the layout grid to MainGrid. Each selection change then queues a
 * centered scroll on the main thread.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GoodsreceiptUnitPage : BxContentPage
    {
        public GoodsreceiptUnitPage()
        {
            InitializeComponent();
            GoodsreceiptUnitCollectionView.SelectionChanged += GoodsreceiptUnitCollectionView_SelectionChanged;
            // GridMain exists only after InitializeComponent, so this assignment must follow it.
            MainGrid = GridMain;
        }

        private void GoodsreceiptUnitCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selectedItem = GoodsreceiptUnitCollectionView.SelectedItem;
                // A cleared selection gives null and skips scrolling.
                if (selectedItem == null) return;
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        // Any scroll failure is swallowed, leaving the selection unscrolled.
                        GoodsreceiptUnitCollectionView.ScrollTo(selectedItem, null, ScrollToPosition.Center, false);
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
