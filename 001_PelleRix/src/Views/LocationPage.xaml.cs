/*
 * Keeps the selected item of LocationCollectionView centred by scrolling to it on the main thread
 * each time the selection changes, and ignores any exception along the way.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LocationPage : BxContentPage {
        public LocationPage() {
            InitializeComponent();
            InitializeLayout();
            // Subscribed after InitializeComponent, which creates LocationCollectionView.
            LocationCollectionView.SelectionChanged += LocationCollectionView_SelectionChanged;
            MainGrid = GridMain;
        }

        void LocationCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            try {
                var selectedItem = LocationCollectionView.SelectedItem;
                // A cleared selection has nothing to scroll to.
                if (selectedItem == null){
                    return;
                }
                // Posting defers the scroll until the selection event returns.
                Device.BeginInvokeOnMainThread( () => {
                    try {
                        // A null group suits ungrouped lists; false skips the animation.
                        LocationCollectionView.ScrollTo(selectedItem, null, ScrollToPosition.Center, false);
                    }
                    catch {
                    }
                });   
            }
            catch {
            }
        }
    }
}
