/*
 * Keeps the chosen menu entry centred on screen: the constructor hooks the list's selection event,
 * and the handler queues a scroll to that entry on the main thread, ignoring any errors.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderMenuPage : BxContentPage
    {
        public OrderMenuPage()
        {
            InitializeComponent();
            // The named view is only assigned by InitializeComponent, so the handler must be
            // attached after it.
            OrderMenuCollectionView.SelectionChanged += OrderMenuCollectionView_SelectionChanged;
        }

        private void OrderMenuCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Lấy món được chọn
                var selectedItem = OrderMenuCollectionView.SelectedItem;
                // Selection is null when cleared, so nothing scrolls.
                if (selectedItem == null)
                    return;

                // Dùng Device.BeginInvokeOnMainThread để đảm bảo cuộn sau khi UI ổn định
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        OrderMenuCollectionView.ScrollTo(selectedItem, position: ScrollToPosition.Center, animate: false);
                    }
                    catch { }
                });
            }
            catch { }
        }
    }
}
