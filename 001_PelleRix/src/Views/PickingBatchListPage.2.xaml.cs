using PelleRix.ContentPages;
using PelleRix.Controls;
using PelleRix.PageModels;
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickingBatchListPage : BxContentPage
    {
        /// <summary>
        /// Code-behind only scrolls the list to the top; bindings, columns and commands are wired
        /// to the page model in XAML.
        /// </summary>
        public PickingBatchListPage()
        {
            InitializeComponent();

            // Deferred to a later main-thread pass so the scroll runs after InitializeComponent
            // returns.
            Device.BeginInvokeOnMainThread(() =>
            {
                PickingBatchCollectionView.ScrollTo(0);
            });
        }
    }
}
