/*
 * Builds one row of the order list in code: a grid whose tap runs a command on the page's view
 * model and whose labels read fields from the row item. Column widths come from view-model
 * properties through the collection view's binding context, and each label's visibility comes from
 * the same width properties through a converter. A one-pixel second row holds the divider line.
 * Converters are looked up in the page's resources first, then in the application's.
 */
using PelleRix.Controls;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Forms;

namespace PelleRix.Views
{
    public partial class OrderViewPage : BxContentPage
    {
        /// <summary>
        /// Returns the grid as object so it can serve as a row template; every call builds a new
        /// set of views with its own bindings.
        /// </summary>
        public object LoadDataTemplate()
        {
            var grid = new Controls.BxGrid
            {
                ColumnSpacing = 5,
                Padding = new Thickness(5, 5, 5, 0),
                BackgroundColor = Color.Transparent
            };
            grid.SetBinding(Controls.BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: OrderViewCollectionView));

            var tapGesture = new TapGestureRecognizer();
            // The command path starts at the collection view, so it resolves on the page's view
            // model rather than on the row item, which is the row's own binding context.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: OrderViewCollectionView));
            // The "." path passes the whole row item as the command parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            grid.GestureRecognizers.Add(tapGesture);

            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // Row 0 sizes to the labels; row 1 is exactly one unit high for the separator.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) });

            // The order of these calls fixes column indices 0 to 3, which the Grid.SetColumn calls
            // below depend on.
            AddColumnDefinition(grid, "ProductnoColumnWidth");
            AddColumnDefinition(grid, "ProductnameColumnWidth");
            AddColumnDefinition(grid, "QuantityColumnWidth");
            AddColumnDefinition(grid, "UnitColumnWidth");

            var productnoLabel = new Label();
            // The bracketed path reads the row item through its indexer with the string key.
            productnoLabel.SetBinding(Label.TextProperty, new Binding("[productno]"));
            Grid.SetColumn(productnoLabel, 0);
            productnoLabel.FontSize = 17;
            SetColumnVisibilityBinding(productnoLabel, "BindingContext.ProductnoColumnWidth");
            grid.Children.Add(productnoLabel);

            var productnameLabel = new Label();
            productnameLabel.SetBinding(Label.TextProperty, new Binding("[productname]"));
            Grid.SetColumn(productnameLabel, 1);
            productnameLabel.FontSize = 17;
            SetColumnVisibilityBinding(productnameLabel, "BindingContext.ProductnameColumnWidth");
            grid.Children.Add(productnameLabel);

            var quantityLabel = new Label();
            // The end alignment right-aligns the converted number within its column.
            quantityLabel.SetBinding(Label.TextProperty, new Binding("[quantity]", converter: (IValueConverter)GetStaticResource("DoubleToStringConverter")));
            Grid.SetColumn(quantityLabel, 2);
            quantityLabel.HorizontalOptions = LayoutOptions.End;
            quantityLabel.FontSize = 17;
            SetColumnVisibilityBinding(quantityLabel, "BindingContext.QuantityColumnWidth");
            grid.Children.Add(quantityLabel);

            var unitLabel = new Label();
            unitLabel.SetBinding(Label.TextProperty, new Binding("[unitname]"));
            Grid.SetColumn(unitLabel, 3);
            unitLabel.FontSize = 17;
            SetColumnVisibilityBinding(unitLabel, "BindingContext.UnitColumnWidth");
            grid.Children.Add(unitLabel);

            // The horizontal margin of -5 cancels the grid's padding of 5, so the line spans the
            // full row width.
            var separator = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromRgba(189, 189, 189, 255),
                Margin = new Thickness(-5, 0, -5, 0),
                VerticalOptions = LayoutOptions.End
            };
            Grid.SetRow(separator, 1);
            Grid.SetColumnSpan(separator, 4);
            grid.Children.Add(separator);

            return grid;
        }

        private void AddColumnDefinition(Grid grid, string widthPath)
        {
            var column = new ColumnDefinition();
            // With TwoWay mode, a width set on the column is written back to the view-model
            // property.
            column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.TwoWay));
            // Setting the column's context to the view model lets the relative width path resolve
            // there.
            column.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: OrderViewCollectionView));
            grid.ColumnDefinitions.Add(column);
        }

        private void SetColumnVisibilityBinding(View view, string widthPath)
        {
            view.SetBinding(VisualElement.IsVisibleProperty, new Binding(widthPath,
                converter: (IValueConverter)GetStaticResource("GridLengthToBoolConverter"),
                source: OrderViewCollectionView));
        }

        private object GetStaticResource(string key)
        {
            // A key in the page's resources takes precedence over the same key in the
            // application's resources.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
