/*
 * Builds in code the row template for the picking-batch list: a grid with six columns, one label
 * per column, and a thin separator line in a second row. Each row's binding context is its item,
 * so cell text binds to the item directly. Column widths, label visibility and the tap command
 * bind through the named collection view's binding context instead. Converters are looked up in
 * page resources first, then in application resources.
 */
using PelleRix.Controls;
using Xamarin.Forms;

namespace PelleRix.Views
{
    public partial class PickingBatchListPage : BxContentPage
    {
        object LoadDataTemplate()
        {
            var collectionView = FindByName("PickingBatchCollectionView");

            var grid = new BxGrid
            {
                ColumnSpacing = 5d,
                Padding = new Thickness(5d, 5d, 5d, 0d),
                BackgroundColor = Color.Transparent
            };
            // The source is set explicitly because the grid's own binding context is the row item,
            // not the page model.
            grid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: collectionView));

            var tapGesture = new TapGestureRecognizer();
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: collectionView));
            // Path "." passes the whole row item to the tap command.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            grid.GestureRecognizers.Add(tapGesture);

            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // A fixed height of 1 reserves this row for the separator BoxView added at the end.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1d) });

            grid.ColumnDefinitions.Add(CreateColumn("WarehouseColumnWidth", collectionView));
            grid.ColumnDefinitions.Add(CreateColumn("LocationColumnWidth", collectionView));
            grid.ColumnDefinitions.Add(CreateColumn("BatchnoColumnWidth", collectionView));
            grid.ColumnDefinitions.Add(CreateColumn("BatchidColumnWidth", collectionView));
            grid.ColumnDefinitions.Add(CreateColumn("ExpiryDateColumnWidth", collectionView));
            grid.ColumnDefinitions.Add(CreateColumn("StockQuantityColumnWidth", collectionView));

            grid.Children.Add(CreateCell("[warehouse]", null, 0, "BindingContext.WarehouseColumnWidth", collectionView));
            grid.Children.Add(CreateCell("[location]", null, 1, "BindingContext.LocationColumnWidth", collectionView));
            grid.Children.Add(CreateCell("[batchno]", null, 2, "BindingContext.BatchnoColumnWidth", collectionView));
            grid.Children.Add(CreateCell("[batchid]", null, 3, "BindingContext.BatchidColumnWidth", collectionView));
            grid.Children.Add(CreateCell("[expirydate]", GetConverter("DateTimeToStringConverter"), 4, "BindingContext.ExpiryDateColumnWidth", collectionView));

            // Kept in a variable so it can be right-aligned before it is added.
            var stockQuantityLabel = CreateCell("[stockquantity]", GetConverter("DoubleToStringConverter"), 5, "BindingContext.StockQuantityColumnWidth", collectionView);
            stockQuantityLabel.HorizontalOptions = LayoutOptions.End;
            grid.Children.Add(stockQuantityLabel);

            // The -5 horizontal margins cancel the grid's left and right padding of 5, so the line
            // runs edge to edge.
            var boxview = new BoxView
            {
                HeightRequest = 1d,
                BackgroundColor = new Color(0.7411764860153198, 0.7411764860153198, 0.7411764860153198, 1d),
                Margin = new Thickness(-5d, 0d, -5d, 0d),
                VerticalOptions = LayoutOptions.End
            };
            Grid.SetRow(boxview, 1);
            // Spanning all six columns keeps the line unbroken under every cell.
            Grid.SetColumnSpan(boxview, 6);
            grid.Children.Add(boxview);

            return grid;
        }

        ColumnDefinition CreateColumn(string widthPath, object source)
        {
            var column = new ColumnDefinition();
            // OneTime reads the width once when the binding resolves, so later changes to the
            // width property do not resize the column.
            column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.OneTime));
            // The column takes the collection view's context, so a width path such as
            // "WarehouseColumnWidth" resolves on the page model.
            column.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: source));
            return column;
        }

        Label CreateCell(string textPath, IValueConverter textConverter, int column, string widthPath, object source)
        {
            var label = new Label();
            // Bracketed paths like "[warehouse]" use the row item's indexer.
            label.SetBinding(Label.TextProperty, new Binding(textPath, converter: textConverter));
            Grid.SetColumn(label, column);
            label.FontSize = 17d;
            // Visibility follows the same width as the column, through a converter from GridLength
            // to bool.
            label.SetBinding(VisualElement.IsVisibleProperty, new Binding(widthPath, converter: GetConverter("GridLengthToBoolConverter"), source: source));
            return label;
        }

        IValueConverter GetConverter(string key)
        {
            // A page-level resource wins, and a value stored under the key that is not an
            // IValueConverter makes the cast throw.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (IValueConverter)value;
            return (IValueConverter)Application.Current.Resources[key];
        }
    }
}
