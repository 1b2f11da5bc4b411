/*
 * Keeps the package list's newly selected item in view by scrolling it to the centre of the list
 * whenever the selection changes.
 */
using Prism.Commands;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PackageListPage : BxContentPage
    {
        public PackageListPage()
        {
            InitializeComponent();
            PackageCollectionView.SelectionChanged += PackageCollectionView_SelectionChanged;
            MainGrid = GridMain;
        }

        void PackageCollectionView_SelectionChanged(object sender, Xamarin.Forms.SelectionChangedEventArgs e)
        {
            try
            {
                var view = PackageCollectionView;
                // Captured now, so the queued scroll targets the item selected at this event even
                // if the selection changes again.
                var selectedItem = view.SelectedItem;

                // A cleared selection leaves the scroll position unchanged.
                if (selectedItem == null)
                    return;

                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        // Scrolls to the centre without animation.
                        view.ScrollTo(selectedItem, null, ScrollToPosition.Center, false);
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
