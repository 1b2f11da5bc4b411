/*
 * Code-behind for a page whose collection view builds its items through LoadDataTemplate and,
 * after each selection change, centers the most recently selected item without animation.
 */
using System.Linq;
using PelleRix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderLineHistoryPage : BxContentPage
    {
        public OrderLineHistoryPage()
        {
            InitializeComponent();
            // Xamarin.Forms calls the LoadDataTemplate factory each time it needs a new item view.
            OrderLinesCollectionView.ItemTemplate = new DataTemplate(LoadDataTemplate);
            OrderLinesCollectionView.SelectionChanged += OrderLinesCollectionView_SelectionChanged;

            MainGrid = GridMain;
        }

        void OrderLinesCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // With multiple selection, the last entry is the most recently added item, and
                // clearing the selection yields null, so nothing scrolls.
                var selectedItem = e.CurrentSelection.LastOrDefault();
                if (selectedItem == null)
                {
                    return;
                }

                // The scroll is queued on the main thread rather than run inside the selection
                // handler.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        OrderLinesCollectionView.ScrollTo(
                            selectedItem,
                            position: ScrollToPosition.Center,
                            animate: false);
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
