/*
 * Builds in code the row view for each order line: a two-row grid with six columns, whose widths,
 * visibility flags and commands come from the binding context of the element named
 * OrderCollectionView, while the label texts and colors come from the row item through indexer
 * paths. FindOrderCollectionView and GetConverter both search parentValues, so that array must be
 * set before LoadDataTemplate runs. Converters are taken from the first ancestor resource
 * dictionary that holds the key, and otherwise from the application resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;
using Xamarin.CommunityToolkit.Effects;
using PelleRix.Controls;
using PelleRix.ViewModels;
using System.Linq;

namespace PelleRix.Views
{
    public partial class OrderPage : BxContentPage
    {
        private sealed partial class OrderRowTemplate
        {
            /// <summary>
            /// Ancestor objects searched in array order by both lookups below, and the first match
            /// wins; OfType on a null array throws, so it must be assigned before LoadDataTemplate
            /// is called.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                // Resolved once and reused as the source of every page-level binding; if no
                // element is found it is null, and those bindings get no explicit source.
                object orderCollectionView = FindOrderCollectionView();

                var grid = new BxGrid
                {
                    ColumnSpacing = 0d,
                    RowSpacing = 5d,
                    Padding = new Thickness(2.5, 5d, 2.5, 0d),
                    BackgroundColor = Color.Transparent
                };
                grid.SetBinding(TouchEffect.LongPressCommandProperty, new Binding("BindingContext.ItemLongPressedCommand", source: orderCollectionView));
                // The path "." passes the row item itself as the command parameter, and the tap
                // gesture below does the same.
                grid.SetBinding(TouchEffect.LongPressCommandParameterProperty, new Binding("."));
                grid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: orderCollectionView));

                var tapGesture = new TapGestureRecognizer();
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: orderCollectionView));
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGesture);

                // Row 0 sizes to the labels, and row 1 holds only the one-unit separator line.
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1d) });

                // The order of these calls fixes column indexes 0 to 5, which must match the
                // column numbers passed to CreateLabel below.
                AddColumn(grid, "ProductnoColumnWidth", orderCollectionView);
                AddColumn(grid, "ProductnameColumnWidth", orderCollectionView);
                AddColumn(grid, "QuantityColumnWidth", orderCollectionView);
                AddColumn(grid, "UnitColumnWidth", orderCollectionView);
                AddColumn(grid, "UnitFactorColumnWidth", orderCollectionView);
                AddColumn(grid, "PriceColumnWidth", orderCollectionView);

                var productnoLabel = CreateLabel(new Binding("[productno]"), 0, false);
                // Visibility follows the same width property as the label's column, passed through
                // a converter, so the label hides along with its column.
                productnoLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.ProductnoColumnWidth", converter: GetConverter("GridLengthToBoolConverter"), source: orderCollectionView));
                grid.Children.Add(productnoLabel);

                var productnameLabel = CreateLabel(new Binding("[productname]"), 1, false);
                productnameLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.ProductnameColumnWidth", converter: GetConverter("GridLengthToBoolConverter"), source: orderCollectionView));
                grid.Children.Add(productnameLabel);

                var quantityLabel = CreateLabel(new Binding("[quantity]", converter: GetConverter("DoubleToStringConverter")), 2, true);
                // Both this label and the remaining-quantity label sit in column 2, and each is
                // shown by its own flag on the page context rather than by the column width.
                quantityLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.ShowQuantityColumnLabel", source: orderCollectionView));
                grid.Children.Add(quantityLabel);

                // With quantity 3 and orderquantity 10, for example, the label reads "3/10".
                var remainingQuantity = new MultiBinding { StringFormat = "{0}/{1}" };
                remainingQuantity.Bindings.Add(new Binding("[quantity]"));
                remainingQuantity.Bindings.Add(new Binding("[orderquantity]"));
                var remainingQuantityLabel = CreateLabel(remainingQuantity, 2, true);
                remainingQuantityLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.ShowRemainingQuantity", source: orderCollectionView));
                grid.Children.Add(remainingQuantityLabel);

                var unitLabel = CreateLabel(new Binding("[unitname]"), 3, false);
                unitLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.UnitColumnWidth", converter: GetConverter("GridLengthToBoolConverter"), source: orderCollectionView));
                grid.Children.Add(unitLabel);

                var unitFactorLabel = CreateLabel(new Binding("[unitfactor]", converter: GetConverter("DoubleToStringConverter")), 4, true);
                unitFactorLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.UnitFactorColumnWidth", converter: GetConverter("GridLengthToBoolConverter"), source: orderCollectionView));
                grid.Children.Add(unitFactorLabel);

                var priceLabel = CreateLabel(new Binding("[price]", converter: GetConverter("DoubleToStringConverter")), 5, true);
                priceLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.PriceColumnWidth", converter: GetConverter("GridLengthToBoolConverter"), source: orderCollectionView));
                grid.Children.Add(priceLabel);

                var separator = new BoxView
                {
                    HeightRequest = 1d,
                    BackgroundColor = Color.FromRgb(0xBD, 0xBD, 0xBD),
                    Margin = new Thickness(-2.5, 0d, -2.5, 0d),
                    VerticalOptions = LayoutOptions.End
                };
                Grid.SetRow(separator, 1);
                // The span of 6 covers all the columns added above.
                Grid.SetColumnSpan(separator, 6);
                grid.Children.Add(separator);

                return grid;
            }

            /// <summary>
            /// The width path is resolved against the page context, not the row item, because the
            /// column's own binding context is bound to that of OrderCollectionView.
            /// </summary>
            private static void AddColumn(Grid grid, string widthPath, object orderCollectionView)
            {
                var column = new ColumnDefinition();
                // OneWay means a width changed on the page context resizes the column, but the
                // column never writes back.
                column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.OneWay));
                column.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: orderCollectionView));
                grid.ColumnDefinitions.Add(column);
            }

            private BxListLabel CreateLabel(BindingBase textBinding, int column, bool alignEnd)
            {
                var label = new BxListLabel();
                label.SetBinding(Label.TextProperty, textBinding);
                Grid.SetColumn(label, column);
                // Numeric columns are right-aligned, while text columns keep the default
                // alignment.
                if (alignEnd)
                    label.HorizontalOptions = LayoutOptions.End;
                // The 2.5 side margins match the grid's horizontal padding, so the gap between
                // neighbouring columns is 5 in total.
                label.Margin = new Thickness(2.5, 0d, 2.5, 0d);
                // Each label takes its color from the row item's colorcode through a
                // string-to-color converter.
                label.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: GetConverter("StringToColorConverter")));
                return label;
            }

            /// <summary>
            /// Returns the first name scope hit for OrderCollectionView among the ancestors that
            /// are bindable objects, and null when none has it.
            /// </summary>
            private object FindOrderCollectionView()
            {
                foreach (var element in parentValues.OfType<BindableObject>())
                {
                    var nameScope = NameScope.GetNameScope(element);
                    var found = nameScope?.FindByName("OrderCollectionView");
                    if (found != null)
                        return found;
                }
                return null;
            }

            private IValueConverter GetConverter(string key)
            {
                foreach (var element in parentValues.OfType<VisualElement>())
                {
                    // Ancestors without resources, or without the key, are skipped; a value under
                    // the key that is not an IValueConverter makes the cast throw.
                    if (element.Resources != null && element.Resources.TryGetValue(key, out var value))
                        return (IValueConverter)value;
                }
                // Used only when no ancestor holds the key, so the application-wide resources act
                // as the last fallback.
                return (IValueConverter)Application.Current.Resources[key];
            }
        }
    }
}
