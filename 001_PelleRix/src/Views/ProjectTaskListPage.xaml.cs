/*
 * Wires the task collection view so that every non-null selection change scrolls the selected item
 * to the centre, without animation.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProjectTaskListPage : BxContentPage
    {
        public ProjectTaskListPage()
        {
            InitializeComponent();
            ProjectTaskCollectionView.SelectionChanged += ProjectTaskCollectionView_SelectionChanged;
            MainGrid = GridMain;
        }


        void ProjectTaskCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selectedItem = ProjectTaskCollectionView.SelectedItem;
                // SelectedItem is null when the selection is cleared, and then no scroll is
                // queued.
                if (selectedItem != null)
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // The lambda runs later on the main thread, after the outer try has
                        // exited, so it needs its own catch.
                        try
                        { ProjectTaskCollectionView.ScrollTo(selectedItem, position: ScrollToPosition.Center, animate: false); }
                        catch { }
                    });

            }
            catch { }
        }
    }
}
