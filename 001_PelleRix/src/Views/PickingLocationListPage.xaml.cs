namespace PelleRix.Views
{
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;

	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PickingLocationListPage : BxContentPage
	{
		#region Constructor
		public PickingLocationListPage()
		{
			#region Initialize component
			// MainGrid is assigned only after InitializeComponent, because GridMain is null until
			// the XAML is loaded.
			this.InitializeComponent();
			#endregion Initialize component

			#region Add the event handlers
			(this.PickingLocationCollectionView as CollectionView).SelectionChanged += this.PickingLocationCollectionView_SelectionChanged;
			#endregion Add the event handlers

			// Set the value for the main grid variable in the base class
			this.MainGrid = this.GridMain;
		}
		#endregion Constructor

		#region Event handlers
		private void PickingLocationCollectionView_SelectionChanged(System.Object sender, SelectionChangedEventArgs e)
		{
			// Any exception while reading the selected item or scrolling to it is ignored.

			try
			{
				// Null when the selection is cleared; nothing is scrolled then.
				object selectedItem = (this.PickingLocationCollectionView as CollectionView).SelectedItem;

				if (selectedItem != null)
				{
					// Scrolling is posted to the main thread so it runs after the selection change
					// has been handled, including selections set from the view model through the
					// two-way binding.
					Device.BeginInvokeOnMainThread(() =>
					{
						try
						{
							(this.PickingLocationCollectionView as CollectionView)
								.ScrollTo(selectedItem, position: ScrollToPosition.Center, animate: false);
						}
						catch
						{ }
					});
				}
			}
			catch
			{ }
		}
		#endregion Event handlers
	}
}
