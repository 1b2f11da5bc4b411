/*
 * Builds the picking menu page, first switching the stored "ShowParkingMenu" preference on for UWP
 * devices where it is off or unset, then assigning the page items before loading the XAML.
 */
using Plugin.Media;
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
            // Starts false so a missing key counts as off.
            bool showParkingMenu = false;
            if (Preferences.ContainsKey("ShowParkingMenu"))
                showParkingMenu = Preferences.Get("ShowParkingMenu", false);

            if (showParkingMenu == false)
            {
                // Only UWP turns the flag on; other platforms leave the stored value untouched.
                if (Device.RuntimePlatform == "UWP")
                    Preferences.Set("ShowParkingMenu", true);
            }

            // Required - The Page ItemSource needs to be set
            // before the BindingContext in the xaml
            this.Items = PickingMenuCollectionView;
			InitializeComponent();
		}
    }
}
