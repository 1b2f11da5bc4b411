/*
 * Keeps the selected division centred in the list: the constructor subscribes to selection
 * changes, and the handler queues a scroll to the chosen item on the main thread.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DivisionListPage : BxContentPage
    {
        public DivisionListPage()
        {
            InitializeComponent();
            DivisionCollectionView.SelectionChanged += DivisionCollectionView_SelectionChanged;
            // GridMain exists only after InitializeComponent has run, so this assignment must stay
            // after that call.
            MainGrid = GridMain;
        }

        private void DivisionCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var item = DivisionCollectionView.SelectedItem;
                // A cleared selection raises the event with null, which leaves nothing to scroll
                // to.
                if (item == null) return;
                // The scroll is queued rather than run inline, so it happens after the selection
                // event returns.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try { DivisionCollectionView.ScrollTo(item, null, ScrollToPosition.Center, false); }
                    catch { /* Ignorieren */ }
                });
            }
            catch
            {
                /* alle Exceptions ignorieren */
            }
        }
    }
}
