/*
 * Constructs the page by loading its XAML layout, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PickingBatchListPage : BxContentPage
	{
		public PickingBatchListPage ()
		{
			// Creates the XAML-declared elements; named elements stay null until this runs.
			InitializeComponent ();
		}
	}
}
