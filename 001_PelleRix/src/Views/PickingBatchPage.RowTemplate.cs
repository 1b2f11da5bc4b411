/*
 * Builds in code the row template for the picking batch collection view. Each item becomes a
 * two-row grid: batch number, location and quantity labels sit on top, and a thin separator line
 * sits below. Column widths, label visibility, extra columns and the tap command all bind to the
 * collection view's BindingContext, so every row shares those page-level settings. Only the label
 * text binds to the row item.
 */
using Xamarin.Forms;

namespace PelleRix.Views
{
    public partial class PickingBatchPage : BxContentPage
    {
        // PickingBatchCollectionView DataTemplate
        private object LoadDataTemplate()
        {
            var grid = new Controls.BxGrid
            {
                ColumnSpacing = 5,
                Padding = new Thickness(5, 5, 5, 0),
                BackgroundColor = Color.Transparent
            };
            grid.SetBinding(Controls.BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: PickingBatchCollectionView));

            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: PickingBatchCollectionView));
            // The "." path passes the tapped row's own item to the command as its parameter.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            grid.GestureRecognizers.Add(tapGestureRecognizer);

            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });

            grid.ColumnDefinitions.Add(CreateColumnDefinition("BatchnoColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumnDefinition("LocationColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumnDefinition("QuantityColumnWidth"));

            grid.Children.Add(CreateColumnLabel("[batchno]", null, 0, "BindingContext.BatchnoColumnWidth"));
            grid.Children.Add(CreateColumnLabel("[location]", null, 1, "BindingContext.LocationColumnWidth"));

            var quantityLabel = CreateColumnLabel("[quantity]", FindConverter("DoubleToStringConverter"), 2, "BindingContext.QuantityColumnWidth");
            // Quantities are right-aligned within their column.
            quantityLabel.HorizontalOptions = LayoutOptions.End;
            grid.Children.Add(quantityLabel);

            // The -5 side margins cancel the grid's 5-unit padding, so the line runs the full row
            // width.
            var separator = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromRgb(189, 189, 189),
                Margin = new Thickness(-5, 0, -5, 0),
                VerticalOptions = LayoutOptions.End
            };
            Grid.SetRow(separator, 1);
            // Spanning all three columns draws one continuous line under the row.
            Grid.SetColumnSpan(separator, 3);
            grid.Children.Add(separator);

            return grid;
        }

        private ColumnDefinition CreateColumnDefinition(string widthPath)
        {
            var columnDefinition = new ColumnDefinition();
            // The width path resolves against the BindingContext set on the next line, which is
            // the collection view's context, not the row item.
            columnDefinition.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.TwoWay));
            columnDefinition.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: PickingBatchCollectionView));
            return columnDefinition;
        }

        private Label CreateColumnLabel(string textPath, IValueConverter textConverter, int column, string visibilityPath)
        {
            var label = new Label
            {
                FontSize = 17
            };
            label.SetBinding(Label.TextProperty, new Binding(textPath, converter: textConverter));
            Grid.SetColumn(label, column);
            // Visibility binds to the same width property as the label's column, passed through a
            // converter to a bool.
            label.SetBinding(VisualElement.IsVisibleProperty, new Binding(visibilityPath, converter: FindConverter("GridLengthToBoolConverter"), source: PickingBatchCollectionView));
            return label;
        }

        private IValueConverter FindConverter(string key)
        {
            // Page resources are checked first, then the application's resources. A key found in
            // neither, or a resource that is not an IValueConverter, throws an exception.
            if (Resources.TryGetValue(key, out var value))
                return (IValueConverter)value;
            return (IValueConverter)Application.Current.Resources[key];
        }
    }
}
