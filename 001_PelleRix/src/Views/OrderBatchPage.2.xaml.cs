/*
 * Builds each row of the order batch list in code as a grid with three columns (batch number,
 * location, quantity) above a one-unit separator row. Each column's width is two-way bound to a
 * width property on the collection view's binding context. Each label's visibility comes from that
 * same width through a converter, so a column is hidden by its width. Tapping a row runs the
 * context's ItemTappedCommand with the row's item. The loader's root must be set before
 * LoadDataTemplate runs, because the collection view and converters are read from that page.
 */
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
			InitializeComponent ();
			// Runs after InitializeComponent so the base page's MainGrid receives the grid built
			// by that step.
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
				// Extra columns come from the list's view model, not from the row item.
				grid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: list));
				var tap = new TapGestureRecognizer();
				tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: list));
				// The "." path passes the row's own data item as the command parameter.
				tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
				grid.GestureRecognizers.Add(tap);
				grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
				// Row 1 is a fixed one-unit row that holds only the separator line.
				grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1d) });
				// Both converters are looked up by key in the page resources, so those keys must
				// exist there.
				var gridLengthToBoolConverter = (IValueConverter)root.Resources["GridLengthToBoolConverter"];
				var doubleToStringConverter = (IValueConverter)root.Resources["DoubleToStringConverter"];

				var batchnoColumn = new ColumnDefinition();
				batchnoColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("BatchnoColumnWidth", BindingMode.TwoWay));
				// The column's binding context is switched to the list's view model, so the width
				// path above resolves there instead of on the row item. Two-way mode writes width
				// changes back to the view model.
				batchnoColumn.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: list));
				grid.ColumnDefinitions.Add(batchnoColumn);
				var batchno = new Label { FontSize = 17d };
				// The indexer path reads the "batchno" entry from the row item by key.
				batchno.SetBinding(Label.TextProperty, "[batchno]");
				batchno.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.BatchnoColumnWidth", converter: gridLengthToBoolConverter, source: list));
				Grid.SetColumn(batchno, 0);
				grid.Children.Add(batchno);

				var locationColumn = new ColumnDefinition();
				locationColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("LocationColumnWidth", BindingMode.TwoWay));
				locationColumn.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: list));
				grid.ColumnDefinitions.Add(locationColumn);
				var location = new Label { FontSize = 17d };
				location.SetBinding(Label.TextProperty, "[location]");
				location.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.LocationColumnWidth", converter: gridLengthToBoolConverter, source: list));
				Grid.SetColumn(location, 1);
				grid.Children.Add(location);

				var quantityColumn = new ColumnDefinition();
				quantityColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("QuantityColumnWidth", BindingMode.TwoWay));
				quantityColumn.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: list));
				grid.ColumnDefinitions.Add(quantityColumn);
				var quantity = new Label { FontSize = 17d, HorizontalOptions = LayoutOptions.End };
				// The quantity is a double and is turned into display text by the converter.
				quantity.SetBinding(Label.TextProperty, new Binding("[quantity]", converter: doubleToStringConverter));
				quantity.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.QuantityColumnWidth", converter: gridLengthToBoolConverter, source: list));
				Grid.SetColumn(quantity, 2);
				grid.Children.Add(quantity);

				// Left and right margins of -5 cancel the grid's 5-unit side padding, so the line
				// reaches both row edges.
				var separator = new BoxView { HeightRequest = 1d, BackgroundColor = Color.FromHex("#bdbdbd"), Margin = new Thickness(-5d, 0d, -5d, 0d), VerticalOptions = LayoutOptions.End };
				Grid.SetRow(separator, 1);
				// Spans all three columns so the line runs under the whole row.
				Grid.SetColumnSpan(separator, 3);
				grid.Children.Add(separator);
				return grid;
			}
		}
	}
}
