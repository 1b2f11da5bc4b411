/*
 * Keeps the selected item of the page's CollectionView centred: the constructor builds the XAML
 * and subscribes, and each selection queues a non-animated scroll on the main thread.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ListViewPage : ContentPage
	{
		public ListViewPage ()
		{
			InitializeComponent ();

			// CollectionView only exists after InitializeComponent, so the subscription must come
			// after it.
			CollectionView.SelectionChanged += CollectionView_SelectionChanged;
		}

		private void CollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				var item = CollectionView.SelectedItem;
				// A cleared selection leaves SelectedItem null, so nothing is scrolled.
				if (item == null) return;

				Device.BeginInvokeOnMainThread(() =>
				{
					try
					{
						CollectionView.ScrollTo(item, position: ScrollToPosition.Center, animate: false);
					}
					catch { }
				});
			}
			catch { }
		}
	}
}
