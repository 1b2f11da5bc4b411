/*
 * Shows a collection view that builds each item with LoadDataTemplate and scrolls to keep the
 * selected item centred. Both scrolls are posted to the main thread so they run after the
 * constructor or selection handler returns.
 */
using PelleRix.ViewModels;
using Newtonsoft.Json.Linq;
using PelleRix.Controls;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickingBatchListPage : BxContentPage
    {
        public PickingBatchListPage()
        {
            InitializeComponent();
            PickingBatchCollectionView.ItemTemplate = new DataTemplate(LoadDataTemplate);


            // Handle selection to preserve scroll position
            PickingBatchCollectionView.SelectionChanged += PickingBatchCollectionView_SelectionChanged;

            // GridMain is assigned during InitializeComponent, so this line must come after it.
            this.MainGrid = GridMain;

            Device.BeginInvokeOnMainThread(() =>
            {
                // Index 0 is the first item.
                PickingBatchCollectionView.ScrollTo(0);
            });
        }


        private void PickingBatchCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Clearing the selection leaves this null, so no scroll happens.
                var selected = PickingBatchCollectionView.SelectedItem;
                if (selected == null) return;

                // Defer the scroll so the binding/update completes first
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        // Captured before posting, so this scrolls to the item selected when the
                        // event fired, even if the selection has changed since.
                        PickingBatchCollectionView.ScrollTo(selected, position: ScrollToPosition.Center, animate: false);
                    }
                    catch { }
                });
            }
            catch { }
        }

    }
}
