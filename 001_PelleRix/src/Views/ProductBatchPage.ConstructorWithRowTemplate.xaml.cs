/*
 * Builds each row of the product batch list in code rather than XAML. Each row is a grid with six
 * columns whose widths are bound two-way to properties on the collection view's binding context,
 * so every row reads and writes one shared set of widths. Each label reads one key from the row
 * item through an indexer path, and its visibility follows its column's width through a converter.
 * Tapping a row sends the row item to the context's ItemTappedCommand. A one-unit second row holds
 * a divider line.
 */
using System.Data.Common;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Prism.Navigation;
using Prism.Services;
using PelleRix.Controls;
using System.Linq.Expressions;
using System.Net.Http;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductBatchPage : BxContentPage
    {
		public ProductBatchPage ()
		{
			// Must run first, because it creates ProductBatchCollectionView, which the template
			// lambda below refers to.
			InitializeComponent ();

            // The factory runs each time the view creates a row, so each row gets its own grid,
            // columns, labels and recognizer.
            ProductBatchCollectionView.ItemTemplate = new DataTemplate(() =>
            {
                var grid = new BxGrid() { ColumnSpacing = 5, Padding = new Thickness(5, 5, 5, 0), BackgroundColor = Color.Transparent };
                // A row's own BindingContext is its item, so bindings that need the page-level
                // context use the collection view as their source and prefix the path with
                // BindingContext.
                grid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: ProductBatchCollectionView));

                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: ProductBatchCollectionView));
                // The "." path makes the tapped row's item the command parameter.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGestureRecognizer);
 
                // Row 0 sizes to the labels, and row 1 has a fixed height of 1 to hold the
                // divider.
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });

                var warehouseColumn = new ColumnDefinition();
                // TwoWay means a width the column takes on is written back to the shared context
                // property, not only read from it.
                warehouseColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("WarehouseColumnWidth", mode: BindingMode.TwoWay));
                // A ColumnDefinition does not take the item as its context here, so it is pointed
                // at the collection view's context; without this the width path would have no
                // matching source.
                warehouseColumn.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: ProductBatchCollectionView));
                grid.ColumnDefinitions.Add(warehouseColumn);
                var locationColumn = new ColumnDefinition();
                locationColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("LocationColumnWidth", mode: BindingMode.TwoWay));
                locationColumn.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: ProductBatchCollectionView));
                grid.ColumnDefinitions.Add(locationColumn);
                var batchnoColumn = new ColumnDefinition();
                batchnoColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("BatchnoColumnWidth", mode: BindingMode.TwoWay));
                batchnoColumn.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: ProductBatchCollectionView));
                // Columns are added in the same order as the Grid.SetColumn indices 0 to 5 used
                // for the labels, so the order of these blocks must not change.
                grid.ColumnDefinitions.Add(batchnoColumn);
                var batchidColumn = new ColumnDefinition();
                batchidColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("BatchidColumnWidth", mode: BindingMode.TwoWay));
                batchidColumn.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: ProductBatchCollectionView));
                grid.ColumnDefinitions.Add(batchidColumn);
                var expiryDateColumn = new ColumnDefinition();
                expiryDateColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("ExpiryDateColumnWidth", mode: BindingMode.TwoWay));
                expiryDateColumn.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: ProductBatchCollectionView));
                grid.ColumnDefinitions.Add(expiryDateColumn);
                var stockQuantityColumn = new ColumnDefinition();
                stockQuantityColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("StockQuantityColumnWidth", mode: BindingMode.TwoWay));
                stockQuantityColumn.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: ProductBatchCollectionView));
                grid.ColumnDefinitions.Add(stockQuantityColumn);

                var warehouseLabel = new Label();
                // The bracketed path calls the item's indexer with the key "warehouse", so the row
                // item must expose a string-keyed indexer.
                warehouseLabel.SetBinding(Label.TextProperty, new Binding("[warehouse]"));
                Grid.SetColumn(warehouseLabel, 0);
                warehouseLabel.FontSize = 17;
                // The resource is looked up and cast each time a row is built; a missing key makes
                // the ResourceDictionary indexer throw, and a value of another type fails the
                // cast.
                warehouseLabel.SetBinding(Label.IsVisibleProperty, new Binding("BindingContext.WarehouseColumnWidth", converter: (IValueConverter)Application.Current.Resources["GridLengthToBoolConverter"], source: ProductBatchCollectionView));
                grid.Children.Add(warehouseLabel);
                var locationLabel = new Label();
                locationLabel.SetBinding(Label.TextProperty, new Binding("[location]"));
                Grid.SetColumn(locationLabel, 1);
                locationLabel.FontSize = 17;
                locationLabel.SetBinding(Label.IsVisibleProperty, new Binding("BindingContext.LocationColumnWidth", converter: (IValueConverter)Application.Current.Resources["GridLengthToBoolConverter"], source: ProductBatchCollectionView));
                grid.Children.Add(locationLabel);

                var batchnoLabel = new Label();
                batchnoLabel.SetBinding(Label.TextProperty, new Binding("[batchno]"));
                Grid.SetColumn(batchnoLabel, 2);
                batchnoLabel.FontSize = 17;
                batchnoLabel.SetBinding(Label.IsVisibleProperty, new Binding("BindingContext.BatchnoColumnWidth", converter: (IValueConverter)Application.Current.Resources["GridLengthToBoolConverter"], source: ProductBatchCollectionView));
                grid.Children.Add(batchnoLabel);
                var batchidLabel = new Label();
                batchidLabel.SetBinding(Label.TextProperty, new Binding("[batchid]"));
                Grid.SetColumn(batchidLabel, 3);
                batchidLabel.FontSize = 17;
                batchidLabel.SetBinding(Label.IsVisibleProperty, new Binding("BindingContext.BatchidColumnWidth", converter: (IValueConverter)Application.Current.Resources["GridLengthToBoolConverter"], source: ProductBatchCollectionView));
                grid.Children.Add(batchidLabel);

                var expiryDateLabel = new Label();
                // The expiry value is turned into text through DateTimeToStringConverter instead
                // of its default string form.
                expiryDateLabel.SetBinding(Label.TextProperty, new Binding("[expirydate]", converter: (IValueConverter)Application.Current.Resources["DateTimeToStringConverter"]));
                Grid.SetColumn(expiryDateLabel, 4);
                expiryDateLabel.FontSize = 17;
                expiryDateLabel.SetBinding(Label.IsVisibleProperty, new Binding("BindingContext.ExpiryDateColumnWidth", converter: (IValueConverter)Application.Current.Resources["GridLengthToBoolConverter"], source: ProductBatchCollectionView));
                grid.Children.Add(expiryDateLabel);

                // End alignment pushes the quantity to the right edge of its column.
                var stockQuantityLabel = new Label { HorizontalOptions = LayoutOptions.End };
                stockQuantityLabel.SetBinding(Label.TextProperty, new Binding("[stockquantity]", converter: (IValueConverter)Application.Current.Resources["DoubleToStringConverter"]));
                Grid.SetColumn(stockQuantityLabel, 5);
                stockQuantityLabel.FontSize = 17;
                stockQuantityLabel.SetBinding(Label.IsVisibleProperty, new Binding("BindingContext.StockQuantityColumnWidth", converter: (IValueConverter)Application.Current.Resources["GridLengthToBoolConverter"], source: ProductBatchCollectionView));
                grid.Children.Add(stockQuantityLabel);

				// Each channel is 189/255f, about 0.74, which gives a light gray. The -5 side
				// margins cancel the grid's 5-unit left and right padding, so the line reaches the
				// row edges.
				var splitter = new BoxView { HeightRequest = 1, BackgroundColor = new Xamarin.Forms.Color(189 / 255f, 189 / 255f, 189 / 255f, 1), Margin = new Thickness(-5, 0, -5, 0), VerticalOptions = LayoutOptions.End };
				Grid.SetRow(splitter, 1);
				// A span of 6 covers every column, so the divider runs under the whole row.
				Grid.SetColumnSpan(splitter, 6);
				grid.Children.Add(splitter);

				// The grid becomes the root view of the row.
				return grid;
            });
		}
	}
}
