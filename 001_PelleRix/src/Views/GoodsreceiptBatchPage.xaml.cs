/*
 * Keeps the selected batch row in view: whenever the collection view's selection changes, the page
 * queues a scroll that centers the selected item, swallowing any error from either step.
 */
using PelleRix.Controls;
using PelleRix.ViewModels;
using Newtonsoft.Json.Linq;
using Prism.Navigation;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GoodsreceiptBatchPage : BxContentPage
    {
        public GoodsreceiptBatchPage()
        {
            InitializeComponent();

            this.GoodsreceiptBatchCollectionView.SelectionChanged += this.GoodsreceiptBatchCollectionView_SelectionChanged;
            // Runs after InitializeComponent, which creates GridMain, so the inherited MainGrid
            // gets the built grid.
            this.MainGrid = this.GridMain;
        }

        private void GoodsreceiptBatchCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                Object selectedItem = this.GoodsreceiptBatchCollectionView.SelectedItem;

                // A cleared selection leaves nothing to scroll to.
                if (selectedItem == null)
                {
                    return;
                }

                // Queued on the main thread, so the scroll runs after this handler returns and
                // uses the captured item.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        this.GoodsreceiptBatchCollectionView.ScrollTo(selectedItem, null, ScrollToPosition.Center, false);
                    }
                    catch
                    {
                        return;
                    }
                });
            }
            catch
            {
            }
        }
    }
}
