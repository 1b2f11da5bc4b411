using PelleRix.Common;
using PelleRix.Common.Models.Customer;
using PelleRix.Common.Models.Label;
using PelleRix.Common.Models.Stockroom;
using PelleRix.Common.Models.Warehouse;
using PelleRix.Controls;
using PelleRix.Dialogs;
using PelleRix.Resources;
using PelleRix.Services;
using PelleRix.Utils;
using PelleRix.ViewModels;
using BxModel.UserProfileTypes;
using Newtonsoft.Json;
using Plugin.Iconize;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StockTransferPage : BxContentPage
    {
        public StockTransferPage()
        {
            InitializeComponent();
            StockTransferCollectionView.SelectionChanged += StockTransferCollectionView_SelectionChanged;
            // Handed to the base page as its main grid.
            MainGrid = GridMain;
        }

        /// <summary>
        /// Scrolls the transfer list so the newly selected entry sits in the centre; a cleared
        /// selection leaves the scroll position alone.
        /// </summary>
        private void StockTransferCollectionView_SelectionChanged(object sender, Xamarin.Forms.SelectionChangedEventArgs e)
        {
            try
            {
                var selectedItem = StockTransferCollectionView.SelectedItem;
                if (selectedItem == null)
                {
                    return;
                }

                // The scroll is queued on the main thread so it runs after the selection change
                // has finished, not inside the event.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        // Without animation the entry lands in the centre at once. Any scroll
                        // failure is swallowed, so selection never throws.
                        StockTransferCollectionView.ScrollTo(selectedItem, position: Xamarin.Forms.ScrollToPosition.Center, animate: false);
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
