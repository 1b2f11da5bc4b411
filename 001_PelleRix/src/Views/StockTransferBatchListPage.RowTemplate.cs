/*
 * Builds the batch list's row template in code. Each row is a grid with a text row and a one-unit
 * separator row below it. The six cells bind to indexer keys on the row item, while the column
 * widths, extra columns and tap command come from the collection view's binding context, so every
 * row shares one layout and one command. Each cell's visibility follows its column width through a
 * converter. Converters are looked up first in the page's resources and then in the application's.
 */
using Prism.Navigation;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using PelleRix.Controls;
using Prism.Services.Dialogs;
using ZXing.Net.Mobile.Forms;
using Xamarin.Forms;

#pragma warning disable CS0618

namespace PelleRix.Views
{
    public partial class StockTransferBatchListPage : BxContentPage
    {
        private DataTemplate CreateBatchItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new BxGrid
                {
                    ColumnSpacing = 5,
                    Padding = new Thickness(5, 5, 5, 0),
                    BackgroundColor = Color.Transparent
                };
                // The binding is sourced from the collection view rather than the row item, so
                // every row reads the same shared ExtraColumns value.
                grid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: StockTransferBatchCollectionView));

                var tap = new TapGestureRecognizer();
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: StockTransferBatchCollectionView));
                // The "." path passes the row's own item as the command parameter.
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tap);

                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });

                AddBatchColumn(grid, "WarehouseColumnWidth");
                AddBatchColumn(grid, "LocationColumnWidth");
                AddBatchColumn(grid, "BatchnoColumnWidth");
                AddBatchColumn(grid, "BatchidColumnWidth");
                AddBatchColumn(grid, "ExpiryDateColumnWidth");
                AddBatchColumn(grid, "StockQuantityColumnWidth");

                // Cell column indices 0 to 5 must match the order of the AddBatchColumn calls
                // above, or the labels will sit under the wrong widths.
                AddBatchCell(grid, "[warehouse]", null, 0, "BindingContext.WarehouseColumnWidth");
                AddBatchCell(grid, "[location]", null, 1, "BindingContext.LocationColumnWidth");
                AddBatchCell(grid, "[batchno]", null, 2, "BindingContext.BatchnoColumnWidth");
                AddBatchCell(grid, "[batchid]", null, 3, "BindingContext.BatchidColumnWidth");
                AddBatchCell(grid, "[expirydate]", FindConverter("DateTimeToStringConverter"), 4, "BindingContext.ExpiryDateColumnWidth");
                var quantityLabel = AddBatchCell(grid, "[stockquantity]", FindConverter("DoubleToStringConverter"), 5, "BindingContext.StockQuantityColumnWidth");
                quantityLabel.HorizontalOptions = LayoutOptions.End;

                var separator = new BoxView
                {
                    HeightRequest = 1,
                    BackgroundColor = Color.FromHex("#BDBDBD"),
                    Margin = new Thickness(-5, 0, -5, 0),
                    VerticalOptions = LayoutOptions.End
                };
                Grid.SetRow(separator, 1);
                // The span of 6 covers every column added above.
                Grid.SetColumnSpan(separator, 6);
                grid.Children.Add(separator);

                return grid;
            });
        }

        private void AddBatchColumn(Grid grid, string widthPath)
        {
            var column = new ColumnDefinition();
            // The width path resolves against the column's BindingContext, which the next line
            // points at the view model. TwoWay lets a width change on the column flow back to that
            // property.
            column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.TwoWay));
            column.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: StockTransferBatchCollectionView));
            grid.ColumnDefinitions.Add(column);
        }

        private Label AddBatchCell(Grid grid, string textPath, IValueConverter textConverter, int column, string widthPath)
        {
            var label = new Label { FontSize = 17 };
            label.SetBinding(Label.TextProperty, new Binding(textPath, converter: textConverter));
            Grid.SetColumn(label, column);
            // Visibility is tied to the shared column width, so hiding or showing a column is
            // driven entirely by the view model's width value.
            label.SetBinding(VisualElement.IsVisibleProperty, new Binding(widthPath, converter: FindConverter("GridLengthToBoolConverter"), source: StockTransferBatchCollectionView));
            grid.Children.Add(label);
            return label;
        }

        private IValueConverter FindConverter(string key)
        {
            // A page-level entry takes precedence over one with the same key in the application
            // resources.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (IValueConverter)value;
            return (IValueConverter)Application.Current.Resources[key];
        }
    }
}
