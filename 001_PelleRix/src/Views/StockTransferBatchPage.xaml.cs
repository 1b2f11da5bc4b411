/*
 * Gives the batch list an item template built by a loader that holds this page, and on each
 * selection change scrolls the chosen item to the centre without animation.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class StockTransferBatchPage : BxContentPage
{
    public StockTransferBatchPage()
    {
        InitializeComponent();
        StockTransferBatchCollectionView.ItemTemplate = new DataTemplate(new StockTransferBatchTemplateLoader { parentValues = new object[] { this } }.LoadDataTemplate);
        StockTransferBatchCollectionView.SelectionChanged += StockTransferBatchCollectionView_SelectionChanged;
        MainGrid = GridMain;
    }

    private void StockTransferBatchCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        try
        {
            var selected = StockTransferBatchCollectionView.SelectedItem;

            // The selection is null when it is cleared, and then there is nothing to scroll to.
            if (selected is null)
                return;

            // The queued scroll runs after this handler returns, so the outer try cannot catch its
            // errors, and the lambda needs its own.
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    StockTransferBatchCollectionView.ScrollTo(selected, null, ScrollToPosition.Center, false);
                }
                catch { }
            });
        }
        catch { }
    }
}
