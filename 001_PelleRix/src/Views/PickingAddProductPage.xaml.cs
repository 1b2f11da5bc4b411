/*
 * Keeps the product list scrolled so that each newly selected item is centered on screen, with no
 * animation.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickingAddProductPage : BxContentPage
    {      

		public PickingAddProductPage ()
		{
			InitializeComponent ();

            // Subscribed after InitializeComponent, because the named CollectionView exists only
            // once the XAML is loaded.
            ProductCollectionView.SelectionChanged += ProductCollectionView_SelectionChanged;

            // Also depends on InitializeComponent having created GridMain.
            MainGrid = GridMain;
        }

        private void ProductCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var item = ProductCollectionView.SelectedItem;

                // Clearing the selection also raises this event, and then there is nothing to
                // scroll to.
                if (item == null)
                {
                    return;
                }

                // ScrollTo is dispatched to the main thread, where UI calls must run.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        ProductCollectionView.ScrollTo(item, position: ScrollToPosition.Center, animate: false);
                    }
                    catch
                    {
                        // Bloss kein ItemsSource vorhanden
                    }
                });
                
                
            }
            catch
            {
                // Nicht behandeln
            }
        }                
    }
}
