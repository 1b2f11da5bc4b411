/*
 * Builds the row template for the stock count line list in code: a five-column grid above a
 * one-unit separator row. Each column width is bound two-way to a width property on the collection
 * view's binding context, and each label's visibility comes from that same width through a
 * converter, so a column is hidden by changing its width. Label text and colour come from indexer
 * bindings on the row item, and tapping a row runs the context's ItemTappedCommand.
 */
using System.Collections.Generic;
using PelleRix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    public partial class StockCountLineListPage : BxContentPage
    {
        private object CreateStockCountLineListTemplate()
        {
            var grid = new BxGrid
            {
                ColumnSpacing = 5,
                Padding = new Thickness(5, 5, 5, 0),
                BackgroundColor = Color.Transparent
            };
            // The source is the collection view rather than the row item, so the path reaches the
            // list's own binding context.
            grid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: StockCountLineCollectionView));

            var tapGesture = new TapGestureRecognizer();
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: StockCountLineCollectionView));
            // The "." path passes the whole row item as the command parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            grid.GestureRecognizers.Add(tapGesture);

            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // This row only holds the separator line.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });

            grid.ColumnDefinitions.Add(CreateLineColumn("LocationColumnWidth"));
            grid.ColumnDefinitions.Add(CreateLineColumn("ProductnoColumnWidth"));
            grid.ColumnDefinitions.Add(CreateLineColumn("ProductnameColumnWidth"));
            grid.ColumnDefinitions.Add(CreateLineColumn("BatchnoColumnWidth"));
            grid.ColumnDefinitions.Add(CreateLineColumn("UnitColumnWidth"));

            grid.Children.Add(CreateLineLabel("[location]", 0, "BindingContext.LocationColumnWidth", false));
            grid.Children.Add(CreateLineLabel("[productno]", 1, "BindingContext.ProductnoColumnWidth", true));
            grid.Children.Add(CreateLineLabel("[productname]", 2, "BindingContext.ProductnameColumnWidth", true));
            grid.Children.Add(CreateLineLabel("[batchno]", 3, "BindingContext.BatchnoColumnWidth", false));
            grid.Children.Add(CreateLineLabel("[unitname]", 4, "BindingContext.UnitColumnWidth", true));

            var separator = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromRgb(189, 189, 189),
                Margin = new Thickness(-5, 0, -5, 0),
                VerticalOptions = LayoutOptions.End
            };
            Grid.SetRow(separator, 1);
            // The span of 5 matches the five column definitions and must change with them.
            Grid.SetColumnSpan(separator, 5);
            grid.Children.Add(separator);

            return grid;
        }

        private ColumnDefinition CreateLineColumn(string widthPath)
        {
            var column = new ColumnDefinition();
            // The width path has no "BindingContext." prefix because the next line sets the
            // column's own context to the collection view's context.
            column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.TwoWay));
            column.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: StockCountLineCollectionView));
            return column;
        }

        private BxListLabel CreateLineLabel(string textPath, int column, string widthPath, bool centerVertically)
        {
            var label = new BxListLabel();
            label.SetBinding(Label.TextProperty, textPath);
            Grid.SetColumn(label, column);
            label.FontSize = 17;
            // The row item's "[colorcode]" string is converted to the text colour.
            label.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: (IValueConverter)FindStaticResource("StringToColorConverter")));
            if (centerVertically)
            {
                label.VerticalTextAlignment = TextAlignment.Center;
            }
            // Because the source is the collection view, widthPath must carry the
            // "BindingContext." prefix.
            label.SetBinding(VisualElement.IsVisibleProperty, new Binding(widthPath, converter: (IValueConverter)FindStaticResource("GridLengthToBoolConverter"), source: StockCountLineCollectionView));
            return label;
        }

        private object FindStaticResource(string key)
        {
            // Page resources are checked before application resources, so a page key overrides an
            // application key with the same name.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }
            // The exception is thrown while the template is being built, so a missing converter
            // key stops the row from being created.
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }
    }
}
