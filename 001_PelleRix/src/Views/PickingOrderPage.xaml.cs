/*
 * Page that lists picking lines in a collection view and, each time a line is selected, scrolls
 * that line into view at a configurable position.
 */
using PelleRix.Controls;
using PelleRix.ViewModels;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickingOrderPage : BxContentPage
    {
        public PickingOrderPage()
        {
            InitializeComponent();
            // The loader gets this page as its parent value, so the line templates it builds can
            // reach the page.
            PickingCollectionView.ItemTemplate = new DataTemplate(new PickingLineTemplateLoader { parentValues = new object[] { this } }.LoadDataTemplate);
            
            this.PickingCollectionView.SelectionChanged += PickingCollectionView_SelectionChanged;
            MainGrid = GridMain;
        }

        private void PickingCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var item = this.PickingCollectionView.SelectedItem;
                // Clearing the selection also raises the event, with no selected item, and nothing
                // is scrolled then.
                if (item != null)
                {
                    // When SelectedItemPosition is null, the line is centred.
                    var scroll = SelectedItemPosition ?? ScrollToPosition.Center;

                    // The scroll is queued on the main thread rather than run inside the event,
                    // and any exception it throws is ignored.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        try
                        {
                            PickingCollectionView.ScrollTo(item, position: scroll, animate:false); // will make changes to main thread
                        }
                        catch { }
                    });
                }
            }
            catch { }
        }
    }
}
