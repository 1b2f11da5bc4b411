/*
 * Builds in code the item template for the purchase-order CollectionView. Each row is a grid with
 * four label columns over a one-unit divider. Column widths, label visibility, extra columns and
 * the tap command bind to the collection view's own BindingContext, while label text binds to the
 * row item through indexer keys. LoadDataTemplate must run once the named CollectionView exists,
 * since it finds it by name and assigns the template; CreateColumnDefinition and
 * FindStaticResource only serve it.
 */
using Xamarin.Forms;

namespace PelleRix.Views
{
    public partial class PurchaseOrderPage : BxContentPage
    {
        public void LoadDataTemplate()
        {
            // Bindings below use this instance as their source, so they read the collection view's
            // BindingContext instead of the row item.
            var collectionView = this.FindByName<CollectionView>("PurchaseOrderCollectionView");

            // The factory runs for each realized row, so every row gets its own grid, recognizer,
            // column definitions and labels.
            var dataTemplate = new DataTemplate(() =>
            {
                var grid = new Controls.BxGrid
                {
                    ColumnSpacing = 5,
                    Padding = new Thickness(5, 5, 5, 0),
                    BackgroundColor = Color.Transparent
                };
                grid.SetBinding(Controls.BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: collectionView));

                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: collectionView));
                // Binding "." passes the row item itself as the parameter, while the command comes
                // from the collection view's context.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGestureRecognizer);

                // The first row sizes to the labels; the second has a fixed height of 1 and holds
                // only the divider.
                grid.RowDefinitions.Add(new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") });
                grid.RowDefinitions.Add(new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("1") });

                // Columns are added in the order 0 to 3 that Grid.SetColumn uses for the labels
                // below.
                grid.ColumnDefinitions.Add(CreateColumnDefinition("ProductnoColumnWidth", collectionView));
                grid.ColumnDefinitions.Add(CreateColumnDefinition("ProductnameColumnWidth", collectionView));
                grid.ColumnDefinitions.Add(CreateColumnDefinition("QuantityColumnWidth", collectionView));
                grid.ColumnDefinitions.Add(CreateColumnDefinition("UnitColumnWidth", collectionView));

                //1st column
                var productnoLabel = new Label { };
                // An indexer path, so the row item must expose string-keyed values such as
                // "productno".
                productnoLabel.SetBinding(Label.TextProperty, new Binding("[productno]"));
                Grid.SetColumn(productnoLabel, 0);
                productnoLabel.FontSize = 17;
                // Visibility reads the same width property that sizes column 0, passed through the
                // converter, so the label and its column follow one setting.
                productnoLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.ProductnoColumnWidth",
                    source: collectionView,
                    converter: (IValueConverter)FindStaticResource("GridLengthToBoolConverter")));
                grid.Children.Add(productnoLabel);

                //2nd column
                var productnameLabel = new Label { };
                productnameLabel.SetBinding(Label.TextProperty, new Binding("[productname]"));
                Grid.SetColumn(productnameLabel, 1);
                productnameLabel.FontSize = 17;
                productnameLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.ProductnameColumnWidth",
                    source: collectionView,
                    converter: (IValueConverter)FindStaticResource("GridLengthToBoolConverter")));
                grid.Children.Add(productnameLabel);

                //3rd column
                var quantityLabel = new Label { };
                // The value goes through DoubleToStringConverter, and the label aligns to the end
                // of its column.
                quantityLabel.SetBinding(Label.TextProperty, new Binding("[quantity]", converter: (IValueConverter)FindStaticResource("DoubleToStringConverter")));
                Grid.SetColumn(quantityLabel, 2);
                quantityLabel.HorizontalOptions = LayoutOptions.End;
                quantityLabel.FontSize = 17;
                quantityLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.QuantityColumnWidth",
                    source: collectionView,
                    converter: (IValueConverter)FindStaticResource("GridLengthToBoolConverter")));
                grid.Children.Add(quantityLabel);

                //4th column
                var unitLabel = new Label { };
                unitLabel.SetBinding(Label.TextProperty, new Binding("[unitname]"));
                Grid.SetColumn(unitLabel, 3);
                unitLabel.FontSize = 17;
                unitLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.UnitColumnWidth",
                    source: collectionView,
                    converter: (IValueConverter)FindStaticResource("GridLengthToBoolConverter")));
                grid.Children.Add(unitLabel);

                // bottom line
                var boxView = new BoxView
                {
                    HeightRequest = 1,
                    BackgroundColor = Color.FromHex("#BDBDBD"),
                    Margin = new Thickness(-5, 0),
                    VerticalOptions = LayoutOptions.End
                };
                Grid.SetRow(boxView, 1);
                // Spanning all four columns keeps the divider under every label.
                Grid.SetColumnSpan(boxView, 4);
                grid.Children.Add(boxView);

                return grid;
            });
            collectionView.ItemTemplate = dataTemplate;
        }

        private static ColumnDefinition CreateColumnDefinition(string widthPath, CollectionView collectionView)
        {
            var columnDefinition = new ColumnDefinition();
            // The binding has no source, so widthPath resolves against this definition's
            // BindingContext, which the next line sets.
            columnDefinition.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.OneWay));
            // Pins the context to the collection view's, so widthPath is read from that context
            // and not from the row item.
            columnDefinition.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: collectionView));
            return columnDefinition;
        }

        /// <summary>
        /// Page resources are searched before application resources; if neither holds the key, null
        /// is returned.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
