using System.Runtime.CompilerServices;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PelleRix.Services;

namespace PelleRix.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OrderBatchPage : BxContentPage
	{		
		/// <summary>
		/// Navigation service goes to BxContentPage; the XAML row template binds columns to the
		/// page's BindingContext.
		/// </summary>
		public OrderBatchPage (INavigationService navigationService) : base(navigationService)
		{
			// Must run first so the per-row BxGrid templates exist before anything reads them.
			InitializeComponent ();
		}
	}
}
