/*
 * Centers the selected employee in the settings list by scrolling to it without animation, posting
 * the scroll to the main thread after each selection change.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserSettingsPage : BxContentPage
    {
        public UserSettingsPage()
        {
            InitializeComponent();
            // The handler is attached after InitializeComponent, because the collection view
            // exists only once the XAML has loaded.
            EmployeeCollectionView.SelectionChanged += EmployeeCollectionView_SelectionChanged;
        }

        private void EmployeeCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var value = EmployeeCollectionView.SelectedItem;
                // A cleared selection gives null, so nothing is scrolled.
                if (value == null)
                    return;

                // Queuing the scroll lets it run after the selection event returns, not inside it.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        // Prevents random crash, scrolling to entry resutls in infininte loop
                        EmployeeCollectionView.ScrollTo(value, null, ScrollToPosition.Center, false);
                    }
                    catch { }
                });
            }
            catch { }
        }
    }
}
