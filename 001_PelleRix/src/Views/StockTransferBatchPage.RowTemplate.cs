/*
 * Builds in code the row view for each item of the stock transfer batch list. The row is a grid
 * with two rows: the first holds four labels read by key from the item, and the second holds a
 * thin separator line. Column widths and label visibility come from the list view's binding
 * context, and that list view is found by name among the objects in parentValues. parentValues
 * must therefore be set before LoadDataTemplate runs. Converters are looked up in the parents'
 * resources first, then in the application resources, and tapping a row passes the item to the
 * list context's tapped command.
 */
using PelleRix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PelleRix.Views
{
    public partial class StockTransferBatchPage : BxContentPage
    {
        private sealed partial class StockTransferBatchTemplateLoader
        {
            /// <summary>
            /// Searched in array order by both lookups below, so the first parent that matches
            /// wins.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                object collectionView = FindCollectionView();
                // The "as" cast leaves the converter null when the key is missing or holds another
                // type, and the bindings then run without conversion.
                IValueConverter gridLengthToBoolConverter = FindResource("GridLengthToBoolConverter") as IValueConverter;
                IValueConverter doubleToStringConverter = FindResource("DoubleToStringConverter") as IValueConverter;

                var grid = new BxGrid
                {
                    ColumnSpacing = 5,
                    Padding = new Thickness(5, 5, 5, 0),
                    BackgroundColor = Color.Transparent
                };
                grid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: collectionView));

                var tapGesture = new TapGestureRecognizer();
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: collectionView));
                // The "." path passes the whole row item as the command parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGesture);

                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // This fixed one-unit row holds only the separator.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });

                grid.ColumnDefinitions.Add(CreateColumn("LocationColumnWidth", collectionView));
                grid.ColumnDefinitions.Add(CreateColumn("NewLocationColumnWidth", collectionView));
                grid.ColumnDefinitions.Add(CreateColumn("BatchnoColumnWidth", collectionView));
                grid.ColumnDefinitions.Add(CreateColumn("QuantityColumnWidth", collectionView));

                var locationLabel = new Label();
                // The bracketed path uses the item's string indexer, so each row item must answer
                // the key "location".
                locationLabel.SetBinding(Label.TextProperty, new Binding("[location]"));
                Grid.SetColumn(locationLabel, 0);
                locationLabel.FontSize = 17;
                // The label's visibility follows its column width through the converter, so a
                // column the context hides also hides its label.
                locationLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.LocationColumnWidth", converter: gridLengthToBoolConverter, source: collectionView));
                grid.Children.Add(locationLabel);

                var newLocationLabel = new Label();
                newLocationLabel.SetBinding(Label.TextProperty, new Binding("[newlocation]"));
                Grid.SetColumn(newLocationLabel, 1);
                newLocationLabel.FontSize = 17;
                newLocationLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.NewLocationColumnWidth", converter: gridLengthToBoolConverter, source: collectionView));
                grid.Children.Add(newLocationLabel);

                var batchnoLabel = new Label();
                batchnoLabel.SetBinding(Label.TextProperty, new Binding("[batchno]"));
                Grid.SetColumn(batchnoLabel, 2);
                batchnoLabel.FontSize = 17;
                batchnoLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.BatchnoColumnWidth", converter: gridLengthToBoolConverter, source: collectionView));
                grid.Children.Add(batchnoLabel);

                var quantityLabel = new Label();
                // The quantity is the only value shown through a converter, and it is
                // right-aligned below.
                quantityLabel.SetBinding(Label.TextProperty, new Binding("[quantity]", converter: doubleToStringConverter));
                Grid.SetColumn(quantityLabel, 3);
                quantityLabel.FontSize = 17;
                quantityLabel.HorizontalOptions = LayoutOptions.End;
                quantityLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.QuantityColumnWidth", converter: gridLengthToBoolConverter, source: collectionView));
                grid.Children.Add(quantityLabel);

                var separator = new BoxView
                {
                    HeightRequest = 1,
                    BackgroundColor = Color.FromHex("#BDBDBD"),
                    Margin = new Thickness(-5, 0, -5, 0),
                    VerticalOptions = LayoutOptions.End
                };
                Grid.SetRow(separator, 1);
                Grid.SetColumnSpan(separator, 6);
                grid.Children.Add(separator);

                return grid;
            }

            /// <summary>
            /// Makes one column whose width tracks the named width property on the list view's
            /// context.
            /// </summary>
            private static ColumnDefinition CreateColumn(string widthPath, object collectionView)
            {
                var column = new ColumnDefinition();
                // TwoWay lets a width the column takes on flow back into the context's property.
                column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.TwoWay));
                // The column gets the list view's context rather than the row item, so widthPath
                // resolves against the page-level properties.
                column.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: collectionView));
                return column;
            }

            /// <summary>
            /// Returns the first element named StockTransferBatchCollectionView in any parent's
            /// name scope, or null when no parent has one.
            /// </summary>
            private object FindCollectionView()
            {
                foreach (object value in parentValues)
                {
                    if (value is BindableObject bindable
                        && NameScope.GetNameScope(bindable) is INameScope scope
                        && scope.FindByName("StockTransferBatchCollectionView") is object found)
                    {
                        return found;
                    }
                }
                return null;
            }

            /// <summary>
            /// Resources on the parent elements take precedence over the application resources.
            /// </summary>
            private object FindResource(string key)
            {
                foreach (object value in parentValues)
                {
                    if (value is VisualElement element
                        && element.Resources != null
                        && element.Resources.TryGetValue(key, out object resource))
                    {
                        return resource;
                    }
                }
                // The ?. operator handles a missing Application.Current, and null is returned when
                // no resource matches the key.
                if (Application.Current?.Resources != null
                    && Application.Current.Resources.TryGetValue(key, out object appResource))
                {
                    return appResource;
                }
                return null;
            }
        }
    }
}
