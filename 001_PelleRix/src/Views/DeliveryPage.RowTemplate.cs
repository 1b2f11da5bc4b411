/*
 * Builds the delivery list's row template in code: a grid with an auto-height content row and a
 * one-unit separator row, six labels bound to indexer keys of each row item, and a tap that passes
 * the item to the list's command. Column widths and label visibility bind to width properties on
 * the collection view's binding context, so every row shares the same widths, and a label hides
 * when its width converts to false. Converters are looked up in page resources first, then in
 * application resources.
 */
using PelleRix.Controls;
using Xamarin.Forms;

namespace PelleRix.Views
{
    public partial class DeliveryPage : BxContentPage
    {
        private object LoadDataTemplate()
        {
            var grid = new BxGrid
            {
                ColumnSpacing = 5,
                Padding = new Thickness(5, 5, 5, 0),
                BackgroundColor = Color.Transparent
            };
            // The source is the collection view because the grid's own binding context is the row
            // item, not the view model.
            grid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: DeliveryCollectionView));

            var tapGesture = new TapGestureRecognizer();
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: DeliveryCollectionView));
            // The path "." passes the whole row item as the command parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            grid.GestureRecognizers.Add(tapGesture);

            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });

            grid.ColumnDefinitions.Add(CreateColumn("OrdernoColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumn("CustomernoColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumn("CustomernameColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumn("OrderlinesColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumn("PackagesColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumn("WeightColumnWidth"));

            grid.Children.Add(CreateColumnLabel("[orderno]", "BindingContext.OrdernoColumnWidth", 0));
            grid.Children.Add(CreateColumnLabel("[customerno]", "BindingContext.CustomernoColumnWidth", 1));
            grid.Children.Add(CreateColumnLabel("[customername]", "BindingContext.CustomernameColumnWidth", 2));
            grid.Children.Add(CreateColumnLabel("[orderlines]", "BindingContext.OrderlinesColumnWidth", 3));
            grid.Children.Add(CreateColumnLabel("[packages]", "BindingContext.PackagesColumnWidth", 4));
            grid.Children.Add(CreateColumnLabel("[weight]", "BindingContext.WeightColumnWidth", 5,
                (IValueConverter)FindResource("DoubleToStringConverter")));

            // The -5 side margins cancel the grid's 5-unit horizontal padding, so the line spans
            // the full row width.
            var separator = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#BDBDBD"),
                Margin = new Thickness(-5, 0, -5, 0),
                VerticalOptions = LayoutOptions.End
            };
            Grid.SetRow(separator, 1);
            // Spanning all six columns keeps the separator unbroken even when some columns are
            // hidden.
            Grid.SetColumnSpan(separator, 6);
            grid.Children.Add(separator);

            return grid;
        }

        private ColumnDefinition CreateColumn(string widthPath)
        {
            var column = new ColumnDefinition();
            // The path resolves on the view model, because the next line gives the column the
            // collection view's binding context; TwoWay lets width changes flow back to it.
            column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.TwoWay));
            column.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: DeliveryCollectionView));
            return column;
        }

        private BxListLabel CreateColumnLabel(string textPath, string widthPath, int column, IValueConverter textConverter = null)
        {
            var label = new BxListLabel();
            label.SetBinding(Label.TextProperty, new Binding(textPath, converter: textConverter));
            Grid.SetColumn(label, column);
            label.FontSize = 17;
            label.SetBinding(Label.TextColorProperty, new Binding("[colorcode]",
                converter: (IValueConverter)FindResource("StringToColorConverter")));
            label.VerticalTextAlignment = TextAlignment.Center;
            // Visibility uses the same shared width property as the matching column, read through
            // the collection view.
            label.SetBinding(VisualElement.IsVisibleProperty, new Binding(widthPath,
                converter: (IValueConverter)FindResource("GridLengthToBoolConverter"),
                source: DeliveryCollectionView));
            return label;
        }

        private object FindResource(string key)
        {
            // Resources can be null, so it is checked before the page dictionary is searched.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
