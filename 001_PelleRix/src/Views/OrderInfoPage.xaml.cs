using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderInfoPage : BxContentPage
    {
        public OrderInfoPage()
        {
            InitializeComponent();
            // Client UI fields of the order head are added to this layout.
            MainFlexLayout = MainLayout;
        }
    }
}
