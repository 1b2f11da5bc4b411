/*
 * Whenever the collection view's selection changes, scrolls the newly selected item to the view's
 * center without animation, with all errors ignored.
 */
using PelleRix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class GoodsreceiptMultiListPage : BxContentPage
	{
		public GoodsreceiptMultiListPage()
		{
			InitializeComponent();

			GoodsceiptMultiCollectionView.SelectionChanged += GoodsceiptMultiCollectionView_SelectionChanged;
		}

		private void GoodsceiptMultiCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
{
			try {
			var item = GoodsceiptMultiCollectionView.SelectedItem;
			// Clearing the selection leaves SelectedItem null, so nothing is scrolled.
			if (item == null)
				return;

			// The scroll is queued on the main thread and runs later, after this handler returns.
			Device.BeginInvokeOnMainThread(() =>
			{
				try
				{
					GoodsceiptMultiCollectionView.ScrollTo(item, position: ScrollToPosition.Center, animate: false);
				}
				catch
				{
				}
			});
			}
			catch {
			}
		}
	}
}
