/*
 * Xamarin.Forms page that builds its XAML layout, stores GridMain in MainGrid, and scrolls the
 * order list to centre each newly selected item without animation.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using PelleRix.ViewModels;

namespace PelleRix.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OrderViewPage : BxContentPage
	{
		public OrderViewPage()
		{
			InitializeComponent();

			OrderViewCollectionView.SelectionChanged += OrderViewCollectionView_SelectionChanged;

			MainGrid = GridMain;

		}

		void OrderViewCollectionView_SelectionChanged(System.Object sender, Xamarin.Forms.SelectionChangedEventArgs e)
		{
			try
			{
				var localSelectedItem = OrderViewCollectionView.SelectedItem;
				// A cleared selection gives null, so nothing scrolls.
				if (localSelectedItem != null)
				{
					// The scroll is posted to the main thread, and exceptions there or in this
					// handler are swallowed.
					Device.BeginInvokeOnMainThread(() =>
					{
						try
						{
							OrderViewCollectionView.ScrollTo(localSelectedItem, null, ScrollToPosition.Center, false);
						}
						catch { }
					});
				}
			}
			catch { }
		}
	}
}
