/*
 * Builds the project list page and, when the collection view's selection changes to an item,
 * scrolls that item to the centre of the list on the main thread without animation.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProjectListPage : BxContentPage
    {
        public ProjectListPage()
        {
            InitializeComponent();

            // The handler is attached after InitializeComponent, which creates the named
            // collection view.
            ProjectCollectionView.SelectionChanged += ProjectCollectionView_SelectionChanged;
            MainGrid = GridMain;
        }

        private void ProjectCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selectedProject = ProjectCollectionView.SelectedItem;

                // A cleared selection yields null, so nothing scrolls.
                if (selectedProject == null) return;

                // The scroll is queued for the main thread, and any exception it throws is
                // swallowed.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        ProjectCollectionView.ScrollTo(selectedProject, null, ScrollToPosition.Center, false);
                    }
                    catch { }
                });
            }
            catch { }
        }
    }
}
