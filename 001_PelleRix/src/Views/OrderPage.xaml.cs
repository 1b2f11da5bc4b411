/*
 * Code-behind for the order list page: after the XAML loads, it sets a code-built row template,
 * wires up selection, and centres each newly selected item in the list.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
 
namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderPage : BxContentPage
    {
        public OrderPage()
        {
            InitializeComponent();
            // The row template is built in code (OrderRowTemplate); it finds the list by name in
            // this page's name scope.
            OrderCollectionView.ItemTemplate = new DataTemplate(new OrderRowTemplate { parentValues = new object[] { this } }.LoadDataTemplate);
            OrderCollectionView.SelectionChanged += OrderCollectionView_SelectionChanged;
            // GridMain is set only after InitializeComponent has loaded the XAML, so this
            // assignment must come after that call.
            MainGrid = GridMain;
        }

        private void OrderCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selected = OrderCollectionView.SelectedItem;
                // SelectedItem is null when the selection is cleared, so no scroll is attempted.
                if (selected == null) return;
                // The scroll is queued on the main thread instead of running inside the selection
                // event.
                Device.BeginInvokeOnMainThread(() =>
                {
                    // Any exception from the scroll is swallowed.
                    try { OrderCollectionView.ScrollTo(selected, animate: false, position: ScrollToPosition.Center); } catch { }
                });
            }
            catch { }
        }
    }
}
