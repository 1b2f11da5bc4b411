/*
 * Keeps the chosen order in view: each time the selection changes in the page's collection view,
 * the selected item is scrolled to the middle of the list without animation.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderSelectPage : BxContentPage
    {
        public OrderSelectPage()
        {
            InitializeComponent();
            // The handler is attached after InitializeComponent, which creates the collection view
            // from markup.
            OrderSelectCollectionView.SelectionChanged += OrderSelectCollectionView_SelectionChanged;
        }

        private void OrderSelectCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selected = OrderSelectCollectionView.SelectedItem;
                // A cleared selection gives null, so nothing scrolls.
                if (selected == null)
                    return;

                // The scroll is queued on the main thread, so it runs after this selection event
                // has finished.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        // Any exception from the scroll is caught and ignored, so the selection
                        // stays as chosen.
                        OrderSelectCollectionView.ScrollTo(
                            selected,
                            position: ScrollToPosition.Center,
                            animate: false);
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
