/*
 * Builds the row template for the picking-location list and resolves the converters it needs. Each
 * row is a two-column grid whose column widths, extra columns and tap command come from the
 * collection view's binding context, while the label text comes from the row item. Each label is
 * hidden whenever its column width converts to false. FindResource looks in the page's resources
 * first, then in the application's resources.
 */
using Prism.Navigation;
using PelleRix.Controls;
using Xamarin.Forms;

namespace PelleRix.Views
{
    public partial class PickingLocationPage : BxContentPage
    {
        private DataTemplate CreateLocationItemTemplate()
        {
            // The factory runs once for each row the view creates, so every row gets its own grid,
            // gesture and bindings.
            return new DataTemplate(() =>
            {
                var grid = new BxGrid
                {
                    ColumnSpacing = 5,
                    Padding = new Thickness(5, 5, 5, 0),
                    BackgroundColor = Color.Transparent
                };
                // The source is the collection view, so the path resolves against the page's
                // context rather than the row item.
                grid.SetBinding(BxGrid.ExtraColumnsProperty,
                    new Binding("BindingContext.ExtraColumns", source: PickingLocationCollectionView));

                var tapGesture = new TapGestureRecognizer();
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.ItemTappedCommand", source: PickingLocationCollectionView));
                // The "." path passes the row item itself to the tapped command.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGesture);

                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // The second row is a fixed one-unit strip that holds only the separator.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });

                var locationColumn = new ColumnDefinition();
                locationColumn.SetBinding(ColumnDefinition.WidthProperty,
                    new Binding("LocationColumnWidth", BindingMode.TwoWay));
                // This points the column at the collection view's context so the width path
                // resolves there. Because the width binding is TwoWay, a width set on the column
                // also flows back to that shared property.
                locationColumn.SetBinding(BindableObject.BindingContextProperty,
                    new Binding("BindingContext", source: PickingLocationCollectionView));
                grid.ColumnDefinitions.Add(locationColumn);

                var quantityColumn = new ColumnDefinition();
                quantityColumn.SetBinding(ColumnDefinition.WidthProperty,
                    new Binding("QuantityColumnWidth", BindingMode.TwoWay));
                quantityColumn.SetBinding(BindableObject.BindingContextProperty,
                    new Binding("BindingContext", source: PickingLocationCollectionView));
                grid.ColumnDefinitions.Add(quantityColumn);

                var gridLengthToBoolConverter = (IValueConverter)FindResource("GridLengthToBoolConverter");

                var locationLabel = new Label { FontSize = 17 };
                // The indexer path reads the "location" key from the row item, so items must
                // support a string indexer.
                locationLabel.SetBinding(Label.TextProperty, new Binding("[location]"));
                Grid.SetColumn(locationLabel, 0);
                // Visibility follows the same width property as the column, so a column converted
                // to false also hides its label.
                locationLabel.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("BindingContext.LocationColumnWidth", converter: gridLengthToBoolConverter, source: PickingLocationCollectionView));
                grid.Children.Add(locationLabel);

                var quantityLabel = new Label
                {
                    FontSize = 17,
                    HorizontalOptions = LayoutOptions.End
                };
                quantityLabel.SetBinding(Label.TextProperty,
                    new Binding("[quantity]", converter: (IValueConverter)FindResource("DoubleToStringConverter")));
                Grid.SetColumn(quantityLabel, 1);
                quantityLabel.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("BindingContext.QuantityColumnWidth", converter: gridLengthToBoolConverter, source: PickingLocationCollectionView));
                grid.Children.Add(quantityLabel);

                var separator = new BoxView
                {
                    HeightRequest = 1,
                    BackgroundColor = Color.FromHex("#BDBDBD"),
                    Margin = new Thickness(-5, 0, -5, 0),
                    VerticalOptions = LayoutOptions.End
                };
                Grid.SetRow(separator, 1);
                Grid.SetColumnSpan(separator, 2);
                grid.Children.Add(separator);

                return grid;
            });
        }

        private object FindResource(string key)
        {
            // Page-level resources take precedence over application resources that use the same
            // key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
