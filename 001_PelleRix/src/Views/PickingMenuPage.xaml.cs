/*
 * Sets up the picking menu page. On UWP it turns on the ShowParkingMenu preference when that
 * preference is missing or false, then builds the menu list and keeps the selected card in view.
 * Selection handling is wired after InitializeComponent. The handler finds the selected item and
 * scrolls it to the center on the main thread.
 */
using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickingMenuPage : BxContentPage
    {
        public PickingMenuPage()
        {
            bool showParkingMenu = false;
            // Both a missing key and a stored false leave showParkingMenu false.
            if (Preferences.ContainsKey("ShowParkingMenu"))
                showParkingMenu = Preferences.Get("ShowParkingMenu", false);

            if (showParkingMenu == false)
            {
                if (Device.RuntimePlatform == "UWP")
                    Preferences.Set("ShowParkingMenu", true);
            }

            InitializeComponent();
            // DataTemplate calls this factory to build the content for each card.
            PickingMenuCollectionView.ItemTemplate = new DataTemplate(LoadPickingMenuItemTemplate);

            // Scroll de la card seleccionada en el CollectionView del menú de Picking
            PickingMenuCollectionView.SelectionChanged += PickingMenuCollectionView_SelectionChanged;
        }

        private void PickingMenuCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Single: SelectedItem | Multiple: último de CurrentSelection
                object selectedItem;

                if (PickingMenuCollectionView.SelectionMode == SelectionMode.Multiple)
                {
                    // Multiple mode takes the last entry of CurrentSelection, or null when nothing
                    // is selected.
                    selectedItem = e.CurrentSelection?.LastOrDefault();
                }
                else
                {
                    selectedItem = PickingMenuCollectionView.SelectedItem;
                }

                // A cleared selection gives null, so nothing scrolls.
                if (selectedItem == null) return;

                // The scroll is queued on the main thread. Both catch blocks discard exceptions,
                // so a failed scroll does not reach the page.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        PickingMenuCollectionView.ScrollTo(
                            item: selectedItem,
                            position: ScrollToPosition.Center,
                            animate: false
                        );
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
