/*
 * Keeps the selected print-queue entry centred: the constructor hooks selection changes, and each
 * non-null selection queues a centred, unanimated scroll to it on the main thread.
 */
using PelleRix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrintQueuePage : BxContentPage
    {
        public PrintQueuePage()
        {
            InitializeComponent();
            PrintQueueCollectionView.SelectionChanged += PrintQueueCollectionView_SelectionChanged;
            // This must follow InitializeComponent, which is what sets the GridMain field.
            MainGrid = GridMain;
        }

        private void PrintQueueCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selectedItem = PrintQueueCollectionView.SelectedItem;

                // A cleared selection yields null, so nothing scrolls.
                if (selectedItem == null)
                    return;

                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        // Failures here and in the outer block are silently ignored.
                        PrintQueueCollectionView.ScrollTo(selectedItem, null, ScrollToPosition.Center, false);
                    }
                    catch { }
                });
            }
            catch { }
        }
    }
}
