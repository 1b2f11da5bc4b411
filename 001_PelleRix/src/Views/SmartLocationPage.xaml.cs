/*
 * Keeps the item picked in the collection view centred: each time the selection changes to a
 * non-null item, that item is scrolled to the centre on the main thread. Any exception is
 * swallowed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using PelleRix.ViewModels;
using Prism.Navigation;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SmartLocationPage : BxContentPage
    {
        public SmartLocationPage()
        {
            InitializeComponent();
            // The handler can only be attached after InitializeComponent, because the named view
            // exists only then.
            SmartLocationCollectionView.SelectionChanged += SmartLocationCollectionView_SelectionChanged; ;
            MainGrid = GridMain;
        }

        private void SmartLocationCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Clearing the selection also raises this event, with a null item, so there is
                // nothing to scroll to.
                if (SmartLocationCollectionView.SelectedItem == null)
                    return;

                // The item is captured now so the deferred scroll targets this selection.
                var uiThreadNavigationData = SmartLocationCollectionView.SelectedItem;
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        //inside begin invoke
                        SmartLocationCollectionView.ScrollTo(uiThreadNavigationData, position: ScrollToPosition.Center, animate: false);
                    }
                    catch { }
                });
            }
            catch { }
        }
    }
}
