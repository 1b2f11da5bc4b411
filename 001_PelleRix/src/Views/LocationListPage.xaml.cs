/*
 * Keeps the selected location centered in the list: whenever the list's selection changes, it
 * scrolls that item to the middle. The constructor loads the XAML layout first, then wires the
 * handler and passes the root grid to the base page.
 */
using PelleRix.Controls;
using PelleRix.ViewModels;
using PelleRix.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Device = Xamarin.Forms.Device;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LocationListPage : BxContentPage
    {
        public LocationListPage()
        {
            InitializeComponent();
            LocationCollectionView.SelectionChanged += LocationCollectionView_SelectionChanged;
            MainGrid = GridMain;
        }

        void LocationCollectionView_SelectionChanged(object sender, Xamarin.Forms.SelectionChangedEventArgs e)
        {
            try
            {
				var selectedItem = LocationCollectionView.SelectedItem;
                // A cleared selection arrives as null, so nothing scrolls.
                if (selectedItem == null) return;
                // Schedule the scroll operation on the main thread
                Device.BeginInvokeOnMainThread(() =>
                {
                    // A failed scroll is swallowed inside the queued callback.
                    try { LocationCollectionView.ScrollTo(selectedItem, position: ScrollToPosition.Center, animate: false); } catch { }
                });
            }
            catch { }
        }
    }
}
