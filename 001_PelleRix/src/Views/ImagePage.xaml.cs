/*
 * Loads the page's compiled XAML layout, then stores its GridMain element in MainGrid.
 */
using PelleRix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImagePage : BxContentPage
	{
        public ImagePage()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates GridMain from the XAML; before that
            // it is null.
            MainGrid = GridMain;
        }
    }
}
