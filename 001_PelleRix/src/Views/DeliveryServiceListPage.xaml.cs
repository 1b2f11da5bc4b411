/*
 * Keeps the chosen delivery service in view by scrolling the collection view so the most recently
 * selected item sits centered, with no animation, each time the selection changes.
 */
using Prism;
using Prism.Commands;
using Prism.Mvvm;
using System.Collections.Immutable;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliveryServiceListPage
    {
        public DeliveryServiceListPage()
        {
            InitializeComponent();
            // The named collection view field is assigned by InitializeComponent, so subscribing
            // must come after it.
            DeliveryServiceCollectionView.SelectionChanged += DeliveryServiceCollectionView_SelectionChanged;
        }

        void DeliveryServiceCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // LastOrDefault picks the newest entry when several are selected; an empty or
                // cleared selection yields null and nothing scrolls.
                var selectedItem = e.CurrentSelection.LastOrDefault();
                if (selectedItem == null)
                    return;

                // The scroll is queued on the main thread, so it runs after this handler returns.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        DeliveryServiceCollectionView.ScrollTo(selectedItem,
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
