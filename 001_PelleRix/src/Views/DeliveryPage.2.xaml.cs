using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliveryPage : BxContentPage
    {
        /// <summary>
        /// XAML compiled at build time; markup errors fail the build, not runtime.
        /// </summary>
        public DeliveryPage()
        {
            InitializeComponent();
        }
    }
}
