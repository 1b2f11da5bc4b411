/*
 * Code-behind for a page that lists picking locations: it builds the collection view's item
 * template in code and, whenever an item becomes selected, scrolls that item to the center of the
 * list.
 */
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickingLocationPage : BxContentPage
    {
        public PickingLocationPage()
        {
            InitializeComponent();
            // This runs after InitializeComponent, because that call is what assigns the
            // XAML-named PickingLocationCollectionView field.
            PickingLocationCollectionView.ItemTemplate = CreateLocationItemTemplate();
            this.PickingLocationCollectionView.SelectionChanged += PickingLocationCollectionView_SelectionChanged;
            this.MainGrid = GridMain;
        }

        private void PickingLocationCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var itemSelected = PickingLocationCollectionView.SelectedItem;

                //When previous item is deselected
                if (itemSelected == null)
                    return;

                // The scroll is queued on the main thread rather than run inside the handler, and
                // any exception from ScrollTo is ignored.
                Device.BeginInvokeOnMainThread(() =>
                {
                    //Scroll the collection view to the tapped item's position
                    try { PickingLocationCollectionView.ScrollTo(itemSelected, position: ScrollToPosition.Center, animate: false); } catch { }
                });
            }
            catch { }
        }
    }
}
