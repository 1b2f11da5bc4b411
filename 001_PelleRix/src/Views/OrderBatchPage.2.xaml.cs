using System.Runtime.CompilerServices;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PelleRix.Controls;

namespace PelleRix.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OrderBatchPage : BxContentPage
	{
		private BxGrid GridMain;
		private Label TotalQuantityHeader;
		private Label TotalQuantity;
		private Label QuantityHeader;
		private BxEntry Quantity;
		private Label BatchLocationHeader;
		private Label BatchLocation;
		private Label BatchExpiryDateHeader;
		private Label BatchExpiryDate;
		private CollectionView OrderBatchCollectionView;

		/// <summary>
		/// The layout is built in code (InitializeComponent); the row template binds columns to the
		/// page's BindingContext.
		/// </summary>
		public OrderBatchPage ()
		{
			// Must run first so the per-row BxGrid templates exist before anything reads them.
			InitializeComponent ();
			MainGrid = GridMain;
		}

		/// <summary>
		/// Row of the batch list: batch number, location and quantity, each column sized and shown
		/// by the view model's width.
		/// </summary>
		private sealed class ItemTemplateLoader
		{
			internal object[] parentValues;
			internal OrderBatchPage root;

			internal object LoadDataTemplate()
			{
				var list = root.OrderBatchCollectionView;
				var grid = new BxGrid { ColumnSpacing = 5d, Padding = new Thickness(5d, 5d, 5d, 0d), BackgroundColor = Color.Transparent };
				grid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: list));
				var tap = new TapGestureRecognizer();
				tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: list));
				tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
				grid.GestureRecognizers.Add(tap);
				grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
				grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1d) });
				var columns = new[] { ("BatchnoColumnWidth", "[batchno]", (IValueConverter)null), ("LocationColumnWidth", "[location]", null), ("QuantityColumnWidth", "[quantity]", new DoubleToStringConverter()) };
				for (int i = 0; i < columns.Length; i++)
				{
					var column = new ColumnDefinition();
					column.SetBinding(ColumnDefinition.WidthProperty, new Binding(columns[i].Item1, BindingMode.TwoWay));
					column.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: list));
					grid.ColumnDefinitions.Add(column);
					var label = new Label { FontSize = 17d };
					label.SetBinding(Label.TextProperty, new Binding(columns[i].Item2, converter: columns[i].Item3));
					label.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext." + columns[i].Item1, converter: new GridLengthToBoolConverter(), source: list));
					if (columns[i].Item3 != null)
						label.HorizontalOptions = LayoutOptions.End;
					Grid.SetColumn(label, i);
					grid.Children.Add(label);
				}
				var separator = new BoxView { HeightRequest = 1d, BackgroundColor = Color.FromHex("#bdbdbd"), Margin = new Thickness(-5d, 0d, -5d, 0d), VerticalOptions = LayoutOptions.End };
				Grid.SetRow(separator, 1);
				Grid.SetColumnSpan(separator, 3);
				grid.Children.Add(separator);
				return grid;
			}
		}
	}
}
