/*
 * Scrolls the tapped item of a collection view to the vertical center. After the XAML is loaded, a
 * selection handler reads the selected item and queues a centering scroll on the main thread,
 * swallowing any exception in either step.
 */
using Prism.Navigation;
using PelleRix;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.Extensions;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GoodsreceiptMenuPage : BxContentPage
    {
        private CollectionView GoodsreceiptMenuCollectionView;

        public GoodsreceiptMenuPage()
        {
            // Loads the XAML layout; the selection handler is attached only after this.
            InitializeComponent();

            // Center selected item to a fixed vertical position when user taps an item.
            GoodsreceiptMenuCollectionView.SelectionChanged += GoodsreceiptMenuCollectionView_SelectionChanged;
        }

        private void GoodsreceiptMenuCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selectedItem = GoodsreceiptMenuCollectionView.SelectedItem;
                // Clearing the selection leaves the scroll position as it is.
                if (selectedItem == null) return;

                var view = GoodsreceiptMenuCollectionView;

                // The scroll is queued as a UI call rather than run inside the selection event.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        // Without animation, the item jumps straight to the center.
                        view.ScrollTo(selectedItem, position: ScrollToPosition.Center, animate: false);
                    }
                    catch { }
                });
            }
            catch { }
        }
    }
}
