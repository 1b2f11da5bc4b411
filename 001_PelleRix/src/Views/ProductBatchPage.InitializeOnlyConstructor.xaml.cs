/*
 * Gives the XAML-compiled product batch page a parameterless constructor that only builds its
 * markup-defined layout.
 */
using System.Collections.Immutable;
using Prism.AppModel;
using Prism.Events;
using Prism.Ioc;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Unity;
using PelleRix.ViewModels;
using BxCore.Server;
using BxCore.Entities;
using PelleRix.Controls;
using Unity.Injection;

namespace PelleRix.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ProductBatchPage : BxContentPage
	{
		ProductBatchPageViewModel vm;

		public ProductBatchPage()
		{
			// Creates the XAML-declared controls; named elements stay null until this runs.
			InitializeComponent();
		}
	}
}
