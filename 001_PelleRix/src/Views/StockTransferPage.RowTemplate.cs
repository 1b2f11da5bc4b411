/*
 * Builds in code the row layout for the stock transfer list: a two-row grid with seven columns,
 * one label per column and a divider line underneath. Column widths and label visibility bind to
 * the collection view's binding context, so every row shares the same width values. Label text
 * binds to indexed fields of the row item. Tapping a row sends that item to the command on the
 * collection view's context.
 */
using PelleRix.ViewModels;
using Xamarin.CommunityToolkit.Markup;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    public partial class StockTransferPage : BxContentPage
    {
        /// <summary>
        /// Each call creates a new grid with its own controls; only the width and visibility values
        /// are shared, through the collection view's context.
        /// </summary>
        object LoadDataTemplate()
        {
            var grid = new Controls.BxGrid
            {
                ColumnSpacing = 5,
                Padding = new Thickness(5, 5, 5, 0),
                BackgroundColor = Color.Transparent
            };
            // ExtraColumns is read from the collection view's context, not from the row item.
            grid.SetBinding(Controls.BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: StockTransferCollectionView));

            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: StockTransferCollectionView));
            // The path "." passes the row item itself as the command parameter.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            grid.GestureRecognizers.Add(tapGestureRecognizer);

            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });//for divider

            // The order here must match the column indexes 0 to 6 that the labels below use.
            grid.ColumnDefinitions.Add(CreateColumn("LocationColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumn("NewLocationColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumn("ProductnoColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumn("ProductnameColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumn("BatchnoColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumn("QuantityColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumn("UnitColumnWidth"));

            grid.Children.Add(CreateLabel("[location]", 0, "BindingContext.LocationColumnWidth"));
            grid.Children.Add(CreateLabel("[newlocation]", 1, "BindingContext.NewLocationColumnWidth"));
            grid.Children.Add(CreateLabel("[productno]", 2, "BindingContext.ProductnoColumnWidth"));
            grid.Children.Add(CreateLabel("[productname]", 3, "BindingContext.ProductnameColumnWidth"));
            grid.Children.Add(CreateLabel("[batchno]", 4, "BindingContext.BatchnoColumnWidth"));
            // The quantity label is the only one with a text converter, and it is aligned to the
            // end of its column.
            grid.Children.Add(CreateLabel("[quantity]", 5, "BindingContext.QuantityColumnWidth",
                FindResource("DoubleToStringConverter") as IValueConverter, LayoutOptions.End));
            grid.Children.Add(CreateLabel("[unitname]", 6, "BindingContext.UnitColumnWidth"));

            var divider = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = new Color(189d / 255, 189d / 255, 189d / 255),
                Margin = new Thickness(-5, 0, -5, 0),
                VerticalOptions = LayoutOptions.End
            };
            Grid.SetRow(divider, 1);
            // A span of 7 covers every column defined above.
            Grid.SetColumnSpan(divider, 7);
            grid.Children.Add(divider);

            return grid;
        }

        ColumnDefinition CreateColumn(string widthPath)
        {
            var column = new ColumnDefinition();
            // The path is resolved against the binding context set on the next line, so all rows
            // read and write the same width properties on the collection view's context.
            column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.TwoWay));
            column.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: StockTransferCollectionView));
            return column;
        }

        Label CreateLabel(string textPath, int column, string visibilityPath, IValueConverter textConverter = null, LayoutOptions? horizontalOptions = null)
        {
            var label = new Label();
            // Paths such as "[location]" use the row item's indexer.
            label.SetBinding(Label.TextProperty, new Binding(textPath, converter: textConverter));
            label.VerticalTextAlignment = TextAlignment.Center;
            Grid.SetColumn(label, column);
            if (horizontalOptions.HasValue)
                label.HorizontalOptions = horizontalOptions.Value;
            label.FontSize = 17;
            // The label's visibility follows the matching width property, passed through the
            // GridLengthToBoolConverter resource.
            label.SetBinding(VisualElement.IsVisibleProperty, new Binding(visibilityPath,
                converter: FindResource("GridLengthToBoolConverter") as IValueConverter,
                source: StockTransferCollectionView));
            return label;
        }

        object FindResource(string key)
        {
            // The page's own resources are checked first; if the key is missing there, the
            // application resources are used.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
