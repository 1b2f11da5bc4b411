/*
 * Creates the location page, whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using PelleRix.Helpers.Util.Ext;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LocationPage : BxContentPage
	{
		public LocationPage ()
		{
            // Controls named in the XAML are null until this call builds them.
            InitializeComponent();
		}
	}
}
