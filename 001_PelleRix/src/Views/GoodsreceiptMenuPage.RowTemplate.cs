/*
 * Builds the row view that the goods-receipt collection view shows for each item, in code: a grid
 * with four text columns and a thin bottom separator. Column widths and label visibility bind to
 * width values on the collection view's binding context rather than on the row item, so every row
 * shares the same widths. Tapping a row sends that row's item to the context's tapped command.
 */
namespace PelleRix.Views
{
    using PelleRix.Controls;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class GoodsreceiptMenuPage : BxContentPage
    {
        private View LoadItemTemplate()
        {
            var grid = new BxGrid
            {
                ColumnSpacing = 5,
                Padding = new Thickness(5, 5, 5, 0),
                BackgroundColor = Color.Transparent
            };
            grid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: GoodsreceiptMenuCollectionView));

            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: GoodsreceiptMenuCollectionView));
            // The "." path passes the row's whole data item as the command parameter.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            grid.GestureRecognizers.Add(tap);

            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // This 1-unit row holds only the separator.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });

            grid.ColumnDefinitions.Add(CreateColumn("OrderIdColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumn("OrdernoColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumn("SuppliernameColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumn("ReferenceColumnWidth"));

            // Column indexes 0 to 3 here must match the order in which the columns were added
            // above.
            grid.Children.Add(CreateColumnLabel("[orderid]", 0, "OrderIdColumnWidth"));
            grid.Children.Add(CreateColumnLabel("[receivelist]", 1, "OrdernoColumnWidth"));
            grid.Children.Add(CreateColumnLabel("[suppliername]", 2, "SuppliernameColumnWidth"));
            grid.Children.Add(CreateColumnLabel("[reference]", 3, "ReferenceColumnWidth"));

            var separator = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#BDBDBD"),
                Margin = new Thickness(-5, 0, -5, 0),
                VerticalOptions = LayoutOptions.End
            };
            Grid.SetRow(separator, 1);
            // Spans all four columns.
            Grid.SetColumnSpan(separator, 4);
            grid.Children.Add(separator);

            return grid;
        }

        private ColumnDefinition CreateColumn(string widthPath)
        {
            var column = new ColumnDefinition();
            // The width path resolves against the collection view's context set on the next line,
            // not the row item. Two-way mode lets a width change on the column write back to that
            // shared value.
            column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.TwoWay));
            column.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: GoodsreceiptMenuCollectionView));
            return column;
        }

        private BxListLabel CreateColumnLabel(string field, int column, string widthPath)
        {
            var label = new BxListLabel
            {
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 17
            };
            label.SetBinding(Label.TextProperty, new Binding(field));
            Grid.SetColumn(label, column);
            // Text colour comes from the item's colorcode field through the converter found under
            // StringToColorConverter.
            label.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: FindConverter("StringToColorConverter")));
            // Visibility follows the same width value as the label's column, through the converter
            // found under GridLengthToBoolConverter.
            label.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext." + widthPath, converter: FindConverter("GridLengthToBoolConverter"), source: GoodsreceiptMenuCollectionView));
            return label;
        }

        private IValueConverter FindConverter(string key)
        {
            // A converter in the page's own resources takes priority over one in the application
            // resources with the same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return (IValueConverter)value;
            }

            return (IValueConverter)Application.Current.Resources[key];
        }
    }
}
