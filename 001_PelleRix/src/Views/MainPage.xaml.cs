using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    public partial class MainPage : ContentPage { public MainPage(){ InitializeComponent(); } }
}
