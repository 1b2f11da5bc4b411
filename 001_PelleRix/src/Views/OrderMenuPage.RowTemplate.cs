/*
 * Builds the row template for the order menu list in code. Each row is a grid with five data
 * columns and a separator in a second row, and a tap on the row sends the item to a command. The
 * item supplies the cell text, while column widths, label visibility and the tap command bind to
 * OrderMenuCollectionView's binding context. This lets that context decide which columns show and
 * how wide they are.
 */
using PelleRix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    public partial class OrderMenuPage : BxContentPage
    {
        private const double ListFontSize = 17;

        private static readonly Color SeparatorColor = Color.FromHex("#BDBDBD");

        private object LoadOrderMenuItemTemplate()
        {
            var grid = new BxGrid
            {
                ColumnSpacing = 5,
                Padding = new Thickness(5, 5, 5, 0),
                BackgroundColor = Color.Transparent
            };
            // The row's own binding context is the list item, so page-level values are reached by
            // sourcing the binding from the collection view.
            grid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: OrderMenuCollectionView));

            var tapGesture = new TapGestureRecognizer();
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: OrderMenuCollectionView));
            // "." passes the whole row item as the command parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            grid.GestureRecognizers.Add(tapGesture);

            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // A fixed one-unit row reserves space for the separator below the auto-height content
            // row.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });

            grid.ColumnDefinitions.Add(CreateColumnDefinition("OrdernoColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumnDefinition("CustomernameColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumnDefinition("TotalPriceColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumnDefinition("DateColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumnDefinition("YourRefColumnWidth"));

            // Column indexes must match the order of the column definitions above, and each label
            // gets the same width path so its visibility follows its column's width.
            grid.Children.Add(CreateColumnLabel("[orderno]", null, 0, "OrdernoColumnWidth"));
            grid.Children.Add(CreateColumnLabel("[customername]", null, 1, "CustomernameColumnWidth"));
            grid.Children.Add(CreateColumnLabel("[totalprice]", null, 2, "TotalPriceColumnWidth"));
            grid.Children.Add(CreateColumnLabel("[date]", GetConverter("DateTimeToStringConverter"), 3, "DateColumnWidth"));
            grid.Children.Add(CreateColumnLabel("[yourref]", null, 4, "YourRefColumnWidth"));

            var separator = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = SeparatorColor,
                Margin = new Thickness(-5, 0, -5, 0),
                VerticalOptions = LayoutOptions.End
            };
            Grid.SetRow(separator, 1);
            Grid.SetColumnSpan(separator, 5);
            grid.Children.Add(separator);

            return grid;
        }

        private ColumnDefinition CreateColumnDefinition(string widthPath)
        {
            var column = new ColumnDefinition();
            column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.OneWay));
            // Without this context, the width path would resolve against the row item instead of
            // the collection view's context.
            column.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: OrderMenuCollectionView));
            return column;
        }

        private BxListLabel CreateColumnLabel(string textPath, IValueConverter textConverter, int column, string widthPath)
        {
            var label = new BxListLabel();
            label.SetBinding(Label.TextProperty, new Binding(textPath, converter: textConverter));
            Grid.SetColumn(label, column);
            label.FontSize = ListFontSize;
            // Text color comes from the item's colorcode entry through a converter.
            label.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: GetConverter("StringToColorConverter")));
            label.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext." + widthPath, converter: GetConverter("GridLengthToBoolConverter"), source: OrderMenuCollectionView));
            return label;
        }

        private IValueConverter GetConverter(string key)
        {
            // If the page has the key but its value is not a converter, the result is null and
            // application resources are not checked.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value as IValueConverter;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value as IValueConverter;
            return null;
        }
    }
}
