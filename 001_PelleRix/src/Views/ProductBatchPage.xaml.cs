using PelleRix.Controls;
using PelleRix.Core.Extensions;
using PelleRix.Core.Views;
using PelleRix.Loc;
using PelleRix.Validations;
using PelleRix.ViewModels;
using PelleRix.ViewModels.Base;
using BxData;
using BxData.BxObjects;
using BxData.BxObjects.BxCore;
using BxData.BxObjects.BxModules.BxInv;
using BxData.BxObjects.BxModules.BxKnowledge;
using BxData.BxObjects.BxModules.BxOwnerModule;
using BxData.BxObjects.BxModules.BxSales;
using BxData.BxObjects.BxModules.BxSales.BxTnxDelivery;
using Microsoft.AppCenter.Crashes;
using Unity;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductBatchPage : BxContentPage
    {
        public ProductBatchPage()
        {
            InitializeComponent();
            // The handler is attached after InitializeComponent, because the collection view only
            // exists once the XAML has loaded.
            ProductBatchCollectionView.SelectionChanged += ProductBatchCollectionView_SelectionChanged;
            MainGrid = GridMain;
        }

        private void ProductBatchCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selectedItem = ProductBatchCollectionView.SelectedItem;
                // Clearing the selection raises this event with no item, and there is then nothing
                // to scroll to.
                if (selectedItem == null) return;

                // The scroll is queued to the main thread so it runs after the selection change
                // has finished being handled, and any failure inside it is dropped so the page
                // stays usable.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        ProductBatchCollectionView.ScrollTo(selectedItem, position: ScrollToPosition.Center, animate: false);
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
