/*
 * Builds the row template for the unit list in code: a two-row grid whose first row holds five
 * labels bound to the row's item and whose second row is a one-pixel separator. Column widths and
 * label visibility come from the page view model, reached through UnitsCollectionView's binding
 * context because each row's own context is its item. A tap sends the item to the view model's
 * ItemTappedCommand. Converters are looked up in page resources, then application resources.
 */
using PelleRix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    public partial class StockCountUnitListPage : BxContentPage
    {
        private View LoadDataTemplate()
        {
            var grid = new BxGrid
            {
                ColumnSpacing = 0,
                RowSpacing = 5,
                Padding = new Thickness(5.0, 5.0, 5.0, 0.0),
                BackgroundColor = Color.Transparent,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) }
                }
            };

            grid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: UnitsCollectionView));

            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: UnitsCollectionView));
            // The "." path binds the parameter to the row's item itself, so the command receives
            // the tapped item.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            grid.GestureRecognizers.Add(tapGestureRecognizer);

            grid.ColumnDefinitions.Add(CreateColumn("UnitNameColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumn("UnitFactorColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumn("UnitTextColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumn("VariantColumnWidth"));
            grid.ColumnDefinitions.Add(CreateColumn("VariantNameColumnWidth"));

            grid.Children.Add(CreateLabel("[unitname]", null, 0, "BindingContext.UnitNameColumnWidth"));
            grid.Children.Add(CreateLabel("[factor]", FindConverter("DoubleToStringConverter"), 1, "BindingContext.UnitFactorColumnWidth"));
            grid.Children.Add(CreateLabel("[unittext]", null, 2, "BindingContext.UnitTextColumnWidth"));
            grid.Children.Add(CreateLabel("[variant]", null, 3, "BindingContext.VariantColumnWidth"));
            grid.Children.Add(CreateLabel("[variantname]", null, 4, "BindingContext.VariantNameColumnWidth"));

            // The -5 horizontal margin cancels the grid's 5 padding so the line reaches both row
            // edges; the grid's zero bottom padding keeps it flush with the bottom.
            var separator = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromRgb(189, 189, 189),
                Margin = new Thickness(-5.0, 0.0, -5.0, 0.0),
                VerticalOptions = LayoutOptions.End
            };
            Grid.SetRow(separator, 1);
            // Spans all five columns so one line runs under the whole row.
            Grid.SetColumnSpan(separator, 5);
            grid.Children.Add(separator);

            return grid;
        }

        private ColumnDefinition CreateColumn(string widthPath)
        {
            var column = new ColumnDefinition();
            // Width is bound two-way against the column's binding context, which the next line
            // sets to the page view model, so widthPath resolves on the view model, not on the row
            // item.
            column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.TwoWay));
            column.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: UnitsCollectionView));
            return column;
        }

        private Label CreateLabel(string textPath, IValueConverter textConverter, int column, string visibilityPath)
        {
            var label = new Label
            {
                FontSize = 17,
                Margin = new Thickness(5.0, 5.0, 5.0, 5.0)
            };
            label.SetBinding(Label.TextProperty, new Binding(textPath, converter: textConverter));
            Grid.SetColumn(label, column);
            // The path starts with BindingContext because the source is the collection view. A
            // label shows or hides together with its column's width setting; if the converter key
            // is not found, the binding gets no converter.
            label.SetBinding(VisualElement.IsVisibleProperty, new Binding(visibilityPath, converter: FindConverter("GridLengthToBoolConverter"), source: UnitsCollectionView));
            return label;
        }

        private IValueConverter FindConverter(string key)
        {
            // Page resources win over application resources with the same key. A page entry that
            // is not an IValueConverter yields null without falling back to the application.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value as IValueConverter;

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value as IValueConverter;

            return null;
        }
    }
}
