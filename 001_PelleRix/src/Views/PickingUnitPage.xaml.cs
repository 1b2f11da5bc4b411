/*
 * Code-behind for a page whose collection view scrolls each newly selected item to the center,
 * without animation, on the main thread, swallowing any error so a failed scroll never breaks
 * selection.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickingUnitPage : BxContentPage
    {
        public PickingUnitPage()
        {
            InitializeComponent();
            PickingUnitCollectionView.SelectionChanged += PickingUnitCollectionView_SelectionChanged;
            MainGrid = GridMain;
        }

        private void PickingUnitCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selectedItem = PickingUnitCollectionView.SelectedItem;
                // A cleared selection yields null, so there is nothing to scroll to.
                if (selectedItem == null)
                {
                    return;
                }

                // Any exception thrown by ScrollTo is caught and ignored here.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        // The null group argument scrolls within an ungrouped list.
                        PickingUnitCollectionView.ScrollTo(selectedItem, null, ScrollToPosition.Center, false);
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
