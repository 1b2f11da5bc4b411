using Prism.Services;
using System;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ValidationPage : BxContentPage
    {
        public ValidationPage()
        {
            InitializeComponent();
            // The handler is attached after InitializeComponent because the collection view exists
            // only once the XAML has loaded.
            ValidationCollectionView.SelectionChanged += PickingConfirmationCollectionView_SelectionChanged;
            //Setting our local Grid to be our MainGrid
            MainGrid = GridMain;
        }

        private void PickingConfirmationCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //This is used so we can scroll to an item even if its height size is not the same
            try
            {
                var selectedItem = this.ValidationCollectionView.SelectedItem;
                // Clearing the selection raises this event with a null item; there is nothing to
                // scroll to then.
                if (selectedItem == null)
                    return;
                // Scrolling is posted to the main thread so it runs after the selection change has
                // finished, letting rows of differing heights be measured before centring the
                // selected item.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        this.ValidationCollectionView.ScrollTo(selectedItem, position: ScrollToPosition.Center, animate: false);
                    }
                    catch
                    {
                    }
                });
            }
            catch (Exception ex)
            {
            }
        }
    }
}
