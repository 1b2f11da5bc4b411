/*
 * Centers whichever item becomes selected in the page's collection view. The constructor wires the
 * handler once the XAML is loaded, and the handler queues a non-animated scroll on the main
 * thread, swallowing any error.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickingLineListPage : BxContentPage
    {
        public PickingLineListPage()
        {
            InitializeComponent();
            // Subscribing must follow InitializeComponent, which assigns the collection view
            // field.
            PickingLineCollectionView.SelectionChanged += PickingLineCollectionView_SelectionChanged;
        }

        private void PickingLineCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Evitar ScrollTo si no hay selección real
                var sel = PickingLineCollectionView.SelectedItem;
                if (sel is null) return;

                // The captured item is scrolled to later, outside this handler's call.
                Device.BeginInvokeOnMainThread(() =>
                {
                    // This separate try is needed because the outer one no longer covers code run
                    // from the main-thread queue.
                    try
                    {
                        // Centrar el elemento seleccionado en el CollectionView
                        PickingLineCollectionView.ScrollTo(sel, position: ScrollToPosition.Center, animate: false);
                    }
                    catch { /* no-op */ }
                });
            }
            catch { /* no-op */ }
        }
    }
}
