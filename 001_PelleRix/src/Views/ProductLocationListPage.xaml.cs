/*
 * Keeps the chosen product location in view: each time the collection view's selection changes to
 * a non-null item, the page scrolls that item to the center of the list.
 */
using PelleRix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductLocationListPage : BxContentPage
    {
        public ProductLocationListPage()
        {
            InitializeComponent();
            ProductLocationCollectionView.SelectionChanged += new System.EventHandler<Xamarin.Forms.SelectionChangedEventArgs>(ProductLocationCollectionView_SelectionChanged);
            // Hands the XAML root grid to the inherited MainGrid member.
            MainGrid = GridMain;
        }

        private void ProductLocationCollectionView_SelectionChanged(object sender, Xamarin.Forms.SelectionChangedEventArgs e)
        {
            try
            {
                var selection = ProductLocationCollectionView.SelectedItem;

                // A cleared selection leaves the scroll position unchanged.
                if (selection == null)
                {
                    return;
                }

                // The scroll is posted to the main thread rather than run inside the selection
                // handler.
                Device.BeginInvokeOnMainThread(new System.Action(() =>
                {
                    try
                    {
                        // No group is given, and false turns off the scroll animation.
                        ProductLocationCollectionView.ScrollTo(selection, null, ScrollToPosition.Center, false);
                    }
                    catch { }
                }));
            }
            catch { }
        }
    }
}
