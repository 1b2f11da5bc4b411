/*
 * Builds in code the row template for the page's picking-line collection view. Each row is a
 * two-row grid with seven bound labels and a thin separator. Label text and color come from
 * indexer keys on the row item. Column widths, label visibility, extra columns and the tap command
 * are bound to the collection view's BindingContext, so every row shares one page-level layout.
 * Converters are looked up by key, first in the page's resources and then in the application's.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using PelleRix.Controls;

namespace PelleRix.Views
{
    public partial class PickingLineListPage : BxContentPage
    {
        private DataTemplate CreatePickingLineTemplate()
        {
            // The factory lambda runs for each row the view creates, so every row gets its own
            // grid, gesture recognizer and bindings.
            return new DataTemplate(() =>
            {
                var grid = new BxGrid
                {
                    ColumnSpacing = 5,
                    Padding = new Thickness(5, 5, 5, 0),
                    BackgroundColor = Color.Transparent
                };
                // The source is the collection view rather than the row item, so this value is the
                // same for every row.
                grid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: PickingLineCollectionView));

                var tap = new TapGestureRecognizer();
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: PickingLineCollectionView));
                // The "." path binds to the row item itself, so the command receives the tapped
                // item as its parameter.
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tap);

                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // This fixed one-unit row holds only the separator added below.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });

                // The order of these definitions must match the column indexes 0 to 6 passed to
                // CreateColumnLabel. Each label must also use the same width path as its column.
                grid.ColumnDefinitions.Add(CreateColumnDefinition("LocationColumnWidth"));
                grid.ColumnDefinitions.Add(CreateColumnDefinition("ProductnoColumnWidth"));
                grid.ColumnDefinitions.Add(CreateColumnDefinition("ProductnameColumnWidth"));
                grid.ColumnDefinitions.Add(CreateColumnDefinition("BatchnoColumnWidth"));
                grid.ColumnDefinitions.Add(CreateColumnDefinition("QuantityColumnWidth"));
                grid.ColumnDefinitions.Add(CreateColumnDefinition("UnitColumnWidth"));
                grid.ColumnDefinitions.Add(CreateColumnDefinition("UnitfactorColumnWidth"));

                var locationLabel = CreateColumnLabel(new Binding("[location]"), 0, "LocationColumnWidth");
                grid.Children.Add(locationLabel);

                var productnoLabel = CreateColumnLabel(new Binding("[productno]"), 1, "ProductnoColumnWidth");
                productnoLabel.VerticalTextAlignment = TextAlignment.Center;
                grid.Children.Add(productnoLabel);

                var productnameLabel = CreateColumnLabel(new Binding("[productname]"), 2, "ProductnameColumnWidth");
                productnameLabel.VerticalTextAlignment = TextAlignment.Center;
                grid.Children.Add(productnameLabel);

                var batchnoLabel = CreateColumnLabel(new Binding("[batchno]"), 3, "BatchnoColumnWidth");
                grid.Children.Add(batchnoLabel);

                // For example, quantity 3 and pickingquantity 10 display as "3/10".
                var quantityBinding = new MultiBinding
                {
                    StringFormat = "{0}/{1}",
                    Bindings =
                    {
                        new Binding("[quantity]"),
                        new Binding("[pickingquantity]")
                    }
                };
                var quantityLabel = CreateColumnLabel(quantityBinding, 4, "QuantityColumnWidth");
                quantityLabel.VerticalTextAlignment = TextAlignment.Center;
                quantityLabel.HorizontalOptions = LayoutOptions.End;
                grid.Children.Add(quantityLabel);

                var unitLabel = CreateColumnLabel(new Binding("[unitname]"), 5, "UnitColumnWidth");
                unitLabel.VerticalTextAlignment = TextAlignment.Center;
                grid.Children.Add(unitLabel);

                var unitfactorLabel = CreateColumnLabel(new Binding("[unitfactor]", converter: GetConverter("DoubleToStringConverter")), 6, "UnitfactorColumnWidth");
                unitfactorLabel.VerticalTextAlignment = TextAlignment.Center;
                unitfactorLabel.HorizontalOptions = LayoutOptions.End;
                grid.Children.Add(unitfactorLabel);

                // The horizontal margin of -5 cancels the grid's left and right padding of 5, so
                // the line runs across the full row width.
                var separator = new BoxView
                {
                    HeightRequest = 1,
                    BackgroundColor = Color.FromHex("#BDBDBD"),
                    Margin = new Thickness(-5, 0, -5, 0),
                    VerticalOptions = LayoutOptions.End
                };
                Grid.SetRow(separator, 1);
                // A span of 7 covers every column defined above. Adding a column means raising
                // this count.
                Grid.SetColumnSpan(separator, 7);
                grid.Children.Add(separator);

                return grid;
            });
        }

        private ColumnDefinition CreateColumnDefinition(string widthPath)
        {
            var column = new ColumnDefinition();
            // The width path is resolved against the BindingContext set on the next line, which is
            // the collection view's context rather than the row item. Because the binding is
            // TwoWay, width changes are written back there.
            column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.TwoWay));
            column.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: PickingLineCollectionView));
            return column;
        }

        private BxListLabel CreateColumnLabel(BindingBase textBinding, int column, string widthPath)
        {
            var label = new BxListLabel { FontSize = 17 };
            label.SetBinding(Label.TextProperty, textBinding);
            Grid.SetColumn(label, column);
            label.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: GetConverter("StringToColorConverter")));
            // Visibility is derived from the same width path as the column, so a label's
            // visibility follows its column's width through the converter.
            label.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext." + widthPath, converter: GetConverter("GridLengthToBoolConverter"), source: PickingLineCollectionView));
            return label;
        }

        private IValueConverter GetConverter(string key)
        {
            // A value found here is cast with "as", so an entry of another type yields null and
            // does not fall back to application resources.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value as IValueConverter;
            return Application.Current.Resources[key] as IValueConverter;
        }
    }
}
