/*
 * Builds, in code, the item template for a collection view of delivery lines, where each item
 * becomes a grid of seven text columns above a thin separator row. Every column width is two-way
 * bound to a width property on the collection view's binding context, so all rows share one set of
 * widths. Each label hides itself when its column width converts to false. Cell text and colour
 * are read from the item by string keys, and a tap sends the item to a command on the collection
 * view's context.
 */
using PelleRix.Controls;
using Xamarin.Forms;

namespace PelleRix.Views
{
    public partial class DeliveryLinesPage : BxContentPage
    {
        public DeliveryLinesPage()
        {
            // Must run before the template is built, because the template's bindings use
            // DeliveryLinesCollectionView as their source and FindConverter reads the page
            // Resources.
            InitializeComponent();
            // The factory runs each time the collection view creates an item view, so converters
            // are looked up and bindings are created once per realised row.
            var dataTemplate = new DataTemplate(() =>
            {
                // A converter comes back null if the key resolves to something that is not an
                // IValueConverter, because FindConverter casts with as.
                var stringToColorConverter = FindConverter("StringToColorConverter");
                var gridLengthToBoolConverter = FindConverter("GridLengthToBoolConverter");
                var doubleToStringConverter = FindConverter("DoubleToStringConverter");

                var grid = new BxGrid
                {
                    ColumnSpacing = 5,
                    Padding = new Thickness(5, 5, 5, 0),
                    BackgroundColor = Color.Transparent
                };
                // The source is the collection view, so this path reads the page-level context
                // rather than the row item.
                grid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: DeliveryLinesCollectionView));

                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: DeliveryLinesCollectionView));
                // The path "." passes the row's own binding context, which is the delivery line
                // item, as the command parameter.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGestureRecognizer);

                // Row 0 sizes to the labels, and row 1 is a fixed 1-unit strip that holds only the
                // separator.
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });

                // Location

                var locationColumn = new ColumnDefinition();
                // The width path is resolved against the binding context set on the next line, not
                // against the row item. TwoWay pushes width changes made on the ColumnDefinition
                // back to the shared view model property, so every row's column follows.
                locationColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("LocationColumnWidth", BindingMode.TwoWay));
                // Without this, the column definition would have no context holding
                // LocationColumnWidth and the width binding would not resolve.
                locationColumn.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: DeliveryLinesCollectionView));
                grid.ColumnDefinitions.Add(locationColumn);

                var locationLabel = new BxListLabel
                {
                    FontSize = 17
                };
                // The indexer path means the item is looked up by string key, so a missing key
                // leaves the label without a value rather than failing at compile time.
                locationLabel.SetBinding(Label.TextProperty, "[location]");
                // Column indices must match the order in which the ColumnDefinitions are added, 0
                // to 6 here.
                Grid.SetColumn(locationLabel, 0);
                // Every label in the row binds the same "[colorcode]" value, so a whole line is
                // tinted by one code.
                locationLabel.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: stringToColorConverter));
                // Visibility is derived from the same width property as the column. If the
                // converter turns a width into false, the label is hidden, so no text shows in
                // that column.
                locationLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.LocationColumnWidth", converter: gridLengthToBoolConverter, source: DeliveryLinesCollectionView));
                grid.Children.Add(locationLabel);

                // Productno

                var productnoColumn = new ColumnDefinition();
                // This follows the same pattern as the location column: width comes from the page
                // context and is written back through TwoWay.
                productnoColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("ProductnoColumnWidth", BindingMode.TwoWay));
                productnoColumn.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: DeliveryLinesCollectionView));
                grid.ColumnDefinitions.Add(productnoColumn);

                var productnoLabel = new BxListLabel
                {
                    FontSize = 17,
                    VerticalTextAlignment = TextAlignment.Center
                };
                productnoLabel.SetBinding(Label.TextProperty, "[productno]");
                // Index 1 matches productnoColumn being the second definition added.
                Grid.SetColumn(productnoLabel, 1);
                productnoLabel.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: stringToColorConverter));
                productnoLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.ProductnoColumnWidth", converter: gridLengthToBoolConverter, source: DeliveryLinesCollectionView));
                grid.Children.Add(productnoLabel);

                // Productname

                var productnameColumn = new ColumnDefinition();
                productnameColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("ProductnameColumnWidth", BindingMode.TwoWay));
                productnameColumn.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: DeliveryLinesCollectionView));
                grid.ColumnDefinitions.Add(productnameColumn);

                var productnameLabel = new BxListLabel
                {
                    FontSize = 17,
                    VerticalTextAlignment = TextAlignment.Center
                };
                productnameLabel.SetBinding(Label.TextProperty, "[productname]");
                // Index 2 matches productnameColumn being the third definition added.
                Grid.SetColumn(productnameLabel, 2);
                productnameLabel.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: stringToColorConverter));
                productnameLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.ProductnameColumnWidth", converter: gridLengthToBoolConverter, source: DeliveryLinesCollectionView));
                grid.Children.Add(productnameLabel);

                // Batchno

                var batchnoColumn = new ColumnDefinition();
                batchnoColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("BatchnoColumnWidth", BindingMode.TwoWay));
                batchnoColumn.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: DeliveryLinesCollectionView));
                grid.ColumnDefinitions.Add(batchnoColumn);

                var batchnoLabel = new BxListLabel
                {
                    FontSize = 17
                };
                batchnoLabel.SetBinding(Label.TextProperty, "[batchno]");
                // Index 3 matches batchnoColumn being the fourth definition added.
                Grid.SetColumn(batchnoLabel, 3);
                batchnoLabel.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: stringToColorConverter));
                batchnoLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.BatchnoColumnWidth", converter: gridLengthToBoolConverter, source: DeliveryLinesCollectionView));
                grid.Children.Add(batchnoLabel);

                // Quantity

                var quantityColumn = new ColumnDefinition();
                quantityColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("QuantityColumnWidth", BindingMode.TwoWay));
                quantityColumn.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: DeliveryLinesCollectionView));
                grid.ColumnDefinitions.Add(quantityColumn);

                var quantityLabel = new BxListLabel
                {
                    FontSize = 17,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.End
                };
                // Quantity is a numeric field, so it goes through the double-to-string converter
                // instead of binding the raw value. The label is end-aligned so numbers line up on
                // the right.
                quantityLabel.SetBinding(Label.TextProperty, new Binding("[quantity]", converter: doubleToStringConverter));
                // Index 4 matches quantityColumn being the fifth definition added.
                Grid.SetColumn(quantityLabel, 4);
                quantityLabel.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: stringToColorConverter));
                quantityLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.QuantityColumnWidth", converter: gridLengthToBoolConverter, source: DeliveryLinesCollectionView));
                grid.Children.Add(quantityLabel);

                // Unitname

                var unitColumn = new ColumnDefinition();
                unitColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("UnitColumnWidth", BindingMode.TwoWay));
                unitColumn.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: DeliveryLinesCollectionView));
                grid.ColumnDefinitions.Add(unitColumn);

                var unitnameLabel = new BxListLabel
                {
                    FontSize = 17,
                    VerticalTextAlignment = TextAlignment.Center
                };
                unitnameLabel.SetBinding(Label.TextProperty, "[unitname]");
                // Index 5 matches unitColumn being the sixth definition added.
                Grid.SetColumn(unitnameLabel, 5);
                unitnameLabel.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: stringToColorConverter));
                unitnameLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.UnitColumnWidth", converter: gridLengthToBoolConverter, source: DeliveryLinesCollectionView));
                grid.Children.Add(unitnameLabel);

                // Unitfactor

                var unitfactorColumn = new ColumnDefinition();
                unitfactorColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("UnitfactorColumnWidth", BindingMode.TwoWay));
                unitfactorColumn.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: DeliveryLinesCollectionView));
                grid.ColumnDefinitions.Add(unitfactorColumn);

                var unitfactorLabel = new BxListLabel
                {
                    FontSize = 17,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.End
                };
                // Unitfactor is formatted with the same double converter as quantity and is also
                // end-aligned.
                unitfactorLabel.SetBinding(Label.TextProperty, new Binding("[unitfactor]", converter: doubleToStringConverter));
                // Index 6 is the last column; the separator span below depends on there being
                // exactly seven.
                Grid.SetColumn(unitfactorLabel, 6);
                unitfactorLabel.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: stringToColorConverter));
                unitfactorLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.UnitfactorColumnWidth", converter: gridLengthToBoolConverter, source: DeliveryLinesCollectionView));
                grid.Children.Add(unitfactorLabel);

                // Separator

                var separator = new BoxView
                {
                    HeightRequest = 1d,
                    BackgroundColor = Color.FromRgb(189, 189, 189),
                    Margin = new Thickness(-5, 0, -5, 0),
                    VerticalOptions = LayoutOptions.End
                };
                // Row 1 is the fixed 1-unit row, and the box is end-aligned within it.
                Grid.SetRow(separator, 1);
                // The span of 7 covers all columns. If a column is added or removed, this count
                // must change with it or the line will stop short.
                Grid.SetColumnSpan(separator, 7);
                grid.Children.Add(separator);

                return grid;
            });

            // The template is assigned only here, after it is fully defined, so every item uses
            // this code-built grid.
            DeliveryLinesCollectionView.ItemTemplate = dataTemplate;
        }

        /// <summary>
        /// The page dictionary is searched first, so a page-level converter with the same key
        /// overrides the application-wide one. For example, "DoubleToStringConverter" defined in
        /// both places resolves to the page's copy.
        /// </summary>
        private IValueConverter FindConverter(string key)
        {
            // Resources is checked for null before TryGetValue, and only when the key is not found
            // there does the lookup fall through to the application.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value as IValueConverter;
            // The application lookup uses the indexer rather than TryGetValue, and a value of
            // another type becomes null through the as cast.
            return Application.Current.Resources[key] as IValueConverter;
        }
    }
}
