using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlFilePath("Views\\MainPage.xaml")]
    public partial class MainPage : ContentPage { public MainPage(){ InitializeComponent(); } }
}
